/*
 * Wraps a signed integer in -256..255, checking that range around each JSON, PER and XML
 * conversion and leaving the encoding to Asn1Integer.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// 9-bit offset (DSRC).
/// <code>
/// Offset-B09 ::= INTEGER (-256..255)
/// </code>
/// </summary>
public class Offset_B09 : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "Offset-B09"; } }

  /// <summary>
  /// Hands _DSRCValues' _rtkey and _licLocation to Asn1Type when the type is first used.
  /// </summary>
  static Offset_B09() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public Offset_B09() : base() {
  }

  public Offset_B09(long value_) : base(value_) {
  }

  /// <summary>
  /// The range check comes after the base parse, so an out-of-range JSON number is read and then
  /// rejected.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < -256L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < -256L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  /// <summary>
  /// The range has 512 values, so PER writes the distance from -256 in 9 bits; -1 goes out as 255.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, -256L, 255L);
  }

  /// <summary>
  /// A value such as 256 fails here before anything is written.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < -256L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, -256L, 255L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  /// <summary>
  /// Parses the element text, ignoring asGroup, and then range-checks it.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < -256L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < -256L || mValue > 255L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
