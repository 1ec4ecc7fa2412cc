/*
 * Holds one network-state row: arc ids, OpenLR, native geometry text, date, step code, travel
 * time, flow, and the EvDobDatex and EvPhrDatex strings that TrafficDataMappings joins into
 * LevelOfService.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class NetworkStateDto
    {
		public double ArcId { get; set; }

		public double? ExternalId { get; set; }

		public string OpenLR { get; set; }

		public string NativeGeometryWkt { get; set; }

		public DateTime? Date { get; set; }

		public int? StepCode { get; set; }

		public double? TravelTime { get; set; }

		public double? Flow { get; set; }

		public string EvDobDatex { get; set; }

		public string EvPhrDatex { get; set; }
	}
}
