/*
 * Clears the duplicate-events notification history by running a parameterless stored procedure on
 * the Mistic database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    using System.Data;

    public class DuplicateEventsClearNotificationHistory
        : Braroro.Elvovia.TC.Libs.DataAccess.CommandBase<DuplicateEventsNotificationHistoryEntryDataModel>,
          Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand<DuplicateEventsNotificationHistoryEntryDataModel>
    {
        public DuplicateEventsClearNotificationHistory(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// The dto is never read, so DuplicateEventsProvider.ClearHistory can pass null. The
        /// command type is set on each call before the procedure name is returned.
        /// </summary>
        protected override string GetExecuteQuery(DuplicateEventsNotificationHistoryEntryDataModel dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;

            return "dbo.TrafficEventManager_DuplicateEventsClearNotificationHistory";
        }
    }
}
