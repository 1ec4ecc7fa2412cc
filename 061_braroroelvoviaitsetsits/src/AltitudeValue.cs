/*
 * Keeps an altitude integer in mValue within -100000..800001 for JSON, PER and XML. Encoders check
 * the range before writing and the JSON and XML decoders after reading, throwing
 * Asn1ConsVioException outside it.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Altitude in centimetres above the reference ellipsoid (ITS-Container).
/// <code>
/// AltitudeValue ::= INTEGER {referenceEllipsoidSurface(0), oneCentimeter(1), unavailable(800001)} (-100000..800001)
/// </code>
/// </summary>
public class AltitudeValue : Asn1Integer, Asn1XerDecodeMethod {
  public const long referenceEllipsoidSurface = 0L;
  public const long oneCentimeter = 1L;
  /// <summary>
  /// This value is the top of the allowed range, so the unavailable value passes every range check
  /// here.
  /// </summary>
  public const long unavailable = 800001L;

  public override string AsnTypeName { get { return "AltitudeValue"; } }

  static AltitudeValue() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public AltitudeValue() : base() {
  }

  public AltitudeValue(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < -100000L || mValue > 800001L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < -100000L || mValue > 800001L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Passing the signed bounds lets the base decoder treat the value as constrained to
    // -100000..800001; no separate check follows.
    base.Decode(buffer, -100000L, 800001L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < -100000L || mValue > 800001L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, -100000L, 800001L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    // For example -100000 and 800001 both pass, while -100001 is parsed and then rejected.
    if (mValue < -100000L || mValue > 800001L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < -100000L || mValue > 800001L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
