/*
 * Runs the TrafficEventManager_NotificationHistorySelect stored procedure on the Mistic database
 * with no parameters. The base query class turns each row into a
 * NotificationHistoryEntryDataModel, which the DataRow map in TrafficEventManagerMappings
 * supports.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class NotificationHistorySelect : QueryBase<NotificationHistoryEntryDataModel>
	{
		public NotificationHistorySelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery()
		{
			// Without this the returned name would be run as SQL text instead of as a procedure
			// call.
			this.link.CommandType = CommandType.StoredProcedure;
			return "dbo.TrafficEventManager_NotificationHistorySelect";
		}
	}
}
