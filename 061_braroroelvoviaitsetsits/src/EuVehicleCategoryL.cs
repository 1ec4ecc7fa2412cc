/*
 * Represents the closed seven-value category L enumeration as cached shared instances and converts
 * each one to and from its integer, its name, and its PER, JSON and XER forms. The type has no
 * extension marker, so PER uses only a whole number bounded by 7, with no leading bit. The static
 * constructor fills the cache that the factory methods and ValueOf return from. Out-of-range
 * integers map to one shared undefined instance.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// EU vehicle category L (ElectronicRegistrationIdentificationVehicleDataModule).
/// <code>
/// EuVehicleCategoryL ::= ENUMERATED {l1, l2, l3, l4, l5, l6, l7}
/// </code>
/// </summary>
public class EuVehicleCategoryL : Asn1Enumerated {
  public const int _L1 = 0;
  public const int _L2 = 1;
  public const int _L3 = 2;
  public const int _L4 = 3;
  public const int _L5 = 4;
  public const int _L6 = 5;
  public const int _L7 = 6;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "l1", "l2", "l3", "l4", "l5", "l6", "l7"
  };
  /// <summary>
  /// Sized from _names, which ties the seven names to the cache and the range checks. The literal 7
  /// in the PER methods must change with them.
  /// </summary>
  private static readonly EuVehicleCategoryL[] _values = new EuVehicleCategoryL[_names.Length];
  private static readonly EuVehicleCategoryL __undefined = new EuVehicleCategoryL(__UNDEFINED);

  static EuVehicleCategoryL() {
    Asn1Type._SetKey2(_ElectronicRegistrationIdentificationVehicleDataModuleValues._rtkey);
    Asn1Type._SetLicLocation(_ElectronicRegistrationIdentificationVehicleDataModuleValues._licLocation);
    // Field initializers have already run, so __undefined exists before this loop fills slots
    // 0..6.
    for (int i = 0; i < _values.Length; i++) _values[i] = new EuVehicleCategoryL(i);
  }

  protected EuVehicleCategoryL(int value_) : base(value_) {}

  public static EuVehicleCategoryL l1() { return _values[_L1]; }
  public static EuVehicleCategoryL l2() { return _values[_L2]; }
  public static EuVehicleCategoryL l3() { return _values[_L3]; }
  public static EuVehicleCategoryL l4() { return _values[_L4]; }
  public static EuVehicleCategoryL l5() { return _values[_L5]; }
  public static EuVehicleCategoryL l6() { return _values[_L6]; }
  public static EuVehicleCategoryL l7() { return _values[_L7]; }

  /// <summary>
  /// For example, ValueOf(4) returns the l5 instance, while ValueOf(7) returns __undefined.
  /// </summary>
  public static EuVehicleCategoryL ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "EuVehicleCategoryL"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(7);
    // An index of 7 or more throws instead of being returned as a value.
    if (index >= 7) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // __undefined and any other value outside 0..6 throws here instead of being written. For
    // example, l5 writes 4 bounded by 7.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 7);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "EuVehicleCategoryL";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Matches exactly: "l3" gives 2, but "L3" gives __UNDEFINED.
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
