/*
 * Plain property bag linking a vehicle to another object, identified by a type id and an object
 * id, with a start time and a stop time that can be null.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.ApiGateway
{
    public class VehicleLinkedObjects
    {
        public int Id { get; set; }
        public int VehicleId { get; set; }
        public int LinkedObjectTypeId { get; set; }
        public int LinkedObjectId { get; set; }
        public DateTime LinkStartTime { get; set; }
        public DateTime? LinkStopTime { get; set; }
        public Guid GUID { get; set; }
        public string ExternalId { get; set; }
        public int SubSystemId { get; set; }
    }
}
