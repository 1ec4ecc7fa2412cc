using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    /// <summary>
    /// Represents an arc between panels
    /// </summary>
    public class ArcsBetweenPanelsDto
    {
        /// <summary>
        /// Holds both the integer id and the Guid of the same arc.
        /// </summary>
        public int ArcId { get; set; }
        public Guid ArcGuid { get; set; }
    }
}
