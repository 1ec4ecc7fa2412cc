/*
 * Reads every row of NM_Icons, with id, name, description and data, into IconDto objects. The
 * query is a plain SELECT with no filter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetIcons : NotificationSelectBase<IconDto>
    {
        public GetIcons(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The base constructor already selects Omnia; this line sets it again.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return $@"SELECT 
	                [Id]
	                , [Name]
	                , [Description]
                    , [Data]
                FROM NM_Icons";
        }
    }
}
