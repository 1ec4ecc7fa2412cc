using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  /// <summary>
  /// Settings of the measurement task: OutcomingQueueLive is where the measurements are sent.
  /// </summary>
  public interface ITaskMeasurementConfig
  {
    bool Enabled { get; }
    TimerOptions Timer { get; }
    string OutcomingQueueLive { get; }
  }
}
