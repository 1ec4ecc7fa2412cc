/*
 * Query contract for calendar rows that adds a DayType filter, which the caller sets before
 * execution.
 */
#region Using

using Braroro.Elvovia.TC.Libs.DataAccess;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public interface IDayTypeCalendarsSelect : IQuery<DayTypeCalendarDto>
    {
        string DayType { get; set; }
    }
}
