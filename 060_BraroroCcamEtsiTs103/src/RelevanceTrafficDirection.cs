/*
 * Maps the four-value RelevanceTrafficDirection enumeration to shared instances, and converts it
 * to and from PER, JSON, XER and printed text. The static constructor builds one cached instance
 * for each value from 0 to 3. Any other value maps to a single shared instance holding -999, which
 * prints as UNDEFINED and cannot be PER-encoded. PER decoding is static and returns a plain int,
 * so the caller turns it into an instance through ValueOf. Text forms go through ParseValue, which
 * looks names up in the same table that ToString reads.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Traffic direction an event is relevant to (ITS-Container).
/// <code>
/// RelevanceTrafficDirection ::= ENUMERATED {
///   allTrafficDirections(0), upstreamTraffic(1), downstreamTraffic(2), oppositeTraffic(3)
/// }
/// </code>
/// </summary>
public class RelevanceTrafficDirection : Asn1Enumerated {
  public const int _ALLTRAFFICDIRECTIONS = 0;
  public const int _UPSTREAMTRAFFIC      = 1;
  public const int _DOWNSTREAMTRAFFIC    = 2;
  public const int _OPPOSITETRAFFIC      = 3;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "allTrafficDirections", "upstreamTraffic", "downstreamTraffic", "oppositeTraffic"
  };
  /// <summary>
  /// Static initializers run in text order, so _names must stay above this line for its length (4)
  /// to size this array.
  /// </summary>
  private static readonly RelevanceTrafficDirection[] _values = new RelevanceTrafficDirection[_names.Length];
  private static readonly RelevanceTrafficDirection __undefined = new RelevanceTrafficDirection(__UNDEFINED);

  static RelevanceTrafficDirection() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    // Slot i holds the instance for value i, so lookups by value index straight into the array.
    for (int i = 0; i < _values.Length; i++) _values[i] = new RelevanceTrafficDirection(i);
  }

  protected RelevanceTrafficDirection(int value_) : base(value_) {}

  public static RelevanceTrafficDirection allTrafficDirections() { return _values[_ALLTRAFFICDIRECTIONS]; }
  public static RelevanceTrafficDirection upstreamTraffic() { return _values[_UPSTREAMTRAFFIC]; }
  public static RelevanceTrafficDirection downstreamTraffic() { return _values[_DOWNSTREAMTRAFFIC]; }
  public static RelevanceTrafficDirection oppositeTraffic() { return _values[_OPPOSITETRAFFIC]; }

  public static RelevanceTrafficDirection ValueOf(int _value) {
    // Example: ValueOf(2) gives the shared downstreamTraffic object, while ValueOf(4) or
    // ValueOf(-1) gives the shared -999 object rather than null.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RelevanceTrafficDirection"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    index = (int)buffer.DecodeConsWholeNumber(4);
    // Any decoded index of 4 or more is rejected here, and the result is the raw value rather than
    // an instance.
    if (index >= 4) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 4);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RelevanceTrafficDirection";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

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
