/*
 * Represents five request kinds in an extensible enumeration with all five in the root, and
 * converts them between numbers, names and the PER, JSON and XML forms. The static constructor
 * fills _values once with shared instances. ValueOf returns __undefined (value -999) for any
 * number outside 0..4. ToString, ToJSONString and the XML encoder all take the name from _names by
 * index, and ParseValue reverses that lookup.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Kind of public transport vehicle request (AddGrpC).
/// <code>
/// PtvRequestType ::= ENUMERATED {
///   preRequest (0), mainRequest (1), doorCloseRequest (2), cancelRequest (3), emergencyRequest (4), ...
/// }
/// </code>
/// </summary>
public class PtvRequestType : Asn1Enumerated {
  public const int _PREREQUEST       = 0;
  public const int _MAINREQUEST      = 1;
  public const int _DOORCLOSEREQUEST = 2;
  public const int _CANCELREQUEST    = 3;
  public const int _EMERGENCYREQUEST = 4;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "preRequest", "mainRequest", "doorCloseRequest", "cancelRequest", "emergencyRequest"
  };
  /// <summary>
  /// _values is sized from _names, so _names must be initialized first. Both are set in text order
  /// before the static constructor fills _values.
  /// </summary>
  private static readonly PtvRequestType[] _values = new PtvRequestType[_names.Length];
  private static readonly PtvRequestType __undefined = new PtvRequestType(__UNDEFINED);

  static PtvRequestType() {
    Asn1Type._SetKey2(_AddGrpCValues._rtkey);
    Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new PtvRequestType(i);
  }

  protected PtvRequestType(int value_) : base(value_) {}

  public static PtvRequestType preRequest() { return _values[_PREREQUEST]; }
  public static PtvRequestType mainRequest() { return _values[_MAINREQUEST]; }
  public static PtvRequestType doorCloseRequest() { return _values[_DOORCLOSEREQUEST]; }
  public static PtvRequestType cancelRequest() { return _values[_CANCELREQUEST]; }
  public static PtvRequestType emergencyRequest() { return _values[_EMERGENCYREQUEST]; }

  public static PtvRequestType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "PtvRequestType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 5 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // With five entries in the table, an extension index of 0 or 3 gives 5 or 8. Neither is
      // below 5, so the result is __UNDEFINED rather than a known request type.
      value_ = (5 + index < _values.Length) ? 5 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(5);
      // The root covers indexes 0..4. A decoded 5, 6 or 7 still fits the three bits that a range
      // of five takes, so it is rejected here.
      if (index >= 5) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // The check above keeps mValue within 0..4, so the extension bit is written as 0 and the value
    // follows as a constrained whole number. For example, emergencyRequest goes out as 4 in a
    // range of five.
    bool extbit = mValue >= 5;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 5);
    else buffer.EncodeConsWholeNumber(mValue, 5);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "PtvRequestType";
    // -999 has no entry in _names, so an undefined value falls through to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Matching is exact and case-sensitive, so "MainRequest" gives __UNDEFINED (-999) rather than
    // 1.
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
