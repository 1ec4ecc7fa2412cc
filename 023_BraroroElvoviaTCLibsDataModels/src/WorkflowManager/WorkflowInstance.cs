using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents a Workflow Instance
    /// </summary>
    public class WorkflowInstance
    {
        /// <summary>
        /// Gets or sets Workflow Instance identifier
        /// </summary>
        public int WorkflowInstanceId { get; set; }

        /// <summary>
        /// Gets or sets Workflow Template identifier
        /// </summary>
        public int WorkflowTemplateId { get; set; }

        /// <summary>
        /// Gets or sets Start Time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets End Time
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Gets or sets Source identifier
        /// </summary>
        public string SourceId { get; set; }

        /// <summary>
        /// Gets or sets Source Type identifier
        /// </summary>
        public int SourceTypeId { get; set; }

        /// <summary>
        /// Gets or sets Source Description
        /// </summary>
        public string SourceDescription { get; set; }

        /// <summary>
        /// Gets or sets Owner identifier
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        /// Gets or sets Notification Time
        /// </summary>
        public DateTime NotificationTime { get; set; }

        /// <summary>
        /// Gets or sets Priority Level identifier
        /// </summary>
        public int PriorityLevelId { get; set; }

        /// <summary>
        /// Gets or sets Area of the event 
        /// </summary>
        public int? AreaId { get; set; }

        /// <summary>
        /// Gets or sets Tasks
        /// </summary>
        public List<TaskInstance> Tasks { get; set; }

        /// <summary>
        /// Gets or sets deduplication key for exclusion matching
        /// </summary>
        public string DeduplicationKey { get; set; }
    }
}
