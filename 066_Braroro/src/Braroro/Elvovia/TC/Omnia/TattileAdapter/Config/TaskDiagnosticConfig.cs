using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// Holds configuration settings for this microservice instantiated from an instance of the process injectable TaskDiagnostic.
    /// </summary>
    [ConfigSection("TaskDiagnostic")]
    public class TaskDiagnosticConfig: ITaskDiagnosticConfig
    {
        /// <summary>
        /// Is this task enabled?
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Timer for this task.
        /// </summary>
        public TimerOptions Timer { get; set; }

        /// <summary>
        /// Queue on which this task publishes diagnostic result.
        /// </summary>
        public string DiagnosticStatusQueue { get; set; }

        /// <summary>
        /// Queue on which this task publishes alarm.
        /// </summary>
        public string AlarmQueue { get; set; }

        /// <summary>
        /// Number of tries to see if the status has changed
        /// </summary>
        public int MaxNumberOfTries { get; set; }


        /// <summary>
        /// Number of seconds to check if the problem is resolved
        /// </summary>
        public int RecoveryTimerInterval { get; set; }

        /// <summary>
        /// Interval of the store timer
        /// </summary>
        public int StoreTimerInterval { get; set; }
    }
}
