/*
 * Reads every sub-situation type from NM_SubSituationTypes into SubSituationTypeDto objects, each
 * with the SituationTypeId of its parent.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetSubSituationTypes : NotificationSelectBase<SubSituationTypeDto>
    {
        public GetSubSituationTypes(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The column names match the SubSituationTypeDto properties; no filter by situation
            // type is applied here.
            return $@"SELECT 
	            [Id]
	            , [SituationTypeId]
	            , [Name] 
	            , [Description]
            FROM NM_SubSituationTypes";
        }
    }
}
