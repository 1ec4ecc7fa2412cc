/*
 * Represents sixteen importance levels, 0 through 15, in a closed enumeration with no extension
 * marker, and converts them between numbers, names and the PER, JSON and XML forms. The static
 * constructor fills _values with one shared instance per level, and the sixteen factories and
 * ValueOf return those instances. Any other number maps to the single __undefined instance, whose
 * value is -999. Names are looked up in _names by value, and ParseValue maps a name back to its
 * position. Under PER a level is a constrained number in a range of sixteen, with no extension
 * bit.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Importance of a signal request (DSRC).
/// <code>
/// RequestImportanceLevel ::= ENUMERATED {
///   requestImportanceLevelUnKnown (0), requestImportanceLevel1 (1), ... requestImportanceLevel14 (14),
///   requestImportanceReserved (15)
/// }
/// </code>
/// </summary>
public class RequestImportanceLevel : Asn1Enumerated {
  public const int _REQUESTIMPORTANCELEVELUNKNOWN = 0;
  public const int _REQUESTIMPORTANCELEVEL1       = 1;
  public const int _REQUESTIMPORTANCELEVEL2       = 2;
  public const int _REQUESTIMPORTANCELEVEL3       = 3;
  public const int _REQUESTIMPORTANCELEVEL4       = 4;
  public const int _REQUESTIMPORTANCELEVEL5       = 5;
  public const int _REQUESTIMPORTANCELEVEL6       = 6;
  public const int _REQUESTIMPORTANCELEVEL7       = 7;
  public const int _REQUESTIMPORTANCELEVEL8       = 8;
  public const int _REQUESTIMPORTANCELEVEL9       = 9;
  public const int _REQUESTIMPORTANCELEVEL10      = 10;
  public const int _REQUESTIMPORTANCELEVEL11      = 11;
  public const int _REQUESTIMPORTANCELEVEL12      = 12;
  public const int _REQUESTIMPORTANCELEVEL13      = 13;
  public const int _REQUESTIMPORTANCELEVEL14      = 14;
  public const int _REQUESTIMPORTANCERESERVED     = 15;
  /// <summary>
  /// Marks a number with no matching level. ParseValue returns it for an unknown name, and ValueOf
  /// turns it into __undefined.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "requestImportanceLevelUnKnown", "requestImportanceLevel1", "requestImportanceLevel2", "requestImportanceLevel3",
    "requestImportanceLevel4", "requestImportanceLevel5", "requestImportanceLevel6", "requestImportanceLevel7",
    "requestImportanceLevel8", "requestImportanceLevel9", "requestImportanceLevel10", "requestImportanceLevel11",
    "requestImportanceLevel12", "requestImportanceLevel13", "requestImportanceLevel14", "requestImportanceReserved"
  };
  /// <summary>
  /// Sized from _names, which is initialized first because static field initializers run in text
  /// order. The sixteen entries are created in the static constructor.
  /// </summary>
  private static readonly RequestImportanceLevel[] _values = new RequestImportanceLevel[_names.Length];
  /// <summary>
  /// Created during static initialization, before the static constructor body runs, and shared by
  /// every out-of-range ValueOf call.
  /// </summary>
  private static readonly RequestImportanceLevel __undefined = new RequestImportanceLevel(__UNDEFINED);

  static RequestImportanceLevel() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    // Entry i holds a level whose value is i. This is what lets ValueOf and the factories index
    // _values by value.
    for (int i = 0; i < _values.Length; i++) _values[i] = new RequestImportanceLevel(i);
  }

  /// <summary>
  /// Protected, so code outside this class and its subclasses gets instances only from the
  /// factories or ValueOf.
  /// </summary>
  protected RequestImportanceLevel(int value_) : base(value_) {}

  /// <summary>
  /// Each factory returns the shared entry, so repeated calls give the same object.
  /// </summary>
  public static RequestImportanceLevel requestImportanceLevelUnKnown() { return _values[_REQUESTIMPORTANCELEVELUNKNOWN]; }
  public static RequestImportanceLevel requestImportanceLevel1() { return _values[_REQUESTIMPORTANCELEVEL1]; }
  public static RequestImportanceLevel requestImportanceLevel2() { return _values[_REQUESTIMPORTANCELEVEL2]; }
  public static RequestImportanceLevel requestImportanceLevel3() { return _values[_REQUESTIMPORTANCELEVEL3]; }
  public static RequestImportanceLevel requestImportanceLevel4() { return _values[_REQUESTIMPORTANCELEVEL4]; }
  public static RequestImportanceLevel requestImportanceLevel5() { return _values[_REQUESTIMPORTANCELEVEL5]; }
  public static RequestImportanceLevel requestImportanceLevel6() { return _values[_REQUESTIMPORTANCELEVEL6]; }
  public static RequestImportanceLevel requestImportanceLevel7() { return _values[_REQUESTIMPORTANCELEVEL7]; }
  public static RequestImportanceLevel requestImportanceLevel8() { return _values[_REQUESTIMPORTANCELEVEL8]; }
  public static RequestImportanceLevel requestImportanceLevel9() { return _values[_REQUESTIMPORTANCELEVEL9]; }
  public static RequestImportanceLevel requestImportanceLevel10() { return _values[_REQUESTIMPORTANCELEVEL10]; }
  public static RequestImportanceLevel requestImportanceLevel11() { return _values[_REQUESTIMPORTANCELEVEL11]; }
  public static RequestImportanceLevel requestImportanceLevel12() { return _values[_REQUESTIMPORTANCELEVEL12]; }
  public static RequestImportanceLevel requestImportanceLevel13() { return _values[_REQUESTIMPORTANCELEVEL13]; }
  public static RequestImportanceLevel requestImportanceLevel14() { return _values[_REQUESTIMPORTANCELEVEL14]; }
  public static RequestImportanceLevel requestImportanceReserved() { return _values[_REQUESTIMPORTANCERESERVED]; }

  public static RequestImportanceLevel ValueOf(int _value) {
    // Example: ValueOf(15) gives requestImportanceReserved. ValueOf(16) or ValueOf(-1) gives
    // __undefined.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RequestImportanceLevel"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // A range of sixteen is read as a four-bit field holding 0..15.
    index = (int)buffer.DecodeConsWholeNumber(16);
    if (index >= 16) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // The range check runs before anything is written, so __undefined (-999) fails with no output.
    // Level 14 is written as 14 in four bits.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 16);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RequestImportanceLevel";
    // A defined level is written as an element named after the value. -999 has no name and goes to
    // the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Array.IndexOf compares exactly, so "requestImportanceLevelUnknown" with a lower-case k is
    // not found and gives -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    // JSON uses the same names as ToString, so an undefined value is written as "UNDEFINED", and
    // reading that back gives -999.
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    // Prints one line of the form name = value, for example level = requestImportanceLevel3.
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
