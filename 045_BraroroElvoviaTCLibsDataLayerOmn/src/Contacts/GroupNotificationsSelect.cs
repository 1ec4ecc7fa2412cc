/*
 * Lists the enabled notification types linked to one group, found by the group's GUID in the Omnia
 * database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class GroupNotificationsSelect : QueryBase<GroupNotificationsDto>, IGroupNotificationsSelect
    {
        public GroupNotificationsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string GroupUid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The WHERE tests on N and G drop rows that have no join match, so these LEFT JOINs
            // return only fully linked rows. Quotes in GroupUid are doubled before it goes into
            // the text.
            return base.GetExecuteQuery(@"SELECT 
                 N.[NotificationType]
            FROM [dbo].[NS_GroupNotificationType] GN
              LEFT JOIN [dbo].[NS_NotificationType] N ON N.[NotificationType] = GN.[NotificationType]
              LEFT JOIN [dbo].[NS_Groups] G ON G.[GroupID] = GN.[GroupID]
              WHERE [N].[Enabled] = 1 
                AND [G].[GUID] = '{0}'", GroupUid?.Replace("'", "''"));
        }
    }
}
