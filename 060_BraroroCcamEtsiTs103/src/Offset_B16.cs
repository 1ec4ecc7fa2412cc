using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/**
 * 
 * 
 * <pre>
 * Offset-B16 ::= INTEGER (-32768..32767)
 * -- Offsets in the range -32767..32768 can be represented as the 
 * -- signed integer values –32768..32767 with 16 bits
 * 
 * </pre>
 */
public class Offset_B16 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "Offset-B16";}
	}

	static Offset_B16()
	{
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation (_DSRCValues._licLocation);
	}



	public Offset_B16() : base()
	{
	}

	public Offset_B16(long value_) : base(value_)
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
		if (mValue < -32768 || mValue > 32767)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -32768 || mValue > 32767)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(outstream);
	}

	/// <summary>
	/// The range holds 65536 = 2^16 values, so PER writes value + 32768 in 16 bits: -32768 becomes
	/// 0 and 32767 becomes 65535. Every 16-bit pattern decodes back inside the range, so no
	/// separate check is needed.
	/// </summary>
	public override void  Decode(Asn1PerDecodeBuffer buffer)
	{
		// Call Constrained Integer PER decode to parse contents
		//
		base.Decode(buffer, -32768, 32767);
	}

	public override void  Encode(Asn1PerEncodeBuffer buffer)
	{
		// Call Constrained Integer PER encode to do real work
		//
		base.Encode(buffer, -32768, 32767);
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
		if (mValue < -32768 || mValue > 32767)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
	}

	public override void  Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -32768 || mValue > 32767)
		{
			throw new Asn1ConsVioException("mValue", mValue);
		}
		base.Encode(buffer, elemName);
	}
}
}
