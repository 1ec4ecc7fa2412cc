using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for task instances past their reaction timeout.
    /// </summary>
    public interface IReactionTimeoutTaskSelect : IQuery<TaskInstance>
    {
    }
}
