/*
 * Represents the sixteen altitude confidence levels 0..15 as shared instances with their names,
 * and converts them for PER, JSON and XML. The type has no extension marker, so PER carries only a
 * whole number constrained to 16 values, while JSON and XML carry the name from _names. ValueOf,
 * ToString and ParseValue turn out-of-range input into the -999 undefined marker or the text
 * UNDEFINED instead of failing.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Confidence of an altitude value (ITS-Container).
/// <code>
/// AltitudeConfidence ::= ENUMERATED {
///   alt-000-01 (0), alt-000-02 (1), alt-000-05 (2), alt-000-10 (3), alt-000-20 (4), alt-000-50 (5),
///   alt-001-00 (6), alt-002-00 (7), alt-005-00 (8), alt-010-00 (9), alt-020-00 (10), alt-050-00 (11),
///   alt-100-00 (12), alt-200-00 (13), outOfRange (14), unavailable (15)
/// }
/// </code>
/// </summary>
public class AltitudeConfidence : Asn1Enumerated {
  public const int _ALT_000_01  = 0;
  public const int _ALT_000_02  = 1;
  public const int _ALT_000_05  = 2;
  public const int _ALT_000_10  = 3;
  public const int _ALT_000_20  = 4;
  public const int _ALT_000_50  = 5;
  public const int _ALT_001_00  = 6;
  public const int _ALT_002_00  = 7;
  public const int _ALT_005_00  = 8;
  public const int _ALT_010_00  = 9;
  public const int _ALT_020_00  = 10;
  public const int _ALT_050_00  = 11;
  public const int _ALT_100_00  = 12;
  public const int _ALT_200_00  = 13;
  public const int _OUTOFRANGE  = 14;
  public const int _UNAVAILABLE = 15;
  /// <summary>
  /// Marker for values outside 0..15; the PER encoder rejects it instead of writing it.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "alt-000-01", "alt-000-02", "alt-000-05", "alt-000-10", "alt-000-20", "alt-000-50", "alt-001-00", "alt-002-00",
    "alt-005-00", "alt-010-00", "alt-020-00", "alt-050-00", "alt-100-00", "alt-200-00", "outOfRange", "unavailable"
  };
  /// <summary>
  /// Indexed by value, so the factory methods and ValueOf return the same instance for the same
  /// value rather than new objects.
  /// </summary>
  private static readonly AltitudeConfidence[] _values = new AltitudeConfidence[_names.Length];
  private static readonly AltitudeConfidence __undefined = new AltitudeConfidence(__UNDEFINED);

  static AltitudeConfidence() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    // Fills one instance per name; the array length comes from _names, so both tables must grow
    // together.
    for (int i = 0; i < _values.Length; i++) _values[i] = new AltitudeConfidence(i);
  }

  protected AltitudeConfidence(int value_) : base(value_) {}

  public static AltitudeConfidence alt_000_01() { return _values[_ALT_000_01]; }
  public static AltitudeConfidence alt_000_02() { return _values[_ALT_000_02]; }
  public static AltitudeConfidence alt_000_05() { return _values[_ALT_000_05]; }
  public static AltitudeConfidence alt_000_10() { return _values[_ALT_000_10]; }
  public static AltitudeConfidence alt_000_20() { return _values[_ALT_000_20]; }
  public static AltitudeConfidence alt_000_50() { return _values[_ALT_000_50]; }
  public static AltitudeConfidence alt_001_00() { return _values[_ALT_001_00]; }
  public static AltitudeConfidence alt_002_00() { return _values[_ALT_002_00]; }
  public static AltitudeConfidence alt_005_00() { return _values[_ALT_005_00]; }
  public static AltitudeConfidence alt_010_00() { return _values[_ALT_010_00]; }
  public static AltitudeConfidence alt_020_00() { return _values[_ALT_020_00]; }
  public static AltitudeConfidence alt_050_00() { return _values[_ALT_050_00]; }
  public static AltitudeConfidence alt_100_00() { return _values[_ALT_100_00]; }
  public static AltitudeConfidence alt_200_00() { return _values[_ALT_200_00]; }
  public static AltitudeConfidence outOfRange() { return _values[_OUTOFRANGE]; }
  public static AltitudeConfidence unavailable() { return _values[_UNAVAILABLE]; }

  public static AltitudeConfidence ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "AltitudeConfidence"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(16);
    // Any decoded index of 16 or more is rejected rather than returned.
    if (index >= 16) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example outOfRange (14) is written as the whole number 14, constrained to the 16 values
    // 0..15.
    buffer.EncodeConsWholeNumber(mValue, 16);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "AltitudeConfidence";
    // Values with a name are written as that name inside the element; the undefined marker falls
    // through to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // The match is exact and case-sensitive, so "unavailable" gives 15 while "Unavailable" gives
    // -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  /// <summary>
  /// JSON uses the same names as ToString, so ParseJSONValue reverses it.
  /// </summary>
  public virtual string ToJSONString() {
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  /// <summary>
  /// Prints one line at the given indent, e.g. conf = alt-000-50 for value 5.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
