/*
 * Declares a mutable point with longitude and latitude as plain doubles.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Geography
{
    public interface IGeographyPoint
    {
        double Longitude { get; set; }
        double Latitude { get; set; }
    }
}
