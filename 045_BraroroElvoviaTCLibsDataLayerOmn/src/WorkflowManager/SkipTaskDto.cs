/*
 * Input for the skip-task command: the task instance id and its note.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class SkipTaskDto
    {
        public int TaskInstanceId { get; set; }

        public string Note { get; set; }
    }
}
