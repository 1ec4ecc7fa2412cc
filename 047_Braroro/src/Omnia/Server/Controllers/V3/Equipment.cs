/*
 * XML shapes for server equipment. Equipment carries the shared identity, status and location
 * fields, and Camera adds a source and a parameter list that GetParameter searches. The list types
 * name the roots for collections of equipment and equipment types.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Omnia.Server.Controllers.V3
{
    [XmlRoot("Camera")]
    public class Camera : Equipment, IParameters
    {
        public string Source { get; set; }

        /// <summary>
        /// Items are read and written as CameraParameter elements; ParkingHouse uses
        /// ParkingHouseParameter for the same type.
        /// </summary>
        [XmlArrayItem("CameraParameter", typeof(EquipmentParameter))]
        public List<EquipmentParameter> Parameters { get; set; } = new List<EquipmentParameter>();
    }

    /// <summary>
    /// Items appear as Object elements, the type name set on Equipment.
    /// </summary>
    [XmlRoot("Objects")]
    public class EquipmentContainer : List<Equipment>
    {
    }

    [XmlType(TypeName = "Object")]
    public class Equipment
    {
        public int Subsystem { get; set; }
        public string GUID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Model { get; set; }
        public string Uri { get; set; }
        public string Status { get; set; }
        public GeoInfo GeoInfo { get; set; }
        public string LastUpdateTimeUTC { get; set; }
    }

    public class GeoInfo
    {
        public string Projection { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Nullable, so a missing direction stays null rather than 0.
        /// </summary>
        public int? Direction { get; set; }
    }

    [XmlType(TypeName = "ObjectType")]
    public class EquipmentType
    {
        public string Type { get; set; }
        public string Uri { get; set; }
    }

    [XmlRoot("ObjectTypes")]
    public class EquipmentTypes : List<EquipmentType>
    {

    }

    public class EquipmentParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
    }
}
