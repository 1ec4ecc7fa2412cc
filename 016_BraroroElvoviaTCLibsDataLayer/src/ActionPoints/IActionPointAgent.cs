/*
 * Action point queries for callers, matching IActionPointProvider member for member;
 * ActionPointAgent implements it by passing each call to a single provider.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints
{
    public interface IActionPointAgent
    {
        IEnumerable<ActionPoint> SelectByActionSetId(int actionSetId);

        IEnumerable<ControllerPlan> GetControllerPlansByActionPointId(List<int> actionPointIds);

        IEnumerable<ActionPoint> SelectByType(string type, List<int> actionPointIds);
    }
}
