/*
 * Converts longitude/latitude pairs to Well-Known Binary bytes and back into geography points
 * using NetTopologySuite.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.SpatialReference.NetTopologySuite
{
    public class GeographyPointSerializer : IGeographyPointSerializer
    {
        public byte[] Serialize(double longitude, double latitude)
        {
            // Longitude goes in as X and latitude as Y, and Deserialize reads them back in the
            // same order.
            Point point = new(longitude, latitude);

            return point.AsBinary();
        }

        public IGeographyPoint Deserialize(byte[] entityBytes)
        {
            WKBReader wkbReader = new();

            object point = wkbReader.Read(entityBytes);

            return new GeographyPoint((point as Point).X, (point as Point).Y);
        }
    }
}
