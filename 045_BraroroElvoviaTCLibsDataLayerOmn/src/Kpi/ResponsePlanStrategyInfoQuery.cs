/*
 * Reads ResponsePlanStrategy rows from the Omnia database that match one strategy, one service
 * level and one action set. Callers set the three id properties first; GetExecuteQuery then binds
 * them as named parameters on the shared link and returns the select text.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
	public class ResponsePlanStrategyInfoQuery : QueryBase<ResponsePlanStrategyInfo>, IResponsePlanStrategyInfoQuery
	{
        public ResponsePlanStrategyInfoQuery(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
		{
            link.Database = "Omnia";
		}

        public int ActionSetId { get; set; }
        public int StrategyId { get; set; }
        public int ServiceLevelId { get; set; }

        protected override string GetExecuteQuery()
        {
            // Each parameter name matches an @ placeholder in the text. actionSetId filters the
            // rows but is not among the selected columns.
            link.AddParameter("strategyId", StrategyId);
            link.AddParameter("serviceLevelId", ServiceLevelId);
            link.AddParameter("actionSetId", ActionSetId);

            return 
                @"select Id, StrategyId, ServiceLevelId, JsonParameters from ResponsePlanStrategy " +
                @"where serviceLevelId = @serviceLevelId and strategyId = @strategyId and actionSetId = @actionSetId";
        }
    }
}
