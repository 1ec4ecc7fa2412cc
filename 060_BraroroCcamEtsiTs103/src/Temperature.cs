/*
 * Wraps an integer restricted to -60..67 and enforces that range in every codec. The JSON and XML
 * paths check the range after decoding and before encoding, while PER hands the bounds to the base
 * integer codec as a constrained range.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
public class Temperature : Asn1Integer, Asn1XerDecodeMethod
{
	static Temperature() 
	{
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	public const int equalOrSmallerThanMinus60Deg = -60;
	public const int oneDegreeCelsius = 1;
	public const int equalOrGreaterThan67Deg = 67;

	public Temperature()
	{
	}

	public Temperature(long value_) : base(value_)
	{
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) 
	{
		base.Decode(buffer);
		// The check runs after the base decode, so an input such as 70 or -61 raises
		// Asn1ConsVioException.
		if ((mValue < -60) || (mValue > 67)) throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1JsonOutputStream outstream) 
	{
		if ((mValue < -60) || (mValue > 67)) throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(outstream);
	}

	public override void Decode(Asn1PerDecodeBuffer buffer) 
	{
		base.Decode(buffer, (long)-60, (long)67);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) 
	{
		base.Encode(buffer, (long)-60, (long)67);
	}
	
	public  string AsnTypeName
    {
        get { return "Temperature"; }
    }
	
	public  void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}
	
	public  void Decode(XmlReader reader, bool asGroup)
    {
        // Reads the element's text, which leaves the reader past the end tag, and parses it before
        // the range check.
        string _content = reader.ReadElementContentAsString();
        DecodeXER(_content, null);
    
		if ((mValue < -60) || (mValue > 67)) throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if ((mValue < -60) || (mValue > 67)) throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}
}
} // end namespace Braroro.Ccam.Etsi.Ts103
