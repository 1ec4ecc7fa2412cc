/*
 * Holds a signed integer limited to -131071 through 131072 and checks that range in every
 * encoding. JSON and XML decoding check after parsing, JSON and XML encoding check before writing,
 * and PER passes the bounds to the base codec.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    [Serializable]
    public class DeltaLatitude: Asn1Integer, Asn1XerDecodeMethod {
        public const int oneMicrodegreeSouth = (-10);
        public const int oneMicrodegreeNorth = 10;
        /// <summary>
        /// The named values lie inside the range. Unavailable is the top code, 131072, one above
        /// the largest value whose negation is also in range.
        /// </summary>
        public const int unavailable = 131072;

        public DeltaLatitude () {
        }
        
        static DeltaLatitude() {
            // Runs once before first use and passes the module's _rtkey and _licLocation values to
            // Asn1Type.
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public DeltaLatitude (long value_) : base (value_)
        {
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            // The parsed value is already in mValue when the exception is thrown.
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode (Asn1JsonOutputStream outstream) {
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        /// <summary>
        /// The range spans 262144 values, exactly 2^18. PER sends the offset from -131071, so 0
        /// becomes 131071 and unavailable becomes 262143.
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
        /// ReadElementContentAsString consumes the element through its end tag, so asGroup is not
        /// used.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup) {
            String value_ = reader.ReadElementContentAsString();
            DecodeXER(value_, null);
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>
        /// The range check comes before any output, so a bad value writes nothing.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (mValue < -131071L || mValue > 131072L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }

        public String AsnTypeName { get { return "DeltaLatitude"; } }
    }
}
