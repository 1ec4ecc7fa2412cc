using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Definition of basic asset
    /// </summary>
    public abstract class BaseDto : IGeographyPointWgs84, IMessageParameters<AssetParameter>
    {
        /// <summary>
        /// Asset Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Device type id
        /// </summary>
        public int? DeviceTypeId { get; set; }
        /// <summary>
        /// Device type
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// External dialog identification
        /// </summary>
        public string ExternalCode { get; set; }
        /// <summary>
        /// External identification
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Asset description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Map parameter, Subsystem Id
        /// </summary>
        [MapToParameter]
        public int SubSystemId { get; set; }
        /// <summary>
        /// Asset system uid
        /// </summary>
        public string AssetSystemUid { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// Map parameter, Area Id
        /// </summary>
        [MapToParameter]
        public int AreaId { get; set; }
        /// <summary>
        /// Last update date
        /// </summary>
        public DateTime LastUpdate { get; set; }
        /// <summary>
        /// Asset parameters
        /// </summary>
        public List<AssetParameter> Parameters { get; set; }

        /// <summary>
        /// Filled either directly or from Geometry; a null Geometry point leaves the earlier values
        /// in place.
        /// </summary>
        public double? WGS84Latitude { get; set; }
        public double? WGS84Longitude { get; set; }

        private GeoInfo geometry;
        /// <summary>
        /// Setting Geometry also copies its point into the WGS84 coordinates, so the two stay in
        /// step.
        /// </summary>
        public GeoInfo Geometry
        {
            get { return geometry; }
            set
            {
                geometry = value;

                // GetPoint is only called when a geometry is set; a geometry with no point leaves
                // the coordinates as they were, so they are not cleared.
                var geoPoint = geometry?.GetPoint();
                if (geoPoint != null)
                {
                    WGS84Longitude = geoPoint?.Longitude;
                    WGS84Latitude = geoPoint?.Latitude;
                }
            }
        }
    }
}
