/*
 * Binds the TaskAlarm configuration section to the alarm task settings: whether it runs, its timer
 * and its alarm queue.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config
{
  [ConfigSection("TaskAlarm")]
  public class TaskAlarmConfig : ITaskAlarmConfig
  {
    public bool Enabled { get; set; }
    public TimerOptions Timer { get; set; }
    public string AlarmQueue { get; set; }
  }
}
