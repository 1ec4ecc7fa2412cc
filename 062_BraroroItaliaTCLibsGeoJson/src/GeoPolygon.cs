/*
 * Holds a GeoJSON Polygon's rings of positions with no checks; Coordinates starts null.
 */
using System.Collections.Generic;

namespace Braroro.Italia.TC.Libs.GeoJson
{
    public class GeoPolygon : IGeometry
    {
        public string Type => GeometryType.Polygon.ToString();

        public List<List<List<double>>> Coordinates { get; set; }
    }
}
