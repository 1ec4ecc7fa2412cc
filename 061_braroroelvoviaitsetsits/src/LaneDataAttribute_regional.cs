/*
 * Holds one to four RegionalExtension values and converts them to and from BER, JSON, PER and XML,
 * with equality, hashing and printing. Each codec frames the list and hands every item to the
 * RegionalExtension method for the same format. Decoders replace the public elements array, and
 * encoders walk it in order, except BER, which writes the items last to first. In XML, items are
 * matched by the element name RegionalExtension, and a group mode reads items in place among
 * sibling elements and stops at the first element with another name.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts {
public class LaneDataAttribute_regional : Asn1SeqOf, Asn1XerDecodeMethod {






  /// <summary>
  /// Null after the parameterless constructor; every codec except Print reads its Length, so set it
  /// first. The bounds 1..4 are checked by the codecs, not on assignment.
  /// </summary>
  public RegionalExtension[] elements; // length (elements) >= 1 && length (elements) <= 4



  /// <summary>
  /// Returns the generic label SEQUENCE OF, not a type name of its own.
  /// </summary>
  public string AsnTypeName {
    get { return "SEQUENCE OF"; }
  }

  /// <summary>
  /// Runs once before the type is first used, passing the _DSRCValues settings to the base through
  /// _SetKey2 and _SetLicLocation.
  /// </summary>
  static LaneDataAttribute_regional() {
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  public LaneDataAttribute_regional ()
  { elements = null; }

  /// <summary>
  /// Creates numRecords null slots, which must all be filled before any encoder runs.
  /// </summary>
  public LaneDataAttribute_regional (int numRecords)
  { elements = new RegionalExtension[numRecords]; }

  /// <summary>
  /// Stores the caller's array by reference, so changes made through either side are shared.
  /// </summary>
  public LaneDataAttribute_regional (RegionalExtension[] elements_)
  { elements = elements_; }

  /// <summary>
  /// Throws NullReferenceException when elements is null.
  /// </summary>
  public int getLength() { return elements.Length; }

  /// <summary>
  /// Equal when both arrays are null, or when both have the same length and, slot by slot, both are
  /// null or the RegionalExtension values are equal.
  /// </summary>
  public override bool Equals(Object obj) {
    LaneDataAttribute_regional contentType = null;
    bool result = true;

    if (this == obj) return true;
    if (obj is LaneDataAttribute_regional)
       contentType = (LaneDataAttribute_regional)obj;
    else
       return false;

    RegionalExtension[] contentValue = contentType.elements;

    if (elements == null && contentValue != null)
      { return false; }

    if (elements != null && contentValue == null)
      { return false; }

    if (elements == null && contentValue == null)
      { return true; }

    if (elements.Length != contentValue.Length)
      { return false; }

    for (int elementsLength = 0; elementsLength < elements.Length; elementsLength++) {
      if (elements[elementsLength] == null && contentValue[elementsLength] != null)
        { return false; }
      if (contentValue[elementsLength] == null && elements[elementsLength] != null)
        { return false; }
      // Both slots are set here, or both are null; a null pair skips the inner test and is treated
      // as a match.
      if (contentValue[elementsLength] != null ||  elements[elementsLength] != null) {
        if (!elements[elementsLength].Equals(contentValue[elementsLength]))
          { return false; }
      }
    }


    return result;
  }

  /// <summary>
  /// Folds each non-null item into 31 * result + hash, starting at 1; item hashes 2 and 3 give (31
  /// + 2) * 31 + 3 = 1026.
  /// </summary>
  public override int GetHashCode() {
    int result = 1;
  if (elements != null)
    for (int elementsLength = 0; elementsLength < elements.Length; elementsLength++)
      if (elements[elementsLength] != null)
        { result = 31 * result + (elements[elementsLength].GetHashCode()); }

    return result;
  }

  /// <summary>
  /// Hands out the live elements array as Asn1Type[], so writes through the result change this
  /// list.
  /// </summary>
  public override Asn1Type[] GetElementValues()
  {
    Asn1Type[] elementValues;

    elementValues = elements;
    return elementValues;
  }

  /// <summary>
  /// Explicit tagging matches the SEQUENCE tag to find where the body ends; otherwise
  /// implicitLength marks it. The number of items follows from how many fit before that end.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                               int implicitLength) {
    int bufferEndIndex = 0;

    if (explicitTagging)
      bufferEndIndex = MatchTag(buffer, Asn1Tag.SEQUENCE);
    else
      bufferEndIndex = implicitLength;

    ArrayList elementsVec = new ArrayList();
    Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, bufferEndIndex);

    // Goes with explicitTagging true, so each RegionalExtension reads its own tag.
    int implicitTag = 0;
    RegionalExtension elementsVal;
    int elementsIndex = 0;
    while (!context.Expired()) {
      // The index is reported before the increment at start and after it at end, so item 0 ends as
      // 1.
      buffer.Context.EventDispatcher.StartElement ("elements", elementsIndex++);
      elementsVal = new RegionalExtension();
      elementsVal.Decode(buffer, true, implicitTag);
      buffer.Context.EventDispatcher.EndElement ("elements", elementsIndex);
      elementsVec.Add(elementsVal);
    }

    elements = new RegionalExtension[elementsVec.Count];
    Asn1Util.ToArray(elementsVec, elements);

    // Rejects an empty list or one with more than four items once the whole body is read.
    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // Only with explicit tagging and an end index of -9999 is a closing end-of-contents tag
    // matched here.
    if (explicitTagging && bufferEndIndex == -9999)       MatchTag(buffer, Asn1Tag.EOC);
  }

  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totalBytesEncoded = 0;
    int amtEncoded;

    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // Encodes from the last item back to the first, then prepends the tag with the summed length:
    // items of 4, 4 and 5 bytes give a length of 13.
    for (int elementsIndex = elements.Length - 1; elementsIndex >= 0; elementsIndex--) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + elementsIndex + "]", -1);
      amtEncoded = elements[elementsIndex].Encode(buffer, true);
      totalBytesEncoded += amtEncoded;
      buffer.Context.EventDispatcher.EndElement ("elements[" + elementsIndex + "]", -1);
    }

    if (explicitTagging) {
      totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytesEncoded);
    }

    return totalBytesEncoded;
  }

  /// <summary>
  /// Accepts '[' and ']' around comma-separated items and stops when no ',' follows an item. An
  /// empty array passes the parser, then throws on the size check.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    System.Collections.Generic.List<RegionalExtension> elementsValVector =  new System.Collections.Generic.List<RegionalExtension>();


    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']')) {
      RegionalExtension elementsVal;
      do {
        elementsVal = new RegionalExtension();
        elementsVal.Decode(buffer);
        elementsValVector.Add(elementsVal);
        if (!buffer.NextCharacterIs(','))
          break;
        buffer.ReadCharacter(',');
      } while (true);
    }
    buffer.ReadCharacter(']');

    elements = new RegionalExtension[elementsValVector.Count];
    elementsValVector.CopyTo(elements);

    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }
  }

  /// <summary>
  /// The count is checked before '[' is written, so an out-of-range list writes nothing.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {


    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();

    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      if(elementsIndex > 0) {
        outstream.Write(',');
        outstream.Indent();
      }
      elements[elementsIndex].Encode(outstream);
    }

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  }

  /// <summary>
  /// Sets the 1..4 size constraint on the buffer before reading the count, which then decides how
  /// many items are read.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    int elementsCount;

    buffer.SetSizeConstraint(1, 4);
    elementsCount = (int)buffer.DecodeLength();

    elements = new RegionalExtension[elementsCount];
    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("elements", elementsIndex);
      elements[elementsIndex] = new RegionalExtension();
      elements[elementsIndex].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement ("elements", elementsIndex);
    }
  }

  /// <summary>
  /// Writes the count under the same 1..4 constraint, then each item in order.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer) {


    buffer.SetSizeConstraint(1, 4);
    buffer.EncodeLength(elements.Length);

    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("element", elementsIndex);
      elements[elementsIndex].Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("element", elementsIndex);
    }
  }

  /// <summary>
  /// Reads to the first node, requires a start tag, and decodes it as a wrapped list.
  /// </summary>
  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement())
      { throw new Asn1Exception("start tag expected"); }

    Decode(reader, false);
  }

  /// <summary>
  /// With asGroup false, the reader must be on the wrapping start element, which is entered and
  /// whose end tag is consumed. With asGroup true, the reader is already on the first item, nothing
  /// is entered or consumed, and the reader stops on the first element of another name.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    // In group mode the empty-element shortcut is skipped, and the loop alone decides what is
    // read.
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        { throw new XmlException("tag expected"); }

      }

      System.Collections.Generic.List<RegionalExtension> elementsValVector =  new System.Collections.Generic.List<RegionalExtension>();


      // Loops while on an element; each element must be named RegionalExtension and is decoded as
      // a full element with asGroup false.
      while (reader.NodeType == XmlNodeType.Element) {
        String typeName = reader.LocalName;

        if (typeName.Equals("RegionalExtension")) {
          RegionalExtension elementsVal = new RegionalExtension();
          elementsVal.Decode(reader, false);
          reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        { throw new XmlException("tag expected"); }

          elementsValVector.Add(elementsVal);
        }
        else {
          // In a group, another name ends the list and is left for the caller; outside a group it
          // throws.
          if (asGroup)
            { break; }
          else
            { throw new Asn1XmlUnexpElemExc(typeName); }
        }
      }

      elements = new RegionalExtension[elementsValVector.Count];
      elementsValVector.CopyTo(elements);

      // Only a wrapped list checks for a leftover element and reads its own end tag.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element)
          { throw new Asn1XmlUnexpElemExc(reader.LocalName); }
        reader.Read();
      }
    }
    else
      { elements = new RegionalExtension[0]; reader.Read(); }

    // This also runs on the empty-element path, where elements is an empty array.
    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }
  }

  /// <summary>
  /// A null elemName falls back to SEQUENCE_OF, and each item is written as a RegionalExtension
  /// element, the name the XML decoder matches.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    if (elements.Length < 1 || elements.Length > 4)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + elementsIndex + "]", -1);
      elements[elementsIndex].Encode(buffer, "RegionalExtension");
      buffer.Context.EventDispatcher.EndElement ("elements[" + elementsIndex + "]", -1);
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Prints each item as the given name plus its index, such as ext [0], at the same level; a null
  /// array prints nothing.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
    if (elements != null) {
      for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
        String _vN = _varName + " [" + elementsIndex + "]";
        elements[elementsIndex].Print (_out, _vN, _level);
      }
    }
  }
}

}
