/*
 * A settable longitude and latitude pair.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IGeographyPoint
    {
        double Longitude { get; set; }
        double Latitude { get; set; }
    }
}
