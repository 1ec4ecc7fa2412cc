using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    /// <summary>
    /// Extensiones de IHelperKml
    /// </summary>
    public static class IHelperKmlExtensions
    {
        /// <summary>
        /// Añade punto simple
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoint(this IHelperKml kml, IGeographyPoint point) => kml.AddPoint(point.Latitude, point.Longitude, null);

        /// <summary>
        /// Añade punto simple
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoint(this IHelperKml kml, IGeographyPoint point, string description) => kml.AddPoint(point.Latitude, point.Longitude, description);

        /// <summary>
        /// Añade punto simple
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoint(this IHelperKml kml, IGeographyPoint point, IconId icon) => kml.AddPoint(point.Latitude, point.Longitude, null, icon);

        /// <summary>
        /// Añade punto simple con icono
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoint(this IHelperKml kml, IGeographyPoint point, string description, IconId icon) => kml.AddPoint(point.Latitude, point.Longitude, description, icon);

        /// <summary>
        /// Añade punto simple con icono y orientacion
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoint(this IHelperKml kml, IGeographyPoint point, string description, string icon, int heading) => kml.AddPoint(point.Latitude, point.Longitude, 0D, description, icon, heading);

        /// <summary>
        /// Añade puntos simples
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="point">Punto</param>
        public static void AddPoints(this IHelperKml kml, (double latitude, double longitude, string description)[] points)
            => points.ForEachItem(p => kml.AddPoint(p.latitude, p.longitude, p.description));

        /// <summary>
        /// Añade vector
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="shape">Vector de puntos</param>
        /// <param name="description">Description</param>
        public static void AddShape(this IHelperKml kml, IEnumerable<IGeographyPoint> shape, string description)
            => kml.AddShape(shape.Select(p => new double[] { p.Latitude, p.Longitude, 0 }).ToArray(), description);

        /// <summary>
        /// Añade Poligono
        /// </summary>
        /// <param name="kml">Helper de la que está extendida</param>
        /// <param name="shape">Vector de puntos</param>
        /// <param name="description">Description</param>
        public static void AddPolygon(this IHelperKml kml, IEnumerable<IGeographyPoint> polygon, string description)
            => kml.AddPolygon(polygon.Select(p => new double[] { p.Latitude, p.Longitude, 0 }).ToArray(), description);

        /// <summary>
        /// Grabar el kml consumiendo las excepciones que se propagan
        /// </summary>
        /// <param name="helperKml">Helper de kml</param>
        /// <param name="path">Path del archivo</param>
        /// <returns>Successful save</returns>
        public static bool TrySave(this IHelperKml helperKml, string path)
        {
            // Any save exception is logged as a warning and reported as false, without the stack
            // trace.
            try
            {
                helperKml.Save(path);
                return true;
            }
            catch (Exception e)
            {
                Logger.Warn(e.Message);
                return false;
            }
       }

        /// <summary>
        /// Grabar el kml consumiendo las excepciones que se propagan
        /// </summary>
        /// <param name="helperKml">Helper de kml</param>
        /// <param name="path">Path del archivo</param>
        /// <returns>Successful save</returns>
        public static bool TrySave(this IHelperKml helperKml, string path, out Exception exception)
        {
            // The exception is handed back to the caller instead of being logged.
            try
            {
                helperKml.Save(path);
                exception = null;
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }
    }
}
