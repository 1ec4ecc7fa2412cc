using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Represents an user status
    /// </summary>
    [Serializable()]
    public class UserStatus
    {
        /// <summary>
        /// Gets or sets the UserStatusInstance identifier
        /// </summary>
        public int UserStatusInstanceID { get; set; }
        /// <summary>
        /// Gets or sets User identidier
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// Gets or sets Status time
        /// </summary>
        public DateTime StatusTime { get; set; }
        /// <summary>
        /// Gets or sets User status identifier
        /// </summary>
        public int UserStatusID { get; set; }
        /// <summary>
        /// gets or sets LastUpdate Time
        /// </summary>
        public DateTime? LastUpdateTime { get; set; }
        /// <summary>
        /// Gets or sets Expiration Time
        /// </summary>
        public DateTime? ExpirationTime { get; set; }
    }
}
