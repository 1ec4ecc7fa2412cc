/*
 * Runs the TrafficDataCalendar_Select stored procedure on the Mistic database, and the base query
 * class turns its rows into CalendarDto.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class CalendarSelect : QueryBase<CalendarDto>, ICalendarSelect
	{
		public CalendarSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery()
		{
            // Setting this makes the returned name run as a stored procedure, not as SQL text.
            this.link.CommandType = CommandType.StoredProcedure;

			return "[dbo].[TrafficDataCalendar_Select]";
		}
	}
}
