/*
 * A simulation identified by an integer external id, with an optional group, a status, a base flag
 * and a description.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Kpi
{
    public class Simulation
    {
        public Int32 ExternalId { get; set; }
        public Int32? GroupId { get; set; }
        public SimulationStatus Status { get; set; }
        public Boolean IsBase { get; set; }
        public String Description { get; set; }

        /// <summary>
        /// Status is left out of this text, and null values print as empty.
        /// </summary>
        public override String ToString()
        {
            return $"{nameof(ExternalId)}:{ExternalId} " + $"{nameof(GroupId)}:{GroupId} " + $"{nameof(IsBase)}:{IsBase} " + "Description:" + Description;
        }
    }
}
