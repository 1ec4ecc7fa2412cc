/*
 * Represents one of sixteen vehicle roles, numbered 0 to 15, as shared instances. The static
 * constructor builds one instance per value, and the named factories and ValueOf return them;
 * numbers outside 0..15 map to a single instance holding -999. PER writes the number in a range of
 * sixteen. JSON, XML and ToString use the name from _names, and ParseValue turns a name back into
 * its number.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Role of a vehicle in traffic (ITS-Container).
/// <code>
/// VehicleRole ::= ENUMERATED {
///   default(0), publicTransport(1), specialTransport(2), dangerousGoods(3), roadWork(4), rescue(5), emergency(6),
///   safetyCar(7), agriculture(8), commercial(9), military(10), roadOperator(11), taxi(12), reserved1(13),
///   reserved2(14), reserved3(15)
/// }
/// </code>
/// </summary>
public class VehicleRole : Asn1Enumerated {
  public const int _DEFAULT          = 0;
  public const int _PUBLICTRANSPORT  = 1;
  public const int _SPECIALTRANSPORT = 2;
  public const int _DANGEROUSGOODS   = 3;
  public const int _ROADWORK         = 4;
  public const int _RESCUE           = 5;
  public const int _EMERGENCY        = 6;
  public const int _SAFETYCAR        = 7;
  public const int _AGRICULTURE      = 8;
  public const int _COMMERCIAL       = 9;
  public const int _MILITARY         = 10;
  public const int _ROADOPERATOR     = 11;
  public const int _TAXI             = 12;
  public const int _RESERVED1        = 13;
  public const int _RESERVED2        = 14;
  public const int _RESERVED3        = 15;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "default", "publicTransport", "specialTransport", "dangerousGoods", "roadWork", "rescue", "emergency",
    "safetyCar", "agriculture", "commercial", "military", "roadOperator", "taxi", "reserved1", "reserved2",
    "reserved3"
  };
  /// <summary>
  /// Sized from _names, so the names, the constants and the bound 16 in both PER methods must
  /// agree.
  /// </summary>
  private static readonly VehicleRole[] _values = new VehicleRole[_names.Length];
  private static readonly VehicleRole __undefined = new VehicleRole(__UNDEFINED);

  static VehicleRole() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new VehicleRole(i);
  }

  protected VehicleRole(int value_) : base(value_) {}

  /// <summary>
  /// default is a C# keyword, hence the trailing underscore; the value's name stays "default" in
  /// all text forms.
  /// </summary>
  public static VehicleRole default_() { return _values[_DEFAULT]; }
  public static VehicleRole publicTransport() { return _values[_PUBLICTRANSPORT]; }
  public static VehicleRole specialTransport() { return _values[_SPECIALTRANSPORT]; }
  public static VehicleRole dangerousGoods() { return _values[_DANGEROUSGOODS]; }
  public static VehicleRole roadWork() { return _values[_ROADWORK]; }
  public static VehicleRole rescue() { return _values[_RESCUE]; }
  public static VehicleRole emergency() { return _values[_EMERGENCY]; }
  public static VehicleRole safetyCar() { return _values[_SAFETYCAR]; }
  public static VehicleRole agriculture() { return _values[_AGRICULTURE]; }
  public static VehicleRole commercial() { return _values[_COMMERCIAL]; }
  public static VehicleRole military() { return _values[_MILITARY]; }
  public static VehicleRole roadOperator() { return _values[_ROADOPERATOR]; }
  public static VehicleRole taxi() { return _values[_TAXI]; }
  public static VehicleRole reserved1() { return _values[_RESERVED1]; }
  public static VehicleRole reserved2() { return _values[_RESERVED2]; }
  public static VehicleRole reserved3() { return _values[_RESERVED3]; }

  /// <summary>
  /// ValueOf(12) returns the same object as taxi(), while ValueOf(16) returns the -999 instance.
  /// </summary>
  public static VehicleRole ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "VehicleRole"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Sixteen values take four PER bits, so taxi (12) is sent as 1100; an index of 16 or more
    // throws. TypeCode 10 is the tag number of ENUMERATED.
    index = (int)buffer.DecodeConsWholeNumber(16);
    if (index >= 16) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 16);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "VehicleRole";
    // Known values are written by name under elemName, or under VehicleRole when no name is given;
    // the -999 instance goes to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Exact, case-sensitive lookup: "rescue" gives 5, and an unknown or null name gives -999.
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
