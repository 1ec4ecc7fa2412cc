/*
 * Contract for turning a coordinate pair into bytes and back into a point.
 */
using Braroro.Elvovia.Libs.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels.Geography
{
    public interface IGeographyPointSerializer
    {
        /// <summary>
        /// Longitude comes before latitude here.
        /// </summary>
        byte[] Serialize(double longitude, double latitude);
        IGeographyPoint Deserialize(byte[] entityBytes);
    }
}
