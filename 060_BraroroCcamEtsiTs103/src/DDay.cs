/*
 * Holds a day number limited to 0 through 31 and checks that range around each JSON and XER encode
 * and decode. PER instead passes the same bounds to the base integer codec.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
public class DDay : Asn1Integer, Asn1XerDecodeMethod {
	public string AsnTypeName { get { return "DDay"; } }

	static DDay() {
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	public DDay() : base() {}
	public DDay(long value_) : base(value_) {}

	/**
	 * JSON Decode method for the DDay type.
	 **/
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			base.Decode(buffer);
	// The check runs after the base decoder has set mValue, so an out-of-range value such as 32 is
	// rejected only after it has been read.
	if (mValue < 0 || mValue > 31)
		throw new Asn1ConsVioException("mValue", mValue);
		}

	/** 
	 * JSON Encode method for the DDay type.
	 **/
		public override void Encode(Asn1JsonOutputStream outstream) {
			// The check runs before writing, so an out-of-range value, such as one set through the
			// long constructor, throws before any output is produced.
			if (mValue < 0 || mValue > 31)
		throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

	public override void Decode(Asn1PerDecodeBuffer buffer) {
		// The bounds make PER treat the value as a constrained whole number; under the PER rules
		// its 32 possible values fit in 5 bits.
		base.Decode(buffer, 0, 31);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) {
		base.Encode(buffer, 0, 31);
	}

	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	* XER Decode method for the DDay type.
	*/
	public void Decode(XmlReader reader, bool asGroup) {
		// Reads the element's text and consumes the element, then parses the text into mValue
		// before the range check.
		string lexVal = reader.ReadElementContentAsString();
		DecodeXER(lexVal, null);
	if (mValue < 0 || mValue > 31)
		throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	* XER Encode method for the DDay type.
	*/
	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		if (mValue < 0 || mValue > 31)
		throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}

} // DDay
} // Braroro.Ccam.Etsi.Ts103
