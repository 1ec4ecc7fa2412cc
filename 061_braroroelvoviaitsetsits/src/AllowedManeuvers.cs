/*
 * Holds a 12-bit string whose positions, 0 to 11, are named by the static fields, and converts it
 * to and from BER, JSON, PER and XML through the Asn1BitString base. Every codec but PER applies
 * the same size rule: a value shorter than 12 bits gets Set(11, false), and a longer one throws
 * Asn1ConsVioException. PER instead passes 12 as both the lower and upper bound to the base codec.
 */
using System;
using System.Collections;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class AllowedManeuvers : Asn1BitString, Asn1XerDecodeMethod {
	/// <summary>
	/// Bit positions in the 12-bit value, 0 to 11; they are indexes, not masks.
	/// </summary>
	public static readonly int maneuverStraightAllowed = 0;
	public static readonly int maneuverLeftAllowed = 1;
	public static readonly int maneuverRightAllowed = 2;
	public static readonly int maneuverUTurnAllowed = 3;
	public static readonly int maneuverLeftTurnOnRedAllowed = 4;
	public static readonly int maneuverRightTurnOnRedAllowed = 5;
	public static readonly int maneuverLaneChangeAllowed = 6;
	public static readonly int maneuverNoStoppingAllowed = 7;
	public static readonly int yieldAllwaysRequired = 8;
	public static readonly int goWithHalt = 9;
	public static readonly int caution = 10;
	public static readonly int reserved1 = 11;

	static AllowedManeuvers ()
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public AllowedManeuvers ()
	{
		// Two bytes give room for 16 bits, enough for the 12 used.
		mValue = new byte[2];
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	/// <summary>
	/// The bit count is the byte count times eight, so two bytes give 16 bits, which the size check
	/// in the encoders rejects as over 12.
	/// </summary>
	public AllowedManeuvers (byte[] data) : this(data.Length*8, data)
	{
	}

	public AllowedManeuvers (int numbits_, byte[] data) : base (numbits_, data)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public AllowedManeuvers (bool[] bitValues) : base (bitValues)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public AllowedManeuvers (String value_) : base (value_)
	{
		trimZeroBits = true;
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public AllowedManeuvers (BitArray bitArray) : base (bitArray)
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public String AsnTypeName { get { return "AllowedManeuvers"; } }

	public override void Decode (Asn1BerDecodeBuffer buffer,
	                             bool explicitTagging,
	                             int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);

		// After decoding, a 9-bit value, for example, gets Set(11, false), while 13 or more bits
		// raise Asn1ConsVioException.
		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}

		return base.Encode (buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.DecodeString (buffer, 12);
		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}

	}

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}

		base.EncodeAsString (outstream);
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// Equal lower and upper bounds of 12 fix the size for PER.
		base.Decode (buffer, 12, 12);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, 12, 12);
	}


	
	public void DecodeDocument (XmlReader reader)
	{
		reader.Read ();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}


	public void Decode (XmlReader reader, Boolean asGroup)
	{
		// The element's text is taken whole and parsed by DecodeXER, then the same 12-bit rule is
		// applied.
		string content = reader.ReadElementContentAsString ();
		DecodeXER (content, null);
		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}

	}

	public override void Encode (Asn1XerEncoder buffer, String elemName)
	{
		// The size rule runs before the base encoder writes the element under this name.
		if (elemName == null) elemName = "AllowedManeuvers";

		if (this.Length < (12)) {
			Set ((12)-1, false);
		} else
		if (this.Length > (12)) {
			throw new Asn1ConsVioException ("Length", (long)(this.Length));
		}

		base.Encode (buffer, elemName);
	}







}
}
