namespace Omnia.Server.Controllers.V3
{
    /// <summary>
    /// Alarm Parameters application model
    /// </summary>
    public class AlarmParameter
    {
        /// <summary>
        /// Gets or sets an alarm parameter name
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// Gets or sets an alarm parameter value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the progress id number
        /// </summary>
        public int ProgressId { get; set; }

        /// <summary>
        /// The parameterless constructor lets Json.NET create the object during deserialization.
        /// </summary>
        public AlarmParameter()
        {
        }
    }
}
