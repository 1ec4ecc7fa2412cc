/*
 * Holds an ItsPduHeader together with a SignalStatusMessage and converts the pair to and from
 * JSON, PER and XER, with equality, hashing and printing. Both fields are required. Each decoder
 * calls Init to clear them first and throws Asn1MissingRequiredException when one is absent. PER
 * and XER take the fields in fixed order, header then ssem, while JSON accepts either order. PER
 * decoding and encoding, and XER encoding, wrap each field in StartElement and EndElement calls on
 * the event dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Signal status extended message: the answer to SREM (SSEM-PDU-Descriptions).
/// <code>
/// SSEM ::= SEQUENCE {
///   header ItsPduHeader,
///   ssem SignalStatusMessage
/// }
/// </code>
/// </summary>
public class SSEM : Asn1Seq, Asn1XerDecodeMethod {
  public ItsPduHeader header;
  public SignalStatusMessage ssem;

  public override string AsnTypeName { get { return "SSEM"; } }

  static SSEM() {
    Asn1Type._SetKey2(_SSEM_PDU_DescriptionsValues._rtkey);
    Asn1Type._SetLicLocation(_SSEM_PDU_DescriptionsValues._licLocation);
  }

  public SSEM() {
    Init();
  }

  /// <summary>
  /// Stores the two given objects as they are, without checks; a null field is only caught later by
  /// the PER and JSON encoders.
  /// </summary>
  public SSEM(ItsPduHeader header_, SignalStatusMessage ssem_) {
    header = header_;
    ssem = ssem_;
  }

  public override void Init() {
    header = null;
    ssem = null;
  }

  /// <summary>
  /// Fields compare through their own Equals, and two null fields count as equal, so two freshly
  /// constructed instances are equal.
  /// </summary>
  public override bool Equals(object obj) {
    if (this == obj) return true;
    if (!(obj is SSEM)) return false;
    SSEM that = (SSEM)obj;
    if (header == null) {
      if (that.header != null) return false;
    }
    else if (!header.Equals(that.header)) return false;
    if (ssem == null) {
      if (that.ssem != null) return false;
    }
    else if (!ssem.Equals(that.ssem)) return false;
    return true;
  }

  public override int GetHashCode() {
    // Null fields are skipped rather than counted as zero. Example: a header hash of 2 and an ssem
    // hash of 5 give 31 * (31 * 1 + 2) + 5 = 1028.
    int _result = 1;
    if (header != null) _result = 31 * _result + header.GetHashCode();
    if (ssem != null) _result = 31 * _result + ssem.GetHashCode();
    return _result;
  }

  public override int GetElementCount() {
    return 2;
  }

  /// <summary>
  /// Index 0 is header and index 1 is ssem, matching GetElementName; any other index gives null.
  /// </summary>
  public override object GetElementValue(int index) {
    switch (index) {
      case 0: return header;
      case 1: return ssem;
      default: return null;
    }
  }

  public override string GetElementName(int index) {
    switch (index) {
      case 0: return "header";
      case 1: return "ssem";
      default: return null;
    }
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    Init();
    // One flag per field (index 0 for header, 1 for ssem), so a name seen twice throws instead of
    // overwriting the first value.
    bool[] _eleFlags = new bool[2];
    buffer.ReadCharacter('{');
    // An empty object skips the loop and then fails the header check below.
    if (buffer.NextCharacterIsNot('}')) {
      while (true) {
        string elemName = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (elemName.Equals("header")) {
          if (_eleFlags[0]) throw new Asn1SetDuplicateException("header");
          _eleFlags[0] = true;
          header = new ItsPduHeader();
          header.Decode(buffer);
        }
        else if (elemName.Equals("ssem")) {
          if (_eleFlags[1]) throw new Asn1SetDuplicateException("ssem");
          _eleFlags[1] = true;
          ssem = new SignalStatusMessage();
          ssem.Decode(buffer);
        }
        else throw new Asn1Exception("unexpected elem: " + elemName);
        // Elements are comma separated; anything other than a comma ends the list and must then be
        // the closing brace.
        if (!buffer.NextCharacterIs(',')) break;
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter('}');
    // Checked after the closing brace, so a missing field is reported whatever order the other
    // field came in.
    if (header == null) throw new Asn1MissingRequiredException("header");
    if (ssem == null) throw new Asn1MissingRequiredException("ssem");
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.Write('{');
    outstream.IncrLevel();
    // The opening brace is already written when this throws, so a failed call leaves partial
    // output in the stream.
    if (header == null) throw new Asn1MissingRequiredException("header");
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("header");
    outstream.Write("\":");
    header.Encode(outstream);
    if (ssem == null) throw new Asn1MissingRequiredException("ssem");
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("ssem");
    outstream.Write("\":");
    ssem.Encode(outstream);
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  /// <summary>
  /// Nothing is read before header: both fields are mandatory and are decoded back to back in
  /// declared order.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    Init();
    buffer.Context.EventDispatcher.StartElement("header", -1);
    header = new ItsPduHeader();
    header.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("header", -1);
    buffer.Context.EventDispatcher.StartElement("ssem", -1);
    ssem = new SignalStatusMessage();
    ssem.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("ssem", -1);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (header == null) throw new Asn1MissingRequiredException("header");
    buffer.Context.EventDispatcher.StartElement("header", -1);
    header.Encode(buffer);
    buffer.Context.EventDispatcher.EndElement("header", -1);
    if (ssem == null) throw new Asn1MissingRequiredException("ssem");
    buffer.Context.EventDispatcher.StartElement("ssem", -1);
    ssem.Encode(buffer);
    buffer.Context.EventDispatcher.EndElement("ssem", -1);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    Init();
    // With asGroup false the reader sits on the SSEM start tag, so an empty element means no
    // header. With asGroup true the caller owns the surrounding tags.
    if (!asGroup && reader.IsEmptyElement) throw new Asn1MissingRequiredException("header");
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    }
    if (reader.NodeType != XmlNodeType.Element) throw new Asn1MissingRequiredException("header");
    if (!reader.LocalName.Equals("header")) throw new Asn1XmlUnexpElemExc(reader.LocalName);
    header = new ItsPduHeader();
    header.Decode(reader, false);
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    if (reader.NodeType != XmlNodeType.Element) throw new Asn1MissingRequiredException("ssem");
    if (!reader.LocalName.Equals("ssem")) throw new Asn1XmlUnexpElemExc(reader.LocalName);
    ssem = new SignalStatusMessage();
    ssem.Decode(reader, false);
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
    // Only the enclosing end tag may remain, so a further element is rejected; then Read consumes
    // that end tag.
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
      reader.Read();
    }
  }

  /// <summary>
  /// Both fields must be set before this call, because unlike the PER and JSON encoders this method
  /// has no missing-field check.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "SSEM";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement("header", -1);
    header.Encode(buffer, "header");
    buffer.Context.EventDispatcher.EndElement("header", -1);
    buffer.Context.EventDispatcher.StartElement("ssem", -1);
    ssem.Encode(buffer, "ssem");
    buffer.Context.EventDispatcher.EndElement("ssem", -1);
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (header != null) header.Print(_out, "header", _level + 1);
    if (ssem != null) ssem.Print(_out, "ssem", _level + 1);
    Indent(_out, _level);
    _out.WriteLine("}");
  }
}
}
