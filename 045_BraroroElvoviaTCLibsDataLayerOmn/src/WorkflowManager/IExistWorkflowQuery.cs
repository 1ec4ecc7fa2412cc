using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query that reports whether a workflow already exists under a given de-duplication key.
    /// </summary>
    public interface IExistWorkflowQuery : IQuery<ExistWorkflowDto>
    {
        /// <summary>
        /// Gets or sets de-duplicaton key under which workflow will be checked.
        /// </summary>
        string DeduplicationKey { get; set; }
    }
}
