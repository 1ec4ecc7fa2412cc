/*
 * Read-only view of the diagnostic task's settings, implemented by TaskDiagnosticConfig, which is
 * marked with the TaskDiagnostic config section.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    public interface ITaskDiagnosticConfig
    {
        bool Enabled { get; }
        TimerOptions Timer { get; }
        string AlarmQueue { get; }
        string DiagnosticStatusQueue { get; }
        int MaxNumberOfTries { get; }
        int RecoveryTimerInterval { get; }
        int StoreTimerInterval { get; }
    }
}
