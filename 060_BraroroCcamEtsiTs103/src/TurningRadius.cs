/*
 * Holds an integer in 1..255 and checks that range on every JSON, PER and XER path, before
 * encoding and after decoding. PER decoding passes the bounds to the base class. Zero is rejected
 * because the lower bound is 1, not 0. Example: 25 stands for 25 × 0.4 m = 10 m.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Turning radius in units of 0.4 m (ITS-Container).
/// <code>
/// TurningRadius ::= INTEGER {point4Meters(1), unavailable(255)} (1..255)
/// </code>
/// </summary>
public class TurningRadius : Asn1Integer, Asn1XerDecodeMethod {
  /// <summary>
  /// The named values are plain constants inside the range; 255 is valid and encodes like any other
  /// number.
  /// </summary>
  public const long point4Meters = 1L;
  public const long unavailable = 255L;

  public override string AsnTypeName { get { return "TurningRadius"; } }

  static TurningRadius() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public TurningRadius() : base() {
  }

  public TurningRadius(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 1L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 1L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The lower bound of 1 must match Encode below so that values round-trip.
    base.Decode(buffer, 1L, 255L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 1L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 1L, 255L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // Reads the element's text and moves past its end tag; a text of 0 then fails the check below.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 1L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 1L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
