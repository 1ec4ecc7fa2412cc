/*
 * Holds a bit string that must be exactly 10 bits long and converts it for JSON, PER and XML,
 * checking numbits before each encode and after the JSON and XML decodes.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Country code as in ISO 14816 (EfcDsrcGeneric).
/// <code>
/// CountryCode ::= BIT STRING (SIZE(10))
/// </code>
/// </summary>
public class CountryCode : Asn1BitString, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "CountryCode"; } }

  static CountryCode() {
    Asn1Type._SetKey2(_EfcDsrcGenericValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcGenericValues._licLocation);
  }

  /// <summary>
  /// Two bytes are the fewest that hold 10 bits, so the default instance already has the required
  /// length.
  /// </summary>
  public CountryCode() : base(10, new byte[2]) {
  }

  public CountryCode(int numbits_, byte[] data) : base(numbits_, data) {
  }

  public CountryCode(bool[] bitValues) : base(bitValues) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    // The 10 is passed to the base string decoder, but the length is still checked here
    // afterwards.
    base.DecodeString(buffer, 10);
    if (numbits != 10)
      throw new Asn1ConsVioException("numbits", numbits);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (numbits != 10)
      throw new Asn1ConsVioException("numbits", numbits);
    base.EncodeAsString(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Equal lower and upper bounds give the base decoder a fixed size of 10 bits; no separate
    // check follows.
    base.Decode(buffer, 10L, 10L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (numbits != 10)
      throw new Asn1ConsVioException("numbits", numbits);
    base.Encode(buffer, 10L, 10L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (numbits != 10)
      throw new Asn1ConsVioException("numbits", numbits);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (numbits != 10)
      throw new Asn1ConsVioException("numbits", numbits);
    base.Encode(buffer, elemName);
  }
}
}
