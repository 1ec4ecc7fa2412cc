/*
 * Defines an asset record with position text, last-update time and a list of simple parameters,
 * plus a collection type that wraps such assets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    [Serializable]
    public class LprAsset : IMessage {
        public String Id { get; set; }
        public String Type { get; set; }
        public String Latitude { get; set; } = String.Empty;
        public String Longitude { get; set; } = String.Empty;
        public DateTime LastUpdate { get; set; }
        public List<SimpleParameter> Parameters { get; set; }

        public object GetParameter(String key) {
            // Key lookup ignores case and returns null for a missing key, a null list or a null
            // value.
            return this.Parameters?.FirstOrDefault(p => p.Key.Equals(key, StringComparison.InvariantCultureIgnoreCase))?.Value;
        }
    }

    public class LprAssetCollection : MessageCollectionBase<LprAsset> {
        public LprAssetCollection() {
        }

        public LprAssetCollection(IEnumerable<LprAsset> items)
            : base(items) {
        }

        /// <summary>
        /// Wraps the single asset in a one-element array for the base constructor.
        /// </summary>
        public LprAssetCollection(LprAsset item)
            : base(new[] { item }) {
        }
    }
}
