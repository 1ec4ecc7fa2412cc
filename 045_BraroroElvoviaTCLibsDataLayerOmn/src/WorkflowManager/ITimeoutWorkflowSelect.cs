using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for timed-out workflow instances.
    /// </summary>
    public interface ITimeoutWorkflowSelect : IQuery<WorkflowInstance>
    {
    }
}
