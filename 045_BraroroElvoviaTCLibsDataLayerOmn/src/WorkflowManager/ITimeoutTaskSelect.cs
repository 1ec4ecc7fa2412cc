using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for timed-out task instances.
    /// </summary>
    public interface ITimeoutTaskSelect : IQuery<TaskInstance>
    {
    }
}
