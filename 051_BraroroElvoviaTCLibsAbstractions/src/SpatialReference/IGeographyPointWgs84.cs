/*
 * Nullable WGS84 latitude and longitude values.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IGeographyPointWgs84
    {
        double? WGS84Latitude { get; set; }
        double? WGS84Longitude { get; set; }
    }
}
