/*
 * Gives a type a settable GeoInfo geometry, the same shape as IMessageGeometry.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IGeometry
    {
        GeoInfo Geometry { get; set; }
    }
}
