/*
 * Represents the extensible TrafficRule enumeration: four root values with one shared instance
 * each, plus a shared -999 instance for anything unknown. It converts the value to and from PER,
 * JSON, XER and printed text. The PER form starts with an extension bit, so both encoder and
 * decoder must keep that bit ahead of the value. Decoding returns a raw int that ValueOf turns
 * into an instance, and text forms use ParseValue on the same name table that ToString reads.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Traffic rule in force at an event (ITS-Container).
/// <code>
/// TrafficRule ::= ENUMERATED {noPassing(0), noPassingForTrucks(1), passToRight(2), passToLeft(3), ...}
/// </code>
/// </summary>
public class TrafficRule : Asn1Enumerated {
  public const int _NOPASSING          = 0;
  public const int _NOPASSINGFORTRUCKS = 1;
  public const int _PASSTORIGHT        = 2;
  public const int _PASSTOLEFT         = 3;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "noPassing", "noPassingForTrucks", "passToRight", "passToLeft"
  };
  private static readonly TrafficRule[] _values = new TrafficRule[_names.Length];
  private static readonly TrafficRule __undefined = new TrafficRule(__UNDEFINED);

  static TrafficRule() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new TrafficRule(i);
  }

  protected TrafficRule(int value_) : base(value_) {}

  public static TrafficRule noPassing() { return _values[_NOPASSING]; }
  public static TrafficRule noPassingForTrucks() { return _values[_NOPASSINGFORTRUCKS]; }
  public static TrafficRule passToRight() { return _values[_PASSTORIGHT]; }
  public static TrafficRule passToLeft() { return _values[_PASSTOLEFT]; }

  public static TrafficRule ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "TrafficRule"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // A set bit means the value lies past the root. Example: extension index 0 gives 4 + 0 = 4,
    // which is not below the table length of 4, so the result is -999 instead of an exception.
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 4 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      value_ = (4 + index < _values.Length) ? 4 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(4);
      // Root values are range checked strictly: an index of 4 or more throws.
      if (index >= 4) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // Every value that passes the check above is below 4, so the bit written is false and the root
    // branch runs.
    bool extbit = mValue >= 4;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 4);
    else buffer.EncodeConsWholeNumber(mValue, 4);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "TrafficRule";
    // Values outside the name table fall back to the base encoder.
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
