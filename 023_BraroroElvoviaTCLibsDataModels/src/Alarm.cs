/*
 * Alarm raised against an asset, carrying start and optional end times, acknowledgement and
 * blocking flags and free-form parameters. It reports its owning asset through IAssetUid, and
 * IsSameAlarm compares two alarms by truncated code and description only.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract, Serializable]
    public class Alarm: IAssetUid, IMessageParameters<Parameter>
    {
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }

        [DataMember(IsRequired = false)]
        public string Uid { get; set; }

        [DataMember(IsRequired = false)]
        public int Id { get; set; }

        [DataMember(IsRequired = false)]
        public string ExternalId { get; set; }

        [DataMember(IsRequired = false)]
        public string Code { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime StartTime { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime? EndTime { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsAcknowledged { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool IsBlocked { get; set; }

        [DataMember(IsRequired = false)]
        public List<Parameter> Parameters { get; set; }

        /// <summary>
        /// Maps the interface's asset key onto AssociatedAsset, so code grouping by IAssetUid sees
        /// the owning asset rather than the alarm's own Uid.
        /// </summary>
        string IAssetUid.AssetUid => AssociatedAsset;

        /// <summary>
        /// Null and empty strings pass through unchanged and only longer strings are cut; a
        /// 60-character code with limit 50 keeps its first 50 characters.
        /// </summary>
        private static string Truncate(string value, int maxLength) =>
            !string.IsNullOrEmpty(value) && value.Length > maxLength ? value.Substring(0, maxLength) : value;

        /// <summary>
        /// Two alarms match when the first 50 characters of Code and the first 255 of Description
        /// are equal (ordinal, case-sensitive); Uid, times and flags are ignored. Two null codes
        /// count as equal, and a null alarm argument throws NullReferenceException.
        /// </summary>
        public static bool IsSameAlarm(Alarm alarm, Alarm alarm1)
        {
            return Truncate(alarm.Code, 50) == Truncate(alarm1.Code, 50) && Truncate(alarm.Description, 255) == Truncate(alarm1.Description, 255);
        }
    }
}
