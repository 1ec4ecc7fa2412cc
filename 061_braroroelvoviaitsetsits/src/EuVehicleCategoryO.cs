/*
 * Holds the closed four-value category O enumeration as a cache of shared instances and converts
 * each one to and from its integer, its name, and its PER, JSON and XER forms. PER uses a single
 * whole number bounded by 4, with no extension bit, because the type is not extensible. The
 * factory methods and ValueOf return cached objects, so equal values share one instance. Integers
 * outside 0..3 map to one undefined instance.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// EU vehicle category O (ElectronicRegistrationIdentificationVehicleDataModule).
/// <code>
/// EuVehicleCategoryO ::= ENUMERATED {o1, o2, o3, o4}
/// </code>
/// </summary>
public class EuVehicleCategoryO : Asn1Enumerated {
  public const int _O1 = 0;
  public const int _O2 = 1;
  public const int _O3 = 2;
  public const int _O4 = 3;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "o1", "o2", "o3", "o4"
  };
  /// <summary>
  /// Sized from _names. Adding a name changes the cache and range checks, but not the literal 4 in
  /// the PER methods.
  /// </summary>
  private static readonly EuVehicleCategoryO[] _values = new EuVehicleCategoryO[_names.Length];
  private static readonly EuVehicleCategoryO __undefined = new EuVehicleCategoryO(__UNDEFINED);

  static EuVehicleCategoryO() {
    Asn1Type._SetKey2(_ElectronicRegistrationIdentificationVehicleDataModuleValues._rtkey);
    Asn1Type._SetLicLocation(_ElectronicRegistrationIdentificationVehicleDataModuleValues._licLocation);
    // Field initializers have already run, so this loop only fills slots 0..3 of the existing
    // array.
    for (int i = 0; i < _values.Length; i++) _values[i] = new EuVehicleCategoryO(i);
  }

  protected EuVehicleCategoryO(int value_) : base(value_) {}

  public static EuVehicleCategoryO o1() { return _values[_O1]; }
  public static EuVehicleCategoryO o2() { return _values[_O2]; }
  public static EuVehicleCategoryO o3() { return _values[_O3]; }
  public static EuVehicleCategoryO o4() { return _values[_O4]; }

  /// <summary>
  /// For example, ValueOf(3) returns o4, while ValueOf(4) returns __undefined.
  /// </summary>
  public static EuVehicleCategoryO ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "EuVehicleCategoryO"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(4);
    // An index of 4 or more throws instead of being returned.
    if (index >= 4) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example, o3 writes 2 bounded by 4.
    buffer.EncodeConsWholeNumber(mValue, 4);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "EuVehicleCategoryO";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// "o4" parses to 3; "O4" or "o5" gives __UNDEFINED.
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
