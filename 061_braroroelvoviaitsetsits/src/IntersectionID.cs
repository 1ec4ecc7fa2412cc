/*
 * Wraps an integer that every codec path keeps within 0 to 65535. BER, JSON and XML decoding let
 * the base class read the value into mValue and then check it, while their encoders check mValue
 * before the base class writes anything. PER instead passes the bounds to the base class.
 */
using System.Xml;

using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts {
    public class IntersectionID : Asn1Integer, Asn1XerDecodeMethod {

        public string AsnTypeName {
            get {
                return "IntersectionID";
            }
        }

        /// <summary>
        /// Runs once before the type is first used, passing two values from _DSRCValues to
        /// Asn1Type.
        /// </summary>
        static IntersectionID() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public IntersectionID() { }

        public IntersectionID(long value_) : base(value_) { }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
            int implicitLength) {
            base.Decode(buffer, explicitTagging, implicitLength);
            // The check follows the base decode, so an out-of-range value such as 70000 is read in
            // full and then rejected with that value.
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            // Checked first so that nothing is written for a value outside 0 to 65535.
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }


        public override void Encode(Asn1JsonOutputStream outstream) {
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }
 

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The 0 and 65535 bounds are handed to the base decode along with the buffer, rather
            // than checked afterwards.
            base.Decode(buffer, 0, 65535);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, 0, 65535);
        }

        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // Reads the element's text content and lets the base class parse it, then applies the
            // same range check as the other decoders.
            string s = reader.ReadElementContentAsString();
            base.DecodeXER(s, null);
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (mValue < 0L || mValue > 65535L) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }
    }
}
