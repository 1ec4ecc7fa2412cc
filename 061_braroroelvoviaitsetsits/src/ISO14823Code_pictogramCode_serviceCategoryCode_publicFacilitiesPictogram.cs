/*
 * Represents a one-value extensible enumeration as a small set of shared instances. The static
 * constructor fills _values with one object per root value. ValueOf and the named factory hand
 * those objects out, and a single shared object holding -999 stands for anything out of range.
 * DecodeEnumValue and the PER Encode mirror each other: an extension bit, then either a
 * constrained index or an offset past the root values. JSON, XER, ToString and Print all read the
 * _names table, and ParseValue maps a name back to its index.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Public facilities pictogram category (GDD).
/// <code>
/// ISO14823Code-pictogramCode-serviceCategoryCode-publicFacilitiesPictogram ::= ENUMERATED { publicFacilities, ... }
/// </code>
/// </summary>
public class ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram : Asn1Enumerated {
  public const int _PUBLICFACILITIES = 0;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "publicFacilities"
  };
  /// <summary>
  /// Sized from _names and filled by the static constructor, so every lookup bounds-checks against
  /// this length.
  /// </summary>
  private static readonly ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram[] _values = new ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram[_names.Length];
  private static readonly ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram __undefined = new ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram(__UNDEFINED);

  static ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram(i);
  }

  protected ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram(int value_) : base(value_) {}

  public static ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram publicFacilities() { return _values[_PUBLICFACILITIES]; }

  public static ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram ValueOf(int _value) {
    // Any value outside 0.._values.Length-1, -999 included, returns the shared undefined object
    // instead of throwing.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "ISO14823Code-pictogramCode-serviceCategoryCode-publicFacilitiesPictogram"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 1 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // Offsets count past the single root value, and _values has only one entry, so the test
      // fails for every offset; index 0 gives 1 < 1, which is false, and -999 is returned rather
      // than an exception.
      value_ = (1 + index < _values.Length) ? 1 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(1);
      // A constrained number over one value can only be 0, so a reported index of 1 or more is
      // rejected.
      if (index >= 1) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Only 0 passes this check, so the bit written is false and 0 follows as a constrained number
    // over one value.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    bool extbit = mValue >= 1;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 1);
    else buffer.EncodeConsWholeNumber(mValue, 1);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "ISO14823Code-pictogramCode-serviceCategoryCode-publicFacilitiesPictogram";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Matching is exact and case-sensitive; an unknown or null name gives -999.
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
