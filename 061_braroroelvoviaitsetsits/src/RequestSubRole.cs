/*
 * Represents sixteen requestor sub-roles, numbered 0 to 15, in a closed enumeration, and converts
 * them between numbers, names and the PER, JSON and XML forms. One shared object per value lives
 * in _values, built by the static constructor and returned by the factories and ValueOf.
 * Out-of-range numbers get the shared __undefined object with value -999. PER writes the value as
 * a four-bit constrained number with no extension bit, and the text forms use the names in _names.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Sub-role of a requestor (DSRC).
/// <code>
/// RequestSubRole ::= ENUMERATED {
///   requestSubRoleUnKnown (0), requestSubRole1 (1), ... requestSubRole14 (14), requestSubRoleReserved (15)
/// }
/// </code>
/// </summary>
public class RequestSubRole : Asn1Enumerated {
  public const int _REQUESTSUBROLEUNKNOWN  = 0;
  public const int _REQUESTSUBROLE1        = 1;
  public const int _REQUESTSUBROLE2        = 2;
  public const int _REQUESTSUBROLE3        = 3;
  public const int _REQUESTSUBROLE4        = 4;
  public const int _REQUESTSUBROLE5        = 5;
  public const int _REQUESTSUBROLE6        = 6;
  public const int _REQUESTSUBROLE7        = 7;
  public const int _REQUESTSUBROLE8        = 8;
  public const int _REQUESTSUBROLE9        = 9;
  public const int _REQUESTSUBROLE10       = 10;
  public const int _REQUESTSUBROLE11       = 11;
  public const int _REQUESTSUBROLE12       = 12;
  public const int _REQUESTSUBROLE13       = 13;
  public const int _REQUESTSUBROLE14       = 14;
  public const int _REQUESTSUBROLERESERVED = 15;
  /// <summary>
  /// Returned by ParseValue when a name is not in _names. Passing it to ValueOf yields __undefined.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "requestSubRoleUnKnown", "requestSubRole1", "requestSubRole2", "requestSubRole3", "requestSubRole4",
    "requestSubRole5", "requestSubRole6", "requestSubRole7", "requestSubRole8", "requestSubRole9", "requestSubRole10",
    "requestSubRole11", "requestSubRole12", "requestSubRole13", "requestSubRole14", "requestSubRoleReserved"
  };
  /// <summary>
  /// Its length, 16, comes from _names, which therefore has to be declared above this field.
  /// </summary>
  private static readonly RequestSubRole[] _values = new RequestSubRole[_names.Length];
  /// <summary>
  /// Holds -999. PER encoding rejects it, ToString gives "UNDEFINED", and the XML encoder hands it
  /// to the base class.
  /// </summary>
  private static readonly RequestSubRole __undefined = new RequestSubRole(__UNDEFINED);

  static RequestSubRole() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    // Fills slot i with the value i, so _values[15] is requestSubRoleReserved.
    for (int i = 0; i < _values.Length; i++) _values[i] = new RequestSubRole(i);
  }

  /// <summary>
  /// Protected, so callers outside the class hierarchy must use the factories or ValueOf.
  /// </summary>
  protected RequestSubRole(int value_) : base(value_) {}

  /// <summary>
  /// The factories index _values with the constants above, so a constant and its factory always
  /// agree.
  /// </summary>
  public static RequestSubRole requestSubRoleUnKnown() { return _values[_REQUESTSUBROLEUNKNOWN]; }
  public static RequestSubRole requestSubRole1() { return _values[_REQUESTSUBROLE1]; }
  public static RequestSubRole requestSubRole2() { return _values[_REQUESTSUBROLE2]; }
  public static RequestSubRole requestSubRole3() { return _values[_REQUESTSUBROLE3]; }
  public static RequestSubRole requestSubRole4() { return _values[_REQUESTSUBROLE4]; }
  public static RequestSubRole requestSubRole5() { return _values[_REQUESTSUBROLE5]; }
  public static RequestSubRole requestSubRole6() { return _values[_REQUESTSUBROLE6]; }
  public static RequestSubRole requestSubRole7() { return _values[_REQUESTSUBROLE7]; }
  public static RequestSubRole requestSubRole8() { return _values[_REQUESTSUBROLE8]; }
  public static RequestSubRole requestSubRole9() { return _values[_REQUESTSUBROLE9]; }
  public static RequestSubRole requestSubRole10() { return _values[_REQUESTSUBROLE10]; }
  public static RequestSubRole requestSubRole11() { return _values[_REQUESTSUBROLE11]; }
  public static RequestSubRole requestSubRole12() { return _values[_REQUESTSUBROLE12]; }
  public static RequestSubRole requestSubRole13() { return _values[_REQUESTSUBROLE13]; }
  public static RequestSubRole requestSubRole14() { return _values[_REQUESTSUBROLE14]; }
  public static RequestSubRole requestSubRoleReserved() { return _values[_REQUESTSUBROLERESERVED]; }

  public static RequestSubRole ValueOf(int _value) {
    // Example: ValueOf(3) returns the shared requestSubRole3 object. ValueOf(20) returns
    // __undefined.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RequestSubRole"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Sixteen values need exactly four bits under PER.
    index = (int)buffer.DecodeConsWholeNumber(16);
    if (index >= 16) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // An out-of-range value throws before any bits are written. Sub-role 9 is written as 9 in a
    // range of sixteen.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 16);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RequestSubRole";
    // The element is named after the sub-role, for example requestSubRole2 for value 2.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Only the exact names in _names match. "requestSubRoleUnknown", spelled with a lower-case k,
    // returns -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    // The JSON form is the plain name, identical to ToString.
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    // Writes one line of the form name = value at the given indent level.
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
