/*
 * Carries one traffic profile row. It holds arc ids and OpenLR, a date with its step code, and the
 * flow, travel time, speed and density for that step. It also has the day type and two more
 * strings.
 */
using System;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class ProfileDto
    {
        /// <summary>
        /// Unlike ForecastDto, the arc id is nullable here.
        /// </summary>
        public long? ArcID { get; set; }

        public string ExternalID { get; set; }

        public string OpenLR { get; set; }

        public DateTime? Date { get; set; }

        public int? StepCode { get; set; }

        public double? Flow { get; set; }

		public double? TravelTime { get; set; }

		public double? Speed { get; set; }

		public double? Density { get; set; }

		public string DayType { get; set; }

    public string TomtomStrt { get; set; }

    public string TomtomFsnd { get; set; }
  }
}
