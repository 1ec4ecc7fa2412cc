/*
 * Wraps an integer that must stay between 0 and 65535 and carries it through the runtime's BER,
 * JSON, PER and XER codecs. For BER, JSON and XER the inherited codec does the work, and the range
 * is checked after each decode and before each encode, so an out-of-range value throws instead of
 * being accepted or written. For PER the bounds go to the base codec instead, which codes the
 * value as a constrained integer.
 */
using System;
using System.Text.Encodings;
using System.Numerics;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts {
public class RoadSegmentID : Asn1Integer, Asn1XerDecodeMethod {
	public String AsnTypeName { get { return "RoadSegmentID"; }}
	static RoadSegmentID() {
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation(_DSRCValues._licLocation);
	}
	public RoadSegmentID() { }
	public RoadSegmentID(long value_) : base(value_) {
	}
	/// <summary>
	/// The base decoder accepts any integer, so the range check has to run afterwards; a decoded
	/// 70000 throws here, while 0 and 65535 pass.
	/// </summary>
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
		base.Decode(buffer, explicitTagging, implicitLength);
		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
	}
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  {
		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
		return base.Encode(buffer, explicitTagging);
	}
	public override void Decode(Asn1JsonDecodeBuffer buffer)  {
		base.Decode(buffer);
		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
	}
	public override void Encode(Asn1JsonOutputStream outstream)  {
		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
		base.Encode(outstream);
	}
	/// <summary>
	/// Passing 0 and 65535 to the base codec applies the range during PER coding itself, so no
	/// separate check follows, and both sides must use the same bounds.
	/// </summary>
	public override void Decode(Asn1PerDecodeBuffer buffer)  {
		base.Decode(buffer, 0L, 65535L);
	}
	public override void Encode(Asn1PerEncodeBuffer buffer)  {
		base.Encode(buffer, 0L, 65535L);
	}
	/// <summary>
	/// Reads the first node, which must be a start element, then parses that element's text content
	/// as the value.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();

		if ( !reader.IsStartElement() ) {
			throw new Asn1Exception("start tag expected");
		}

		Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup) {
		String content = reader.ReadElementContentAsString();
		this.DecodeXER(content, null);

		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
	}
	public override void Encode(Asn1XerEncoder buffer, String elemName)  {
		if (this.mValue < 0L || this.mValue > 65535L) {
			throw new Asn1ConsVioException("mValue", this.mValue);
		}
		base.Encode(buffer, elemName);
	}
}
}
