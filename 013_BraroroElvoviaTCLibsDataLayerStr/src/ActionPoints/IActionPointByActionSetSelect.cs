/*
 * Query for the action points of one action set, which is chosen through ActionSetId before
 * execution.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public interface IActionPointByActionSetSelect : IQuery<ActionPointDto>
    {
        int ActionSetId { get; set; }
    }
}
