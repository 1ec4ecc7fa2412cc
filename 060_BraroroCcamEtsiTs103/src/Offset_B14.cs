using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/**
 * 
 * 
 * <pre>
 * Offset-B14 ::= INTEGER (-8192..8191) –
 * -- Offsets in the range -8191..8192 can be represented 
 * -- as as the signed integer values –8192..8191 with 14 bits.
 * 
 * </pre>
 */
public class Offset_B14 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "Offset-B14";}
	}

	static Offset_B14()
	{
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation (_DSRCValues._licLocation);
	}



	public Offset_B14() : base()
	{
	}

	public Offset_B14(long value_) : base(value_)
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
		if (mValue < -8192 || mValue > 8191)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -8192 || mValue > 8191)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(outstream);
	}

	/// <summary>
	/// The range holds 16384 = 2^14 values, so PER writes value + 8192 in 14 bits: -8192 becomes 0
	/// and 8191 becomes 16383. Every 14-bit pattern decodes back inside the range, so no separate
	/// check is needed.
	/// </summary>
	public override void  Decode(Asn1PerDecodeBuffer buffer)
	{
		// Call Constrained Integer PER decode to parse contents
		//
		base.Decode(buffer, -8192, 8191);
	}

	public override void  Encode(Asn1PerEncodeBuffer buffer)
	{
		// Call Constrained Integer PER encode to do real work
		//
		base.Encode(buffer, -8192, 8191);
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
		if (mValue < -8192 || mValue > 8191)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -8192 || mValue > 8191)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(buffer, elemName);
	}
}
}
