/*
 * Five priority levels with implicit values, VeryLow 0 up to VeryHigh 4.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    public enum PriorityLevel_
    {
       VeryLow,
        Low,
        Medium,
        High,
        VeryHigh
    }
}
