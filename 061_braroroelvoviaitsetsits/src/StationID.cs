/*
 * Wraps an ASN.1 integer restricted to 0..4294967295, the full unsigned 32-bit range, and enforces
 * that range on each encoding the runtime supports. For BER, JSON and XER, the base class does the
 * coding and this class checks mValue before writing or after reading, throwing
 * Asn1ConsVioException when it falls outside the range. For PER, the bounds are handed to the base
 * coder instead. XML input enters through DecodeDocument, which positions the reader and then
 * delegates to Decode.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class StationID : Asn1Integer, Asn1XerDecodeMethod 
{
	public string AsnTypeName {
		get {
			return "StationID";
		}
	}

	/// <summary>
	/// Runs once before the type is first used, passing two shared values from _ITS_ContainerValues
	/// to Asn1Type.
	/// </summary>
	static StationID () {
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}

	public StationID () {}
	public StationID (long value_) : base (value_)
	{
	}

	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		return base.Encode (buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (outstream);
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// No range check follows here because the bounds are given to the base, which reads a
		// constrained whole number whose width depends on that range.
		base.Decode (buffer, 0L, 4294967295L);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, 0L, 4294967295L);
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
		string value = reader.ReadElementContentAsString ();
		DecodeXER(value, null);
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1XerEncoder buffer, string elemName)
	{
		if (this.mValue < 0 || this.mValue > 4294967295L)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (buffer, elemName);
	}
}
}
