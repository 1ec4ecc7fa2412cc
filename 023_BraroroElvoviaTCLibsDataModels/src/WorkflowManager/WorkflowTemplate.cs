using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents a WorkflowTemplate
    /// </summary>
    [Serializable()]
    public class WorkflowTemplate
    {
        /// <summary>
        /// Gets or sets WorkflowTemplate identifier
        /// </summary>
        public int WorkflowTemplateId { get; set; }

        /// <summary>
        /// Gets or sets SituationType identifier
        /// </summary>
        public int SituationTypeId { get; set; }

        /// <summary>
        /// Gets or sets SubSituationType identifier
        /// </summary>
        public int SubSituationTypeId { get; set; }

        /// <summary>
        /// Gets or sets PriorityLevel identifier
        /// </summary>
        public int PriorityLevelId { get; set; }

        /// <summary>
        /// Gets or sets WorkflowTemplate description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets List of Tasks
        /// </summary>
        public List<WmTask> Tasks { get; set; }
    }
}
