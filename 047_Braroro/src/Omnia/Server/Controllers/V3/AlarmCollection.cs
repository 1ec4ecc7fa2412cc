/*
 * Alarm records as exchanged with the server, each with its own parameter list. AlarmCollection
 * wraps a list of them, and Alarm defines equality by Code and Description only.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Omnia.Server.Controllers.V3
{
    public class AlarmCollection
    {
        public List<Alarm> Alarms { get; set; } = new List<Alarm>();

        public AlarmCollection()
        {
            //Constructor purpose is to make XML deserialization easier for grandchildren.
        }

        public AlarmCollection(Alarm alarm)
        {
            // A null alarm throws instead of becoming a null list entry.
            Alarms = new List<Alarm> { alarm ?? throw new ArgumentNullException(nameof(alarm)) };
        }
    }

    public class Alarm
    {
        public string GUID { get; set; }
        public string Severity { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string StartTime { get; set; }
        public string UpdateTime { get; set; }
        public string EndTime { get; set; }
        public string Description { get; set; }
        public bool Acknowledged { get; set; }
        public bool Blocked { get; set; }

        /// <summary>
        /// Equality ignores GUID, times, severity, flags and parameters, so the same alarm with a
        /// later UpdateTime still compares equal; matching is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            // A null Code or Description only matches another null.
            if (string.Equals(Code, ((Alarm)obj).Code) && string.Equals(Description, ((Alarm)obj).Description))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashing Code alone keeps equal alarms on equal hashes, since Equals needs an equal
            // Code; a null Code hashes to 0.
            return Code?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Starts as an empty list so callers can add without a null check.
        /// </summary>
        public List<AlarmParameter> AlarmParameters { get; set; } = new List<AlarmParameter>();
    }

    public class AlarmParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
        public int ProgressId { get; set; }
    }
}
