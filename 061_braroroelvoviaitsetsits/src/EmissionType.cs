/*
 * Represents the extensible emission-class enumeration as a cache of shared instances, one per
 * root value, and converts each one to and from its integer, its name, and its PER, JSON and XER
 * forms. The static constructor fills the cache from _names, so the factory methods and ValueOf
 * return the same object for the same value. Any integer outside the cache maps to a single
 * undefined instance. PER decoding is static and returns a raw int that callers can pass to
 * ValueOf.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Emission class of a vehicle (AddGrpC).
/// <code>
/// EmissionType ::= ENUMERATED { euro1, euro2, euro3, euro4, euro5, euro6, ... }
/// </code>
/// </summary>
public class EmissionType : Asn1Enumerated {
  public const int _EURO1 = 0;
  public const int _EURO2 = 1;
  public const int _EURO3 = 2;
  public const int _EURO4 = 3;
  public const int _EURO5 = 4;
  public const int _EURO6 = 5;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "euro1", "euro2", "euro3", "euro4", "euro5", "euro6"
  };
  /// <summary>
  /// Sized from _names, so the names, the cache and every range check below grow or shrink
  /// together.
  /// </summary>
  private static readonly EmissionType[] _values = new EmissionType[_names.Length];
  private static readonly EmissionType __undefined = new EmissionType(__UNDEFINED);

  /// <summary>
  /// Field initializers run before this body, so __undefined already exists while the slots of
  /// _values stay null until the loop fills them.
  /// </summary>
  static EmissionType() {
    Asn1Type._SetKey2(_AddGrpCValues._rtkey);
    Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new EmissionType(i);
  }

  protected EmissionType(int value_) : base(value_) {}

  public static EmissionType euro1() { return _values[_EURO1]; }
  public static EmissionType euro2() { return _values[_EURO2]; }
  public static EmissionType euro3() { return _values[_EURO3]; }
  public static EmissionType euro4() { return _values[_EURO4]; }
  public static EmissionType euro5() { return _values[_EURO5]; }
  public static EmissionType euro6() { return _values[_EURO6]; }

  /// <summary>
  /// For example, ValueOf(2) returns the euro3 instance, while ValueOf(6) or ValueOf(-1) returns
  /// __undefined, whose ToString is "UNDEFINED".
  /// </summary>
  public static EmissionType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "EmissionType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 6 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // The cache ends at index 5, so 6 + index never falls inside it and every extension value
      // decodes as __UNDEFINED.
      value_ = (6 + index < _values.Length) ? 6 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(6);
      if (index >= 6) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // The check above already rejects values of 6 or more, so extbit is false for every value that
    // gets here. For example, euro4 writes bit 0 and then 3 bounded by 6.
    bool extbit = mValue >= 6;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 6);
    else buffer.EncodeConsWholeNumber(mValue, 6);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "EmissionType";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Array.IndexOf matches strings exactly, so "euro3" gives 2 while "Euro3" gives __UNDEFINED.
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
