/*
 * An integer value type restricted to the range 1 to 8, with one named constant for each allowed
 * value. Every decode path (BER, JSON, XER) checks the range after reading, and every encode path
 * checks it before writing, so an out-of-range value raises Asn1ConsVioException instead of going
 * through. The PER methods instead hand the bounds to the base integer codec.
 */
namespace braroro.elvovia.its.etsi.ts {
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;



public class DFL : Asn1Integer, Asn1XerDecodeMethod {
	public const int sDL = 1;
	public const int sLT = 2;
	public const int sRT = 3;
	public const int lTO = 4;
	public const int rTO = 5;
	public const int cLL = 6;
	public const int cRI = 7;
	public const int oVL = 8;
	public string AsnTypeName { get { return "DFL"; } }

	/// <summary>
	/// Runs once before the type is first used and registers runtime values taken from _IVIValues.
	/// </summary>
	static DFL() {		
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}


	public DFL() {
	}

	public DFL(long value_) : base(value_) {
	}

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		base.Decode(buffer, explicitTagging, implicitLength);
		if (mValue < 1L || mValue > 8L)
			throw new Asn1ConsVioException("mValue", mValue);
	}


	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		if (mValue < 1L || mValue > 8L)
			throw new Asn1ConsVioException("mValue", mValue);
		return base.Encode(buffer, explicitTagging);
	}


	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		base.Decode(buffer);
		if (mValue < 1L || mValue > 8L)
			throw new Asn1ConsVioException("mValue", mValue);
	}


	public override void Encode(Asn1JsonOutputStream outstream) {
		if (mValue < 1L || mValue > 8L)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(outstream);
	}
	
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		// The bounds 1 and 8 go to the base codec, which decodes the value as a constrained
		// integer.
		base.Decode(buffer, 1L, 8L);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) {
		base.Encode(buffer, 1L, 8L);
	}
	
	/// <summary>
	/// Advances the reader once and requires a start element, whereas Decode(reader, asGroup)
	/// expects the reader to already be on the element.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup) {
			// Reads the text and consumes the whole element, including its end tag.
			string value_ = reader.ReadElementContentAsString();
			DecodeXER(value_, null);
			if (mValue < 1L || mValue > 8L)
				throw new Asn1ConsVioException("mValue", mValue);

	}

	public override void Encode(Asn1XerEncoder buffer, string elemName) {
		if (mValue < 1L || mValue > 8L)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}


}

}
