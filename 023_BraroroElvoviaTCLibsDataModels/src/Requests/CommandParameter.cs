namespace Braroro.Elvovia.TC.Libs.DataModels.Requests
{
    /// <summary>
    /// Defines a Equipment Message Parameter
    /// </summary>
    public class CommandParameter
    {
        /// <summary>
        /// Gets or sets Parameter identifier
        /// </summary>
        public int? ParameterID { get; set; }

        /// <summary>
        /// Gets or sets Parameter name
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets or sets Parameter value
        /// </summary>
        public string ParameterValue { get; set; }
	}
}
