/*
 * Maps sample types to their measuring units, and wraps a data source type in a DataSource bound
 * to a fixed source name.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public static class MeasuringMappingsExtensions
    {
        public static SampleTypeInfo GetInfo(this SampleType type) =>
            new SampleTypeInfo(type, type.GetUnit());

        /// <summary>
        /// Only Occupancy, Speed and Vehicles have units (percentage, kilometres per hour, count);
        /// any other sample type gets SampleUnitType.None rather than an error.
        /// </summary>
        public static SampleUnitType GetUnit(this SampleType type)
        {
            switch (type)
            {
                case SampleType.Occupancy: return SampleUnitType.Percentage;
                case SampleType.Speed: return SampleUnitType.KilometerPerHour;
                case SampleType.Vehicles: return SampleUnitType.Count;
                default: return SampleUnitType.None;
            }
        }

        public static DataSource GetSource(this DataSourceType type) =>
        new DataSource(type, "Omnia");
    }
}
