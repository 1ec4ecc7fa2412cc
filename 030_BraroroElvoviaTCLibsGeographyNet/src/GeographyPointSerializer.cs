using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite
{
    /// <summary>
    /// Implements <see cref="IGeographyPointSerializer"/> to provide application with a serializer that serializes and deserializes from/to an array of bytes an instance of <see cref="IGeographyPoint"/>
    /// </summary>
    public class GeographyPointSerializer : IGeographyPointSerializer
    {
        /// <inheritdoc/>
        public byte[] Serialize(double longitude, double latitude)
        {
            // Longitude goes in as X and latitude as Y, so readers of the bytes must keep that
            // axis order.
            var pointEntity = new Point(longitude, latitude);
            // The output is well-known binary with no spatial reference id attached.
            var bytes = pointEntity.AsBinary();
            return bytes;
        }

        /// <inheritdoc/>
        public IGeographyPoint Deserialize(byte[] entityBytes)
        {
            var wkbReader = new WKBReader();
            // Any geometry other than a point yields null here.
            var point = wkbReader.Read(entityBytes) as Point;

            // X maps back to longitude and Y to latitude, mirroring Serialize.
            return new GeographyPoint(point.X, point.Y);
        }
    }
}
