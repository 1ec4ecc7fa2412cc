/*
 * Represents the extensible two-value ambient or road condition category as a cache of shared
 * instances and converts each one to and from its integer, its name, and its PER, JSON and XER
 * forms. PER writes an extension bit first, then either a whole number bounded by 2 or a small
 * non-negative number counted on from the root values. The static constructor fills the cache that
 * the factory methods and ValueOf return. Out-of-range integers map to one shared undefined
 * instance.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Ambient or road condition pictogram category (GDD).
/// <code>
/// ISO14823Code-pictogramCode-serviceCategoryCode-ambientOrRoadConditionPictogram ::= ENUMERATED {
///   ambientCondition, roadCondition, ...
/// }
/// </code>
/// </summary>
public class ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram : Asn1Enumerated {
  public const int _AMBIENTCONDITION = 0;
  public const int _ROADCONDITION    = 1;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "ambientCondition", "roadCondition"
  };
  /// <summary>
  /// Sized from _names, so the cache holds exactly the two root values and no extension entries.
  /// </summary>
  private static readonly ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram[] _values = new ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram[_names.Length];
  private static readonly ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram __undefined = new ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram(__UNDEFINED);

  static ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
    // Field initializers have already run, so __undefined is built before slots 0 and 1 are filled
    // here.
    for (int i = 0; i < _values.Length; i++) _values[i] = new ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram(i);
  }

  protected ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram(int value_) : base(value_) {}

  public static ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram ambientCondition() { return _values[_AMBIENTCONDITION]; }
  public static ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram roadCondition() { return _values[_ROADCONDITION]; }

  /// <summary>
  /// For example, ValueOf(1) returns roadCondition, while ValueOf(2) returns __undefined.
  /// </summary>
  public static ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "ISO14823Code-pictogramCode-serviceCategoryCode-ambientOrRoadConditionPictogram"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 2 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // The cache ends at index 1, so 2 + index never falls inside it. An extension index of 0
      // gives 2, which is not below 2, so the result is __UNDEFINED.
      value_ = (2 + index < _values.Length) ? 2 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(2);
      // In the root branch, an index of 2 or more throws rather than being returned.
      if (index >= 2) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // The check above rejects values of 2 or more, so extbit is false for every value that gets
    // here. For example, roadCondition writes bit 0 and then 1 bounded by 2.
    bool extbit = mValue >= 2;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 2);
    else buffer.EncodeConsWholeNumber(mValue, 2);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "ISO14823Code-pictogramCode-serviceCategoryCode-ambientOrRoadConditionPictogram";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// "roadCondition" parses to 1; "RoadCondition" gives __UNDEFINED.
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
