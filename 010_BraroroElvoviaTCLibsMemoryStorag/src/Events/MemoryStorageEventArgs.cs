using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Events
{
    /// <summary>
    /// Serializable so events can be passed between processes.
    /// </summary>
    [Serializable]
    public abstract class MemoryStorageEventArgs : EventArgs
    {
        /// <summary>
        /// The application (process) that raised the event
        /// </summary>
        public string Sender { get; set; }
        /// <summary>
        /// The time when the event was raised
        /// </summary>
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// The process identifier of the instance that raised the event
        /// </summary>
        public string ProcessId { get; set; }
        /// <summary>
        /// The database whene the event occurs
        /// </summary>
        public long DataBase { get; set; }

        public override string ToString()
        {
            // Example output: "Sender:app (42) Db:0".
            return $"{nameof(Sender)}:{Sender} ({ProcessId}) Db:{DataBase}";
        }
    }
}
