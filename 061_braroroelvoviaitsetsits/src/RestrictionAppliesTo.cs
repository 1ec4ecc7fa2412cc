/*
 * Represents one value of the RestrictionAppliesTo enumeration as a shared instance per value, and
 * converts it to and from PER bits, JSON strings and XER named values. The static constructor
 * fills _values with one instance per entry of _names, so the factory methods and ValueOf hand out
 * those same objects rather than new ones. Each value number is also an index into _names and
 * _values, which ties the constants, the name list and the codec together: inserting a name shifts
 * every later number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// User class a restriction applies to (DSRC).
/// <code>
/// RestrictionAppliesTo ::= ENUMERATED {
///   none, equippedTransit, equippedTaxis, equippedOther, emissionCompliant, equippedBicycle, weightCompliant,
///   heightCompliant, pedestrians, slowMovingPersons, wheelchairUsers, visualDisabilities, audioDisabilities,
///   otherUnknownDisabilities, ...
/// }
/// </code>
/// </summary>
public class RestrictionAppliesTo : Asn1Enumerated {
  /// <summary>
  /// Value numbers 0..13 in declaration order; each equals the position of its name in _names.
  /// </summary>
  public const int _NONE                     = 0;
  public const int _EQUIPPEDTRANSIT          = 1;
  public const int _EQUIPPEDTAXIS            = 2;
  public const int _EQUIPPEDOTHER            = 3;
  public const int _EMISSIONCOMPLIANT        = 4;
  public const int _EQUIPPEDBICYCLE          = 5;
  public const int _WEIGHTCOMPLIANT          = 6;
  public const int _HEIGHTCOMPLIANT          = 7;
  public const int _PEDESTRIANS              = 8;
  public const int _SLOWMOVINGPERSONS        = 9;
  public const int _WHEELCHAIRUSERS          = 10;
  public const int _VISUALDISABILITIES       = 11;
  public const int _AUDIODISABILITIES        = 12;
  public const int _OTHERUNKNOWNDISABILITIES = 13;
  /// <summary>
  /// -999 lies outside every valid index, so it marks a number or name that matches no value.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "none", "equippedTransit", "equippedTaxis", "equippedOther", "emissionCompliant", "equippedBicycle",
    "weightCompliant", "heightCompliant", "pedestrians", "slowMovingPersons", "wheelchairUsers", "visualDisabilities",
    "audioDisabilities", "otherUnknownDisabilities"
  };
  /// <summary>
  /// One cached instance per named value, sized from _names so the two arrays always have the same
  /// length.
  /// </summary>
  private static readonly RestrictionAppliesTo[] _values = new RestrictionAppliesTo[_names.Length];
  /// <summary>
  /// Shared result of ValueOf for any number outside 0..13; its value is __UNDEFINED.
  /// </summary>
  private static readonly RestrictionAppliesTo __undefined = new RestrictionAppliesTo(__UNDEFINED);

  /// <summary>
  /// Field initialisers run before this body, so _values already has its 14 slots when the loop
  /// fills them.
  /// </summary>
  static RestrictionAppliesTo() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new RestrictionAppliesTo(i);
  }

  protected RestrictionAppliesTo(int value_) : base(value_) {}

  public static RestrictionAppliesTo none() { return _values[_NONE]; }
  public static RestrictionAppliesTo equippedTransit() { return _values[_EQUIPPEDTRANSIT]; }
  public static RestrictionAppliesTo equippedTaxis() { return _values[_EQUIPPEDTAXIS]; }
  public static RestrictionAppliesTo equippedOther() { return _values[_EQUIPPEDOTHER]; }
  public static RestrictionAppliesTo emissionCompliant() { return _values[_EMISSIONCOMPLIANT]; }
  public static RestrictionAppliesTo equippedBicycle() { return _values[_EQUIPPEDBICYCLE]; }
  public static RestrictionAppliesTo weightCompliant() { return _values[_WEIGHTCOMPLIANT]; }
  public static RestrictionAppliesTo heightCompliant() { return _values[_HEIGHTCOMPLIANT]; }
  public static RestrictionAppliesTo pedestrians() { return _values[_PEDESTRIANS]; }
  public static RestrictionAppliesTo slowMovingPersons() { return _values[_SLOWMOVINGPERSONS]; }
  public static RestrictionAppliesTo wheelchairUsers() { return _values[_WHEELCHAIRUSERS]; }
  public static RestrictionAppliesTo visualDisabilities() { return _values[_VISUALDISABILITIES]; }
  public static RestrictionAppliesTo audioDisabilities() { return _values[_AUDIODISABILITIES]; }
  public static RestrictionAppliesTo otherUnknownDisabilities() { return _values[_OTHERUNKNOWNDISABILITIES]; }

  /// <summary>
  /// Out-of-range input gives a result instead of an exception: ValueOf(13) gives
  /// otherUnknownDisabilities, while ValueOf(14) or ValueOf(-1) gives the shared undefined
  /// instance.
  /// </summary>
  public static RestrictionAppliesTo ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RestrictionAppliesTo"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // The leading bit separates root values from extension values, and it decides how the rest of
    // the field is read.
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 14 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // _values holds only the 14 root values, so 14 + index is never below its length, and every
      // extension value decodes to __UNDEFINED instead of failing.
      value_ = (14 + index < _values.Length) ? 14 + index : __UNDEFINED;
    }
    else {
      // Fourteen root values need a 4-bit field, which can also carry 14 or 15, so the next line
      // rejects those.
      index = (int)buffer.DecodeConsWholeNumber(14);
      if (index >= 14) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Only 0..13 pass this check, so the extension bit below is always false and the value goes
    // out as a constrained number; for example, wheelchairUsers (10) is written as bit 0 followed
    // by 10.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    bool extbit = mValue >= 14;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 14);
    else buffer.EncodeConsWholeNumber(mValue, 14);
  }

  /// <summary>
  /// The JSON form is the value name as a string, for example "pedestrians"; an undefined value
  /// becomes "UNDEFINED".
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RestrictionAppliesTo";
    // A known value is written as its ASN.1 identifier; any other value falls back to the base
    // encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Exact, case-sensitive match against _names: "pedestrians" gives 8, while "Pedestrians" or any
  /// unknown name gives __UNDEFINED.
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

  /// <summary>
  /// Writes one indented "name = value" line, for example "x = none".
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
