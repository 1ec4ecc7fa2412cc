/*
 * Lists pending NotificationInstance records through dbo.NM_GetPendingNotificationInstances,
 * sending RetriveXMin as the integer @retrieveXMin parameter.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetPendingNotificationInstances : QueryBase<NotificationInstance>, IPendingNotificationInstance
    {
        public GetPendingNotificationInstances(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Passed to the procedure unchanged; if it is never set, its default of 0 is sent.
        /// </summary>
        public int RetriveXMin { get; set; }

        protected override string GetExecuteQuery()
        {
            // Stored procedure mode makes the link run the returned name as a procedure.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@retrieveXMin", RetriveXMin, SqlDbType.Int);

            return $@"dbo.NM_GetPendingNotificationInstances";
        }
    }
}
