using System;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Allow to select workflows.
    /// </summary>
    public interface IWorkflowSelect : IQuery<WorkflowDto>
    {
        /// <summary>
        /// Gets or sets id of workflow template to filter for.
        /// </summary>
        int? WorkflowTemplateId { get; set; }

        /// <summary>
        /// Gets or sets Type id.
        /// </summary>
        int? TypeId { get; set; }

        /// <summary>
        /// Gets or sets SubType id.
        /// </summary>
        int? SubTypeId { get; set; }
    }
}
