/*
 * Holds one arc's share of a path measurement: its start date, path and arc ids, the arc's
 * position in the path, the step code, and optional travel time and speed.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathsFromArcsDto
    {
        public DateTime StartDate { get; set; }

        public int IdPath { get; set; }

        public int IdArc { get; set; }

        public int ArcOrder { get; set; }

        public int StepCode { get; set; }

        public double? TravelTime { get; set; }

        public double? Speed { get; set; }
    }
}
