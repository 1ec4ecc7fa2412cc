using System;
using System.Text.Json;

namespace Braroro.Italia.TC.Libs.GeoJson
{
    public class GeometrySerializer
    {
        public static bool TryDeserialize(string json, out IGeometry geometry, out Exception exception)
        {
            try
            {
                if (String.IsNullOrEmpty(json))
                {
                    throw new ArgumentNullException(nameof(json), "Json can't be null");
                }

                // The text is first read as a shape holding only Type, to choose the concrete
                // class before the full read. Member names match in any case, as GeoJSON writes
                // them in lower case.
                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                if (!IGeometryExtensions.TryParseGeometryType(JsonSerializer.Deserialize<MyGeometry>(json, options), out var type, out var ex))
                {
                    throw ex;
                }

                // A type name that parses but has no class in this mapping ends up as a failed
                // result, not a thrown error.
                Type t = type switch
                {
                    GeometryType.Point => typeof(GeoPoint),
                    GeometryType.LineString => typeof(GeoLineString),
                    GeometryType.Polygon => typeof(GeoPolygon),
                    _ => throw new NotImplementedException($"Not supported type for geometry {type}"),
                };

                // The text is parsed a second time, now into the chosen class with its
                // coordinates.
                geometry = JsonSerializer.Deserialize(json, t, options) as IGeometry;
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                geometry = null;
                exception = ex;
                return false;
            }
        }

        internal class MyGeometry : IGeometry
        {
            public string Type { get; set; }
        }
    }
}
