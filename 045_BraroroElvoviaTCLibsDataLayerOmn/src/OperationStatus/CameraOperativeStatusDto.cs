using System;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
    /// <summary>
    /// Row written by CameraOperativeStatusInsert; Snapshot holds UTF-8 text of a data URI built by
    /// OperativeStatusMappings, not raw image bytes.
    /// </summary>
    public class CameraOperativeStatusDto
    {
        /// <summary>
        /// Camera id
        /// </summary>
        public int CameraId { get; set; }

        /// <summary>
        /// Status Time
        /// </summary>
        public DateTime StatusTime { get; set; }

        /// <summary>
        /// Snapshot
        /// </summary>
        public byte[] Snapshot { get; set; }

        /// <summary>
        /// User id, can be null
        /// </summary>
        public int? UserId { get; set; }

    }
}
