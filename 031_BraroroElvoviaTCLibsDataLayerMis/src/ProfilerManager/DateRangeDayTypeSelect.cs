/*
 * Calls [dbo].[ProfilerDayTypeSelect] on the Mistic database for a date range and maps the rows to
 * DayTypeDto. StartDate and EndDate are read only when GetExecuteQuery runs, so callers must set
 * them before executing.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class DateRangeDayTypeSelect : QueryBase<DayTypeDto>, IDateRangeDayTypeSelect
    {
        public DateRangeDayTypeSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // The .Date property drops the time of day, so 14:30 on a date sends midnight of that
            // date. A null bound stays null because of the ?. operator.
            link.AddParameter("@startDate", StartDate?.Date, SqlDbType.DateTime, -1);
            link.AddParameter("@endDate", EndDate?.Date, SqlDbType.DateTime, -1);
            return "[dbo].[ProfilerDayTypeSelect]";
        }
    }

    /// <summary>
    /// Holds one calendar date with its day type. DayTypeProvider converts DateCalendar to local
    /// time before keying on its date.
    /// </summary>
    public class DayTypeDto
    {
        public string DayType { get; set; }
        public DateTime DateCalendar { get; set; }
    }
}
