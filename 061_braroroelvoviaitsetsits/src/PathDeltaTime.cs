/*
 * Holds an integer with one named value, tenMilliSecondsInPast = 1, and adds PER handling for an
 * extensible range of 1 to 65535. JSON handling passes straight to Asn1Integer, and XML decoding
 * parses the element text.
 */
namespace braroro.elvovia.its.etsi.ts
{
using System;
using Com.Garlabex.Asn1.Runtime;



public class PathDeltaTime : Asn1Integer, Asn1XerDecodeMethod
{
	public const int tenMilliSecondsInPast = 1;

	public String AsnTypeName
	{
		get {
			return "PathDeltaTime";
		}
	}

	static PathDeltaTime()
	{
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	public PathDeltaTime() : base()
	{
	}

	public PathDeltaTime(long value_) : base(value_)
	{
	}

	// JSON Support
	// Decode
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);
	} // Decode

	// Encode
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		base.Encode(outstream);
	}

	// PER Support
	// Decode
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// Reads the bit that Encode writes and picks the matching form, so both methods must keep
		// the same range.
		if (buffer.DecodeBit("extbit") == false)
		{
			base.Decode(buffer, 1, 65535);
		}
		else
		{
			base.Decode(buffer);
		}
	} // Decode

	// Encode
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		bool extbit;

		// One extension bit comes before the value. 100 is in range, so the bit is false and the
		// constrained 1..65535 form is used; 0 or 70000 set the bit and use the unconstrained
		// form.
		if (mValue < 1 || mValue > 65535)
		{
			extbit = true;
		}
		else {
			extbit = false;
		}
		buffer.EncodeBit(extbit, "extbit");
		if (extbit == false)
		{
			base.Encode(buffer, 1, 65535);
		}
		else {
			base.Encode(buffer);
		}
	} // Encode

	// XER Support

	public void DecodeDocument(System.Xml.XmlReader reader)
	{
		reader.Read();
		if (! reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	}

	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		// Reads the element's whole text content and passes it to DecodeXER.
		String content = reader.ReadElementContentAsString();

		DecodeXER(content, null);
	}
} // class PathDeltaTime

}
