/*
 * Holds a latitude and longitude pair as doubles.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PointDto
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
