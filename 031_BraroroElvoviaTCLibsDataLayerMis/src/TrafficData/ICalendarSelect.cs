/*
 * A query returning CalendarDto rows; it adds nothing to IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public interface ICalendarSelect : IQuery<CalendarDto>
    {
    }
}
