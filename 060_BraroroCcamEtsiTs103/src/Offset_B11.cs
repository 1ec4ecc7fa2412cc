using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/**
 * 
 * 
 * <pre>
 * Offset-B11 ::= INTEGER (-1024..1023)
 * -- Offsets in the range -1023..1024 can be represented as the 
 * -- signed integer values –1024..1023 with 11 bits.
 * 
 * </pre>
 */
public class Offset_B11 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "Offset-B11";}
	}

	static Offset_B11()
	{
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation (_DSRCValues._licLocation);
	}



	public Offset_B11() : base()
	{
	}

	public Offset_B11(long value_) : base(value_)
	{
	}

	/// <summary>
	/// JSON integer parsing accepts any integer, so the range is checked afterwards. On failure
	/// mValue keeps the rejected value.
	/// </summary>
	public override void  Decode(Asn1JsonDecodeBuffer buffer)
	{
		// Call JSON Integer decode to parse contents
		//
		base.Decode(buffer);
		
		// Do checks for any constraints
		//
		if (mValue < -1024 || mValue > 1023)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -1024 || mValue > 1023)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(outstream);
	}

	/// <summary>
	/// The range holds 2048 = 2^11 values, so PER writes value + 1024 in 11 bits: -1024 becomes 0
	/// and 1023 becomes 2047. Every 11-bit pattern decodes back inside the range, so no separate
	/// check is needed.
	/// </summary>
	public override void  Decode(Asn1PerDecodeBuffer buffer)
	{
		// Call Constrained Integer PER decode to parse contents
		//
		base.Decode(buffer, -1024, 1023);
	}

	public override void  Encode(Asn1PerEncodeBuffer buffer)
	{
		// Call Constrained Integer PER encode to do real work
		//
		base.Encode(buffer, -1024, 1023);
	}
	
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			 throw new Asn1Exception("start tag expected");	
		Decode(reader, false);
	}

	/// <summary>
	/// The XER text is parsed first and then range-checked, as on the JSON path.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{
		string s = reader.ReadElementContentAsString();
		DecodeXER(s, null);
		// Do checks for any constraints
		//
		if (mValue < -1024 || mValue > 1023)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -1024 || mValue > 1023)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(buffer, elemName);
	}
}
}
