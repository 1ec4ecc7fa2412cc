/*
 * Holds an integer whose root range is 1 to 32767 and which may also take values outside that
 * range. PER coding marks out-of-range values with a leading extension bit, and XML decoding
 * parses the element's text. JSON coding is passed straight to the base Asn1Integer.
 */
#region Using directives

using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

#endregion


namespace braroro.elvovia.its.etsi.ts
{
    public class IviIdentificationNumber : Asn1Integer, Asn1XerDecodeMethod
    {

        /* This field is an optimization for getASN1TypeName.*/
        public String AsnTypeName {
            get {
				return "IviIdentificationNumber";
            } 
        }

        /* Constructors */
        static IviIdentificationNumber ()
        {
            // Runs once, before first use of the type, passing _IVIValues._rtkey and
            // _IVIValues._licLocation to Asn1Type.
            Asn1Type._SetKey2 (_IVIValues._rtkey);
            Asn1Type._SetLicLocation (_IVIValues._licLocation);
        }
        public IviIdentificationNumber () : base ()
        {
        }
        public IviIdentificationNumber (long value_) : base(value_)
        {
        }




     /* JSON Decode method */

    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
    	base.Decode (buffer);
    }


    /* JSON Encode method */

    public override void Encode (Asn1JsonOutputStream outstream)
    {
    	base.Encode (outstream);
    }



    /* PER Decode methods */
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        bool extbit = false;

        extbit = buffer.DecodeBit("extbit");
        // A 0 bit means the value was packed as a constrained number in 1 to 32767; a 1 bit means
        // it was written without bounds.
        if (extbit == false) {
            base.Decode (buffer, 1, 32767);
        }
        else {
            base.Decode (buffer);
        }
    }

    /* PER Encode methods */
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
    bool extbit;

    // For example, 0 or 40000 set the bit and are written without bounds, while 500 is in range
    // and is packed within 1 to 32767.
    extbit = ((mValue < 1 || mValue > 32767));

    buffer.EncodeBit (extbit, "extbit");

    if (extbit) {
            base.Encode (buffer);
            return;
        }
        base.Encode(buffer, 1, 32767);
    }




    /* XML Decode Method */
    public void DecodeDocument (XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ()) {
            throw new Asn1Exception ("start tag expected");
        }
        Decode (reader, false);
    }


    public void Decode (XmlReader reader, bool asGroup)
    {
        // Reads the element's whole text content and parses it; asGroup is not consulted.
        string value_ = reader.ReadElementContentAsString ();
        DecodeXER (value_, null);
    }

}

 
}
