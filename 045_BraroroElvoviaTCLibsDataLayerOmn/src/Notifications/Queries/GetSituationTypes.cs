/*
 * Reads every row of NM_SituationTypes into SituationTypeDto objects with id, name and
 * description.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetSituationTypes : NotificationSelectBase<SituationTypeDto>
    {
        public GetSituationTypes(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // No filter or ordering is applied, so rows come back in whatever order the server
            // returns them.
            return $@"SELECT 
	            [Id]
	            , [Name]
	            , [Description]
            FROM NM_SituationTypes";
        }
    }
}
