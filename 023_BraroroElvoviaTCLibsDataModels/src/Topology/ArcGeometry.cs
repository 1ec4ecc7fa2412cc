using System;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents an arc geometry
    /// </summary>
    [Serializable]
    public class ArcGeometry
    {
        /// <summary>
        /// Gets or sets the arc code
        /// </summary>
        public uint Code { get; set; }

        /// <summary>
        /// Gets or sets the geometry definition
        /// </summary>
        [XmlArrayItem("Geometries", typeof(Point))]
        public System.Collections.Generic.List<Point> Geometries { get; set; }

        /// <summary>
        /// Creates the textual representation
        /// </summary>
        /// <returns></returns>
        public override string ToString() => $"[{Code}]";
    }
}
