/*
 * Defines the three supported geometry kinds, the shared Type member, and a parser that maps a
 * Type string to the enum. The parser reports failure through an exception value instead of
 * throwing.
 */
using System;
namespace Braroro.Italia.TC.Libs.GeoJson
{
    public enum GeometryType
    {
        Point,
        LineString,
        Polygon
    }

    public interface IGeometry
    {
        string Type { get; }
    }

    public static class IGeometryExtensions
    {
        public static bool TryParseGeometryType(this IGeometry value, out GeometryType type, out Exception exception)
        {
            exception = null;
            type = GeometryType.Point;
            if (value == null)
            {
                exception = new ArgumentNullException(nameof(value));
                return false;
            }
            if (String.IsNullOrEmpty(value.Type))
            {
                exception = new ArgumentException("IGeometry.Type can't be null or empty", nameof(value));
                return false;
            }
            // Names must match case exactly, so "Point" parses but "point" does not. A numeric
            // string such as "1" also parses here, while an undefined value such as "7" fails both
            // checks.
            if (Enum.TryParse(value.Type, out type) && Enum.IsDefined(typeof(GeometryType), type))
            {
                return true;
            }
            else if (Int32.TryParse(value.Type, out var num) && Enum.IsDefined(typeof(GeometryType), num))
            {
                type = (GeometryType)num;
                return true;
            }
            exception = new ArgumentException("IGeometry.Type invalid value " + value.Type, nameof(value));
            return exception == null;
        }
    }
}
