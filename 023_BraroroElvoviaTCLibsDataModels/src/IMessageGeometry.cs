/*
 * Lets a message expose a settable GeoInfo geometry, matching the member of IGeometry.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IMessageGeometry
    {
        GeoInfo Geometry { get; set; }
    }
}
