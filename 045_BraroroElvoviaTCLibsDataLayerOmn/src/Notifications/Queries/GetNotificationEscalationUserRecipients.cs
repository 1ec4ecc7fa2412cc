/*
 * Gets the escalation user recipients for a notification's template from
 * dbo.NM_GetNotificationEscalationUserRecipients, as NotificationUserRecipientDto rows. Only
 * Notification.TemplateId is sent, so Notification must be set before the query runs.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetNotificationEscalationUserRecipients : QueryBase<NotificationUserRecipientDto>, IGetNotificationEscalationUserRecipients
    {
        public GetNotificationEscalationUserRecipients(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public Notification Notification { get; set; }

        protected override string GetExecuteQuery()
        {
            // The command type is set on every build, because the returned text is a procedure
            // name rather than SQL.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@TemplateId", Notification.TemplateId, SqlDbType.Int);

            return $@"dbo.NM_GetNotificationEscalationUserRecipients";
        }
    }
}
