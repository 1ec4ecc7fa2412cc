/*
 * Plan kinds numbered from 1, so the default value 0 names no member.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    public enum ControllerPlanType
    {
        TIME_PLAN = 1, TRAFFIC_SITUATION = 2
    }
}
