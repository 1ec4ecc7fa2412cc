using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config
{
    /// <summary>
    /// Settings of TaskMeasurement, read from the "TaskMeasurement" section.
    /// </summary>
    [ConfigSection("TaskMeasurement")]
    public class TaskMeasurementConfig : ITaskMeasurementConfig
    {
        public bool Enabled { get; set; }

        public TimerOptions Timer { get; set; }

        /// <summary>
        /// Queue the measurement collections are sent to.
        /// </summary>
        public string OutcomingQueueLive { get; set; }

        /// <summary>
        /// How often the missed periods are read again.
        /// </summary>
        public int RecoveryTimerIntervalInMinutes { get; set; }

        /// <summary>
        /// How far back a missed period is still recovered.
        /// </summary>
        public int RecoveryPeriodInHours { get; set; }
    }

    public interface ITaskMeasurementConfig
    {
        bool Enabled { get; }

        TimerOptions Timer { get; }

        string OutcomingQueueLive { get; }

        int RecoveryTimerIntervalInMinutes { get; }

        int RecoveryPeriodInHours { get; }
    }
}
