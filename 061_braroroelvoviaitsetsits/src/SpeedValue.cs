/*
 * Holds a speed integer limited to 0..16383 and enforces that range in every codec path it
 * overrides. The JSON and XER decoders check the value after reading it, the PER decoder passes
 * the bounds to the base decoder, and each encoder checks before writing; 16383 is the named
 * unavailable value, not an error.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Speed in centimetres per second (ITS-Container).
/// <code>
/// SpeedValue ::= INTEGER {standstill(0), oneCentimeterPerSec(1), unavailable(16383)} (0..16383)
/// </code>
/// </summary>
public class SpeedValue : Asn1Integer, Asn1XerDecodeMethod {
  public const long standstill = 0L;
  public const long oneCentimeterPerSec = 1L;
  public const long unavailable = 16383L;

  public override string AsnTypeName { get { return "SpeedValue"; } }

  static SpeedValue() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public SpeedValue() : base() {
  }

  public SpeedValue(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    // Checked only after the base decoder has stored the value, so a bad input such as 20000
    // throws here.
    if (mValue < 0L || mValue > 16383L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 16383L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The bounds make the base decoder read a constrained number covering 0..16383, a 14-bit
    // field.
    base.Decode(buffer, 0L, 16383L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 16383L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 16383L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // Reads the element's whole text content and parses it, then applies the same range check as
    // the other decoders.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 16383L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 16383L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
