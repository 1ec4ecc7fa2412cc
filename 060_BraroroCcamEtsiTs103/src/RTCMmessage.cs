/*
 * Wraps an octet string that must be 1 to 1023 bytes long and converts it to and from JSON as hex,
 * PER and XML. The JSON and XML paths check the length after decoding and before encoding, while
 * PER passes the bounds to the base class.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Numerics;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class RTCMmessage : Asn1OctetString, Asn1XerDecodeMethod
{

    public string AsnTypeName
     {
        get { return "RTCMmessage";}     
    }


    static RTCMmessage()
    {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RTCMmessage() : base()
    {
    }
    public RTCMmessage(byte[] data) : base(data)
    {
    }
    public RTCMmessage(byte[] data, int offset, int nbytes) : base(data, offset, nbytes)
    {
    }
    public RTCMmessage(String value_) : base(value_)
    {
    }


        
	
    public override void Decode (Asn1JsonDecodeBuffer buffer)
	
    {
        // JSON carries the bytes as hex text; the length is checked only after the whole value is
        // decoded.
        DecodeAsHex (buffer);
		if (Length < 1 || Length > 1023) {
			throw new Asn1ConsVioException("Length", Length);
		}
    }
    
    public override void Encode (Asn1JsonOutputStream outstream)
	
    {
		if (Length < 1 || Length > 1023) {
			throw new Asn1ConsVioException("Length", Length);
		}
		EncodeAsHex (outstream);
    }

    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
		// Hands the 1 to 1023 bounds to the base decoder; no separate length check follows in this
		// method.
		Decode (buffer, 1, 1023);
    }

    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
		Encode (buffer, 1, 1023);
    }
    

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
		// ReadElementContentAsString reads the element's text and moves past its end tag, so the
		// caller's reader lands on the next node.
		String strVal = reader.ReadElementContentAsString ();
		DecodeXER (strVal, null, false);
		if (Length < 1 || Length > 1023) {
			throw new Asn1ConsVioException("Length", Length);
		}
    }

    public override void Encode (Asn1XerEncoder buffer, String elemName)
    {
		if (elemName == null) {
			elemName = "RTCMmessage";
		}
		// Checked before the base class writes anything, so an out-of-range value produces no
		// output.
		if (Length < 1 || Length > 1023) {
			throw new Asn1ConsVioException("Length", Length);
		}

		base.Encode (buffer, elemName);

    }

}
}
