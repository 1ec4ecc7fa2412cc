/*
 * Wraps an integer limited to 0..65535 and enforces the limit on each JSON, PER and XER encode and
 * decode path. Encoders test the value before anything is written. The JSON and XER decoders test
 * after parsing, and PER decoding hands the bounds to the base class. Example: 16384 × 360 / 65535
 * is about 90.0 degrees, while 65536 throws Asn1ConsVioException.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Orientation of the semi-major axis in units of 360/65535 degrees (DSRC).
/// <code>
/// SemiMajorAxisOrientation ::= INTEGER (0..65535)
/// </code>
/// </summary>
public class SemiMajorAxisOrientation : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "SemiMajorAxisOrientation"; } }

  static SemiMajorAxisOrientation() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public SemiMajorAxisOrientation() : base() {
  }

  public SemiMajorAxisOrientation(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The same bounds are passed to the base class for reading and writing; changing one without
    // the other breaks round trips.
    base.Decode(buffer, 0L, 65535L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 65535L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    // Rejects a document whose first content node is not a start tag.
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
