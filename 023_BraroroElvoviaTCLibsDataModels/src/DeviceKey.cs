/*
 * Value key for a device kind, combining asset type with a device type name. The name is
 * upper-cased at construction, so equality, hashing and the text form all ignore its case.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    [Serializable]
    public class DeviceKey
    {
        public DeviceKey(AssetType type, string deviceType)
        {
            // Normalised once here, so Equals and GetHashCode can use the stored value directly; a
            // null name stays null.
            DeviceType = deviceType?.ToUpperInvariant();
            Type = type;
        }

        public DeviceKey(Asset asset) : this(asset.Type, asset.DeviceType)
        {
        }

        public string DeviceType { get; }
        public AssetType Type { get; }

        public override bool Equals(object obj)
        {
            var other = obj as DeviceKey;

            // Null, or an object that is not a DeviceKey, never matches, because Type is then
            // compared with null.
            return Equals(DeviceType, other?.DeviceType) && Equals(Type, other?.Type);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 1;
                if (DeviceType != null)
                    hashCode ^= DeviceType.GetHashCode();

                hashCode ^= Type.GetHashCode();
                
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Gives Type|DEVICETYPE, with an empty segment when the name is null.
            return Type + "|" +
                   DeviceType;
        }
    }
}
