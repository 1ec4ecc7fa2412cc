/*
 * Holds one event's data as plain settable properties with no validation, and formats a short text
 * summary of it.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class Event
    {
        public bool IsReadOnly { get; set; }
        public string WktGeometry { get; set; }

        public string Uid { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Source { get; set; }
        public string Delegate { get; set; }
        public string CreatorUser { get; set; }
        public string ValidatorUser { get; set; }
        public bool IsTrusted { get; set; }
        public string Priority { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Both times are nullable, so either can be left unset independently of the other.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int NoOfLanes { get; set; }
        public int Type { get; set; }
        public int SubType { get; set; }

        /// <summary>
        /// Point comes from the Topology namespace; nothing here keeps this list in step with
        /// WktGeometry.
        /// </summary>
        public List<Point> Geometry { get; set; }
        public List<uint> Arcs { get; set; }
        public Dictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// The summary uses only Uid, Code and Description; interpolation writes a null value as
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            return $"Uid:{this.Uid}, Code:{this.Code}, Description:{this.Description}";
        }
    }
}
