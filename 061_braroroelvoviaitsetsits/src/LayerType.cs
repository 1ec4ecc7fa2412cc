/*
 * Represents an extensible enumeration of eight map layer kinds as shared instances. The static
 * constructor creates one object per root value; ValueOf and the named factories return them, and
 * numbers outside 0..7 map to one object holding -999. The PER encoder writes an extension bit,
 * then either the value as a constrained number over eight or an offset beyond 7; DecodeEnumValue
 * reads the same layout back. Names from _names serve JSON, XER, ToString and Print, and
 * ParseValue turns a name back into its number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Kind of map layer (DSRC).
/// <code>
/// LayerType ::= ENUMERATED {
///   none, mixedContent, generalMapData, intersectionData, curveData, roadwaySectionData, parkingAreaData,
///   sharedLaneData, ...
/// }
/// </code>
/// </summary>
public class LayerType : Asn1Enumerated {
  public const int _NONE               = 0;
  public const int _MIXEDCONTENT       = 1;
  public const int _GENERALMAPDATA     = 2;
  public const int _INTERSECTIONDATA   = 3;
  public const int _CURVEDATA          = 4;
  public const int _ROADWAYSECTIONDATA = 5;
  public const int _PARKINGAREADATA    = 6;
  public const int _SHAREDLANEDATA     = 7;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "none", "mixedContent", "generalMapData", "intersectionData", "curveData", "roadwaySectionData",
    "parkingAreaData", "sharedLaneData"
  };
  /// <summary>
  /// Parallel to _names: entry i holds the instance whose value is i, so its length bounds every
  /// lookup.
  /// </summary>
  private static readonly LayerType[] _values = new LayerType[_names.Length];
  private static readonly LayerType __undefined = new LayerType(__UNDEFINED);

  static LayerType() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new LayerType(i);
  }

  protected LayerType(int value_) : base(value_) {}

  public static LayerType none() { return _values[_NONE]; }
  public static LayerType mixedContent() { return _values[_MIXEDCONTENT]; }
  public static LayerType generalMapData() { return _values[_GENERALMAPDATA]; }
  public static LayerType intersectionData() { return _values[_INTERSECTIONDATA]; }
  public static LayerType curveData() { return _values[_CURVEDATA]; }
  public static LayerType roadwaySectionData() { return _values[_ROADWAYSECTIONDATA]; }
  public static LayerType parkingAreaData() { return _values[_PARKINGAREADATA]; }
  public static LayerType sharedLaneData() { return _values[_SHAREDLANEDATA]; }

  public static LayerType ValueOf(int _value) {
    // Returns the shared instance, so callers compare against factory results by reference; 8 or
    // -1 yields the undefined object.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "LayerType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 8 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // Offsets begin after the eight root values. With _values holding exactly eight, 8 + index
      // is never below 8, so every extension value read becomes -999.
      value_ = (8 + index < _values.Length) ? 8 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(8);
      // Eight root values occupy 0..7 as a constrained number; a reported index of 8 or more is
      // rejected.
      if (index >= 8) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // Example: sharedLaneData (7) is below 8, so the bit is false and 7 is written as a
    // constrained number over eight values.
    bool extbit = mValue >= 8;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 8);
    else buffer.EncodeConsWholeNumber(mValue, 8);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "LayerType";
    // Values without a name fall back to the base XER encoding.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Lookup is exact and case-sensitive: "mixedContent" gives 1, "MixedContent" gives -999.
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
