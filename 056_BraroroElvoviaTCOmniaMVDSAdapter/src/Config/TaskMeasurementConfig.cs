/*
 * Binds the TaskMeasurement configuration section to the measurement task settings: whether it
 * runs, its timer and the live measurement queue.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  [ConfigSection("TaskMeasurement")]
  public class TaskMeasurementConfig : ITaskMeasurementConfig
  {
    public bool Enabled { get; set; }
    public TimerOptions Timer { get; set; }
    public string OutcomingQueueLive { get; set; }
  }
}
