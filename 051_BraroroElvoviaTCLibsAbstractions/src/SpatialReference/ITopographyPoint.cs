/*
 * A geographic point with an optional elevation.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface ITopographyPoint : IGeographyPoint
    {
        double? Elevation { get; set; }
    }
}
