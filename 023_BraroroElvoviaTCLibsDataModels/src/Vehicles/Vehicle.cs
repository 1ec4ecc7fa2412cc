using System;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.DataModels.Vehicles
{
    /// <summary>
    /// A fleet vehicle record with its current status and position. Position may be null, and
    /// Heading is null when no angle is known. TypeName and StatusDescription carry text for the
    /// Type and Status codes.
    /// </summary>
    [Serializable()]
    public class Vehicle
    {
        /// <summary>
        /// Gets or sets the Vehicle identifier
        /// </summary>
        public int VehicleID { get; set; }

        /// <summary>
        /// Gets or sets the Subsystem identifier
        /// </summary>
        public int SubSystemID { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle external identifier
        /// </summary>
        public string ExternalCode { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Plate number
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle type
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Gets or sets if the Vehicle is Visible
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets if the Vehicle is Deleted
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle status
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the last Update time
        /// </summary>
        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// Gets or sets the Status final time
        /// </summary>
        public DateTime StatusTime { get; set; }

        /// <summary>
        /// Gets or sets the coordinates of the Vehicle
        /// </summary>
        public GeographyPoint Position { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle angle
        /// </summary>
        public double? Heading { get; set; }

        /// <summary>
        /// Gets or sets the idenitfier of the user operating the vehicle 
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the name of the user operating the vehicle 
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the Vehicle Type description
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the Status description
        /// </summary>
        public string StatusDescription { get; set; }
    }
}
