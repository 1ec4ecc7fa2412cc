/*
 * Represents one of eight distance classes, 0..7, as shared instances built once in the static
 * constructor and reached through the named factories or ValueOf. Values outside 0..7 map to a
 * single undefined instance holding -999. PER writes the value as a constrained whole number over
 * 8; JSON, XML and Print use the value names, and ParseValue maps a name back to its number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Distance within which an event is relevant (ITS-Container).
/// <code>
/// RelevanceDistance ::= ENUMERATED {
///   lessThan50m(0), lessThan100m(1), lessThan200m(2), lessThan500m(3), lessThan1000m(4), lessThan5km(5),
///   lessThan10km(6), over10km(7)
/// }
/// </code>
/// </summary>
public class RelevanceDistance : Asn1Enumerated {
  public const int _LESSTHAN50M   = 0;
  public const int _LESSTHAN100M  = 1;
  public const int _LESSTHAN200M  = 2;
  public const int _LESSTHAN500M  = 3;
  public const int _LESSTHAN1000M = 4;
  public const int _LESSTHAN5KM   = 5;
  public const int _LESSTHAN10KM  = 6;
  public const int _OVER10KM      = 7;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "lessThan50m", "lessThan100m", "lessThan200m", "lessThan500m", "lessThan1000m", "lessThan5km", "lessThan10km",
    "over10km"
  };
  /// <summary>
  /// Field initializers run in text order, so _names exists when this array is sized; its slots are
  /// filled in the static constructor.
  /// </summary>
  private static readonly RelevanceDistance[] _values = new RelevanceDistance[_names.Length];
  /// <summary>
  /// The shared result of ValueOf for every out-of-range value.
  /// </summary>
  private static readonly RelevanceDistance __undefined = new RelevanceDistance(__UNDEFINED);

  static RelevanceDistance() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    // Caches one instance per value, so the factory methods and ValueOf return the same object
    // each time.
    for (int i = 0; i < _values.Length; i++) _values[i] = new RelevanceDistance(i);
  }

  protected RelevanceDistance(int value_) : base(value_) {}

  public static RelevanceDistance lessThan50m() { return _values[_LESSTHAN50M]; }
  public static RelevanceDistance lessThan100m() { return _values[_LESSTHAN100M]; }
  public static RelevanceDistance lessThan200m() { return _values[_LESSTHAN200M]; }
  public static RelevanceDistance lessThan500m() { return _values[_LESSTHAN500M]; }
  public static RelevanceDistance lessThan1000m() { return _values[_LESSTHAN1000M]; }
  public static RelevanceDistance lessThan5km() { return _values[_LESSTHAN5KM]; }
  public static RelevanceDistance lessThan10km() { return _values[_LESSTHAN10KM]; }
  public static RelevanceDistance over10km() { return _values[_OVER10KM]; }

  /// <summary>
  /// ValueOf(3) returns the lessThan500m instance; ValueOf(8) or ValueOf(-1) returns the undefined
  /// one.
  /// </summary>
  public static RelevanceDistance ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RelevanceDistance"; }
  }

  /// <summary>
  /// Reads the index over 8 values and rejects 8 or more; the index is the value, since the values
  /// run 0..7 without gaps.
  /// </summary>
  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(8);
    if (index >= 8) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  /// <summary>
  /// Refuses values outside 0..7, including -999, before writing.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 8);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  /// <summary>
  /// Known values are written as their names, so 5 becomes lessThan5km; other values fall back to
  /// the base encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RelevanceDistance";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  /// <summary>
  /// -999 and any other out-of-range value print as UNDEFINED, which is also what JSON encoding
  /// writes for them.
  /// </summary>
  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Exact, case-sensitive lookup: "over10km" gives 7, while "Over10km" gives -999.
  /// </summary>
  public static int ParseValue(string value_) {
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
