/*
 * Holds an IA5 string whose length must be 1 to 63 characters, checked on every codec path. BER,
 * JSON and XML decoding check Length after the base class has read the value, and encoding checks
 * before writing, throwing Asn1ConsVioException when out of range. PER passes the bounds 1 and 63
 * to the base class instead. The static constructor hands two _DSRCValues fields to base-class
 * setters once, before the type is first used.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    using Com.Garlabex.Asn1.Runtime;
    using System;
    using System.Xml;

    [Serializable]
    public class DescriptiveName : Asn1IA5String, Asn1XerDecodeMethod
    {
        public string AsnTypeName => @"DescriptiveName";

        static DescriptiveName()
        {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public DescriptiveName() : base()
        {
        }

        public DescriptiveName(string value_) : base(value_)
        {
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);

            // Decoding has already filled the value when this throws: an empty string (Length 0)
            // or a 64-character one fails, while 63 characters passes.
            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checking before base.Encode means nothing is written to the buffer when the length
            // is invalid.
            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);

            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);

            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);

            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The length range is given to the base PER codec rather than checked here.
            base.Decode(buffer, null, 1, 63);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, null, 1, 63);
        }

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            // IsStartElement skips to content; anything but an opening tag stops decoding.
            if (!reader.IsStartElement())
                throw new Asn1Exception(@"start tag expected");

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            // Reads the element's text and moves the reader past its end tag.
            String str = reader.ReadElementContentAsString();
            this.DecodeXER(str, null);

            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
                elemName = "DescriptiveName";

            if ((Length < 1) || (Length > 63))
                throw new Asn1ConsVioException(@"Length", Length);

            base.Encode(buffer, elemName);
        }
    }
}
