/*
 * Converts between nullable WGS84 latitude and longitude properties and a GeoInfo holding WKB,
 * using one static serializer that callers must set before any conversion.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Geography
{
    using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

    public static class IGeographyPointWgs84Extensions
    {
        /// <summary>
        /// The serializer is write-only from outside and shared by all calls; if it is never set,
        /// any conversion that reaches it throws NullReferenceException.
        /// </summary>
        public static IGeographyPointSerializer Serializer
        {
            private get;
            set;
        }

        public static GeoInfo GetGeoInfo(this IGeographyPointWgs84 source)
        {
            // Returns null when either coordinate is missing, and in that case the serializer is
            // never used.
            if (source.WGS84Longitude == null || source.WGS84Latitude == null)
            {
                return null;
            }
            
            // Longitude is passed before latitude.
            var result = new GeoInfo()
            {
                WKB = Serializer.Serialize(source.WGS84Longitude.Value, source.WGS84Latitude.Value)
            };

            return result;
        }

        public static IGeographyPoint GetPoint(this GeoInfo source)
        {
            return Serializer.Deserialize(source.WKB);
        }

        /// <summary>
        /// Decodes the WKB and overwrites both coordinates on the source.
        /// </summary>
        public static void SetGeoInfo(this IGeographyPointWgs84 source, GeoInfo geoInfo)
        {
            var point = GetPoint(geoInfo);
            source.WGS84Latitude = point.Latitude;
            source.WGS84Longitude = point.Longitude;
        }
    }
}
