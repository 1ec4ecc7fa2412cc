/*
 * Read-only view of the measurement task's settings, implemented by TaskMeasurementConfig under
 * the TaskMeasurement config section; SendCountsEnabled, SendPlateReadEnabled and
 * CheckViolationsEnabled are flags separate from Enabled.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    public interface ITaskMeasurementConfig
    {
        bool Enabled { get; }
        string OutcomingQueueLive { get; }
        string OutcomingViolationQueue { get; }
        string OutcomingPlateReadQueue { get; }
        int PortOnListening { get; }
        int SignalToCheckForViolation { get; }
        string ViolationAlarmQueue { get; }
        bool SendCountsEnabled { get; }
        bool SendPlateReadEnabled { get; }
        bool CheckViolationsEnabled { get; }
        TimerOptions Timer { get; }
        int RecoveryTimerInterval { get; }
    }
}
