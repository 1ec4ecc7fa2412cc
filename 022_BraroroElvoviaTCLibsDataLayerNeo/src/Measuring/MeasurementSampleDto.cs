/*
 * Carries one sample row for the Neo insert. It holds the asset external id, measurement and
 * sample times, numeric type ids, period, accuracy and the value already rendered as text.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	public class MeasurementSampleDto : IMeasurementSampleDto 
	{
		public string AssetExternalId { get; set; }

		public DateTime MeasurementTime { get; set; }

		public DateTime SampleTime { get; set; }

		public long MeasurementTypeId { get; set; }

		public long SampleTypeId { get; set; }

		public long SampleUnitTypeId { get; set; }

		public long DataSourceTypeId { get; set; }

		public int Period { get; set; }

		public int Accuracy { get; set; }

		public string Value { get; set; }
	}
}
