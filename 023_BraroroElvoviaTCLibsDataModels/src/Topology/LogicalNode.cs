using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents a Logical Node for Tomtom data
    /// </summary>
    [Serializable]
    public class LogicalNode
    {
        /// <summary>
        /// Gets or sets the Uid of the Logical Node
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// Gets or sets the Identifier of the Logical Node
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Description of the Logical Node
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Latitude of the Logical Node
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the Longitude of the Logical Node
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the Zone identifier of the Logical Node
        /// </summary>
        public int ZoneId { get; set; }
    }
}
