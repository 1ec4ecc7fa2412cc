/*
 * Models a GeoJSON Point as one position of two or three doubles, set from separate values or from
 * a sequence; Type reports the enum name "Point".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Italia.TC.Libs.GeoJson
{
    public class GeoPoint : IGeometry
    {
        /// <summary>
        /// Leaves Coordinates null until it is assigned.
        /// </summary>
        public GeoPoint()
        { }
        public GeoPoint(double longitude, double latitude)
        {
            Coordinates = new List<double>
                {
                    longitude, latitude
                };
        }
        public GeoPoint(double longitude, double latitude, double elevation)
        {
            Coordinates = new List<double>
                {
                    longitude, latitude, elevation
                };
        }

        /// <summary>
        /// The sequence is checked for null and for a length of two or three, so [12.5] or [1, 2,
        /// 3, 4] throws ArgumentException; a valid sequence is then copied into a new list.
        /// </summary>
        public GeoPoint(IEnumerable<double> coordinates)
        {
            if (coordinates == null)
            {
                throw new ArgumentNullException(nameof(coordinates));
            }
            if ((coordinates.Count() < 2) || (coordinates.Count() > 3))
            {
                throw new ArgumentException("Points are [x, y] or [x, y, z]. They may be [longitude, latitude] or [eastings, northings]", nameof(coordinates));
            }

            Coordinates = new List<double>(coordinates);
        }

        public string Type => GeometryType.Point.ToString();

        public List<double> Coordinates { get; set; }
    }
}
