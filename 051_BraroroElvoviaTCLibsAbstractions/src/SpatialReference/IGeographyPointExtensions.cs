using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    /// <summary>
    /// Extension methods for IGeographyPoint
    /// </summary>
    public static class IGeographyPointExtensions
    {
        /// <summary>
        /// Invariant Culture
        /// </summary>
        private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Radius of the earth in kilometers
        /// </summary>
        private const double RadiusOfEarth = 6371;

        /// <summary>
        /// Transform the latitud and logitud to and google earth compatible value
        /// </summary>
        /// <param name="point">Point</param>
        /// <returns>String  in google eart compatible format (latidud,logitud)</returns>
        public static string ToStringGoogleEarth(this IGeographyPoint point) => string.Format(Culture, "{0},{1}", point.Latitude, point.Longitude);

        /// <summary>
        /// Añade a la lista los puntos de una geometría en WKT
        /// </summary>
        /// <param name="geometry">Lista de puntos</param>
        /// <param name="wkt">Geometry en WKT</param>
        public static void AddCoordinates<T>(this IList<T> geometry, string wkt) where T : IGeographyPoint
        {
            if (string.IsNullOrEmpty(wkt)) { return; }

            // Only the type keywords and parentheses are removed, so multi-ring polygons are read
            // as one flat list of points.
            wkt = wkt
                .Replace("LINESTRING", "")
                .Replace("POINT", "")
                .Replace("POLYGON", "")
                .Replace(")", "")
                .Replace("(", "");

            var points = wkt.Split(',');
            foreach (var point in points)
            {
                // WKT puts longitude first, then latitude; extra whitespace between the numbers
                // would make an empty token and fail to parse.
                var coordinates = point.Trim().Split(' ');
                var p = Activator.CreateInstance<T>();
                p.Longitude = double.Parse(coordinates[0], Culture);
                p.Latitude = double.Parse(coordinates[1], Culture);
                geometry.Add(p);
            }
        }

        /// <summary>
        /// Calcula la distancia en km entre los puntos proporcionados
        /// </summary>
        /// <param name="point1">Punto origen</param>
        /// <param name="point2">Puntio destino</param>
        /// <returns>Distancia en km</returns>
        public static double DistanceTo(this IGeographyPoint point1, IGeographyPoint point2) => DistanceTo(point1.Longitude, point1.Latitude, point2.Longitude, point2.Latitude);

        /// <summary>
        /// Calcula la distancia en km entre dos puntos
        /// http://www.meridianworlddata.com/Distance-Calculation.asp
        /// </summary>
        /// <param name="lon1">Longitud del punto origen</param>
        /// <param name="lat1">Latitud del punto origen</param>
        /// <param name="lon2">Longitud del punto destino</param>
        /// <param name="lat2">Latitud del punto destino</param>
        /// <returns>Distancia en km</returns>
        public static double DistanceTo(double lon1, double lat1, double lon2, double lat2)
        {
            var sinLat1 = Math.Sin(lat1.Radians());
            var sinLat2 = Math.Sin(lat2.Radians());
            var cosLat1 = Math.Cos(lat1.Radians());
            var cosLat2 = Math.Cos(lat2.Radians());
            var cosLonDelta = Math.Cos(lon1.Radians() - lon2.Radians());
            // Spherical law of cosines, with the radius in km. Rounding can push the Acos argument
            // just past 1 for points very close together, so it is held at 1 to give 0, not NaN.
            return Math.Acos(Math.Min(1, (sinLat1 * sinLat2) + (cosLat1 * cosLat2 * cosLonDelta))) * RadiusOfEarth;
        }

        /// <summary>
        /// Calcula el angulo que forman los dos puntos con respecto al eje Y de las coordenadas
        /// geograficas (rumbo). El grado 0 equivale a la ubivacion del polo norte, y grados ascendentes. en sentido dextrorso.
        /// </summary>
        /// <param name="point1">Origen</param>
        /// <param name="point2">Destino</param>
        /// <returns>Angulo en radianes</returns>
        public static double Angle(this IGeographyPoint point1, IGeographyPoint point2)
        {
            // The names are swapped: lat holds the longitude and lon the latitude, so the formula
            // below is the standard forward bearing written with those names.
            var lat1 = point1.Longitude;
            var lon1 = point1.Latitude;

            var lat2 = point2.Longitude;
            var lon2 = point2.Latitude;

            var y = Math.Sin((lat2 - lat1).Radians()) * Math.Cos(lon2.Radians());
            var x = (Math.Cos(lon1.Radians()) * Math.Sin(lon2.Radians()))
                - (Math.Sin(lon1.Radians()) * Math.Cos(lon2.Radians()) * Math.Cos((lat2 - lat1).Radians()));

            // The result is in radians in (-π, π], with 0 as north and positive values clockwise;
            // it is not normalised to 0..2π.
            return Math.Atan2(y, x);
        }

        /// <summary>
        /// Devuelve las distancias entre cada tramo del los puntos
        /// </summary>
        /// <param name="geometry">Array de puntos</param>
        /// <returns>Array de dist: puntos origen y destino</returns>
        public static (double distance, IGeographyPoint origin, IGeographyPoint destination)[] GetDistances(this IEnumerable<IGeographyPoint> geometry)
        {
            var points = geometry.ToArray();
            // An empty input gives a length of -1 and throws; a single point gives an empty array.
            var distances = new (double distance, IGeographyPoint origin, IGeographyPoint destination)[points.Length - 1];

            for (int i = 0; i < points.Length - 1; i++)
            {
                distances[i] = (DistanceTo(points[i], points[i + 1]), points[i], points[i + 1]);
            }

            return distances;
        }

        /// <summary>
        /// Devuelve las distancias entre tramos y los índices de tramos consecutivos donde la separacion
        /// del tamo es mayor a la distancia máxima especificada.
        /// </summary>
        /// <param name="distances">Array de distancia y puntos</param>
        /// <param name="maxDistance">Distancias máxima entre puntos consecuvos</param>
        /// <returns>(double dist, int index, GeopraphyPoint point) [] </returns>
        public static (double accumulatedDistance, int indexEndPoint, IGeographyPoint endPoint) [] GetBreackPoints(this (double distance, IGeographyPoint origin, IGeographyPoint destination)[] distances, double maxDistance)
        {
            var cuts = new List<(double accumulatedDistance, int indexEndPoint, IGeographyPoint endPoint)>();
            var accumulatedDistance = 0D;

            for (int i = 0; i < distances.Length; i++)
            {
                var totalDistance = accumulatedDistance + distances[i].distance;
                if (totalDistance > maxDistance)
                {
                    // The run ends at the origin of the overflowing segment, point i, which is
                    // where accumulatedDistance was measured to; at i = 0 the run is empty.
                    cuts.Add((accumulatedDistance, i, distances[i].origin));
                    // The new run starts with the overflowing segment, so its length counts
                    // towards the next cut.
                    accumulatedDistance = distances[i].distance;
                }
                else
                {
                    accumulatedDistance = totalDistance;
                }
            }

            return cuts.ToArray();
        }

        /// <summary>
        /// Devuelve las distancias entre tramos y los índices de tramos consecutivos donde la separacion
        /// del tamo es mayor a la distancia máxima especificada.
        /// </summary>
        /// <param name="geometry">Array de puntos</param>
        /// <param name="maxDistance">Distancias máxima entre puntos consecuvos</param>
        /// <returns>(double dist, int index, GeopraphyPoint point) [] </returns>
        public static (double accumulatedDistance, int indexEndPoint, IGeographyPoint endPoint) [] GetBreackPoints(this IEnumerable<IGeographyPoint> geometry, double maxDistance)
            => geometry.GetDistances().GetBreackPoints(maxDistance);

        /// <summary>
        /// Device los puntos en varios arrays separados cuya distancia entre puntos consecutivos
        /// es menor a la distancia máxima proporcionada en los argumentos
        /// </summary>
        /// <param name="geometry">Puntos del geomtry a partir</param>
        /// <param name="maxDistance">Máxima distancia entre puntos</param>
        /// <returns>Arrays de acumulado del tramo y puntos</returns>
        public static (double accumulatedDistance, IGeographyPoint[] points)[] Split(this IEnumerable<IGeographyPoint> geometry, double maxDistance)
            => geometry.GetDistances().Split(maxDistance);

        /// <summary>
        /// Device los puntos en varios arrays separados cuya distancia entre puntos consecutivos
        /// es menor a la distancia máxima proporcionada en los argumentos
        /// </summary>
        /// <param name="distances">Array de distancias y puntos entre tramos consecutivos</param>
        /// <param name="maxDistance">Máxima distancia entre puntos</param>
        /// <returns>Arrays de acumulado del tramo y puntos</returns>
        public static (double accumulatedDistance, IGeographyPoint [] points)[] Split(this (double distance, IGeographyPoint origin, IGeographyPoint destination)[] distances, double maxDistance)
        {
            var splitArray = new List<(double accumulatedDistance, IGeographyPoint [] points)>();
            var part = new List<IGeographyPoint>();
            var accumulatedDistance = 0D;

            for (var i = 0; i < distances.Length; i++)
            {
                // Any single segment longer than maxDistance is rejected, since no part could then
                // hold it.
                if (distances[i].distance> maxDistance)
                {
                    throw new ArgumentException($"The distance between consecutive points can't be greather to max distance [{distances[i].distance} > {maxDistance}]");
                }

                // Only origins are added here; the final destination point is added to the last
                // part after the loop.
                part.Add(distances[i].origin);
                var totalDistance = accumulatedDistance + distances[i].distance;
                if (totalDistance > maxDistance)
                {
                    splitArray.Add((accumulatedDistance, part.ToArray()));
                    // The boundary origin is repeated as the first point of the new part, so parts
                    // overlap by one point.
                    part = new List<IGeographyPoint>() { distances[i].origin };
                    accumulatedDistance = distances[i].distance;
                }
                else
                {
                    accumulatedDistance = totalDistance;
                }
            }

            // The last part is always appended, ending at the final point; with no segments, no part is produced.
            if (part.Count > 0) { part.Add(distances[distances.Length - 1].destination); splitArray.Add((accumulatedDistance, part.ToArray())); }

            return splitArray.ToArray();
        }

        /// <summary>
        /// Transforma las coordenadas del punto en array [long, lat].
        /// </summary>
        /// <param name="point">IGeographyPoint</param>
        /// <returns>Array de doubles obn la longitud y latitud del punto, respectivamente</returns>
        public static List<double> ToList(this IGeographyPoint point) => new List<double> { point.Longitude, point.Latitude };

        /// <summary>
        /// Transforma las coordenadas del punto en array [long, lat].
        /// </summary>
        /// <param name="point">IGeographyPoint</param>
        /// <returns>Array de doubles obn la longitud y latitud del punto, respectivamente</returns>
        public static double[] ToArray(this IGeographyPoint point) => new double[] { point.Longitude, point.Latitude };
    }
}
