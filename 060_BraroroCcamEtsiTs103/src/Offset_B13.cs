using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/**
 * 
 * 
 * <pre>
 * Offset-B13 ::= INTEGER (-4096..4095)
 * -- Offsets in the range -4095..4096 can be represented as the 
 * -- signed integer values –4096..4095 with 13 bits.
 * 
 * </pre>
 */
public class Offset_B13 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "Offset-B13";}
	}

	static Offset_B13()
	{
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation (_DSRCValues._licLocation);
	}



	public Offset_B13() : base()
	{
	}

	public Offset_B13(long value_) : base(value_)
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
		if (mValue < -4096 || mValue > 4095)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -4096 || mValue > 4095)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(outstream);
	}

	/// <summary>
	/// The range holds 8192 = 2^13 values, so PER writes value + 4096 in 13 bits: -4096 becomes 0
	/// and 4095 becomes 8191. Every 13-bit pattern decodes back inside the range, so no separate
	/// check is needed.
	/// </summary>
	public override void  Decode(Asn1PerDecodeBuffer buffer)
	{
		// Call Constrained Integer PER decode to parse contents
		//
		base.Decode(buffer, -4096, 4095);
	}

	public override void  Encode(Asn1PerEncodeBuffer buffer)
	{
		// Call Constrained Integer PER encode to do real work
		//
		base.Encode(buffer, -4096, 4095);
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
		if (mValue < -4096 || mValue > 4095)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -4096 || mValue > 4095)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(buffer, elemName);
	}
}
}
