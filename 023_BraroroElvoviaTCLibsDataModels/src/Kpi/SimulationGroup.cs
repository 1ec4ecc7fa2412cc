/*
 * Holds a simulation group's id, description and start time.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Kpi
{
    public class SimulationGroup
    {
        public Int32 GroupId { get; set; }
        public String Description { get; set; }
        public DateTime StartTime { get; set; }
    }
}
