/*
 * Extends the alarm DTO with object, alarm and type ids, each set to -1 until a query fills it.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmAllIdDto : AlarmDto
    {
        public int ObjId { get; set; } = -1;
        public int AlarmId { get; set; } = -1;
        public int TypeId { get; set; } = -1;
    }
}
