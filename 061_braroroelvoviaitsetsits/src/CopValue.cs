/*
 * Represents the nine emission classes 0..8 as shared instances with their names, and converts
 * them for PER, JSON and XML. PER carries a whole number constrained to 9 values with no extension
 * bit, JSON and XML carry the name, and out-of-range input becomes the -999 undefined marker.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// CO2 emission class (EfcDsrcApplication).
/// <code>
/// CopValue ::= ENUMERATED {
///   noEntry (0), co2class1 (1), co2class2 (2), co2class3 (3), co2class4 (4), co2class5 (5), co2class6 (6),
///   co2class7 (7), reservedforUse (8)
/// }
/// </code>
/// </summary>
public class CopValue : Asn1Enumerated {
  public const int _NOENTRY        = 0;
  public const int _CO2CLASS1      = 1;
  public const int _CO2CLASS2      = 2;
  public const int _CO2CLASS3      = 3;
  public const int _CO2CLASS4      = 4;
  public const int _CO2CLASS5      = 5;
  public const int _CO2CLASS6      = 6;
  public const int _CO2CLASS7      = 7;
  public const int _RESERVEDFORUSE = 8;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "noEntry", "co2class1", "co2class2", "co2class3", "co2class4", "co2class5", "co2class6", "co2class7",
    "reservedforUse"
  };
  /// <summary>
  /// One instance per name, built by the static constructor, so co2class3() and ValueOf(3) return
  /// the same object.
  /// </summary>
  private static readonly CopValue[] _values = new CopValue[_names.Length];
  private static readonly CopValue __undefined = new CopValue(__UNDEFINED);

  static CopValue() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new CopValue(i);
  }

  protected CopValue(int value_) : base(value_) {}

  public static CopValue noEntry() { return _values[_NOENTRY]; }
  public static CopValue co2class1() { return _values[_CO2CLASS1]; }
  public static CopValue co2class2() { return _values[_CO2CLASS2]; }
  public static CopValue co2class3() { return _values[_CO2CLASS3]; }
  public static CopValue co2class4() { return _values[_CO2CLASS4]; }
  public static CopValue co2class5() { return _values[_CO2CLASS5]; }
  public static CopValue co2class6() { return _values[_CO2CLASS6]; }
  public static CopValue co2class7() { return _values[_CO2CLASS7]; }
  public static CopValue reservedforUse() { return _values[_RESERVEDFORUSE]; }

  /// <summary>
  /// Returns __undefined for any value outside 0..8 instead of throwing, e.g. ValueOf(9).
  /// </summary>
  public static CopValue ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "CopValue"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(9);
    // An index of 9 or more is rejected; valid indexes map one to one onto the values.
    if (index >= 9) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // The undefined marker and any value above 8 throw here, so only named values reach the
    // output.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example reservedforUse (8) is written as 8 within the 9 values 0..8.
    buffer.EncodeConsWholeNumber(mValue, 9);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "CopValue";
    // Named values are written by name; others fall back to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // This is an exact, case-sensitive lookup in _names; any unknown text gives -999 rather than
    // an exception.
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
