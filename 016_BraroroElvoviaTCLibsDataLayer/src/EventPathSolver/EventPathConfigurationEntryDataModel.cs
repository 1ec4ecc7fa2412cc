using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver
{
    /// <summary>
    /// Represents an Event Path Configuration Data Model.
    /// </summary>
    public class EventPathConfigurationEntryDataModel
    {
        /// <summary>
        /// Event Path Identification.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// EventConfigurationID
        /// </summary>
        public long EventConfigId { get; set; }
    }
}
