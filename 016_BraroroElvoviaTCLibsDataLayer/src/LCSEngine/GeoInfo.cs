/*
 * Holds a position as latitude and longitude, with its projection name and an optional direction.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class GeoInfo
    {
        #region Interface

        public string Projection { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int? Direction { get; set; }

        #endregion
    }
}
