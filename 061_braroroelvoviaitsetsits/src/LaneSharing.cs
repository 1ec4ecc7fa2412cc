/*
 * Holds a fixed-size string of ten named flag bits, with the bit positions given as static fields.
 * Every non-PER codec normalises the length: a shorter string gets bit 9 set to false, and a
 * longer one throws Asn1ConsVioException. The encoders do this to the object itself, so calling
 * one can change the stored length. PER passes the fixed size 10 as both bounds to the base codec.
 */
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/**
 * Class that represents the ASN.1:
 *
 *     LaneSharing ::= BIT STRING {
 *         overlappingLaneDescriptionProvided (0),
 *         multipleLanesTreatedAsOneLane (1),
 *         otherNonMotorizedTrafficTypes (2),
 *         individualMotorizedVehicleTraffic (3),
 *         busVehicleTraffic (4),
 *         taxiVehicleTraffic (5),
 *         pedestriansTraffic (6),
 *         cyclistVehicleTraffic (7),
 *         trackedVehicleTraffic (8),
 *         pedestrianTraffic (9)
 *         } (SIZE(10))
 */
public class LaneSharing : Asn1BitString, Asn1XerDecodeMethod
{
  /// <summary>
  /// Bit positions, for use as indexes into the string; they are not masks.
  /// </summary>
  public static readonly int overlappingLaneDescriptionProvided = 0;
  public static readonly int multipleLanesTreatedAsOneLane = 1;
  public static readonly int otherNonMotorizedTrafficTypes = 2;
  public static readonly int individualMotorizedVehicleTraffic = 3;
  public static readonly int busVehicleTraffic = 4;
  public static readonly int taxiVehicleTraffic = 5;
  public static readonly int pedestriansTraffic = 6;
  public static readonly int cyclistVehicleTraffic = 7;
  public static readonly int trackedVehicleTraffic = 8;
  public static readonly int pedestrianTraffic = 9;

	public string AsnTypeName
	{
		get { return "LaneSharing"; }
	}

	/// <summary>
	/// Runs once, before the type is first used; the instance constructors repeat the same two
	/// setter calls.
	/// </summary>
	static LaneSharing ()
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public LaneSharing ()
	{
		// Two bytes give room for sixteen bits, enough for the ten flags.
		this.mValue = new byte[2];
		// Most constructors turn trimZeroBits on; the BitArray constructor does not set it.
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	} // LaneSharing

	/// <summary>
	/// The bit count is the full byte length: 2 bytes give numbits 16, which the Length checks
	/// below reject if it stays at 16.
	/// </summary>
	public LaneSharing(byte []data) : 
		this (data.Length * 8, data)
	{
	} // LaneSharing
	 
	public LaneSharing(int numbits_, byte []data) : base (numbits_, data)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	} // LaneSharing

	public LaneSharing(bool[] bitValues) : base (bitValues)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	} // LaneSharing
	 
	public LaneSharing(string value_) : base(value_)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	} // LaneSharing

	public LaneSharing(BitArray bitArray) : base (bitArray)
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	} // LaneSharing

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
	  int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// A decoded string of 8 bits gets bit 9 set to false, so all ten positions exist before
		// the value is used.
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
	} // Decode

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// The encoder pads or rejects the stored value before writing it, so an encode call can
		// modify this object.
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
		return base.Encode (buffer, explicitTagging);
	} // Encode

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		// Reads the JSON string form of the bits, then applies the same padding and size check as
		// the other paths.
		base.DecodeString (buffer, 10);
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
	} // Decode

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
		// Writes the bits in string form, the form DecodeString reads back.
		base.EncodeAsString (outstream);
	} // Encode

	 public override void Decode (Asn1PerDecodeBuffer buffer)
	 {
		// The lower and upper size bounds are both 10, so the size is fixed.
		base.Decode (buffer, 10L, 10L);
	 }
	
	 public override void Encode(Asn1PerEncodeBuffer buffer)
	 {
		base.Encode (buffer, 10L, 10L);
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
		// Reads the element's text and passes it to the base XER parser before the size is
		// normalised.
		string content = reader.ReadElementContentAsString();
		base.DecodeXER(content, null);
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
	} // Decode

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
	    // A null element name falls back to the type name.
	    elemName ??= "LaneSharing";
		if (this.Length < 10) {
			this.Set (9, false);
		}  // if
		else if (this.Length > 10) {
			throw new Asn1ConsVioException ("Length", this.Length);
		} // if
		base.Encode (buffer, elemName);
	} // Encode

} // LaneSharing
}
