using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents WmTask
    /// </summary>
    [Serializable()]
    public class WmTask
    {
        /// <summary>
        /// Gets or sets Task identifier
        /// </summary>
        public int TaskID { get; set; }

        /// <summary>
        /// Gets or sets WorkflowTemplate identifier
        /// </summary>
        public int WorkflowTemplateID { get; set; }

        /// <summary>
        /// Gets or sets Task name
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Gets or sets Skills required to accomplish the task
        /// </summary>
        public string SkillsRequired { get; set; }

        /// <summary>
        /// Gets or sets System Function
        /// </summary>
        public string SystemFunction { get; set; }

        /// <summary>
        /// Gets or sets Task Header
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets identifier of associated Action
        /// </summary>
        public int? ActionID { get; set; }

        /// <summary>
        /// Gets or sets task details
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// Gets or sets task URL
        /// </summary>
        public string Url { get; set; }
    }
}
