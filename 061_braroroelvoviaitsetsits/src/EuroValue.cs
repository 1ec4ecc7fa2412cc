/*
 * Represents the sixteen-value Euro class enumeration, in which the reserved entries are ordinary
 * named values, as a cache of shared instances. Each instance converts to and from its integer,
 * its name, and its PER, JSON and XER forms. PER uses one whole number bounded by 16 with no
 * extension bit. The static constructor fills the cache that the factory methods and ValueOf read.
 * Integers outside 0..15 map to one shared undefined instance, which the PER encoder rejects.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Euro emission class (EfcDsrcApplication).
/// <code>
/// EuroValue ::= ENUMERATED {
///   noEntry (0), euro-1 (1), euro-2 (2), euro-3 (3), euro-4 (4), euro-5 (5), euro-6 (6), reservedForUse1 (7),
///   reservedForUse2 (8), reservedForUse3 (9), reservedForUse4 (10), reservedForUse5 (11), reservedForUse6 (12),
///   reservedForUse7 (13), reservedForUse8 (14), reservedForUse9 (15)
/// }
/// </code>
/// </summary>
public class EuroValue : Asn1Enumerated {
  public const int _NOENTRY         = 0;
  public const int _EURO_1          = 1;
  public const int _EURO_2          = 2;
  public const int _EURO_3          = 3;
  public const int _EURO_4          = 4;
  public const int _EURO_5          = 5;
  public const int _EURO_6          = 6;
  public const int _RESERVEDFORUSE1 = 7;
  public const int _RESERVEDFORUSE2 = 8;
  public const int _RESERVEDFORUSE3 = 9;
  public const int _RESERVEDFORUSE4 = 10;
  public const int _RESERVEDFORUSE5 = 11;
  public const int _RESERVEDFORUSE6 = 12;
  public const int _RESERVEDFORUSE7 = 13;
  public const int _RESERVEDFORUSE8 = 14;
  public const int _RESERVEDFORUSE9 = 15;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "noEntry", "euro-1", "euro-2", "euro-3", "euro-4", "euro-5", "euro-6", "reservedForUse1", "reservedForUse2",
    "reservedForUse3", "reservedForUse4", "reservedForUse5", "reservedForUse6", "reservedForUse7", "reservedForUse8",
    "reservedForUse9"
  };
  /// <summary>
  /// Sized from _names, whose order must match the constants above, because each value is the index
  /// of its name.
  /// </summary>
  private static readonly EuroValue[] _values = new EuroValue[_names.Length];
  private static readonly EuroValue __undefined = new EuroValue(__UNDEFINED);

  static EuroValue() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
    // Field initializers have already run, so __undefined exists before this loop fills slots
    // 0..15.
    for (int i = 0; i < _values.Length; i++) _values[i] = new EuroValue(i);
  }

  protected EuroValue(int value_) : base(value_) {}

  public static EuroValue noEntry() { return _values[_NOENTRY]; }
  /// <summary>
  /// Factory names use underscores, but the names used for text forms keep the hyphen, such as
  /// "euro-1".
  /// </summary>
  public static EuroValue euro_1() { return _values[_EURO_1]; }
  public static EuroValue euro_2() { return _values[_EURO_2]; }
  public static EuroValue euro_3() { return _values[_EURO_3]; }
  public static EuroValue euro_4() { return _values[_EURO_4]; }
  public static EuroValue euro_5() { return _values[_EURO_5]; }
  public static EuroValue euro_6() { return _values[_EURO_6]; }
  /// <summary>
  /// Reserved values are full members of the cache, so they encode and print like any other value.
  /// </summary>
  public static EuroValue reservedForUse1() { return _values[_RESERVEDFORUSE1]; }
  public static EuroValue reservedForUse2() { return _values[_RESERVEDFORUSE2]; }
  public static EuroValue reservedForUse3() { return _values[_RESERVEDFORUSE3]; }
  public static EuroValue reservedForUse4() { return _values[_RESERVEDFORUSE4]; }
  public static EuroValue reservedForUse5() { return _values[_RESERVEDFORUSE5]; }
  public static EuroValue reservedForUse6() { return _values[_RESERVEDFORUSE6]; }
  public static EuroValue reservedForUse7() { return _values[_RESERVEDFORUSE7]; }
  public static EuroValue reservedForUse8() { return _values[_RESERVEDFORUSE8]; }
  public static EuroValue reservedForUse9() { return _values[_RESERVEDFORUSE9]; }

  /// <summary>
  /// For example, ValueOf(7) returns reservedForUse1, and ValueOf(16) returns __undefined.
  /// </summary>
  public static EuroValue ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "EuroValue"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(16);
    // An index of 16 or more throws instead of being returned.
    if (index >= 16) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example, euro-5 writes 5 bounded by 16, and reservedForUse9 writes 15.
    buffer.EncodeConsWholeNumber(mValue, 16);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "EuroValue";
    // Named values are written by their text names; only values outside the table fall back to the
    // base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Names are matched exactly with their hyphen: "euro-1" gives 1, while "euro_1" or "Euro-1"
  /// gives __UNDEFINED.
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
