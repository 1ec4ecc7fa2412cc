/*
 * Holds an ASN.1 INTEGER limited to 0..1, with horizontal (0) and vertical (1) as its named
 * values. It reads and writes that value in BER, JSON, PER and XML forms, leaving the format work
 * to the Asn1Integer base. Decoding checks the range after the base has read the value, and
 * encoding checks it before anything is written. PER instead hands the bounds to the base.
 */
namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using Com.Garlabex.Asn1.Runtime;


    public class LayoutComponent_textScripting : Asn1Integer, Asn1XerDecodeMethod

    {

        public const int horizontal = 0;
        public const int vertical = 1;

        public string AsnTypeName { get { return "INTEGER"; } }

        /// <summary>
        /// Runs once before the type is first used, passing two _IVIValues settings to the shared
        /// Asn1Type setters.
        /// </summary>
        static LayoutComponent_textScripting()
        {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        public LayoutComponent_textScripting() : base()
        {
        }

        public LayoutComponent_textScripting(long value_) : base(value_)
        {
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
            // The check comes after the base has consumed the bytes, so an input of 2 is read and
            // then rejected with Asn1ConsVioException.
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checking first means an out-of-range value such as -1 throws before any bytes reach
            // the buffer.
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

            int _aal_ret = base.Encode(buffer, explicitTagging);
            return _aal_ret;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The bounds 0..1 go to the base's constrained integer decoding, so the value spans a
            // range of two and takes one bit under PER.
            base.Decode(buffer, 0, 1);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 1);
        }

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            // IsStartElement skips non-content nodes before testing for an element, and anything
            // other than a start tag throws.
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            System.String _val;                /* XML value String */

            // The element's text is parsed by DecodeXER and then held to the same 0..1 range as
            // the other formats.
            _val = reader.ReadElementContentAsString();
            DecodeXER(_val, null);
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

        }

        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (mValue < 0 || mValue > 1)
            {
                throw new Asn1ConsVioException(@"mValue", mValue);
            }

            base.Encode(buffer, elemName);
        }


    }
}
