/*
 * Holds a signed integer limited to -131071 through 131072, with the same bounds as DeltaLatitude.
 * JSON and XML decoding check the range after parsing, JSON and XML encoding check it before
 * writing, and PER passes the bounds to the base Asn1Integer codec.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    [Serializable]
    public class DeltaLongitude: Asn1Integer, Asn1XerDecodeMethod {
        public const int oneMicrodegreeWest = (-10);
        public const int oneMicrodegreeEast = 10;
        /// <summary>
        /// The named values lie inside the range. Unavailable uses the upper bound, so the codes
        /// from -131071 to 131071 are symmetric about zero.
        /// </summary>
        public const int unavailable = 131072;

        public DeltaLongitude () {
        }
        
        static DeltaLongitude() {
            // Passes the module's _rtkey and _licLocation values to Asn1Type once, before the type
            // is first used.
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public DeltaLongitude (long value_) : base (value_)
        {
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            // The number is rejected only after base.Decode has stored it.
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode (Asn1JsonOutputStream outstream) {
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        /// <summary>
        /// PER sends the offset from -131071 over 262144 possible values, so -10 becomes 131061 and
        /// 131072 becomes 262143.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer) {
            base.Decode(buffer, -131071L, 131072L);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, -131071L, 131072L);
        }

        public void DecodeDocument (XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// The element is read through its end tag in one call, so asGroup does not change the
        /// result.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup) {
            String value_ = reader.ReadElementContentAsString();
            DecodeXER(value_, null);
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>
        /// Out-of-range values are rejected before the base encoder writes anything.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }

        public String AsnTypeName { get { return "DeltaLongitude"; } }
    }
}
