/*
 * Contract a data source implements to serve action point queries; ActionPointAgent obtains
 * implementations from IDataProviderManager and expects exactly one registered.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints
{
    public interface IActionPointProvider
    {
        IEnumerable<ActionPoint> SelectByActionSetId(int actionSetId);

        IEnumerable<ControllerPlan> GetControllerPlansByActionPointId(List<int> actionPointIds);

        IEnumerable<ActionPoint> SelectByType(string type, List<int> actionPointIds);
    }
}
