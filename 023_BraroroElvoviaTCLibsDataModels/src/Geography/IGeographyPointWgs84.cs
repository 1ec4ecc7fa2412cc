/*
 * Declares WGS84 latitude and longitude as nullable doubles, so either may be absent.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Geography
{
    public interface IGeographyPointWgs84 
    {
        double? WGS84Latitude { get; set; }
        double? WGS84Longitude { get; set; }
    }
}
