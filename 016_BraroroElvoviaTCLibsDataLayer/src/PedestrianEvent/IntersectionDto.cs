/*
 * Carries the WGS84 latitude and longitude that SelectIntersection returns for a controller.
 */
namespace PedestrianEvent
{
    public class IntersectionDto
    {
        public long WGS84Latitude { get; set; }
        public long WGS84Longitude { get; set; }
    }
}
