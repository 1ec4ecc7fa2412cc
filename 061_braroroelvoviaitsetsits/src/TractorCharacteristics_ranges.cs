/*
 * Holds a list of VehicleCharacteristicsRanges whose root size is 1 to 4, and reads and writes it
 * as JSON, PER and XER. Every codec works on the public elements array: the decoders replace it
 * with a new array, and the encoders, getLength and GetElementValues read it as it stands. PER
 * marks any count outside 1..4, including zero, with the extension bit and then writes an
 * unconstrained length. The JSON and XER paths apply no size check.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Ranges of the tractor characteristics (IVI).
/// <code>
/// TractorCharacteristics-ranges ::= SEQUENCE (SIZE(1..4, ...)) OF VehicleCharacteristicsRanges
/// </code>
/// </summary>
public class TractorCharacteristics_ranges : Asn1SeqOf, Asn1XerDecodeMethod {
  /// <summary>
  /// Null after the default constructor; getLength and the encoders dereference it, so it must be
  /// set before they are called.
  /// </summary>
  public VehicleCharacteristicsRanges[] elements;

  public override string AsnTypeName { get { return "SEQUENCE OF"; } }

  static TractorCharacteristics_ranges() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
  }

  public TractorCharacteristics_ranges() {
    elements = null;
  }

  public TractorCharacteristics_ranges(int numRecords) {
    elements = new VehicleCharacteristicsRanges[numRecords];
  }

  public TractorCharacteristics_ranges(VehicleCharacteristicsRanges[] elements_) {
    elements = elements_;
  }

  /// <summary>
  /// Throws NullReferenceException while elements is null.
  /// </summary>
  public int getLength() {
    return elements.Length;
  }

  public override bool Equals(object obj) {
    if (this == obj) return true;
    if (!(obj is TractorCharacteristics_ranges)) return false;
    VehicleCharacteristicsRanges[] that = ((TractorCharacteristics_ranges)obj).elements;
    // Two null arrays are equal, while a null array never equals a non-null one, even an empty
    // one.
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

  /// <summary>
  /// Null elements are skipped, so they leave hCode unchanged; for example, an array holding only
  /// null hashes to 1, the same as an empty array.
  /// </summary>
  public override int GetHashCode() {
    int hCode = 1;
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        if (elements[i] != null) hCode = 31 * hCode + elements[i].GetHashCode();
      }
    }
    return hCode;
  }

  public override Asn1Type[] GetElementValues() {
    return elements;
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    List<VehicleCharacteristicsRanges> list = new List<VehicleCharacteristicsRanges>();
    buffer.ReadCharacter('[');
    // An empty array "[]" skips the loop and leaves zero elements; otherwise elements are read
    // until no comma follows.
    if (buffer.NextCharacterIsNot(']')) {
      while (true) {
        VehicleCharacteristicsRanges element = new VehicleCharacteristicsRanges();
        element.Decode(buffer);
        list.Add(element);
        if (!buffer.NextCharacterIs(',')) break;
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter(']');
    // Replaces any earlier contents, whatever the count read.
    elements = list.ToArray();
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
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
    // A count outside the root size range comes after the extension bit, unconstrained.
    int length;
    // The extension bit says whether the count lies outside 1..4, in which case it is read without
    // bounds.
    if (buffer.DecodeBit("extbit")) {
      length = (int)buffer.DecodeUnconsLength();
    }
    else {
      // The size constraint must be set right before DecodeLength, so the count is read within
      // 1..4.
      buffer.SetSizeConstraint(1, 4);
      length = (int)buffer.DecodeLength();
    }
    elements = new VehicleCharacteristicsRanges[length];
    for (int i = 0; i < length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements", i);
      elements[i] = new VehicleCharacteristicsRanges();
      elements[i].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("elements", i);
    }
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // For example, 3 elements give bit 0 and a length constrained to 1..4, while 0 or 5 elements
    // give bit 1 and an unconstrained length.
    bool extbit = (elements.Length < 1 || elements.Length > 4);
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) {
      buffer.EncodeUnconsLength(elements.Length);
    }
    else {
      buffer.SetSizeConstraint(1, 4);
      buffer.EncodeLength(elements.Length);
    }
    // Each element writes its own encoding in order; a null element throws here.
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

  /// <summary>
  /// With asGroup, the reader already sits on the first child, and reading stops at the first
  /// element with another name; otherwise the reader starts on the wrapper tag and any unexpected
  /// child throws.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    List<VehicleCharacteristicsRanges> list = new List<VehicleCharacteristicsRanges>();
    // An empty wrapper such as <x/> skips straight to the else branch, which reads past it and
    // leaves zero elements.
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
      }
      while (reader.NodeType == XmlNodeType.Element) {
        string elemName = reader.LocalName;
        // Only children named VehicleCharacteristicsRanges are accepted, matching the name the XER
        // encoder writes.
        if (elemName.Equals("VehicleCharacteristicsRanges")) {
          VehicleCharacteristicsRanges element = new VehicleCharacteristicsRanges();
          element.Decode(reader, false);
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
          list.Add(element);
        }
        else if (asGroup) break;
        else throw new Asn1XmlUnexpElemExc(elemName);
      }
      if (!asGroup) {
        // A child that is still an element here is unexpected; otherwise the reader moves past the
        // closing wrapper tag.
        if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    }
    else reader.Read();
    elements = list.ToArray();
  }

  /// <summary>
  /// Wraps the children in elemName, which defaults to "SEQUENCE_OF", and names each child
  /// VehicleCharacteristicsRanges so Decode can read it back.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
      elements[i].Encode(buffer, "VehicleCharacteristicsRanges");
      buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Prints each element under an indexed name such as "v[0]"; a null elements array prints
  /// nothing.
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
