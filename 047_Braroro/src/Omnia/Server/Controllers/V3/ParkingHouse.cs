/*
 * A parking house as sent in equipment XML: the shared Equipment fields plus a capacity and a
 * parameter list written as ParkingHouseParameter elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Omnia.Server.Controllers.V3
{
    public class ParkingHouse : Equipment, IParameters
    {
        public int TotalPlaces { get; set; }

        [XmlArrayItem("ParkingHouseParameter", typeof(EquipmentParameter))]
        public List<EquipmentParameter> Parameters { get; set; } = new List<EquipmentParameter>();
    }

}
