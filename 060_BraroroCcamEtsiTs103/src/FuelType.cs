/*
 * Wraps an integer in 0..15 naming fuel kinds, with named constants for 0..9; 10..15 are accepted
 * but have no names. Range checks run around each JSON, PER and XML conversion, while Asn1Integer
 * does the encoding.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Fuel of a vehicle (DSRC).
/// <code>
/// FuelType ::= INTEGER (0..15)
/// -- unknownFuel 0, gasoline 1, ethanol 2, diesel 3, electric 4, hybrid 5, hydrogen 6, natGasLiquid 7,
/// -- natGasComp 8, propane 9
/// </code>
/// </summary>
public class FuelType : Asn1Integer, Asn1XerDecodeMethod {
  /// <summary>
  /// The constants are plain longs for the constructor, so new FuelType(FuelType.diesel) holds 3.
  /// </summary>
  public const long unknownFuel = 0L;
  public const long gasoline = 1L;
  public const long ethanol = 2L;
  public const long diesel = 3L;
  public const long electric = 4L;
  public const long hybrid = 5L;
  public const long hydrogen = 6L;
  public const long natGasLiquid = 7L;
  public const long natGasComp = 8L;
  public const long propane = 9L;

  public override string AsnTypeName { get { return "FuelType"; } }

  /// <summary>
  /// Passes the DSRC module's _rtkey and _licLocation to Asn1Type once, before first use.
  /// </summary>
  static FuelType() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public FuelType() : base() {
  }

  public FuelType(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 0L || mValue > 15L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 15L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  /// <summary>
  /// The bounds are handed to the base decoder; with 16 possible values, PER uses a 4-bit field.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, 0L, 15L);
  }

  /// <summary>
  /// Checks before encoding, so 16 is refused instead of being written.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 15L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 15L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  /// <summary>
  /// asGroup is not used; the element text is parsed and then range-checked.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 15L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 15L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
