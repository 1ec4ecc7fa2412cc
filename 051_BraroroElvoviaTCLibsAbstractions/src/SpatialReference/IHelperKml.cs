/*
 * Builds a KML document step by step. The AddPoint, AddShape and AddPolygon overloads append
 * points, paths and polygons styled by the enums declared here. Reset, Save and ToString cover
 * starting over and output to a stream, a file path or a string. Each coordinate set is passed as
 * a jagged double array.
 */
using System.IO;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    /// <summary>
    /// Colour choices for paths.
    /// </summary>
    public enum PathId
    {
        Yellow,

        Red,

        Blue
    }

    /// <summary>
    /// Colour choices for polygons.
    /// </summary>
    public enum PolygonId
    {
        Red,

        Blue
    }

    /// <summary>
    /// Icon choices for points.
    /// </summary>
    public enum IconId
    {
        PushPin,

        Circle,

        Bus,

        Caution,
    }

    public interface IHelperKml
    {
        void Reset();

        void AddPoint(double latitude, double longitude, string description);

        void AddPoint(double latitude, double longitude, double elevation, string description);

        void AddPoint(double latitude, double longitude, string description, IconId icon);

        void AddPoint(double latitude, double longitude, double elevation, string description, IconId icon);

        /// <summary>
        /// Unlike the other AddPoint overloads, this one takes the icon as a string and also takes
        /// an integer heading.
        /// </summary>
        void AddPoint(double latitude, double longitude, double elevation, string description, string icon, int heading);

        void AddShape(double[][] path, string description, PathId pathId);

        void AddShape(double[][] shape, string description);

        void AddPolygon(double[][] polygon, string description);

        void AddPolygon(double[][] polygon, string description, PolygonId polygonId);

        void Save(Stream stream);

        void Save(string path);

        string ToString();
    }
}
