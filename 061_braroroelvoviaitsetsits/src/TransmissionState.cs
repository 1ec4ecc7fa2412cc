/*
 * Represents one of eight transmission states, numbered 0 to 7, as shared instances. The static
 * constructor builds one instance per value, and the named factories and ValueOf return them; any
 * other number maps to a single instance holding -999. PER writes the number in a range of eight,
 * while JSON, XML and ToString use the value's name, which ParseValue maps back to a number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Gear state of a vehicle transmission (DSRC).
/// <code>
/// TransmissionState ::= ENUMERATED {
///   neutral (0), park (1), forwardGears (2), reverseGears (3), reserved1 (4), reserved2 (5), reserved3 (6),
///   unavailable (7)
/// }
/// </code>
/// </summary>
public class TransmissionState : Asn1Enumerated {
  public const int _NEUTRAL      = 0;
  public const int _PARK         = 1;
  public const int _FORWARDGEARS = 2;
  public const int _REVERSEGEARS = 3;
  public const int _RESERVED1    = 4;
  public const int _RESERVED2    = 5;
  public const int _RESERVED3    = 6;
  public const int _UNAVAILABLE  = 7;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "neutral", "park", "forwardGears", "reverseGears", "reserved1", "reserved2", "reserved3", "unavailable"
  };
  /// <summary>
  /// Sized from _names, so a new name also needs a constant and a matching PER bound of 8 in both
  /// PER methods.
  /// </summary>
  private static readonly TransmissionState[] _values = new TransmissionState[_names.Length];
  private static readonly TransmissionState __undefined = new TransmissionState(__UNDEFINED);

  static TransmissionState() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new TransmissionState(i);
  }

  protected TransmissionState(int value_) : base(value_) {}

  public static TransmissionState neutral() { return _values[_NEUTRAL]; }
  public static TransmissionState park() { return _values[_PARK]; }
  public static TransmissionState forwardGears() { return _values[_FORWARDGEARS]; }
  public static TransmissionState reverseGears() { return _values[_REVERSEGEARS]; }
  public static TransmissionState reserved1() { return _values[_RESERVED1]; }
  public static TransmissionState reserved2() { return _values[_RESERVED2]; }
  public static TransmissionState reserved3() { return _values[_RESERVED3]; }
  public static TransmissionState unavailable() { return _values[_UNAVAILABLE]; }

  /// <summary>
  /// ValueOf(3) returns the same object as reverseGears(), while ValueOf(8) and ValueOf(-1) return
  /// the -999 instance, whose ToString is UNDEFINED.
  /// </summary>
  public static TransmissionState ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "TransmissionState"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // A range of 8 values takes three PER bits; an index of 8 or more throws. TypeCode 10 is the
    // universal tag number of ENUMERATED.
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
    if (elemName == null) elemName = "TransmissionState";
    // A known value is written by name, so 1 becomes park under elemName or TransmissionState; the
    // -999 instance goes to the base encoder instead.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Exact, case-sensitive lookup: "park" gives 1, while "Park" gives -999.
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
