/*
 * Carries a simulation group's id, description and start time for insertion.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class SimulationGroupDto {
        public int GroupID { get; set; }
        public string Description { get; set; }
        public DateTime StartTime { get; set; }
    }
}
