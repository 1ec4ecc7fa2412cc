/*
 * Holds 1 to 16 AdvisorySpeed items in the public elements array and moves them through JSON, PER
 * and XML. Each decoder builds fresh AdvisorySpeed objects, lets each item decode itself, then
 * replaces elements; each encoder writes the items one by one in order. The 1..16 count is checked
 * before every encode and after the JSON and XML decodes, while PER decoding sets the size
 * constraint on the buffer and adds no check of its own. Equals and GetHashCode compare item by
 * item.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Advisory speeds of a movement event (DSRC).
/// <code>
/// AdvisorySpeedList ::= SEQUENCE (SIZE(1..16)) OF AdvisorySpeed
/// </code>
/// </summary>
public class AdvisorySpeedList : Asn1SeqOf, Asn1XerDecodeMethod {
  /// <summary>
  /// Null until a constructor or decoder sets it; getLength, the encoders and the size checks use
  /// it without a null test, while Equals, GetHashCode and Print accept null.
  /// </summary>
  public AdvisorySpeed[] elements;

  public override string AsnTypeName { get { return "SEQUENCE OF"; } }

  static AdvisorySpeedList() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  public AdvisorySpeedList() {
    elements = null;
  }

  public AdvisorySpeedList(int numRecords) {
    elements = new AdvisorySpeed[numRecords];
  }

  public AdvisorySpeedList(AdvisorySpeed[] elements_) {
    elements = elements_;
  }

  public int getLength() {
    return elements.Length;
  }

  public override bool Equals(object obj) {
    if (this == obj) return true;
    if (!(obj is AdvisorySpeedList)) return false;
    AdvisorySpeed[] that = ((AdvisorySpeedList)obj).elements;
    // Two null arrays compare equal; a null array against a non-null one does not.
    if (elements == null || that == null) return elements == that;
    if (elements.Length != that.Length) return false;
    for (int i = 0; i < elements.Length; i++) {
      if (elements[i] == null) {
        if (that[i] != null) return false;
      }
      else if (!elements[i].Equals(that[i])) return false;
    }
    return true;
  }

  public override int GetHashCode() {
    int hCode = 1;
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        // Null items are skipped, so a null slot adds nothing to the hash; the 31 multiplier makes
        // order matter, e.g. items hashing to 2 then 3 give 31*1+2 = 33, then 31*33+3 = 1026.
        if (elements[i] != null) hCode = 31 * hCode + elements[i].GetHashCode();
      }
    }
    return hCode;
  }

  public override Asn1Type[] GetElementValues() {
    return elements;
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    List<AdvisorySpeed> list = new List<AdvisorySpeed>();
    buffer.ReadCharacter('[');
    // An empty JSON array skips the loop but still reaches the size check below, which rejects
    // zero items.
    if (buffer.NextCharacterIsNot(']')) {
      while (true) {
        AdvisorySpeed element = new AdvisorySpeed();
        element.Decode(buffer);
        list.Add(element);
        // Items are read until no comma follows, so a comma always makes the next pass try to
        // decode another item rather than the closing bracket.
        if (!buffer.NextCharacterIs(',')) break;
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter(']');
    elements = list.ToArray();
    if (elements.Length < 1 || elements.Length > 16)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (elements.Length < 1 || elements.Length > 16)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    for (int i = 0; i < elements.Length; i++) {
      if (i > 0) {
        outstream.Write(',');
        outstream.Indent();
      }
      elements[i].Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The size constraint must be set before DecodeLength so that the length is read in the form
    // bounded to 1..16.
    buffer.SetSizeConstraint(1, 16);
    int length = (int)buffer.DecodeLength();
    elements = new AdvisorySpeed[length];
    for (int i = 0; i < length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements", i);
      elements[i] = new AdvisorySpeed();
      elements[i].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("elements", i);
    }
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (elements.Length < 1 || elements.Length > 16)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    buffer.SetSizeConstraint(1, 16);
    buffer.EncodeLength(elements.Length);
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("element", i);
      elements[i].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("element", i);
    }
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    List<AdvisorySpeed> list = new List<AdvisorySpeed>();
    // With asGroup the items are read at the current position with no wrapping element; otherwise
    // an empty wrapper element is simply read past and yields zero items, which the size check
    // then rejects.
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
      }
      // In group mode the first element with another name ends the list; outside group mode it
      // throws Asn1XmlUnexpElemExc.
      while (reader.NodeType == XmlNodeType.Element) {
        string elemName = reader.LocalName;
        if (elemName.Equals("AdvisorySpeed")) {
          AdvisorySpeed element = new AdvisorySpeed();
          element.Decode(reader, false);
          // After each item the reader must stand on a tag, either the next item or the wrapper's
          // end tag.
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
          list.Add(element);
        }
        else if (asGroup) break;
        else throw new Asn1XmlUnexpElemExc(elemName);
      }
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
        // Consumes the wrapper's end tag so that the caller's reader sits after this list.
        reader.Read();
      }
    }
    else reader.Read();
    elements = list.ToArray();
    if (elements.Length < 1 || elements.Length > 16)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    // Without a caller-supplied name the wrapper is written as SEQUENCE_OF, while the items are
    // always written as AdvisorySpeed elements.
    if (elemName == null) elemName = "SEQUENCE_OF";
    if (elements.Length < 1 || elements.Length > 16)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
      elements[i].Encode(buffer, "AdvisorySpeed");
      buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Writes nothing for the list itself; each item prints under the given name plus its index, such
  /// as speeds[0].
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        elements[i].Print(_out, _varName + "[" + i + "]", _level);
      }
    }
  }
}
}
