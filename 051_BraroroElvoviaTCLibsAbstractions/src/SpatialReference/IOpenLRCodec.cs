/*
 * Encodes a location arc as an OpenLR string.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IOpenLRCodec
    {
        string Encode(ILocationArc location);
    }
}
