namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Config;

    /// <inheritdoc cref="IMeasurementsStorageOptions" />
    [ConfigSection(nameof(MeasurementsStorageOptions))]
    public class MeasurementsStorageOptions : IMeasurementsStorageOptions
    {
        /// <inheritdoc />
        public bool UseMeasurementsHistoricalDatabase { get; set; }
    }
}
