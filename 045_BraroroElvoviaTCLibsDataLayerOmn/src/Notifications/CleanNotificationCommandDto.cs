namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    /// <summary>
    /// Command to clean notifications
    /// </summary>
    public class CleanNotificationCommandDto
    {
        /// <summary>
        /// Gets or sets the batch size.
        /// </summary>
        /// <value>
        /// The batch size.
        /// </value>
        public int BatchSize { get; set; }

        /// <summary>
        /// Gets or sets the hours retain.
        /// </summary>
        /// <value>
        /// The hours retain.
        /// </value>
        public int HoursToRetain { get; set; }

        /// <summary>
        /// Gets or sets the iterations.
        /// </summary>
        /// <value>
        /// The iterations.
        /// </value>
        public int NMaxIterations { get; set; }
    }
}
