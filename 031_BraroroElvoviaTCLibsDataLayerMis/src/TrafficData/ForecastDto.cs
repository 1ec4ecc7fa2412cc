/*
 * Carries one forecast row for an arc. It has identifiers, OpenLR and length, then the same group
 * of date, step code, step index, flow, travel time, speed and density, first for Now and then for
 * the 15, 30, 45 and 60 suffixes.
 */
using System;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class ForecastDto
    {
		/// <summary>
		/// ArcID is the only property that is not nullable, so it is the one value every row must
		/// give.
		/// </summary>
		public long ArcID { get; set; }

		public string ExternalID { get; set; }

		public string OpenLR { get; set; }

		public double? Length { get; set; }

		public int? SpeedMax { get; set; }

		public DateTime? DateNow { get; set; }

		public int? StepCodeNow { get; set; }

		public int? StepIndexNow { get; set; }

		public double? FlowNow { get; set; }

		public double? TravelTimeNow { get; set; }

		public double? SpeedNow { get; set; }

		public double? DensityNow { get; set; }

		/// <summary>
		/// Each suffixed group repeats the Now fields. The ForecastDto to Forecast map has no
		/// member overrides, so AutoMapper copies these by matching names on Forecast.
		/// </summary>
		public DateTime? Date15 { get; set; }

		public int? StepCode15 { get; set; }

		public int? StepIndex15 { get; set; }

		public double? Flow15 { get; set; }

		public double? TravelTime15 { get; set; }

		public double? Speed15 { get; set; }

		public double? Density15 { get; set; }

		public DateTime? Date30 { get; set; }

		public int? StepCode30 { get; set; }

		public int? StepIndex30 { get; set; }

		public double? Flow30 { get; set; }

		public double? TravelTime30 { get; set; }

		public double? Speed30 { get; set; }

		public double? Density30 { get; set; }

		public DateTime? Date45 { get; set; }

		public int? StepCode45 { get; set; }

		public int? StepIndex45 { get; set; }

		public double? Flow45 { get; set; }

		public double? TravelTime45 { get; set; }

		public double? Speed45 { get; set; }

		public double? Density45 { get; set; }

		public DateTime? Date60 { get; set; }

		public int? StepCode60 { get; set; }

		public int? StepIndex60 { get; set; }

		public double? Flow60 { get; set; }

		public double? TravelTime60 { get; set; }

		public double? Speed60 { get; set; }

		public double? Density60 { get; set; }

		/// <summary>
		/// These two strings are passed on unchanged by the same by-name mapping.
		/// </summary>
		public string TomtomStrt { get; set; }

		public string TomtomFsnd { get; set; }
	}
}
