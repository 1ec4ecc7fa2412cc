/*
 * Holds the single flag that a workflow-existence lookup maps each result row to.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class ExistWorkflowDto
    {
        public bool Exists { get; set; }
    }
}
