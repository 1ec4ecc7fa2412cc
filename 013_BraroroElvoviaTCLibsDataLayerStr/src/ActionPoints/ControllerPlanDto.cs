/*
 * Holds one controller id and plan progress id pair.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ControllerPlanDto
    {
        public int ControllerId { get; set; }

        public int PlanProgressId { get; set; }
    }
}
