/*
 * Carries the measurement station's road, camera, parameter and arc ids on top of the
 * DeviceDtoBase fields. Each id is nullable and marked with MapToParameterAttribute.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    /// <summary>
    /// Dto containing measurement station data
    /// </summary>
    public class MeasurementStationDto : DeviceDtoBase
    {
        [MapToParameterAttribute]
        public int? RoadId { get; set; }

        [MapToParameterAttribute]
        public int? CameraId { get; set; }

        [MapToParameterAttribute]
        public int? ParameterId { get; set; }

        [MapToParameterAttribute]
        public int? ArcId { get; set; }
    }
}
