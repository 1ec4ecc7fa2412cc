/*
 * Inputs for ChangeTaskAssigneeCmd: the task instance to reassign and its new user.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class ChangeTaskAssigneeDto
    {
        public int NewUserId { get; set; }
        public int TaskInstanceId { get; set; }
    }
}
