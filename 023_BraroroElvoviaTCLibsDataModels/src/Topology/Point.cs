using System;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// This is a geographic point with WGS84 longitude and latitude.
    /// </summary>
    [Serializable()]
    public class Point : IGeographyPoint
    {
        public Point()
        {
        }

        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        public Point(double longitude, double latitude)
        {
            // The constructor takes longitude first and latitude second, which is the reverse of
            // the usual "lat, lon" order. Callers must follow the parameter order.
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <param name="point"></param>
        public Point(IGeographyPoint point)
        {
            // Copies the coordinates out of any IGeographyPoint. The argument must not be null.
            Longitude = point.Longitude;
            Latitude = point.Latitude;
        }

        /// <summary>
        /// Gets or sets the geographic position longitude value  (WGS84)
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the geographic position latitude value  (WGS84)
        /// </summary>
        public double Latitude { get; set; }
    }
}
