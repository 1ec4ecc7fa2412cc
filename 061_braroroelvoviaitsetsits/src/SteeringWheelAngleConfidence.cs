/*
 * Wraps an ASN.1 integer limited to 1..127, with names for 1, 126 and 127, and applies that range
 * on every coding path. BER, JSON and XER rely on the base coder and check mValue before writing
 * or after reading, so 0 or 128 raises Asn1ConsVioException. PER passes the bounds to the base
 * coder instead.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class SteeringWheelAngleConfidence : Asn1Integer, Asn1XerDecodeMethod 
{
	public string AsnTypeName {
		get {
			return "SteeringWheelAngleConfidence";
		}
	}

	static SteeringWheelAngleConfidence () {
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}
                   /// <summary>
                   /// Values 2 to 125 have no name here but are accepted by every check in this
                   /// class, while 0 is outside the range.
                   /// </summary>
                   public const int equalOrWithinOnePointFiveDegree = 1;

                   public const int outOfRange = 126;

                   public const int unavailable = 127;

	public SteeringWheelAngleConfidence () {}
	public SteeringWheelAngleConfidence (long value_) : base (value_)
	{
	}

	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		return base.Encode (buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (outstream);
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// The lower bound is 1, so PER works with the offset from 1 over a range of 127 values,
		// which fits in 7 bits; for example, 126 is carried as 125.
		base.Decode (buffer, 1L, 127L);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, 1L, 127L);
	}

	public void DecodeDocument (XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement()) throw
			new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}

	public void Decode (XmlReader reader, bool asGroup)
	{
		// Reads the element's text and moves past its end tag, then converts and checks the value;
		// asGroup has no effect for this type.
		string value = reader.ReadElementContentAsString ();
		DecodeXER(value, null);
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1XerEncoder buffer, string elemName)
	{
		if (this.mValue < 1 || this.mValue > 127)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (buffer, elemName);
	}
}
}
