/*
 * Task states starting at WaitForPredecessor 1, so Cancelled is 6 and 0 is undefined.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    public enum TaskStatus 
    {
        WaitForPredecessor=1, 
        ToDo, 
        InProgress, 
        Done, 
        Skipped, 
        Cancelled 
    }
}
