/*
 * Holds one vehicle as read from a database row and as sent to the insert-or-update procedure;
 * VehiclesMappings fills it from a DataRow and converts it to and from the Vehicle model.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
	public class VehicleDto
	{
        public int VehicleID { get; set; }

        public int SubSystemID { get; set; }

        public string Description { get; set; }

        public string ExternalCode { get; set; }

        public string PlateNumber { get; set; }

        public int VehicleTypeID { get; set; }

        public int ObjectPriorityID { get; set; }

        public int AreaID { get; set; }

        public bool Visible { get; set; }

        public bool Deleted { get; set; }

        public DateTime LastUpdate { get; set; }

        public string GUID { get; set; }

        public DateTime? AuthorizationEnd { get; set; }

        /// <summary>
        /// StatusTime and LastUpdateTime hold local time; the mappings convert them to UTC for
        /// Vehicle and back to local time when saving.
        /// </summary>
        public DateTime StatusTime { get; set; }

        public DateTime LastUpdateTime { get; set; }

        public int VehicleStatusID { get; set; }

        /// <summary>
        /// Longitude and latitude are nullable, and the mapping to Vehicle builds a position only
        /// when both have values.
        /// </summary>
        public double? CurrentLongitude { get; set; }

        public double? CurrentLatitude { get; set; }

        public double? Heading { get; set; }

        public bool CallEmergency { get; set; }

        public bool Authorized { get; set; }

        public string TypeName { get; set; }

        public string StatusDescription { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }
    }
}
