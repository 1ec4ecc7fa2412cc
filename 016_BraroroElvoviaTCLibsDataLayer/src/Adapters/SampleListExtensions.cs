/*
 * Wraps a sample sequence in the private SampleList, copying it once per call, and reads it
 * through ISampleListExtensions. The traffic getters pass GetDoubleValue a fixed priority array.
 * GetDoubleValue probes GetSample for each type in turn and reads the value only of the first type
 * found; GetVehicles then rounds that value to an int. GetIntValue and GetWeight read a single
 * type with no fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Adapters
{
    /// <summary>
    /// Sample readers for the plain sample lists that measurements carry (List&lt;Sample&gt;): the
    /// list is adapted to ISampleList and read through ISampleListExtensions. Each traffic getter
    /// takes the first sample of the listed types, in that order, so the values the Omnia mapping
    /// writes and those the adapters send are both read; none found gives null.
    /// </summary>
    public static class SampleListExtensions
    {
        /// <summary>
        /// Order is priority: when both OmniaVehicleCount and Volume are present, OmniaVehicleCount
        /// is read and Volume is ignored.
        /// </summary>
        private static readonly SampleType[] VehiclesTypes = { SampleType.OmniaVehicleCount, SampleType.Vehicles, SampleType.Volume, SampleType.Count };
        private static readonly SampleType[] SpeedTypes = { SampleType.TrafficCharacteristicSpeed, SampleType.Speed, SampleType.AverageSpeed };
        private static readonly SampleType[] OccupancyTypes = { SampleType.TrafficCharacteristicOccupancy, SampleType.Occupancy, SampleType.RoadOccupancy };
        private static readonly SampleType[] LengthTypes = { SampleType.TrafficCharacteristicLength, SampleType.Length };

        private class SampleList : ISampleList
        {
            /// <summary>
            /// A null source becomes an empty list, so the wrapped list is never null.
            /// </summary>
            public SampleList(IEnumerable<Sample> samples) => Samples = samples?.ToList() ?? new List<Sample>();

            public List<Sample> Samples { get; }
        }

        public static ISampleList AsSampleList(this IEnumerable<Sample> samples) => new SampleList(samples);

        public static DateTime GetSampleTime(this IEnumerable<Sample> samples) => samples.AsSampleList().GetSampleTime();

        public static int GetPeriod(this IEnumerable<Sample> samples, int def = 0) => samples.AsSampleList().GetPeriod(def);

        public static double? GetAccuracy(this IEnumerable<Sample> samples) => samples.AsSampleList().GetAccuracy();

        public static int? GetIntValue(this IEnumerable<Sample> samples, SampleType type) => samples.AsSampleList().GetSampleValue<int?>(type);

        public static double? GetDoubleValue(this IEnumerable<Sample> samples, params SampleType[] types)
        {
            var list = samples.AsSampleList();
            // The cast to nullable lets a failed search yield null; a plain FirstOrDefault would
            // return the enum's default value and read a type that was never found. An empty types
            // array also gives null.
            var type = types.Cast<SampleType?>().FirstOrDefault(t => list.GetSample(t.Value) != null);
            return type == null ? null : list.GetSampleValue<double?>(type.Value);
        }

        public static int? GetVehicles(this IEnumerable<Sample> samples)
        {
            var value = samples.GetDoubleValue(VehiclesTypes);
            // Math.Round rounds halves to even here: 2.5 vehicles gives 2, 3.5 gives 4 and 2.6
            // gives 3.
            return value == null ? (int?)null : (int)Math.Round(value.Value);
        }

        public static double? GetSpeed(this IEnumerable<Sample> samples) => samples.GetDoubleValue(SpeedTypes);

        public static double? GetOccupancy(this IEnumerable<Sample> samples) => samples.GetDoubleValue(OccupancyTypes);

        public static double? GetLength(this IEnumerable<Sample> samples) => samples.GetDoubleValue(LengthTypes);

        public static double? GetWeight(this IEnumerable<Sample> samples) => samples.GetDoubleValue(SampleType.Weight);
    }
}
