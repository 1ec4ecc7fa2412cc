/*
 * Represents one of two emission units, 0 and 1, as shared instances built in the static
 * constructor and returned by mg_km, mg_kWh and ValueOf, with one -999 instance for other numbers.
 * PER writes the number in a range of two, while JSON, XML and ToString use the hyphenated names,
 * which ParseValue maps back to numbers.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Unit of an emission value (EfcDsrcApplication).
/// <code>
/// UnitType ::= ENUMERATED { mg-km (0), mg-kWh (1) }
/// </code>
/// </summary>
public class UnitType : Asn1Enumerated {
  public const int _MG_KM  = 0;
  public const int _MG_KWH = 1;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "mg-km", "mg-kWh"
  };
  private static readonly UnitType[] _values = new UnitType[_names.Length];
  private static readonly UnitType __undefined = new UnitType(__UNDEFINED);

  static UnitType() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new UnitType(i);
  }

  protected UnitType(int value_) : base(value_) {}

  /// <summary>
  /// Hyphens cannot appear in C# identifiers, so the factories use underscores, while _names keeps
  /// the hyphens for JSON and XML text.
  /// </summary>
  public static UnitType mg_km() { return _values[_MG_KM]; }
  public static UnitType mg_kWh() { return _values[_MG_KWH]; }

  public static UnitType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "UnitType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Two values make a range of 2, which is one PER bit: mg-km is 0 and mg-kWh is 1. An index of
    // 2 or more throws.
    index = (int)buffer.DecodeConsWholeNumber(2);
    if (index >= 2) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 2);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "UnitType";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // "mg-kWh" gives 1, but "mg_kWh" gives -999 because the stored names use hyphens.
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
