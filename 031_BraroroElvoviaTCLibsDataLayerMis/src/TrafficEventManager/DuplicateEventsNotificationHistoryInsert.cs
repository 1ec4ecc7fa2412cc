/*
 * Records one notification history entry for a pair of duplicate traffic events by passing both
 * event codes to a stored procedure on the Mistic database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    using System.Data;

    public class DuplicateEventsNotificationHistoryInsert
        : Braroro.Elvovia.TC.Libs.DataAccess.CommandBase<DuplicateEventsNotificationHistoryEntryDataModel>,
          Braroro.Elvovia.TC.Libs.DataAccess.IInsertCommand<DuplicateEventsNotificationHistoryEntryDataModel>
    {
        public DuplicateEventsNotificationHistoryInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Unlike the clear command, this command needs a non-null dto because both codes are read
        /// from it. Each call adds the two parameters to the link before it returns the procedure
        /// name.
        /// </summary>
        protected override string GetExecuteQuery(DuplicateEventsNotificationHistoryEntryDataModel dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@eventCodeA", dto.EventCodeA);
            this.link.AddParameter("@eventCodeB", dto.EventCodeB);

            return "dbo.TrafficEventManager_DuplicateEventsNotificationHistoryInsert";
        }
    }
}
