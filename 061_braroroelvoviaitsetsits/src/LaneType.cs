/*
 * Holds an integer restricted to 0..31 and names twenty of its values, 0 to 19, as constants. It
 * checks the range after BER, JSON and XML decoding and before the matching encodes, throwing
 * Asn1ConsVioException with the value. PER passes the bounds 0 and 31 to the base class instead.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/**
 * Class that represents the ASN.1:
 *
 *     LaneType ::= INTEGER (0..31)
 */
public class LaneType : Asn1Integer, Asn1XerDecodeMethod
{
  public const int traffic = 0;
  public const int through = 1;
  public const int reversible = 2;
  public const int acceleration = 3;
  public const int deceleration = 4;
  public const int leftHandTurning = 5;
  public const int rightHandTurning = 6;
  public const int dedicatedVehicle = 7;
  public const int bus = 8;
  public const int taxi = 9;
  public const int hov = 10;
  public const int hot = 11;
  public const int pedestrian = 12;
  public const int bikeLane = 13;
  public const int median = 14;
  public const int striping = 15;
  public const int trackedVehicle = 16;
  public const int parking = 17;
  public const int emergency = 18;
  public const int verge = 19;

	public string AsnTypeName
	{
		get { return "LaneType"; }
	}

	/// <summary>
	/// Runs once, before the type is first used, with the two values from _IVIValues.
	/// </summary>
	static LaneType ()
	{
		Asn1Type._SetKey2 (_IVIValues._rtkey);
		Asn1Type._SetLicLocation (_IVIValues._licLocation);
	}

	public LaneType ()
	{
	} // LaneType

	public LaneType (long value_) : base (value_)
	{
	} // LaneType

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
	  int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// The base stores the decoded value first, so a value such as 32 is in mValue when this
		// throws.
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// The check runs before any bytes are written, so an out-of-range value leaves the buffer
		// unchanged.
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		return base.Encode (buffer, explicitTagging);
	} // Encode

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		base.Encode (outstream);
	} // Encode

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// The bounds go to the base integer decoder, which applies the 0..31 constraint for PER.
		base.Decode (buffer, 0L, 31L);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, 0L, 31L);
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
		// Reads the element's text, moving the reader past the element, and range-checks the
		// parsed value.
		string content = reader.ReadElementContentAsString();
		base.DecodeXER(content, null);
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
	} // Decode

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// Values 20..31 are in range even though no constant names them; only values outside 0..31
		// throw.
		if ((mValue < 0) || (mValue > 31)) {
			throw new Asn1ConsVioException ("mValue", mValue);
		} // if
		base.Encode (buffer, elemName);
	} // Encode

} // LaneType

}
