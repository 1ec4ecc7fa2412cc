/*
 * Wraps an ASN.1 integer limited to 0..255 and names some of its values as constants. Every coder
 * checks the range the same way. The BER, JSON and XER paths call the base coder and test mValue
 * before writing or after reading, throwing Asn1ConsVioException for values such as -1 or 256. The
 * PER paths pass 0 and 255 to the base coder instead.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class StationType : Asn1Integer, Asn1XerDecodeMethod 
{
	public string AsnTypeName {
		get {
			return "StationType";
		}
	}

	static StationType () {
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}
                   /// <summary>
                   /// Named values run from 0 to 11, then 15. The values 12 to 14 and 16 to 255
                   /// have no name here but still pass every range check in this class.
                   /// </summary>
                   public const int unknown = 0;

                   public const int pedestrian = 1;

                   public const int cyclist = 2;

                   public const int moped = 3;

                   public const int motorcycle = 4;

                   public const int passengerCar = 5;

                   public const int bus = 6;

                   public const int lightTruck = 7;

                   public const int heavyTruck = 8;

                   public const int trailer = 9;

                   public const int specialVehicles = 10;

                   public const int tram = 11;

                   public const int roadSideUnit = 15;

	public StationType () {}
	public StationType (long value_) : base (value_)
	{
	}

	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		return base.Encode (buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (outstream);
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// With bounds 0 and 255 the range holds 256 values, so the PER constrained whole number
		// fits in 8 bits, and 6 (bus) is carried as its offset from 0.
		base.Decode (buffer, 0L, 255L);
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		base.Encode (buffer, 0L, 255L);
	}

	public void DecodeDocument (XmlReader reader)
	{
		// Advances to the first node and requires it to be a start element, then reads that
		// element's text as the value.
		reader.Read();
		if (!reader.IsStartElement()) throw
			new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}

	public void Decode (XmlReader reader, bool asGroup)
	{
		string value = reader.ReadElementContentAsString ();
		DecodeXER(value, null);
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
	}

	public override void Encode (Asn1XerEncoder buffer, string elemName)
	{
		if (this.mValue < 0 || this.mValue > 255)
		{
			throw new Asn1ConsVioException ("mValue", this.mValue);
		}
		base.Encode (buffer, elemName);
	}
}
}
