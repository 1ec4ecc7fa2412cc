/*
 * A geographic point identified by an unsigned code.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface INode : IGeographyPoint
    {
        uint Code { get; }
    }
}
