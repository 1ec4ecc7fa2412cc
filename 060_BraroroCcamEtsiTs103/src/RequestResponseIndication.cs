/*
 * Represents the two-value request/response enumeration as shared instances, and converts it to
 * and from PER, JSON, XER and printed text. Values 0 and 1 each get one instance in the static
 * constructor, and ValueOf hands those out. For anything else, ValueOf returns one shared -999
 * instance. PER decoding returns a bare int that the caller passes to ValueOf, while the text
 * parsers return the index from the same name table that ToString reads.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Whether a message is a request or a response (ITS-Container).
/// <code>
/// RequestResponseIndication ::= ENUMERATED {request(0), response(1)}
/// </code>
/// </summary>
public class RequestResponseIndication : Asn1Enumerated {
  public const int _REQUEST  = 0;
  public const int _RESPONSE = 1;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "request", "response"
  };
  private static readonly RequestResponseIndication[] _values = new RequestResponseIndication[_names.Length];
  private static readonly RequestResponseIndication __undefined = new RequestResponseIndication(__UNDEFINED);

  static RequestResponseIndication() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new RequestResponseIndication(i);
  }

  protected RequestResponseIndication(int value_) : base(value_) {}

  public static RequestResponseIndication request() { return _values[_REQUEST]; }
  public static RequestResponseIndication response() { return _values[_RESPONSE]; }

  public static RequestResponseIndication ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "RequestResponseIndication"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // Decodes a constrained whole number over two values; an index of 2 or more throws before any
    // value is returned.
    index = (int)buffer.DecodeConsWholeNumber(2);
    if (index >= 2) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Only 0 and 1 pass this check, so the -999 instance from ValueOf throws here instead of being
    // written.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    buffer.EncodeConsWholeNumber(mValue, 2);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RequestResponseIndication";
    // Values outside the name table fall back to the base encoder rather than writing a name.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    int index = Array.IndexOf(_names, value_);
    // The match is exact and case-sensitive: ParseValue("response") gives 1, while "Response" or
    // null gives -999.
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
