/*
 * Inputs for ChangeWorkflowAssigneeCmd: the workflow instance and the user taking it over.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class ChangeWorkflowAssigneeDto
    {
        public int NewUserId { get; set; }
        public int WorkflowInstanceId { get; set; }
    }
}
