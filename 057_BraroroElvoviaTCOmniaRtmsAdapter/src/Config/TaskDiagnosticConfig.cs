using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config
{
    /// <summary>
    /// Settings of TaskDiagnostic, read from the "TaskDiagnostic" section.
    /// </summary>
    [ConfigSection("TaskDiagnostic")]
    public class TaskDiagnosticConfig : ITaskDiagnosticConfig
    {
        public bool Enabled { get; set; }

        public TimerOptions Timer { get; set; }

        /// <summary>
        /// Queue the diagnostic statuses are sent to.
        /// </summary>
        public string DiagnosticStatusQueue { get; set; }
    }

    public interface ITaskDiagnosticConfig
    {
        bool Enabled { get; }

        TimerOptions Timer { get; }

        string DiagnosticStatusQueue { get; }
    }
}
