/*
 * Deletes notification history in the Mistic database through a stored procedure, serving as the
 * delete command for notification history entries.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class ClearNotificationHistory : CommandBase<NotificationHistoryEntryDataModel>, IDeleteCommand<NotificationHistoryEntryDataModel>
	{
		public ClearNotificationHistory(ISqlServerLink link)
		  : base(link)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery(NotificationHistoryEntryDataModel dto)
		{
			// Switched to stored-procedure mode before returning, since the returned text is a
			// procedure name rather than SQL.
			link.CommandType = CommandType.StoredProcedure;
			return "dbo.TrafficEventManager_ClearNotificationHistory";
		}
	}
}
