/*
 * Fetches every strategy action point row for one action set from the StrategyManager database,
 * supplying the SQL text through the GetExecuteQuery override of QueryBase<ActionPointDto>.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ActionPointByActionSetSelect : QueryBase<ActionPointDto>, IActionPointByActionSetSelect
    {
        public ActionPointByActionSetSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }

        public int ActionSetId { get; set; }

        private const string queryString =
            @"select *
              from dbo.STM_S_StrategyActionpoint";

        protected override string GetExecuteQuery()
        {
            // ActionSetId is an int, so it goes into the text as digits: 7 gives "... where
            // ActionSetId = 7", and an id that was never set gives 0.
            return queryString + $" where ActionSetId = {ActionSetId}";
        }
    }
}
