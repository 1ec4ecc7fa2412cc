using System;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents a topographic node
    /// </summary>
    [Serializable()]
    public class Node : INode
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        public uint Code { get; set; }

        /// <summary>
        /// Gets or sets the latitude value of the geographic position
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude value of the geographic position
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the external id of this node
        /// </summary>
        public string ExternalId { get; set; }
    }
}
