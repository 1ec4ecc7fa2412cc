/*
 * Holds the detection unit's own columns on top of DeviceDtoBase; DetectionUnitSelect returns
 * columns aliased to these property names, and DetectionUnitInsertOrUpdate sends each one as a
 * stored procedure parameter.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class DetectionUnitDto : DeviceDtoBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectionUnitDto"/> class.
        /// </summary>
        public DetectionUnitDto()
        {
        }

        [MapToParameter]
        public int? ParameterId { get; set; }

        [MapToParameter]
        public int? IntersectionId { get; set; }

        /// <summary>
        /// DetectionUnitInsertOrUpdate sends this as NVarChar with a length of 100.
        /// </summary>
        [MapToParameter]
        public String ConnectionParams { get; set; }

        [MapToParameter]
        public int? CameraId { get; set; }

        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
