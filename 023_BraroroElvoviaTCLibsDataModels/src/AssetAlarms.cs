using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Alarms grouped by the asset they refer to
    /// </summary>
    [DataContract, Serializable]
    public class AssetAlarms : IAssetUid
    {
        /// <summary>
        /// Uid of the asset that every alarm in Alarms belongs to.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssetUid { get; set; }

        /// <summary>
        /// May hold a lazy LINQ grouping when built by AlarmCollection, not a materialized list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public IEnumerable<Alarm> Alarms { get; set; }
    }
}
