/*
 * Extends IGeographyPoint with two read-write short properties for road attributes.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface ILocationPoint : IGeographyPoint
    {
        short FuntionalRoadClass { get; set; }
        short FormOfWay { get; set; }
    }
}
