/*
 * Fetches controller plans for a list of integer pairs, named as plan progress and controller ids.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.ControllerPlans
{
    public interface IControllerPlansAgent
    {
        IEnumerable<ControllerPlan> Select(List<System.Tuple<int, int>> planProgressIdAndControllerId);
    }
}
