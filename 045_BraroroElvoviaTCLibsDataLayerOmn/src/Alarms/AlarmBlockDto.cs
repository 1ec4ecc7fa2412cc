/*
 * Alarm DTO that carries the id of the user holding a block on the alarm.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmBlockDto : AlarmDto
    {
        public int LockUserId { get; set; }
    }
}
