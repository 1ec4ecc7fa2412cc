/*
 * Holds a duration limited to 0..86400 and enforces that range on the JSON, PER and XER paths. The
 * check runs before each encode and after JSON and XER decoding, and in the base PER decoder
 * through the bounds given to it. Example: 600 is ten minutes, and 86400 (24 hours) is the largest
 * accepted value; 86401 throws Asn1ConsVioException.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Validity of an event in seconds after detection (ITS-Container).
/// <code>
/// ValidityDuration ::= INTEGER {timeOfDetection(0), oneSecondAfterDetection(1)} (0..86400)
/// </code>
/// </summary>
public class ValidityDuration : Asn1Integer, Asn1XerDecodeMethod {
  /// <summary>
  /// The named values are plain constants at the bottom of the range and need no special handling
  /// when encoded.
  /// </summary>
  public const long timeOfDetection = 0L;
  public const long oneSecondAfterDetection = 1L;

  public override string AsnTypeName { get { return "ValidityDuration"; } }

  static ValidityDuration() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public ValidityDuration() : base() {
  }

  public ValidityDuration(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 0L || mValue > 86400L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 86400L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The bounds here and in Encode below must agree, or values near 86400 would fail to
    // round-trip.
    base.Decode(buffer, 0L, 86400L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 86400L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 86400L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 86400L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 86400L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
