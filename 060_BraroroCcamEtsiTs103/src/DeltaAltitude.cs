/*
 * Holds a signed integer limited to -12700 through 12800 and checks that range in every encoding.
 * JSON and XML decoding check after parsing, JSON and XML encoding check before writing, and PER
 * passes the bounds to the base Asn1Integer codec.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    [Serializable]
    public class DeltaAltitude: Asn1Integer, Asn1XerDecodeMethod {
        /// <summary>
        /// Named values inside the range; unavailable equals the upper bound, and the checks treat
        /// none of them specially.
        /// </summary>
        public const int oneCentimeterDown = (-1);
        public const int oneCentimeterUp = 1;
        public const int unavailable = 12800;

        public DeltaAltitude () {
        }
        
        /// <summary>
        /// Runs once before first use and passes the module's _rtkey and _licLocation values to
        /// Asn1Type.
        /// </summary>
        static DeltaAltitude() {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public DeltaAltitude (long value_) : base (value_)
        {
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            // The parsed value is already stored in mValue when an out-of-range number is
            // rejected.
            if (mValue < -12700L || mValue > 12800L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode (Asn1JsonOutputStream outstream) {
            if (mValue < -12700L || mValue > 12800L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        /// <summary>
        /// With both bounds given, PER sends the offset from the lower bound, so 0 is sent as 12700
        /// and unavailable (12800) as 25500.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer) {
            base.Decode(buffer, -12700L, 12800L);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, -12700L, 12800L);
        }

        public void DecodeDocument (XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// ReadElementContentAsString consumes the whole element, end tag included, so asGroup is
        /// not used here.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup) {
            String value_ = reader.ReadElementContentAsString();
            DecodeXER(value_, null);
            if (mValue < -12700L || mValue > 12800L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (mValue < -12700L || mValue > 12800L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }

        public String AsnTypeName { get { return "DeltaAltitude"; } }
    }
}
