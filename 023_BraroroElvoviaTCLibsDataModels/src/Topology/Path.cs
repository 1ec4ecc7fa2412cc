using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents a mobility Path
    /// </summary>
    [Serializable]
    public class Path
    {
        /// <summary>
        /// Gets or sets the Path Uid
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// Gets or sets the Path identifier
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the path External Id
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the path description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the path Length in meters
        /// </summary>
        public float Length { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the origin logical node
        /// </summary>
        public int LogicalNodeOrigId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the destination logical node
        /// </summary>
        public int LogicalNodeDestId { get; set; }

        /// <summary>
        /// Gets or sets the speed max  (km/h)
        /// </summary>
        public int SpeedMax { get; set; }

        /// <summary>
        /// Gets or sets the speed min  (km/h)
        /// </summary>
        public int SpeedMin { get; set; }
    }
}
