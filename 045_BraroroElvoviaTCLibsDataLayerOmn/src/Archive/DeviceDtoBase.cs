/*
 * Base data object for every Omnia archive device type: it carries identity (Id, GUID),
 * descriptive and ownership fields, a parameter list and a position. The device commands and
 * extensions read its Id, GUID, Disabled and runtime class name to build SQL.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public abstract class DeviceDtoBase: IGeographyPointWgs84, IMessageParameters<AssetParameter>
    {
        /// <summary>
        /// The delete and disable commands treat 0 as no id and fall back to GUID.
        /// </summary>
        public int Id { get; set; }
        public int? DeviceTypeId { get; set; }
        public string DeviceType { get; set; }
        public string ExternalCode { get; set; }
        public string ExternalId { get; set; }
        public string Description { get; set; }

        [MapToParameter]
        public int SubSystemId { get; set; }
        public string AssetSystemUid { get; set; }
        public string GUID { get; set; }

        [MapToParameter]
        public int AreaId { get; set; }
        public global::System.DateTime LastUpdate { get; set; }

        public List<AssetParameter> Parameters { get; set; }
        public bool Disabled { get; set; }

        /// <summary>
        /// Backing field for Geometry; its setter also fills the WGS84 coordinates.
        /// </summary>
        private GeoInfo geometry;
        public GeoInfo Geometry
        {
            get
            {
                return geometry;
            }
            set
            {
                geometry = value;
                // Coordinates are copied only when the geometry yields a point; assigning null, or
                // a geometry without a point, leaves WGS84Latitude and WGS84Longitude at their
                // earlier values.
                var point = geometry?.GetPoint();
                if (point != null)
                {
                    WGS84Longitude = point.Longitude;
                    WGS84Latitude = point.Latitude;
                }
            }
        }

        public double? WGS84Latitude { get; set; }
        public double? WGS84Longitude { get; set; }
    }

}
