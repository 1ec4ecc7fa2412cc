/*
 * Runs a stored procedure that returns the calendar rows for one day type, which QueryBase reads
 * into DayTypeCalendarDto objects. Callers set DayType before execution. GetExecuteQuery turns it
 * into the procedure's only parameter and supplies the procedure name.
 */
#region Using

using System.Data;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class DayTypeCalendarsSelect : QueryBase<DayTypeCalendarDto>, IDayTypeCalendarsSelect
    {
        #region Constructors and Destructor

        public DayTypeCalendarsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        #endregion

        #region IDayTypeCalendarsSelect Members

        public string DayType { get; set; }

        #endregion

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("@DAYTYPE", DayType, SqlDbType.VarChar, 255);

            return "[dbo].[TrafficDataDatTypeCalendar_Select]";
        }
    }
}
