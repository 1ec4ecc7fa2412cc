/*
 * Represents the four-step StationarySince enumeration with one shared instance per value and a
 * shared -999 instance for anything unknown. It converts the value to and from PER, JSON, XER and
 * printed text. The static constructor fills the instance table, and the factory methods and
 * ValueOf read from it. PER decoding returns a raw int for ValueOf to turn into an instance.
 * ParseValue and ParseJSONValue look names up in the same table that ToString and the XER encoder
 * read.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// How long a vehicle has been stationary (ITS-Container).
/// <code>
/// StationarySince ::= ENUMERATED {
///   lessThan1Minute(0), lessThan2Minutes(1), lessThan15Minutes(2), equalOrGreater15Minutes(3)
/// }
/// </code>
/// </summary>
public class StationarySince : Asn1Enumerated {
  public const int _LESSTHAN1MINUTE         = 0;
  public const int _LESSTHAN2MINUTES        = 1;
  public const int _LESSTHAN15MINUTES       = 2;
  public const int _EQUALORGREATER15MINUTES = 3;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "lessThan1Minute", "lessThan2Minutes", "lessThan15Minutes", "equalOrGreater15Minutes"
  };
  /// <summary>
  /// Sized from _names, so the two arrays always have the same length; _names must therefore be
  /// initialized first.
  /// </summary>
  private static readonly StationarySince[] _values = new StationarySince[_names.Length];
  /// <summary>
  /// Created once in its field initializer; ValueOf hands out this object for any value outside
  /// 0..3.
  /// </summary>
  private static readonly StationarySince __undefined = new StationarySince(__UNDEFINED);

  static StationarySince() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new StationarySince(i);
  }

  protected StationarySince(int value_) : base(value_) {}

  public static StationarySince lessThan1Minute() { return _values[_LESSTHAN1MINUTE]; }
  public static StationarySince lessThan2Minutes() { return _values[_LESSTHAN2MINUTES]; }
  public static StationarySince lessThan15Minutes() { return _values[_LESSTHAN15MINUTES]; }
  public static StationarySince equalOrGreater15Minutes() { return _values[_EQUALORGREATER15MINUTES]; }

  public static StationarySince ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "StationarySince"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Returns the value as an int and sets TypeCode, but never builds an instance.
    index = (int)buffer.DecodeConsWholeNumber(4);
    if (index >= 4) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Rejects the -999 instance and any value outside 0..3 before any bits are written.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 4);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "StationarySince";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    // Unknown values print as UNDEFINED, which is also what the JSON encoder writes for them.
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
