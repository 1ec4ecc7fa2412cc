/*
 * Holds an integer limited to -150 through 150. The range is checked after JSON and XML decoding
 * and before JSON and XML encoding, and passed to the base PER codec as bounds.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    [Serializable]
    public class DeltaAngle: Asn1Integer, Asn1XerDecodeMethod {
        public DeltaAngle () {
        }
        
        /// <summary>
        /// Passes the _DSRCValues module's _rtkey and _licLocation to Asn1Type once, before the
        /// type is first used.
        /// </summary>
        static DeltaAngle() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public DeltaAngle (long value_) : base (value_)
        {
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);
            // The value has already been stored when an out-of-range number raises
            // Asn1ConsVioException.
            if (mValue < -150L || mValue > 150L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode (Asn1JsonOutputStream outstream) {
            if (mValue < -150L || mValue > 150L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        /// <summary>
        /// PER sends the offset from -150 over 301 possible values, so -150 becomes 0, 0 becomes
        /// 150 and 150 becomes 300.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer) {
            base.Decode(buffer, -150L, 150L);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, -150L, 150L);
        }

        public void DecodeDocument (XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// Reads the element's text and its end tag in one call, so asGroup has no effect. The
        /// value is range-checked only after DecodeXER has stored it.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup) {
            String value_ = reader.ReadElementContentAsString();
            DecodeXER(value_, null);
            if (mValue < -150L || mValue > 150L)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>
        /// Checking first means nothing is written for an out-of-range value.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (mValue < -150L || mValue > 150L)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }

        public String AsnTypeName { get { return "DeltaAngle"; } }
    }
}
