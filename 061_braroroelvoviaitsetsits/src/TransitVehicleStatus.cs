/*
 * Holds an eight-bit flag set with six named bit positions, leaving bits 6 and 7 unnamed, and
 * codes it for JSON, PER and XML. Every encoder refuses a bit count other than 8 with
 * Asn1ConsVioException. The JSON and XML decoders check the count after reading, and the PER
 * decoder passes 8 as both size bounds.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Status flags of a transit vehicle (DSRC).
/// <code>
/// TransitVehicleStatus ::= BIT STRING {
///   loading (0), anADAuse (1), aBicycleLoad (2), doorOpen (3), charging (4), atStopLine (5)
/// } (SIZE(8))
/// </code>
/// </summary>
public class TransitVehicleStatus : Asn1BitString, Asn1XerDecodeMethod {
  public const int loading = 0;
  public const int anADAuse = 1;
  public const int aBicycleLoad = 2;
  public const int doorOpen = 3;
  public const int charging = 4;
  public const int atStopLine = 5;

  public override string AsnTypeName { get { return "TransitVehicleStatus"; } }

  static TransitVehicleStatus() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  /// <summary>
  /// One zeroed byte gives eight bits with every flag clear.
  /// </summary>
  public TransitVehicleStatus() : base(8, new byte[1]) {
  }

  /// <summary>
  /// numbits_ is not checked here, so a count other than 8 fails only when the value is encoded.
  /// </summary>
  public TransitVehicleStatus(int numbits_, byte[] data) : base(numbits_, data) {
  }

  public TransitVehicleStatus(bool[] bitValues) : base(bitValues) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.DecodeString(buffer, 8);
    if (numbits != 8)
      throw new Asn1ConsVioException("numbits", numbits);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (numbits != 8)
      throw new Asn1ConsVioException("numbits", numbits);
    base.EncodeAsString(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, 8L, 8L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (numbits != 8)
      throw new Asn1ConsVioException("numbits", numbits);
    base.Encode(buffer, 8L, 8L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // Reads the element's text as an XER bit string, then checks the count; asGroup plays no part.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (numbits != 8)
      throw new Asn1ConsVioException("numbits", numbits);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (numbits != 8)
      throw new Asn1ConsVioException("numbits", numbits);
    base.Encode(buffer, elemName);
  }
}
}
