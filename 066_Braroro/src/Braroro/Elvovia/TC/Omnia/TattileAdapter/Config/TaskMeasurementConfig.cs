using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// Holds configuration settings for this microservice instantiated from an instance of the process injectable TaskMeasurement.
    /// </summary>
    [ConfigSection("TaskMeasurement")]
    public class TaskMeasurementConfig : ITaskMeasurementConfig
    {
        /// <summary>
        /// Is the task enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// The queue on which the Task provides the live counts
        /// </summary>
        public string OutcomingQueueLive { get; set; }

        /// <summary>
        /// The queue on which the Task provides the violations
        /// </summary>
        public string OutcomingViolationQueue { get; set; }

        /// <summary>
        /// The queue on which the Task provides the data uploaded for read plate hits
        /// </summary>
        public string OutcomingPlateReadQueue { get; set; }

        /// <summary>
        /// Port on who the http service is listening
        /// </summary>
        public int PortOnListening { get; set; }

        /// <summary>
        /// Number of seconds to check for violation
        /// </summary>
        public int SignalToCheckForViolation { get; set; }

        /// <summary>
        /// The send rest api for sending counts is enabled
        /// </summary>
        public bool SendCountsEnabled { get; set; }

        /// <summary>
        /// The send rest api for sending plate reads is enabled
        /// </summary>
        public bool SendPlateReadEnabled { get; set; }

        /// <summary>
        /// Check for camera warnings/alarms (violations) is enabled
        /// </summary>
        public bool CheckViolationsEnabled { get; set; }

        /// <summary>
        /// The queue on which the Task posts alarms/warnings of violations
        /// </summary>
        public string ViolationAlarmQueue { get; set; } 

        /// <summary>
        /// Timer for this task.
        /// </summary>
        public TimerOptions Timer { get; set; }

        /// <summary>
        /// Number of seconds to check if the problem is resolved
        /// </summary>
        public int RecoveryTimerInterval { get; set; }
    }
}
