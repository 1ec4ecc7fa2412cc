/*
 * Holds an integer restricted to 0 through 255 and enforces that range on every codec path. BER,
 * JSON and XER check the value after decoding and before encoding, and throw Asn1ConsVioException
 * when it is out of range. PER instead passes the bounds to the base class. DecodeDocument puts
 * the XML reader on the first element and hands off to Decode(XmlReader, bool).
 */
namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;
    using static _DSRCValues;

    public  class RegionId : Asn1Integer, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Runs once before the type is first used and passes two values from _DSRCValues to
        /// Asn1Type; RegionalExtension does the same.
        /// </summary>
        static RegionId()
        {
            Asn1Type._SetKey2(_rtkey);
            Asn1Type._SetLicLocation(_licLocation);
        }

        public RegionId () 
        {
        }

        public RegionId (long value_) : 
            base (value_) 
        {
        }


        public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // The range check runs after the base decoder, so a value such as 300 is read
            // completely and only then rejected.
            base.Decode (buffer, explicitTagging, implicitLength);

            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);
        }

        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);

            return base.Encode (buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) 
        {
            base.Decode(buffer);

            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) 
        {
            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);

            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // Here the bounds go to the base PER routine instead of being checked afterwards;
            // Encode passes the same pair so both sides use the same constrained form.
            base.Decode(buffer, (long)0, (long)255);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, (long)0, (long)255);
        }

        public void DecodeDocument(XmlReader reader)
        {
           reader.Read();
        if(reader.IsStartElement() == false) {
            throw new Asn1Exception("start tag expected");
        }
        this.Decode(reader, false);
        } // RegionId.DecodeDocument


        public void Decode(XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString consumes the whole element including its end tag, and
            // asGroup is not used; the text is parsed by DecodeXER and then range-checked.
            String xerStr = reader.ReadElementContentAsString ();
            this.DecodeXER (xerStr, null);
            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (this.mValue < (long)0 || this.mValue > (long)255)
                throw new Asn1ConsVioException ("mValue", this.mValue);

            base.Encode(buffer, elemName);
        }

        public string AsnTypeName
        {
            get{ return "RegionId"; }
        }

    }
}
