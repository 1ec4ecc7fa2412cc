using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager
{
    /// <summary>
    /// Holds one profile value for an asset, day type and time slot. StepCode is derived from the
    /// period and the slot rather than stored.
    /// </summary>
    public class MeasurementProfileDataModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementProfileDataModel"/> class.
        /// </summary>
        public MeasurementProfileDataModel()
        {
        }

        /// <summary>
        /// Gets or sets asset profilation period, time in seconds between the calculation of a profile for a specific asset.
        /// </summary>
        public int AssetProfilationPeriodSeconds { get; set; }

        /// <summary>
        /// Gets or sets y, profile value.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets exponential filter parameters
        /// </summary>
        public ExponentialFilterParametersDataModel ExponentialFilterParameters { get; set; }

        /// <summary>
        /// Gets or sets profile calculation time
        /// </summary>
        public DateTime ProfileCalculationTime { get; set; }

        /// <summary>
        /// Gets or sets profile asset's unique identifier
        /// </summary>
        public string AssetGuid { get; set; }

        /// <summary>
        /// Gets or sets profile calculation model
        /// </summary>
        public MeasurementProfileCalculationModel CalculationModel { get; set; }

        /// <summary>
        /// Gets or sets the DayType
        /// </summary>
        public string DayTypeInfo { get; set; }

        /// <summary>
        /// Gets or sets the slot of the day
        /// </summary>
        public int Slot { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the profile in the database
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets what type of data was sampled
        /// </summary>
        public SampleType SampleType { get; set; }

        /// <summary>
        /// Gets or sets the number of samples used to create this profile
        /// </summary>
        public int N { get; set; }

        /// <summary>
        /// Gets or sets the data source type
        /// </summary>
        public DataSourceType DataSourceType { get; set; }

        /// <summary>
        /// Gets profile time, in minutes, calculated from <see cref="AssetProfilationPeriodSeconds"/>
        /// </summary>
        public int ProfilationPeriodMinutes => AssetProfilationPeriodSeconds / 60;

        /// <summary>
        /// Gets timer code calculated through the profilation period time and slot.
        /// </summary>
        public int StepCode => ProfilationPeriodMinutes * Slot;

        /// <summary>
        /// Gets or sets the Asset type
        /// </summary>
        public AssetType AssetType { get; set; }

        /// <summary>
        /// Measurement Profile calculation model.
        /// </summary>
        public enum MeasurementProfileCalculationModel
        {
            /// <summary>
            /// Exponential filter model
            /// </summary>
            ExponentialFilter,

            // Members used by the data layers and adapters (appended, so earlier values stay the same).
            None
        }
    }
}
