// The main server's event DTO (another system): reading the locations of events received.
using System.Collections.Generic;
using Braroro.Italia.TC.Libs.GeoJson;
using Newtonsoft.Json.Linq;

namespace OmniaServer.DataLayer.V4.Events
{
    public static class EventExtensions
    {
        /// <summary>
        /// Turns each location geometry read as JSON into its GeoJson geometry; one that does not
        /// parse stays as read.
        /// </summary>
        public static IEnumerable<Event> ParseLocations(this IEnumerable<Event> events)
        {
            foreach (var e in events)
            {
                if (e.Location?.Geometry is JToken json && GeometrySerializer.TryDeserialize(json.ToString(), out IGeometry geometry, out _))
                {
                    e.Location.Geometry = geometry;
                }
                yield return e;
            }
        }
    }
}
