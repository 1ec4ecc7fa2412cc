/*
 * Lists contact-to-group links from the Omnia database as ContactGroupsDto rows, each with both
 * numeric IDs and the GUIDs of its contact and group. Callers set ContactUid, GroupUid or both
 * before the query runs. GetExecuteQuery binds a parameter for each non-blank filter. It then
 * passes the WHERE and AND keywords and both conditions to the base class's GetQueryPart, each
 * condition flagged by whether its filter is set.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class ContactGroupsDto
    {
        public int ContactID { get; set; }
        public int GroupID { get; set; }
        public string ContactGUID { get; set; }
        public string GroupGUID { get; set; }
    }

    public class ContactGroupsSelect : QueryBase<ContactGroupsDto>, IContactGroupsSelect
    {
        public ContactGroupsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = @"Omnia";
        }

        public string ContactUid { get; set; }

        public string GroupUid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The LEFT JOINs keep a link row even when its contact or group row is missing, and
            // leave that GUID null.
            string query = @"SELECT 
                   [CG].[ContactID]
                  ,[CG].[GroupID]
                  ,[C].[GUID] ContactGUID
                  ,[G].[GUID] GroupGUID
              FROM [dbo].[NS_ContactGroups] CG
              LEFT JOIN [dbo].[NS_Contacts] C ON C.[ContactID] = CG.[ContactID]
              LEFT JOIN [dbo].[NS_Groups] G ON G.[GroupID] = CG.[GroupID]";

            string whereKeyword = @" WHERE ";

            string andKeyword = @" AND ";

            // Parameters are bound under the same non-blank tests that are used as flags below, so
            // a condition that names @ContactUid or @GroupUid always comes with its value.
            if (!string.IsNullOrWhiteSpace(ContactUid))
                link.AddParameter(@"@ContactUid", ContactUid, System.Data.SqlDbType.NVarChar);

            if (!string.IsNullOrWhiteSpace(GroupUid))
                link.AddParameter(@"@GroupUid", GroupUid, System.Data.SqlDbType.NVarChar);

            Tuple<bool, string, object[]>[] queryParts = new Tuple<bool, string, object[]>[2];

            queryParts[0] = new Tuple<bool, string, object[]>(!string.IsNullOrWhiteSpace(ContactUid), @"[C].[GUID] = @ContactUid", new[] { ContactUid });
            queryParts[1] = new Tuple<bool, string, object[]>(!string.IsNullOrWhiteSpace(GroupUid), @"[G].[GUID] = @GroupUid", new object[] { GroupUid });

            query += GetQueryPart(whereKeyword, andKeyword, queryParts);

            return query;
        }
    }
}
