/*
 * Keeps an angle integer in mValue within 0..28800 for JSON, PER and XML, checking the range
 * before each encode and after the JSON and XML decodes.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Angle in units of 0.0125 degrees (DSRC).
/// <code>
/// Angle ::= INTEGER (0..28800)
/// </code>
/// </summary>
public class Angle : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "Angle"; } }

  static Angle() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public Angle() : base() {
  }

  public Angle(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    // The upper bound, 28800 times 0.0125 degrees, is a full 360 degrees, and negative angles are
    // rejected.
    if (mValue < 0L || mValue > 28800L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 28800L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Only the bounds are passed here; the base decoder reads a value constrained to 0..28800, and
    // no extra check follows.
    base.Decode(buffer, 0L, 28800L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 28800L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 28800L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    // ReadElementContentAsString moves the reader past the element before the range is checked.
    if (mValue < 0L || mValue > 28800L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 28800L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
