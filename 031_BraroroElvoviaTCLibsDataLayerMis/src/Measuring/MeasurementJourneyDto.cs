/*
 * Holds one flow between an origin zone and a destination zone for a timestamp and step.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Origin-destination journey flow between two zones.
    /// </summary>
    public class MeasurementJourneyDto
    {
        public DateTime Timestamp { get; set; }

        public int Step_Code { get; set; }

        public int Id_Zone_Org { get; set; }

        public int Id_Zone_Dst { get; set; }

        public double Flow { get; set; }
    }
}
