/*
 * Turns a longitude and latitude pair into bytes and reads a point back from bytes.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IGeographyPointSerializer
    {
        byte[] Serialize(double longitude, double latitude);
        IGeographyPoint Deserialize(byte[] entityBytes);
    }
}
