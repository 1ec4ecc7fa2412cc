/*
 * Holds the closed three-value category M enumeration as shared cached instances and converts each
 * one to and from its integer, its name, and its PER, JSON and XER forms. PER uses only a whole
 * number bounded by 3, because the type has no extension marker. Integers outside 0..2 map to one
 * shared undefined instance. The PER encoder rejects that instance, and it prints as "UNDEFINED".
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// EU vehicle category M (ElectronicRegistrationIdentificationVehicleDataModule).
/// <code>
/// EuVehicleCategoryM ::= ENUMERATED {m1, m2, m3}
/// </code>
/// </summary>
public class EuVehicleCategoryM : Asn1Enumerated {
  public const int _M1 = 0;
  public const int _M2 = 1;
  public const int _M3 = 2;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "m1", "m2", "m3"
  };
  /// <summary>
  /// The cache length comes from _names and bounds ValueOf, ToString and Encode. The literal 3 in
  /// the PER methods must change with it.
  /// </summary>
  private static readonly EuVehicleCategoryM[] _values = new EuVehicleCategoryM[_names.Length];
  private static readonly EuVehicleCategoryM __undefined = new EuVehicleCategoryM(__UNDEFINED);

  static EuVehicleCategoryM() {
    Asn1Type._SetKey2(_ElectronicRegistrationIdentificationVehicleDataModuleValues._rtkey);
    Asn1Type._SetLicLocation(_ElectronicRegistrationIdentificationVehicleDataModuleValues._licLocation);
    // Field initializers have already run, so __undefined exists before this loop fills slots
    // 0..2.
    for (int i = 0; i < _values.Length; i++) _values[i] = new EuVehicleCategoryM(i);
  }

  protected EuVehicleCategoryM(int value_) : base(value_) {}

  public static EuVehicleCategoryM m1() { return _values[_M1]; }
  public static EuVehicleCategoryM m2() { return _values[_M2]; }
  public static EuVehicleCategoryM m3() { return _values[_M3]; }

  /// <summary>
  /// ValueOf(1) yields m2; ValueOf(3) yields __undefined.
  /// </summary>
  public static EuVehicleCategoryM ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "EuVehicleCategoryM"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(3);
    // An index of 3 or more throws rather than reaching the caller.
    if (index >= 3) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example, m2 writes 1 bounded by 3.
    buffer.EncodeConsWholeNumber(mValue, 3);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "EuVehicleCategoryM";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// "m3" parses to 2; "M3" or "m4" gives __UNDEFINED.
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
