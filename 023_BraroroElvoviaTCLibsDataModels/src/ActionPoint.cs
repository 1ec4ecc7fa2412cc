/*
 * Data contract describing an action point tied to a strategy, with optional subsystem, location
 * and action set references. It has no behaviour of its own: every member is a plain settable
 * property that the serializer reads and writes by name, and none is required on input.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    public class ActionPoint
    {
        [DataMember(IsRequired = false)]
        public int ActionPointId { get; set; }

        [DataMember(IsRequired = false)]
        public int StrategyId { get; set; }

        /// <summary>
        /// Nullable, so an action point with no subsystem carries no value rather than zero.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? SubSystemId { get; set; }

        [DataMember(IsRequired = false)]
        public string Type { get; set; }

        [DataMember(IsRequired = false)]
        public string GUID { get; set; }

        [DataMember(IsRequired = false)]
        public string Code { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Latitude and Longitude are each nullable and set independently; nothing here requires
        /// both to be present together.
        /// </summary>
        [DataMember(IsRequired = false)]
        public double? Latitude { get; set; }

        [DataMember(IsRequired = false)]
        public double? Longitude { get; set; }

        [DataMember(IsRequired = false)]
        public int ServiceLevelID { get; set; }

        [DataMember(IsRequired = false)]
        public string Message { get; set; }

        [DataMember(IsRequired = false)]
        public int? ActionSetID { get; set; }
    }
}
