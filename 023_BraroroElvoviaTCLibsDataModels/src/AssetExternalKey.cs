/*
 * Value key identifying an asset by external id, source system and asset type. Equality, hashing
 * and the text form all use the upper-cased strings, so keys that differ only in case behave as
 * the same key.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    [Serializable]
    public class AssetExternalKey
    {
        public AssetExternalKey(string externalId, string systemUid, AssetType type)
        {
            ExternalId = externalId;
            SystemUid = systemUid;
            Type = type;
            
        }

        public AssetExternalKey(Asset asset) : this(asset.ExternalId, asset.SystemUid, asset.Type)
        {
        }

        public string ExternalId { get; }
        public string SystemUid { get; }
        public AssetType Type { get; }

        public override bool Equals(object obj)
        {
            var other = obj as AssetExternalKey;

            // Against null or an object of another type, other is null and Type is compared with
            // null, so the result is always false.
            return Equals(ExternalId?.ToUpper(), other?.ExternalId?.ToUpper()) &&
                   Equals(SystemUid?.ToUpper(), other?.SystemUid?.ToUpper()) && Equals(Type, other?.Type);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // XORs the upper-cased string hashes with the Type hash, matching Equals, so keys
                // that differ only in case hash alike. Null strings are left out of the hash.
                var hashCode = 1;
                if (ExternalId != null)
                    hashCode ^= ExternalId.ToUpper().GetHashCode();
                
                if (SystemUid != null)
                    hashCode ^= SystemUid.ToUpper().GetHashCode();

                hashCode ^= Type.GetHashCode();
                
                return hashCode;
            }
        }

        /// <summary>
        /// Text form is Type|EXTERNALID|SYSTEMUID; a null string becomes an empty segment.
        /// </summary>
        public override string ToString()
        {
            return Type + "|" +
                   ExternalId?.ToUpper() + "|" +
                   SystemUid?.ToUpper();
        }
    }
}
