/*
 * Binds the TaskDiagnostic configuration section to the diagnostic task settings: on/off, timer,
 * status mapping file, detector failure time, sensitivity and observation period.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  [ConfigSection("TaskDiagnostic")]
  public class TaskDiagnosticConfig : ITaskDiagnosticConfig
  {
    public bool Enabled { get; set; }
    public TimerOptions Timer { get; set; }
    public string StatusFile { get; set; }
    public int DetectorFailureTime { get; set; }
    public int Sensitivity { get; set; }
    public int ObservationPeriodMinutes { get; set; }
  }
}
