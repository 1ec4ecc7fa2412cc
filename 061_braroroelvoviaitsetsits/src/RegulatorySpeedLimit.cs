/*
 * Holds a required pair, a SpeedLimitType and a Velocity, and moves it to and from JSON, PER and
 * XML. Every encoder writes type before speed. Each decoder first calls Init to null both fields
 * and then fills them. The JSON and PER encoders throw Asn1MissingRequiredException when a field
 * is null. GetElementCount, GetElementValue and GetElementName expose the same two fields at
 * indexes 0 and 1, and Equals and GetHashCode compare the fields by value.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// A speed limit and its kind (DSRC).
/// <code>
/// RegulatorySpeedLimit ::= SEQUENCE {
///   type SpeedLimitType,
///   speed Velocity
/// }
/// </code>
/// </summary>
public class RegulatorySpeedLimit : Asn1Seq, Asn1XerDecodeMethod {
  public SpeedLimitType type;
  public Velocity speed;

  public override string AsnTypeName { get { return "RegulatorySpeedLimit"; } }

  static RegulatorySpeedLimit() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public RegulatorySpeedLimit() {
    // Both fields start null and must be set before encoding.
    Init();
  }

  /// <summary>
  /// No null check is made here. A null field is caught by the JSON and PER encoders.
  /// </summary>
  public RegulatorySpeedLimit(SpeedLimitType type_, Velocity speed_) {
    type = type_;
    speed = speed_;
  }

  public override void Init() {
    // Decoders call Init first so that no field from an earlier decode survives and the
    // missing-field checks see null for anything not read.
    type = null;
    speed = null;
  }

  public override bool Equals(object obj) {
    if (this == obj) return true;
    // The is test also accepts an instance of a subclass.
    if (!(obj is RegulatorySpeedLimit)) return false;
    RegulatorySpeedLimit that = (RegulatorySpeedLimit)obj;
    // Two null fields count as equal. Null against non-null does not.
    if (type == null) {
      if (that.type != null) return false;
    }
    else if (!type.Equals(that.type)) return false;
    if (speed == null) {
      if (that.speed != null) return false;
    }
    else if (!speed.Equals(that.speed)) return false;
    return true;
  }

  public override int GetHashCode() {
    int _result = 1;
    // Example: with both fields null the hash is 1. With only type set, to hash h, it is 31 + h.
    // With both set, it is 31 * (31 + h) + s, where s is the hash of speed.
    if (type != null) _result = 31 * _result + type.GetHashCode();
    if (speed != null) _result = 31 * _result + speed.GetHashCode();
    return _result;
  }

  public override int GetElementCount() {
    return 2;
  }

  public override object GetElementValue(int index) {
    switch (index) {
      case 0: return type;
      case 1: return speed;
      default: return null;
    }
  }

  public override string GetElementName(int index) {
    switch (index) {
      case 0: return "type";
      case 1: return "speed";
      default: return null;
    }
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    Init();
    // One flag per field, index 0 for type and 1 for speed, detects a field that appears twice.
    bool[] _eleFlags = new bool[2];
    buffer.ReadCharacter('{');
    // Fields are accepted in any order, separated by commas. An empty object {} skips the loop and
    // then fails the check for type.
    if (buffer.NextCharacterIsNot('}')) {
      while (true) {
        string elemName = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (elemName.Equals("type")) {
          if (_eleFlags[0]) throw new Asn1SetDuplicateException("type");
          _eleFlags[0] = true;
          // The enum arrives as a JSON string holding its name, which is parsed and mapped through
          // ValueOf.
          type = SpeedLimitType.ValueOf(SpeedLimitType.ParseJSONValue(buffer.ReadString()));
        }
        else if (elemName.Equals("speed")) {
          if (_eleFlags[1]) throw new Asn1SetDuplicateException("speed");
          _eleFlags[1] = true;
          speed = new Velocity();
          speed.Decode(buffer);
        }
        else throw new Asn1Exception("unexpected elem: " + elemName);
        if (!buffer.NextCharacterIs(',')) break;
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter('}');
    // These checks run after the closing brace, so a field left out anywhere in the object is
    // reported.
    if (type == null) throw new Asn1MissingRequiredException("type");
    if (speed == null) throw new Asn1MissingRequiredException("speed");
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.Write('{');
    outstream.IncrLevel();
    if (type == null) throw new Asn1MissingRequiredException("type");
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("type");
    outstream.Write("\":");
    type.Encode(outstream);
    if (speed == null) throw new Asn1MissingRequiredException("speed");
    // A comma goes only between the two fields, because both are always written.
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("speed");
    outstream.Write("\":");
    speed.Encode(outstream);
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Neither field is optional and there is no extension marker, so PER carries no presence bits.
    // The fields are read back to back in declaration order, which must match the encoder's order.
    Init();
    // Start and end events bracket each field under its name. The PER and XML encoders emit the
    // same pairs.
    buffer.Context.EventDispatcher.StartElement("type", -1);
    type = SpeedLimitType.ValueOf(SpeedLimitType.DecodeEnumValue(buffer));
    buffer.Context.EventDispatcher.EndElement("type", -1);
    buffer.Context.EventDispatcher.StartElement("speed", -1);
    speed = new Velocity();
    speed.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("speed", -1);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (type == null) throw new Asn1MissingRequiredException("type");
    buffer.Context.EventDispatcher.StartElement("type", -1);
    type.Encode(buffer);
    buffer.Context.EventDispatcher.EndElement("type", -1);
    if (speed == null) throw new Asn1MissingRequiredException("speed");
    buffer.Context.EventDispatcher.StartElement("speed", -1);
    speed.Encode(buffer);
    buffer.Context.EventDispatcher.EndElement("speed", -1);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    Init();
    // Unless decoding as a group, an empty wrapper such as <RegulatorySpeedLimit/> holds no type
    // and is rejected at once.
    if (!asGroup && reader.IsEmptyElement) throw new Asn1MissingRequiredException("type");
    // As a group, the reader is already on the first child. Otherwise it first steps past the
    // wrapper's start tag.
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    }
    if (reader.NodeType != XmlNodeType.Element) throw new Asn1MissingRequiredException("type");
    if (!reader.LocalName.Equals("type")) throw new Asn1XmlUnexpElemExc(reader.LocalName);
    // An enumerated value is written as an empty element named after the value.
    if (reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
    reader.Read();
    reader.MoveToContent();
    // The reader now sits on the child element whose name is the enumerated value. That name is
    // parsed and passed through ValueOf.
    type = SpeedLimitType.ValueOf(SpeedLimitType.ParseValue(reader.LocalName));
    // These reads step past the empty value element and then past </type>, leaving the reader on
    // the next element, which must be speed.
    reader.Read();
    reader.MoveToContent();
    reader.Read();
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    if (reader.NodeType != XmlNodeType.Element) throw new Asn1MissingRequiredException("speed");
    if (!reader.LocalName.Equals("speed")) throw new Asn1XmlUnexpElemExc(reader.LocalName);
    speed = new Velocity();
    speed.Decode(reader, false);
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    // Outside group mode, nothing may follow speed except the wrapper's end tag, and the final
    // Read moves past it.
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
      reader.Read();
    }
  }

  /// <summary>
  /// Writes a wrapper named elemName, or RegulatorySpeedLimit when elemName is null, with type and
  /// speed as child elements in that order.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "RegulatorySpeedLimit";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement("type", -1);
    type.Encode(buffer, "type");
    buffer.Context.EventDispatcher.EndElement("type", -1);
    buffer.Context.EventDispatcher.StartElement("speed", -1);
    speed.Encode(buffer, "speed");
    buffer.Context.EventDispatcher.EndElement("speed", -1);
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    // Null fields are left out of the printout.
    if (type != null) type.Print(_out, "type", _level + 1);
    if (speed != null) speed.Print(_out, "speed", _level + 1);
    Indent(_out, _level);
    _out.WriteLine("}");
  }
}
}
