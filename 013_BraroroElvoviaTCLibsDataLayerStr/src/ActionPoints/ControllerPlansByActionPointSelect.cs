/*
 * Builds the SQL that lists distinct controller and plan pairs for enabled traffic light action
 * points. Each pair is read from the ACTION parameter of commands of one fixed command type, and
 * the result can be limited to given action point ids.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ControllerPlansByActionPointSelect : QueryBase<ControllerPlanDto>, IControllerPlansByActionPointSelect
    {
        public ControllerPlansByActionPointSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }       

        public List<int> ActionPointIds { get; set; }

        /// <summary>
        /// The column aliases match the ControllerPlanDto property names, and distinct drops
        /// repeated controller and plan pairs.
        /// </summary>
        private const string queryString =
            @"select distinct ap.code as ControllerId, cmdprm.value as PlanProgressId
              from [dbo].[STM_S_StrategyActionpoint] ap
              inner join [dbo].[STM_S_StrategyActionpointCmd] apcmd on ap.actionPointId = apcmd.actionPointId
              inner join [dbo].[STM_S_StrategyActionpointCmdParameter] cmdprm on cmdprm.commandId = apcmd.commandId
              where ap.type = 'TRAFFIC_LIGHT_CONTROLLER'
	            and ap.Enabled = 'True'
	            and apcmd.commandType = 'ScatsRunActionList$1'
	            and cmdprm.parameter = 'ACTION'";

        protected override string GetExecuteQuery()
        {
            // Null means all matching controllers; an empty list matches no rows.
            if (ActionPointIds != null)
            {
                if (ActionPointIds.Count == 0)
                {
                    // The base text already ends in a where clause, so every filter is appended
                    // with and; 1 = 0 is false for every row.
                    return queryString + " and 1 = 0";
                }
                // Ids [4, 9] give and ap.actionPointId in (4,9).
                return queryString + " and ap.actionPointId in (" + String.Join(",", ActionPointIds) + ")";
            }
            return queryString;
        }
    }
}
