/*
 * Represents a two-value enumeration whose second value, temporaryCenDsrcTolling, lies after the
 * extension marker, and converts it between numbers, names and the PER, JSON and XML forms. The
 * static constructor fills _values once. ValueOf and the factories hand out those shared objects,
 * and any other number gets the single __undefined instance. Names come from _names by index, and
 * ParseValue maps a name back to its index.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Kind of protected communication zone (ITS-Container).
/// <code>
/// ProtectedZoneType ::= ENUMERATED { permanentCenDsrcTolling (0), ..., temporaryCenDsrcTolling (1) }
/// </code>
/// </summary>
public class ProtectedZoneType : Asn1Enumerated {
  public const int _PERMANENTCENDSRCTOLLING = 0;
  public const int _TEMPORARYCENDSRCTOLLING = 1;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "permanentCenDsrcTolling", "temporaryCenDsrcTolling"
  };
  /// <summary>
  /// _values takes its length from _names, so _names must stay declared above it. Static field
  /// initializers run in text order, and a _names declared later would still be null at this point.
  /// </summary>
  private static readonly ProtectedZoneType[] _values = new ProtectedZoneType[_names.Length];
  private static readonly ProtectedZoneType __undefined = new ProtectedZoneType(__UNDEFINED);

  static ProtectedZoneType() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new ProtectedZoneType(i);
  }

  protected ProtectedZoneType(int value_) : base(value_) {}

  public static ProtectedZoneType permanentCenDsrcTolling() { return _values[_PERMANENTCENDSRCTOLLING]; }
  public static ProtectedZoneType temporaryCenDsrcTolling() { return _values[_TEMPORARYCENDSRCTOLLING]; }

  public static ProtectedZoneType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "ProtectedZoneType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 1 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // Worked cases: extension index 0 gives 1, which is temporaryCenDsrcTolling. Index 1 gives
      // 2, which is not below 2 and becomes __UNDEFINED.
      value_ = (1 + index < _values.Length) ? 1 + index : __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(1);
      // The root holds only one value, so any root index other than 0 is rejected.
      if (index >= 1) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // Example: temporaryCenDsrcTolling (1) sets the extension bit and writes 1 - 1 = 0.
    // permanentCenDsrcTolling (0) clears the bit and writes 0 in a range of one value.
    bool extbit = mValue >= 1;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 1);
    else buffer.EncodeConsWholeNumber(mValue, 1);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "ProtectedZoneType";
    // An undefined value has no name and is passed to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Array.IndexOf matches exactly and is case-sensitive, so any spelling not in _names gives
    // -999.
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
