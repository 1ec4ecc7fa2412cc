/*
 * Plain record of one day-type calendar row, holding an identity, the day-type code and two
 * optional dates.
 */
#region Using

using System;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class DayTypeCalendarDto
    {
        public int Id { get; set; }
        public string DayType { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DateCalendar { get; set; }
    }
}
