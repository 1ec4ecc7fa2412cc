using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
//------------------------------------------------------------
public class SignalGroupID : Asn1Integer, Asn1XerDecodeMethod
	{
		public new string AsnTypeName
		{
		get { return "SignalGroupID"; }
		}

		// Static constructor sets global runtime key and license for this module
		static SignalGroupID()
		{
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
	//---------------------------------------------------
	// Constructor(s)
	//
	public SignalGroupID()
		{
		}
	public SignalGroupID
		(long value_) : base(value_)
		{
		}

	//---------------------------------------------------
	// Basic Encoding Rules (BER) Decode method
	//
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,  int implicitLength)
		{
		base.Decode(buffer, explicitTagging, implicitLength);
		// Range check runs after decode because BER integers carry no bounds; values outside 0 to
		// 255 are rejected even though they decoded.
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		} // Decode
	
	//---------------------------------------------------
	// Basic Encoding Rules (BER) Encode method
	//
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
		// Check before encoding so an out-of-range value never reaches the buffer.
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		return base.Encode(buffer, explicitTagging);
		} // Encode

	//---------------------------------------------------
	// Basic JavaScript Object Notation Encoding Rules (JER) Decode method
	//
	public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
		base.Decode(buffer);
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		} // Decode

	//---------------------------------------------------
	// Basic JavaScript Object Notation Encoding Rules (JER) Encode method
	//
	public override void Encode(Asn1JsonOutputStream outstream)
		{
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		base.Encode(outstream);
		} // Encode

	//---------------------------------------------------
	// Basic Packed Encoding Rules (PER) Decode method
	//
	public override void Decode(Asn1PerDecodeBuffer buffer)
		{
		// PER encodes the value against the bounds 0 to 255, so the bounds themselves enforce the
		// range; passing different bounds would change the wire form.
		base.Decode(buffer, 0L, 255L);
		} // Decode
    
	//---------------------------------------------------
	// Basic Packed Encoding Rules (PER) Encode method
	//
	public override void Encode(Asn1PerEncodeBuffer buffer)
		{
		base.Encode(buffer, 0L, 255L);
		} // Encode

	 
	//---------------------------------------------------
	// Decode/Encode an XML document
	//
	public void DecodeDocument(XmlReader reader)
		{
		reader.Read();
		if (!reader.IsStartElement())
			{
			throw new Asn1Exception("start tag expected");
			}

		Decode(reader, false);
		}
	
	//---------------------------------------------------
	// XML Encoding Rules (XER)  Decode method
	//
	public void Decode(XmlReader reader, bool asGroup)
		{
		// The element text is parsed as the number, then checked against the same 0 to 255 range
		// as the other forms.
		String content = reader.ReadElementContentAsString();
		DecodeXER(content, null);
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		} // Decode

	//---------------------------------------------------
	// XML Encoding Rules (XER) Encode method
	//
	public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
		// XER encoding refuses values outside 0 to 255, matching every other encoder here.
		if (mValue < 0L || mValue > 255L)
			{
			throw new Asn1ConsVioException("mValue", mValue);
			}
		base.Encode(buffer, elemName);
		} // Encode

	} // SignalGroupID

} // namespace braroro.elvovia.its.etsi.ts
