/*
 * Maps the four advisory speed kinds 0..3 to shared instances and their names, and converts them
 * for PER, JSON and XML. The PER form carries an extension bit ahead of the value, JSON and XML
 * use the value's name, and any value outside the table becomes the -999 undefined marker.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Kind of advisory speed (DSRC).
/// <code>
/// AdvisorySpeedType ::= ENUMERATED { none (0), greenwave (1), ecoDrive (2), transit (3), ... }
/// </code>
/// </summary>
public class AdvisorySpeedType : Asn1Enumerated {
  public const int _NONE      = 0;
  public const int _GREENWAVE = 1;
  public const int _ECODRIVE  = 2;
  public const int _TRANSIT   = 3;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "none", "greenwave", "ecoDrive", "transit"
  };
  /// <summary>
  /// One shared instance per named value, filled by the static constructor; _names must stay above
  /// this field, because static initializers run in textual order and its length sizes this array.
  /// </summary>
  private static readonly AdvisorySpeedType[] _values = new AdvisorySpeedType[_names.Length];
  private static readonly AdvisorySpeedType __undefined = new AdvisorySpeedType(__UNDEFINED);

  static AdvisorySpeedType() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new AdvisorySpeedType(i);
  }

  protected AdvisorySpeedType(int value_) : base(value_) {}

  public static AdvisorySpeedType none() { return _values[_NONE]; }
  public static AdvisorySpeedType greenwave() { return _values[_GREENWAVE]; }
  public static AdvisorySpeedType ecoDrive() { return _values[_ECODRIVE]; }
  public static AdvisorySpeedType transit() { return _values[_TRANSIT]; }

  /// <summary>
  /// Out-of-range input, e.g. 7 or -1, returns the shared undefined instance instead of throwing.
  /// </summary>
  public static AdvisorySpeedType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "AdvisorySpeedType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 4 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // With four table entries, 4 + index is never below _values.Length, so every extension
      // value, e.g. index 0 giving 4, yields __UNDEFINED.
      value_ = (4 + index < _values.Length) ? 4 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(4);
      if (index >= 4) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // Because the check above admits only 0..3, the extension bit is written as false, and
    // ecoDrive (2) goes out as a whole number constrained to 4 values.
    bool extbit = mValue >= 4;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 4);
    else buffer.EncodeConsWholeNumber(mValue, 4);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "AdvisorySpeedType";
    // Named values go out as their name; anything else falls back to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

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
