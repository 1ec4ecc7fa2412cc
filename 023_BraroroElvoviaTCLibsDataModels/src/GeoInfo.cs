/*
 * Holds a geometry as raw WKB bytes, marked for both data-contract and JSON binary serialization.
 */
using Braroro.Elvovia.Libs.Serialization.Json;
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    [Serializable]
    public class GeoInfo
    {
        public GeoInfo()
        {
        }

        public GeoInfo(byte[] wKB)
        {
            // The parameterless constructor leaves WKB null; this one throws ArgumentNullException
            // when given null.
            WKB = wKB ?? throw new ArgumentNullException( nameof(wKB));
        }

        [DataMember(IsRequired = false)]
        [JsonBinary(IsRequired = false)]
        public byte[] WKB { get; set; }

        public override string ToString()
        {
            // Shows only the byte count, such as GeoInfo:21 bytes, or <null> when WKB is unset.
            return $"{nameof(GeoInfo)}:{(WKB != null ? $"{WKB.Length} bytes" : "<null>")}";
        }
    }
}
