/*
 * Holds an extensible integer whose root range is 0..7 and names seven of those values. PER writes
 * an extension bit ahead of the value and picks the constrained or unconstrained integer form from
 * it. The JSON and XML paths apply no range check, so values outside 0..7 pass through them. There
 * is no BER override in this class.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/**
 * Class that represents the ASN.1:
 *
 *     LaneStatus ::= INTEGER (0..7, ...)
 */
public class LaneStatus : Asn1Integer, Asn1XerDecodeMethod
{
  public const int open = 0;
  public const int closed = 1;
  public const int mergeR = 2;
  public const int mergeL = 3;
  public const int mergeLR = 4;
  public const int provisionallyOpen = 5;
  public const int diverging = 6;

	public string AsnTypeName
	{
		get { return "LaneStatus"; }
	}

	/// <summary>
	/// Runs once, before the type is first used, with the two values from _IVIValues.
	/// </summary>
	static LaneStatus ()
	{
		Asn1Type._SetKey2 (_IVIValues._rtkey);
		Asn1Type._SetLicLocation (_IVIValues._licLocation);
	}

	public LaneStatus ()
	{
	} // LaneStatus

	public LaneStatus (long value_) : base (value_)
	{
	} // LaneStatus

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
	}
	
	public override void Encode (Asn1JsonOutputStream outstream)
	{
		base.Encode (outstream);
	}
	
	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		bool extended;
	
		// The extension bit comes first: false means the value is in 0..7 and uses the constrained
		// form, and true means the unconstrained form follows.
		extended = buffer.DecodeBit("extbit");
		if (extended == false) {
			base.Decode (buffer, 0, 7);
		}
		else {
			base.Decode (buffer);
		}
	}
	
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		bool extended;
	
		// A value of 5 writes extbit false and then the 0..7 form; a value of 9 writes extbit true
		// and then the unconstrained form.
		if (0 <= mValue && mValue <= 7)
			extended = false;
		else extended = true;
		buffer.EncodeBit (extended, "extbit");
		
		if (extended == false) {
			base.Encode (buffer, 0, 7);
		}
		else {
			base.Encode (buffer);
		}
	}
	
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}
	
	public void Decode(XmlReader reader, bool asGroup)
	{
		// The text is parsed by the base with no range check, matching the extensible type.
		string content = reader.ReadElementContentAsString();
		base.DecodeXER(content, null);
	} // Decode

} // LaneStatus

}
