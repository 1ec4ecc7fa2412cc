using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Requests
{
    /// <summary>
    /// Defines a Equipment Command
    /// </summary>
    public class RequestCommand
    {
        /// <summary>
        /// Gets or sets Command identifier
        /// </summary>
        public int? CommandID { get; set; }

        /// <summary>
        /// Gets or sets Command name
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// Gets or sets Command parameters
        /// </summary>
        public List<CommandParameter> Parameters { get; set; } = new List<CommandParameter>();
    }
}
