using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    /// <summary>
    /// Coordenadas geográficas
    /// </summary>
    [Serializable]
    public class GeographyPoint : ICloneable, IGeographyPoint
    {
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public GeographyPoint()
        {
            // NaN marks an unset point; it fails every range comparison, so IsValid is false.
            Longitude = double.NaN;
            Latitude = double.NaN;
        }

        /// <summary>
        /// Crea un GeographyPoint con longitud y latitud dadas
        /// </summary>
        /// <param name="longitude">Longitud</param>
        /// <param name="latitude">Latutid</param>
        public GeographyPoint(double longitude, double latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        /// <summary>
        /// Crea un GeographyPoint a partir de otro interface de GeographyPoint
        /// </summary>
        /// <param name="point">Geometry en WKT</param>
        public GeographyPoint(IGeographyPoint point)
        {
            Longitude = point.Longitude;
            Latitude = point.Latitude;
        }

        /// <summary>
        /// Crea un GeographyPoint a partir de dos string de longitud y lutitud
        /// </summary>
        /// <param name="longitude">Longitud</param>
        /// <param name="latitude">Latitud</param>
        public GeographyPoint(string longitude, string latitude)
        {
            // Each string must contain degrees, minutes and seconds; GetCoordinate needs at least
            // three numeric groups.
            Longitude = GetCoordinate(longitude);
            Latitude = GetCoordinate(latitude);
        }

        /// <summary>
        /// Coordenada Longitud
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Coordenada latitud
        /// </summary>
        public double Latitude { get; set; }


        /// <summary>
        /// Valida que estén en el rango -90/90, -180/180
        /// </summary>
        public bool IsValid => Validate(Latitude, Longitude);

        /// <summary>
        /// Valida que estén en el rango -90/90, -180/180
        /// </summary>
        /// <param name="lat">Latitud en decimal</param>
        /// <param name="lon">Longitud en decimal</param>
        /// <returns>Bool</returns>
        public static bool Validate(double lat, double lon)
        {
            // The bounds are inclusive; NaN fails every comparison and is therefore invalid.
            return (lat >= -90 && lat <= 90) && (lon >= -180 && lon <= 180);
        }

        /// <summary>
        /// Clona la instancia del objeto
        /// </summary>
        /// <returns>Instancia nueva</returns>
        public virtual object Clone()
        {
            return new GeographyPoint(Longitude, Latitude);
        }

        /// <summary>
        /// Compara si el objecto pasado es igual a este
        /// </summary>
        /// <param name="obj">Objecto</param>
        /// <returns>Iguales si es verdad.</returns>
        public override bool Equals(object obj)
        {
            if (obj == this) { return true; }

            // Only GeographyPoint instances compare equal, by exact double equality; other
            // IGeographyPoint types never do.
            return obj is GeographyPoint p ? Longitude.Equals(p.Longitude) && Latitude.Equals(p.Latitude) : false;
        }

        /// <summary>
        /// This follows Equals: points that are equal have equal coordinates and therefore equal
        /// hashes.
        /// </summary>
        public override int GetHashCode() => Longitude.GetHashCode() ^ Latitude.GetHashCode();

        /// <summary>
        /// Pasa la longitud y latitud de la instancia de GeoGraphyPoint a string
        /// </summary>
        /// <returns>Longitud Latitud separado por coma</returns>
        public override string ToString() => $"{Longitude.ToInvariantString()},{Latitude.ToInvariantString()}";

        /// <summary>
        /// Parsea el string de entrada a un GeographyPoint.
        /// </summary>
        /// <param name="value">Texto a parsear</param>
        /// <param name="point">Instancia a devolver</param>
        /// <returns>True si es posible hacer la conversión</returns>
        public static bool TryParse(string value, out GeographyPoint point)
        {
            point = null;

            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            try
            {
                // Check first wgs
                point = ((value.Contains("N") || value.Contains("S")) && (value.Contains("E") || value.Contains("W")))
                    ? ParseWGS84(value) : ParseSpaceSeparator(value);
            }
            catch
            {
                point = null;
            }

            return point != null;
        }

        /// <summary>
        /// Parsea un texto en coordenadas gegráficas
        /// </summary>
        /// <param name="value">Texto a parsear</param>
        /// <returns>Coordenadas geográficas o nulo</returns>
        private static GeographyPoint ParseWGS84(string value)
        {
            var ctx = new GeographyPoint();

            // The text must split into exactly eight space-separated tokens, or null is returned.
            if (value.Split(new char[] { ' ' }).Length != 8)
            {
                return null;
            }

            // Each comma part is assigned by its hemisphere letter, so latitude and longitude may
            // appear in either order.
            foreach (var c in value.Split(new char[] { ',' }))
            {
                if (c.Contains("N") || c.Contains("S"))
                {
                    ctx.Latitude = GetCoordinate(c);
                }
                else if (c.Contains("E") || c.Contains("W"))
                {
                    ctx.Longitude = GetCoordinate(c);
                }
            }

            return ctx;
        }

        /// <summary>
        /// Parsea un texto en coordenadas geográficas
        /// </summary>
        /// <param name="value">Texto a parsear</param>
        /// <returns>Coordenadas geográficas o nulo</returns>
        private static GeographyPoint ParseSpaceSeparator(string value)
        {
            var values = value.Split(new char[] { ' ' });

            // The first token is the longitude and the second the latitude; fewer than two tokens
            // throw, and TryParse turns that into false.
            return new GeographyPoint(Parse(values[1]), Parse(values[0]));
        }

        /// <summary>
        /// Converts a string to double, taking into account some uses
        /// </summary>
        /// <param name="s">String</param>
        /// <returns>Converted value</returns>
        private static double Parse(string s)
        {
            s = Regex.Replace(s, " ", "");
            // The comma is taken as a decimal separator, so "1,5" parses as 1.5.
            s = s.Replace(",", ".");

            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Transforma un string en notación 59.567 32.567 -32.567 en la coordenada absoluta
        /// </summary>
        /// <param name="point">Coordenada en string</param>
        /// <returns>Coordenada absoluta</returns>
        public static float GetCoordinate(string point)
        {
            // The sign comes only from S or W; a leading minus is replaced by a separator and
            // lost.
            var sig = point.Contains("S") || point.Contains("W") ? -1 : 1;
            // Every character other than a digit or a dot becomes a separator, so "40°25'30\"N"
            // gives 40, 25 and 30.
            point = Regex.Replace(point, @"[^0-9.]", "|");
            var values = point.Split('|').Where(a => !string.IsNullOrWhiteSpace(a)).ToArray();

            // Worked example: 40, 25 and 30 give 40 + 25/60 + 30/3600 = 40.425. The result is
            // rounded to float precision.
            return (float)(Parse(values[0]) + (Parse(values[1]) / 60) + (Parse(values[2]) / 3600)) * sig;
        }
    }
}
