/*
 * Converts coordinates from a source reference system, given by its EPSG code, to WGS84 longitude
 * and latitude. It handles single points, points with a third value, flat arrays and sequences of
 * arrays.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface ICoordinateConverter
    {
        (double lon, double lat) ToWGS84(int epsg, double x, double y);
        (double lon, double lat, double heading) ToWGS84(int epsg, double x, double y, double z);
        IEnumerable<double[]> ToWGS84(int epsg, IEnumerable<double[]> points);
        double[] ToWGS84(int epsg, double[] points);
    }
}
