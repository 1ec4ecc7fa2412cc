using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System.ComponentModel.DataAnnotations.Schema;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver
{
    /// <summary>
    /// Represents an EventConfiguration Entry Data Model.
    /// </summary>
    public class EventConfigurationEntryDataModel
    {
        /// <summary>
        /// Event Configuration Identification.
        /// </summary>
        public long EventConfigId { get; set; }

        /// <summary>
        /// Event SubType
        /// </summary>
        public string EVT_SUBTYPE { get; set; }

        /// <summary>
        /// EVT TYPE.
        /// </summary>
        public string EVTTYPE { get; set; }

        /// <summary>
        /// Event Severity.
        /// </summary>
        public string SEVERITY { get; set; }

        /// <summary>
        /// Event Impact.
        /// </summary>
        public string IMPACT { get; set; }
    }
}
