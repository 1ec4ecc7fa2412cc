/*
 * Query for enabled action points by type, with an optional list of action point ids.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public interface IActionPointByTypeSelect : IQuery<ActionPointDto>
    {
        string Type { get; set; }
        List<int> ActionPointIds { get; set; }
    }
}
