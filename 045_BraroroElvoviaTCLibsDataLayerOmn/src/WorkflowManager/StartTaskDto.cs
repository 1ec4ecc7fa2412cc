/*
 * Input for the start-task command, carrying only the task instance id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class StartTaskDto
    {
        public int TaskInstanceId { get; set; }
    }
}
