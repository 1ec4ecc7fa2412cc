using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System.ComponentModel.DataAnnotations.Schema;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement
{
    /// <summary>
    /// Represents an arc of an event with its lanes bit mask
    /// </summary>
    public class LM_EvtArcs_Dto
    {
        /// <summary>
        /// The lane mask is kept as a string, exactly as the provider returns it.
        /// </summary>
        public int arcId { get; set; }
        public string lanesBitMask { get; set; }
    }
}
