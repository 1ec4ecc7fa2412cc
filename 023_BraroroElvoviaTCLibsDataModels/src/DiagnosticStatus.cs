/*
 * Status of an asset at a given time. The forced-status start, the expiry and the
 * bring-back-online flag are not stored members: they are read from the parameter list by key each
 * time they are requested, and only the stored members are serialized.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Asset status
    /// </summary>
    [DataContract, Serializable]
    [DebuggerDisplay("{AssociatedAsset} Time:{StatusTime} Status:{Status}")]
    public class DiagnosticStatus : IMessageParameters<Parameter>, IAssetUid
    {
        /// <summary>
        /// Asset the status refers to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }

        /// <summary>
        /// Status time stamp
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime StatusTime { get; set; }

        [DataMember(IsRequired = false)]
        public int Status { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// Start time of forced status
        /// </summary>
        public DateTime? From
        {
            get
            {
                // Parses the value of the first parameter with key FROMUTC, matched exactly and
                // case-sensitively unlike the Asset lookups, using the current culture. A missing
                // list, key or value, or text that does not parse, gives null.
                return DateTime.TryParse(Parameters?.FirstOrDefault(p => p.Key.Equals("FROMUTC"))?.Value?.ToString(), out var time)
                    ? time
                    : (DateTime?)null;
            }
        }

        /// <summary>
        /// Expiration time of forced status
        /// </summary>
        public DateTime? ExpirationTime
        {
            get
            {
                // Same rules as From, using the EXPIRATIONUTC key.
                return DateTime.TryParse(Parameters?.FirstOrDefault(p => p.Key.Equals("EXPIRATIONUTC"))?.Value?.ToString(), out var time)
                    ? time
                    : (DateTime?)null;
            }
        }

        /// <summary>
        /// Additional parameters
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<Parameter> Parameters { get; set; }

        string IAssetUid.AssetUid => AssociatedAsset;

        /// <summary>
        /// True when any parameter has the exact key BACKONLINE, whatever its value; false when the
        /// list is null.
        /// </summary>
        public bool IsBringBackOnline => Parameters?.Exists(p => p.Key.Equals("BACKONLINE")) ?? false;
    }
}
