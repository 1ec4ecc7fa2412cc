/*
 * Holds an integer restricted to -1..14 and names four of its sixteen values as constants. It
 * checks the range after BER, JSON and XML decoding and before the matching encodes, throwing
 * Asn1ConsVioException with the offending value. PER passes the same bounds to the base class
 * instead.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/**
 * Class that represents the ASN.1:
 *
 *     LanePosition ::= INTEGER (-1..14)
 */
public class LanePosition : Asn1Integer, Asn1XerDecodeMethod
{
  public const int offTheRoad = -1;
  public const int hardShoulder = 0;
  public const int outermostDrivingLane = 1;
  public const int secondLaneFromOutside = 2;

	public string AsnTypeName
	{
		get { return "LanePosition"; }
	}

	/// <summary>
	/// Runs once, before the type is first used, with the two values from _ITS_ContainerValues.
	/// </summary>
	static LanePosition ()
	{
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}

	public LanePosition ()
	{
	} // LanePosition

	public LanePosition (long value_) : base (value_)
	{
	} // LanePosition

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
	  int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// For a decoded value of 15 or -2 this throws after the base has already stored it in
		// mValue.
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		return base.Encode (buffer, explicitTagging);
	} // Encode

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		base.Encode (outstream);
	} // Encode

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// The bounds -1 and 14 go to the base integer decoder, which applies the range constraint
		// for PER.
		base.Decode (buffer, -1L, 14L);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, -1L, 14L);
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
		// Reads the element's text and moves the reader past the element, so the caller's reader
		// is already positioned after it when the range check runs.
		string content = reader.ReadElementContentAsString();
		base.DecodeXER(content, null);
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if ((mValue < -1) || (mValue > 14)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		base.Encode (buffer, elemName);
	} // Encode

} // LanePosition

}
