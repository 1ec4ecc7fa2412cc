/*
 * Selects group rows from NS_Groups in the Omnia database, optionally narrowed to a single GUID.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class GroupsSelect : QueryBase<GroupDto>, IGroupsSelect
    {
        public GroupsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string Uid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The GUID filter is added only when Uid has non-blank text. Quotes in Uid are
            // doubled, so a'b is sent as a''b.
            return @"SELECT 
                 [GroupID]
                ,[Description]
                ,[EmailTemplate]
                ,[GUID]
            FROM [dbo].[NS_Groups]"
            + base.GetExecuteQuery(!string.IsNullOrWhiteSpace(Uid), " WHERE [GUID] = '{0}'", Uid?.Replace("'", "''"));
        }
    }
}
