/*
 * Holds a longitudinal acceleration value as an integer limited to -160..161. Every BER, JSON and
 * XER encode and decode of the base Asn1Integer is wrapped in that range check, and for PER the
 * bounds are passed to the base instead. Checks before encoding throw Asn1ConsVioException before
 * anything is written; checks after decoding throw with the out-of-range value already stored in
 * mValue.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
//
// ASN1 Integer type: LongitudinalAccelerationValue
//
public class LongitudinalAccelerationValue : Asn1Integer, Asn1XerDecodeMethod {


	//
	// Constructors:
	//
	static LongitudinalAccelerationValue () {
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}


	public LongitudinalAccelerationValue () : base () {}
	public LongitudinalAccelerationValue (long value_) : base (value_) {}


	// AsnTypeName getter
	public string AsnTypeName {
		get { return "LongitudinalAccelerationValue"; }
	}

	/// <summary>
	/// Named values: 1 and -1 are single steps forward and backward, and the upper bound 161 is
	/// named unavailable.
	/// </summary>
	public const int pointOneMeterPerSecSquaredBackward = -1;
	public const int pointOneMeterPerSecSquaredForward = 1;
	public const int unavailable = 161;

	//
	// BER Decode method
	//
	public override void Decode (Asn1BerDecodeBuffer buffer, Boolean explicitTagging, Int32 implicitLength) {
		base.Decode (buffer, explicitTagging, implicitLength);
		// Example: 161 passes, while 162 or -161 throw.
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	//
	// BER Encode method
	//
	public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging) {
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
		return base.Encode (buffer, explicitTagging);
	}

	//
	// JSON decoding method
	//
	public override void Decode (Asn1JsonDecodeBuffer buffer) {

		base.Decode (buffer);
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	//
	// JSON encoding method
	//
	public override void Encode (Asn1JsonOutputStream outstream) {
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
		base.Encode (outstream);
	}

	//
	// PER Decode method
	//
	public override void Decode (Asn1PerDecodeBuffer buffer) {
		// The bounds let PER store the offset from the lower bound: -160 becomes 0, 0 becomes 160,
		// and 161 becomes 321.
		base.Decode (buffer, -160, 161);
	}

	//
	// PER Encode method
	//
	public override void Encode (Asn1PerEncodeBuffer buffer) {
		base.Encode (buffer, -160, 161);
	}

	//
	// XER decoding support methods
	//
	public void DecodeDocument (XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}
	public void Decode (XmlReader reader, Boolean asGroup) {
		// Reads the element's text and moves past its end tag; asGroup is not used here.
		String data = reader.ReadElementContentAsString();
		DecodeXER (data, null);
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	//
	// XER encoding methods
	//
	public override void Encode (Asn1XerEncoder buffer, String elemName) {
		if ((mValue < -160) || (mValue > 161))
			throw new Asn1ConsVioException ("mValue", mValue);
		base.Encode (buffer, elemName);
	}
}
}
