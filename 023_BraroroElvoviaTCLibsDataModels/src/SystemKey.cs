/*
 * Identifies a system by asset type plus uid. The uid is upper-cased invariantly on construction,
 * so "abc" and "ABC" give equal keys, and Equals and GetHashCode both use only these two fields,
 * which keeps the key usable in dictionaries.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    #region *** SystemKey ***

    /// <summary>
    /// Helper structure for coupling identifier and TC System type.
    /// </summary>
    [Serializable]
    public class SystemKey
    {
        public SystemKey(AssetType type, string systemUid)
        {
            this.SystemUid = systemUid?.ToUpperInvariant();
            this.Type = type;
        }

        /// <summary>
        /// Reads asset.Type and asset.SystemUid directly, so a null asset throws here.
        /// </summary>
        public SystemKey(Asset asset)
            : this(asset.Type, asset.SystemUid)
        {
        }

        public string SystemUid { get; }

        public AssetType Type { get; }

        public override bool Equals(object obj)
        {
            // For an argument that is not a SystemKey, the as cast gives null; comparing Type with
            // null then fails, so the result is false.
            return
                this.SystemUid == (obj as SystemKey)?.SystemUid &&
                Equals(this.Type, (obj as SystemKey)?.Type);
        }

        public override int GetHashCode()
        {
            // Starts at 1, XORs in the uid hash when a uid is present, then XORs in the type hash.
            int hashCode = 1;
            if (this.SystemUid != null)
            {
                hashCode ^= this.SystemUid.GetHashCode();
            }

            hashCode ^= this.Type.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return $"{this.Type}|{this.SystemUid}";
        }
    }
    #endregion
}
