/*
 * Restricts an ASN.1 integer to the range -1800000000 to 1800000001, and leaves the byte handling
 * to the Asn1Integer base. The range is checked after every decode and before every encode, so an
 * out-of-range value is never stored silently or written.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class Longitude : Asn1Integer, Asn1XerDecodeMethod
{
	public const int oneMicrodegreeWest = -10;
	public const int oneMicrodegreeEast = 10;
	/// <summary>
	/// Equals the upper bound of the range, so this value always passes the checks.
	/// </summary>
	public const int unavailable = 1800000001;

	public string AsnTypeName { get { return "Longitude"; } }

	static Longitude()
	{
		// Uses the _ITS_ContainerValues keys, not the _IVIValues keys used by LoadType.
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	public Longitude()
	{
	}

	public Longitude(long value_) : base(value_)
	{
	}

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
		int implicitLength)
	{
		base.Decode(buffer, explicitTagging, implicitLength);

		// For example, 1800000002 throws, while -1800000000 and 1800000001 pass.
		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);

		return base.Encode(buffer, explicitTagging);
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);

		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);

		base.Encode(outstream);
	}

	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// The base receives the bounds and uses them for the constrained PER encoding, so no
		// separate check follows.
		base.Decode(buffer, -1800000000L, 1800000001L);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer, -1800000000L, 1800000001L);
	}

	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup)
	{
		// Reads the element's whole text content and parses it into mValue before the range check.
		String val= reader.ReadElementContentAsString();
		DecodeXER(val, null);
		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < (long)-1800000000 || mValue > (long)1800000001)
			throw new Asn1ConsVioException("mValue", mValue);

		base.Encode(buffer, elemName);
	}
}
}
