namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    /// <summary>
    /// The arc a point was matched to, 0 when none, and the matched point.
    /// </summary>
    public class MapMatchingResult
    {
        public int Arc { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
