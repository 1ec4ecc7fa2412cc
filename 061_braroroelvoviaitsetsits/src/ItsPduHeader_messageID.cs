/*
 * Wraps the header's message identifier as an Asn1Integer with named values and holds it to
 * 0..255. The BER, JSON and XER paths run the base Asn1Integer codec and check mValue after
 * decoding or before encoding, throwing Asn1ConsVioException outside the range. PER instead passes
 * the bounds to the base constrained-integer codec, so the range shapes the encoding itself.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.Xml;

    using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// The named constants cover 1..13, but only the 0..255 range is enforced, so a value such as
    /// 200 passes every codec.
    /// </summary>
    public class ItsPduHeader_messageID : Asn1Integer, Asn1XerDecodeMethod {
        public const int denm = 1;
        public const int cam = 2;
        public const int poi = 3;
        public const int spatem = 4;
        public const int mapem = 5;
        public const int ivim = 6;
        public const int ev_rsr = 7;
        public const int tistpgtransaction = 8;
        public const int srem = 9;
        public const int ssem = 10;
        public const int evcsn = 11;
        public const int saem = 12;
        public const int rtcmem = 13;

        public string AsnTypeName {
            get {
                return "INTEGER";
            }
        }


        static ItsPduHeader_messageID() {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public ItsPduHeader_messageID() { }

        public ItsPduHeader_messageID(long value_) : base(value_) { }

        /// <summary>
        /// The check comes after the base decode, which has already consumed the bytes, so a value
        /// of 300 throws with the buffer past the element.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            base.Decode(buffer, explicitTagging, implicitLength);

            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }
        }
        
        public override Int32 Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }

            return base.Encode(buffer, explicitTagging);
        }
        
        
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);

            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }

        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }

            base.Encode(outstream);
        }


        /// <summary>
        /// The bounds 0..255 must match Encode exactly, since both sides derive the encoded size
        /// from them.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            base.Decode(buffer, 0, 255);

        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, 0, 255);
        }

        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            this.Decode(reader, false);
        }

        /// <summary>
        /// Reads the element's whole text content as the lexical value whether or not asGroup is
        /// set, and then checks the range.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            string lexvalue = reader.ReadElementContentAsString();
            base.DecodeXER (lexvalue, null);
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", (long)(mValue));
            }

            base.Encode(buffer, elemName);
        }
    }
} // name space
