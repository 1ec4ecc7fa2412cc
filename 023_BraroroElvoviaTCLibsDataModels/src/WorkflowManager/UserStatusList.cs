using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents a UserStatusList
    /// </summary>
    [Serializable()]
    public class UserStatusList
    {
        /// <summary>
        /// Gets or sets UserStatus identifier
        /// </summary>
        public int UserStatusId { get; set; }
        /// <summary>
        /// Gets or sets Status description
        /// </summary>
        public string Description { get; set; }
    }
}
