/*
 * Inserts one action instance row that links an action template and a URL to a notification. The
 * notification provider calls it once per action, after the notification itself has been saved.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

    public class ActionInstanceInsert : CommandBase<ActionInstanceDto>, IInsertCommand<ActionInstanceDto>, INotificationInsert
    {
        public ActionInstanceInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ActionInstanceDto dto)
        {
            this.link.AddParameter("@NotificationId", dto.NotificationId, SqlDbType.Int);
            this.link.AddParameter("@ActionTemplateId", dto.ActionTemplateId, SqlDbType.Int);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar);

            // The new Id is the current maximum plus one, or 1 when the table is empty, because
            // MAX then returns NULL and ISNULL replaces it. UPDLOCK and HOLDLOCK take update and
            // range locks on the rows read while this value is computed.
            return @"
                INSERT INTO [dbo].[NM_ActionInstance] (
                    [Id]
                    ,[NotificationId]
                    ,[ActionTemplateId]
                    ,[Url]
                ) VALUES (
                    (SELECT ISNULL(MAX(Id)+1, 1) FROM NM_ActionInstance WITH (UPDLOCK, HOLDLOCK))
                    ,@NotificationId
                    ,@ActionTemplateId
                    ,@Url
                )";
        }
    }
}
