using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  /// <summary>
  /// Settings of the diagnostic task. DetectorFailureTime and ObservationPeriodMinutes are counted
  /// in minutes; StatusFile is the XML status mapping, relative to the program folder.
  /// </summary>
  public interface ITaskDiagnosticConfig
  {
    bool Enabled { get; }
    TimerOptions Timer { get; }
    string StatusFile { get; }
    int DetectorFailureTime { get; }
    int Sensitivity { get; }
    int ObservationPeriodMinutes { get; }
  }
}
