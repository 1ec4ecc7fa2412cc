/*
 * Models a GeoJSON LineString as a list of positions, each a list of two or three doubles. The
 * tuple constructors turn each tuple into an array and chain to the sequence constructor, which
 * checks every position and copies it into a new list. Type reports the enum name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Italia.TC.Libs.GeoJson
{
    public class GeoLineString : IGeometry
    {
        public List<List<double>> Coordinates { get; set; } = new List<List<double>>();
        public GeoLineString()
        { }

        public GeoLineString(IEnumerable<(double x, double y)> coordinates) :
            this(coordinates.Select(g => new double[] { g.x, g.y }))
        { }

        public GeoLineString(IEnumerable<(double x, double y, double z)> coordinates) :
            this(coordinates.Select(g => new double[] { g.x, g.y, g.z }))
        { }

        public GeoLineString(IEnumerable<IEnumerable<double>> coordinates)
        {
            if (coordinates == null)
            {
                throw new ArgumentNullException(nameof(coordinates));
            }

            // Count and ElementAt run on each pass, so a lazy input such as the tuple projections
            // is enumerated again each time. An empty input leaves Coordinates empty without
            // error.
            for (int i = 0; i < coordinates.Count(); i++)
            {
                var c = coordinates.ElementAt(i);
                if (c == null) throw new ArgumentNullException(nameof(coordinates), $"Element at position {i} is null");

                if ((c.Count() < 2) || (c.Count() > 3))
                {
                    throw new ArgumentException($"Element at index {i}: Points are [x, y] or [x, y, z]. They may be [longitude, latitude] or [eastings, northings]", nameof(coordinates));
                }

                Coordinates.Add(new List<double>(c));
            }
        }

        public string Type => GeometryType.LineString.ToString();
    }
}
