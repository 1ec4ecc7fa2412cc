using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  /// <summary>
  /// Settings of the alarm task: AlarmQueue is where the alarm collections are sent.
  /// </summary>
  public interface ITaskAlarmConfig
  {
    bool Enabled { get; }
    TimerOptions Timer { get; }
    string AlarmQueue { get; }
  }
}
