/*
 * Wraps an integer limited to 0..255 and applies that limit on every JSON, PER and XER path.
 * Encoders check before writing, the JSON and XER decoders check after parsing, and PER decoding
 * passes the bounds to the base decoder. Example: 20 means 20 × 5 cm = 1 m, while 256 throws
 * Asn1ConsVioException.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Semi-major axis of the position error ellipse in units of 5 cm (DSRC).
/// <code>
/// SemiMajorAxisAccuracy ::= INTEGER (0..255)
/// </code>
/// </summary>
public class SemiMajorAxisAccuracy : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "SemiMajorAxisAccuracy"; } }

  static SemiMajorAxisAccuracy() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public SemiMajorAxisAccuracy() : base() {
  }

  public SemiMajorAxisAccuracy(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 0L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, 0L, 255L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 255L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    // IsStartElement moves past whitespace and comments to the first content node before testing
    // it.
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // ReadElementContentAsString takes the element's text and leaves the reader after its end tag;
    // DecodeXER then parses that text.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
