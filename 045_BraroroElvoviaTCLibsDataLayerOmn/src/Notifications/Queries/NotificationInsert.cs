/*
 * Adds one notification and its receivers by calling [dbo].[NM_AddNotification]. The constructor
 * sets the database and stored procedure mode once on the shared link. GetExecuteQuery adds one
 * parameter per field, then returns the procedure name. Both dto.Notification and its IconBase64
 * must be non-null.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class NotificationInsert : CommandBase<NotificationInsertDto>, IInsertCommand<NotificationInsertDto>, INotificationInsert
    {
        public NotificationInsert(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(NotificationInsertDto dto)
        {
            // Receivers are sent as a BigIntTable table-valued parameter whose rows are shaped by
            // NotificationReceiversDto.
            link.AddParameter("@Receivers", dto.Receivers, "BigIntTable", typeof(NotificationReceiversDto));
            link.AddParameter("@TemplateId", dto.Notification.TemplateId, SqlDbType.Int);
            link.AddParameter("@SenderId", dto.Notification.SenderId, SqlDbType.Int);
            // ToLocalTime leaves a Local value unchanged but treats an Unspecified value as UTC,
            // so such a value is shifted by the local offset.
            link.AddParameter("@SituationTime", dto.Notification.SituationTime.ToLocalTime(), SqlDbType.DateTime2, 0);
            // The parameter size is the text length, which throws NullReferenceException when
            // IconBase64 is null.
            link.AddParameter("@IconBase64", dto.Notification.IconBase64, SqlDbType.NVarChar, dto.Notification.IconBase64.Length);
            link.AddParameter("@Title", dto.Notification.Title, SqlDbType.NVarChar);
            link.AddParameter("@Body", dto.Notification.Body, SqlDbType.NText);
            link.AddParameter("@Footer", dto.Notification.Footer, SqlDbType.NText);
            link.AddParameter("@BalloonDuration", dto.Notification.BalloonDuration, SqlDbType.Int);
            // A null optional id is replaced with DBNull.Value, so the procedure receives SQL
            // NULL.
            link.AddParameter("@OmniaAreaId", dto.Notification.OmniaAreaId ?? (object)DBNull.Value);
            link.AddParameter("@ObjectTypeId", dto.Notification.ObjectTypeId ?? (object)DBNull.Value);
            link.AddParameter("@ObjectId", dto.Notification.ObjectId ?? (object)DBNull.Value, SqlDbType.Int);
            link.AddParameter("@DeduplicationKey", dto.Notification.DeduplicationKey);

            return $@"[dbo].[NM_AddNotification]";
        }
    }
}
