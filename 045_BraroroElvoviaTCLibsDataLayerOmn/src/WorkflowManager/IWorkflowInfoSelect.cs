using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
	/// <summary>
	/// Query for workflow info. The workflow instance, task instance and task timeout are all
	/// optional, so any of them may be left unset.
	/// </summary>
	public interface IWorkflowInfoSelect : IQuery<WorkflowInfoDto>
    {
        /// <summary>
        /// Gets or sets specific workflow instance.
        /// </summary>
        int? WorkflowInstanceId { get; set; }

        /// <summary>
        /// Gets or sets specific task instance inside workflow.
        /// </summary>
        int? TaskInstanceId { get; set; }

        /// <summary>
        /// Gets or sets timeout of task.
        /// </summary>
        int? TaskTimeoutSeconds { get; set; }
    }
}
