/*
 * Query for controller plan pairs, optionally restricted to a list of action point ids.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public interface IControllerPlansByActionPointSelect : IQuery<ControllerPlanDto>
    {
        List<int> ActionPointIds { get; set; }
    }
}
