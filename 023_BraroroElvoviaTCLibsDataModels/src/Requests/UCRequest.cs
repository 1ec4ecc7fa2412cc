using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Requests
{
    /// <summary>
    /// Represents an Equipment Request
    /// </summary>
    public class UCRequest
    {
        /// <summary>
        /// Gets or sets Request identifier
        /// </summary>
        public int? RequestID { get; set; }

        /// <summary>
        /// Gets or sets inherited Request identifier
        /// </summary>
        public int? InheritedFromRequestID { get; set; }

        /// <summary>
        /// Gets or sets User who issued the request
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets Equipment requested
        /// </summary>
        public Guid AssetGUID { get; set; }

        /// <summary>
        /// Gets or sets Request time
        /// </summary>
        public DateTime RequestTime { get; set; }

        /// <summary>
        /// Gets or sets Request status identifier
        /// </summary>
        public int RequestStatusID { get; set; }

        /// <summary>
        /// Gets or sets Equipment type requested
        /// </summary>
        public string AssetType { get; set; }

        /// <summary>
        /// Gets or sets User notes
        /// </summary>
        public string UserNotes { get; set; }

        /// <summary>
        /// Gets or sets Execution start time
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets Execution stop time
        /// </summary>
        public DateTime? StopTime { get; set; }

        /// <summary>
        /// Gets or sets if the request is visible
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets the request command
        /// </summary>
        public RequestCommand Command { get; set; }
	}
}
