using Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data;
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    /// <summary>
    /// Defines database entity for Transit .
    /// </summary>
    public class Transit : IPersistenceEntity
    {
        /// <summary>
        /// Unique identification number assigned to transit in database.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Time when the transit was recorded.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Measurement time recoded by the camera
        /// </summary>
        public DateTime MeasurementTime { get; set; }

        /// <summary>
        /// Id of the lane where the transit was located
        /// </summary>
        public int LaneId { get; set; }

        /// <summary>
        /// Id of the detection unit that detected the transit
        /// </summary>
        public int DetectionUnitId { get; set; }
    }
}
