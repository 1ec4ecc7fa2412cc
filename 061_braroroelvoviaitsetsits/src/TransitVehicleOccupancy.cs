/*
 * Represents one of eight occupancy levels, numbered 0 to 7, as shared instances. The static
 * constructor builds one instance per value in _values, and the named factories and ValueOf hand
 * those out, with one extra instance carrying -999 for anything outside 0..7. PER writes the
 * number as a constrained whole number over eight values, while JSON, XML and ToString use the
 * name from _names, and ParseValue turns a name back into its number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Occupancy of a transit vehicle (DSRC).
/// <code>
/// TransitVehicleOccupancy ::= ENUMERATED {
///   occupancyUnknown (0), occupancyEmpty (1), occupancyVeryLow (2), occupancyLow (3), occupancyMed (4),
///   occupancyHigh (5), occupancyNearlyFull (6), occupancyFull (7)
/// }
/// </code>
/// </summary>
public class TransitVehicleOccupancy : Asn1Enumerated {
  public const int _OCCUPANCYUNKNOWN    = 0;
  public const int _OCCUPANCYEMPTY      = 1;
  public const int _OCCUPANCYVERYLOW    = 2;
  public const int _OCCUPANCYLOW        = 3;
  public const int _OCCUPANCYMED        = 4;
  public const int _OCCUPANCYHIGH       = 5;
  public const int _OCCUPANCYNEARLYFULL = 6;
  public const int _OCCUPANCYFULL       = 7;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "occupancyUnknown", "occupancyEmpty", "occupancyVeryLow", "occupancyLow", "occupancyMed", "occupancyHigh",
    "occupancyNearlyFull", "occupancyFull"
  };
  /// <summary>
  /// Sized from _names, so the names, the constants and the bound 8 used by the PER methods have to
  /// stay in step.
  /// </summary>
  private static readonly TransitVehicleOccupancy[] _values = new TransitVehicleOccupancy[_names.Length];
  /// <summary>
  /// The one instance ValueOf returns for any number outside 0..7; PER Encode throws for it and
  /// ToString gives UNDEFINED.
  /// </summary>
  private static readonly TransitVehicleOccupancy __undefined = new TransitVehicleOccupancy(__UNDEFINED);

  static TransitVehicleOccupancy() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new TransitVehicleOccupancy(i);
  }

  protected TransitVehicleOccupancy(int value_) : base(value_) {}

  public static TransitVehicleOccupancy occupancyUnknown() { return _values[_OCCUPANCYUNKNOWN]; }
  public static TransitVehicleOccupancy occupancyEmpty() { return _values[_OCCUPANCYEMPTY]; }
  public static TransitVehicleOccupancy occupancyVeryLow() { return _values[_OCCUPANCYVERYLOW]; }
  public static TransitVehicleOccupancy occupancyLow() { return _values[_OCCUPANCYLOW]; }
  public static TransitVehicleOccupancy occupancyMed() { return _values[_OCCUPANCYMED]; }
  public static TransitVehicleOccupancy occupancyHigh() { return _values[_OCCUPANCYHIGH]; }
  public static TransitVehicleOccupancy occupancyNearlyFull() { return _values[_OCCUPANCYNEARLYFULL]; }
  public static TransitVehicleOccupancy occupancyFull() { return _values[_OCCUPANCYFULL]; }

  /// <summary>
  /// ValueOf(5) returns the same object as occupancyHigh(), while ValueOf(8) and ValueOf(-1) both
  /// return the undefined instance.
  /// </summary>
  public static TransitVehicleOccupancy ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "TransitVehicleOccupancy"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Eight values give a range of 8, which PER packs in three bits; an index of 8 or more throws.
    // TypeCode 10 is the ASN.1 universal tag number of ENUMERATED.
    index = (int)buffer.DecodeConsWholeNumber(8);
    if (index >= 8) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 8);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "TransitVehicleOccupancy";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Exact, case-sensitive match: "occupancyLow" gives 3, while "OccupancyLow" or null give -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
