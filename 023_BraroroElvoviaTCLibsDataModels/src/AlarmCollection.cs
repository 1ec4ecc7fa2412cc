/*
 * Message collection of alarms grouped per asset. It can be built from ready AssetAlarms groups or
 * from loose alarms, which it groups by their associated asset itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    [CollectionDataContract(ItemName = nameof(Alarm), IsReference = true)]
    [Serializable]
    public class AlarmCollection : MessageCollectionBase<AssetAlarms>
    {
        public AlarmCollection()
        {
        }

        public AlarmCollection(IEnumerable<AssetAlarms> items) : base(items)
        {
        }

        public AlarmCollection(AssetAlarms item) : base(item)
        {
        }

        /// <summary>
        /// Builds one AssetAlarms per distinct AssociatedAsset value. Alarms whose asset is null
        /// form a group of their own with a null AssetUid.
        /// </summary>
        public AlarmCollection(IEnumerable<Alarm> alarms) : base(
            alarms.GroupBy(a => a.AssociatedAsset).
                Select(g => new AssetAlarms { AssetUid = g.Key, Alarms = g }))
        {
        }

        public AlarmCollection(Alarm alarm) : base(new AssetAlarms { AssetUid = alarm.AssociatedAsset, Alarms = new List<Alarm> { alarm} })
        {
        }
    }
}
