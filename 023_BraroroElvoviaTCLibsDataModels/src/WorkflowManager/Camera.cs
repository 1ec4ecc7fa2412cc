/*
 * Serializable camera record: ids, description, network address and URL, WGS84 latitude and
 * longitude, map label placement and colour, and an optional road arc link.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class Camera
    {
        public int CameraID { get; set; }

        public string Description { get; set; }

        public string IP { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Height, the map label coordinates and ArcId are nullable and stay null when unset;
        /// Height is a float, while the coordinates are doubles.
        /// </summary>
        public float? Height { get; set; }

        public bool Ptz { get; set; }

        public int AreaID { get; set; }

        public bool Visible { get; set; }

        public bool Deleted { get; set; }

        public DateTime LastUpdate { get; set; }

        public Guid GUID { get; set; }

        public string CameraSource { get; set; }

        public double WGS84Latitude { get; set; }

        public double WGS84Longitude { get; set; }

        public int? MapLabelX { get; set; }

        public int? MapLabelY { get; set; }

        public bool MapLabelVisibility { get; set; }

        public string MapLabelColor { get; set; }

        public int? ArcId { get; set; }

        /// <summary>
        /// A plain settable double that nothing in this class computes.
        /// </summary>
        public double DistanceMeters { get; set; }
    }
}
