using System;
using System.Globalization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Logic
{
    using Config;

    /// <summary>
    /// Keeps the last sent time in the shared storage (Redis): hash Source, field FieldLastSentTime,
    /// written with FormatLastSentTime.
    /// </summary>
    internal class CheckPointManager : ICheckPointManager
    {
        private readonly ISharedStorage storage;

        public CheckPointManager(ISharedStorage storage, ICheckPointOfSent config)
        {
            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
            Config = config;
        }

        public ICheckPointOfSent Config { get; set; }

        public DateTime CurrentLastSentTime { get; set; }

        /// <summary>
        /// The stored time, or the start of today when none is stored yet.
        /// </summary>
        public DateTime GetLastSentTime()
        {
            var stored = storage.HashGet<string>(Config.Source, Config.FieldLastSentTime);
            return DateTime.TryParseExact(stored, Config.FormatLastSentTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out var lastSentTime)
                ? lastSentTime
                : DateTime.Today;
        }

        /// <summary>
        /// Moves the checkpoint to the last time sent; with nothing sent (CurrentLastSentTime default)
        /// to the end of the window, once that end has passed.
        /// </summary>
        public void UpdateData(DateTime taskExecutionTime, DateTime endTime)
        {
            var lastSentTime = CurrentLastSentTime != default ? CurrentLastSentTime : endTime;
            if (lastSentTime > taskExecutionTime)
            {
                return;
            }

            storage.HashSet(Config.Source, Config.FieldLastSentTime, lastSentTime.ToString(Config.FormatLastSentTime, CultureInfo.InvariantCulture));
            Logger.Info($"Check point <{Config.Source}.{Config.FieldLastSentTime}> moved to <{lastSentTime}>");
        }
    }
}
