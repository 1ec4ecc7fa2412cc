/*
 * Holds a list of one to eight LaneDataAttribute values and converts it to and from BER, JSON, PER
 * and XML, with equality, hashing and printing. Every codec builds or walks the public elements
 * array and hands each item to the LaneDataAttribute method for the same format. The list itself
 * only frames the items: a SEQUENCE tag and length in BER, brackets and commas in JSON, a
 * constrained count in PER, and a wrapping element in XML. Each decoder replaces elements
 * wholesale and, except PER, checks the 1..8 count after reading; each encoder except PER checks
 * it before writing.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts {
public class LaneDataAttributeList : Asn1SeqOf, Asn1XerDecodeMethod {






  /// <summary>
  /// Null after the parameterless constructor, and getLength and the encoders dereference it, so it
  /// must be set before they run. The bound in the trailing note is enforced by the size checks in
  /// the codecs, not on assignment.
  /// </summary>
  public LaneDataAttribute[] elements; // length (elements) >= 1 && length (elements) <= 8



  public string AsnTypeName {
    get { return "LaneDataAttributeList"; }
  }

  /// <summary>
  /// Runs once before the type is first used, passing _DSRCValues._rtkey and
  /// _DSRCValues._licLocation to the base through _SetKey2 and _SetLicLocation.
  /// </summary>
  static LaneDataAttributeList() {
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  public LaneDataAttributeList ()
  { elements = null; }

  /// <summary>
  /// Allocates numRecords null slots; the encoders call a method on every slot, so each one must be
  /// filled before encoding.
  /// </summary>
  public LaneDataAttributeList (int numRecords)
  { elements = new LaneDataAttribute[numRecords]; }

  /// <summary>
  /// Keeps the given array itself, not a copy, so later changes to that array show in this object.
  /// </summary>
  public LaneDataAttributeList (LaneDataAttribute[] elements_)
  { elements = elements_; }

  /// <summary>
  /// Throws NullReferenceException while elements is null, as it is after the parameterless
  /// constructor.
  /// </summary>
  public int getLength() { return elements.Length; }

  /// <summary>
  /// Two lists are equal when both arrays are null, or when they have the same length and each pair
  /// of slots is either both null or equal by LaneDataAttribute.Equals; an object of any other type
  /// is never equal.
  /// </summary>
  public override bool Equals(Object obj) {
    LaneDataAttributeList contentType = null;
    bool result = true;

    if (this == obj) return true;
    if (obj is LaneDataAttributeList)
       contentType = (LaneDataAttributeList)obj;
    else
       return false;

    LaneDataAttribute[] contentValue = contentType.elements;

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
      // Only reached when both slots are null or both are set; with both null this test is false,
      // and the pair counts as equal.
      if (contentValue[elementsLength] != null ||  elements[elementsLength] != null) {
        if (!elements[elementsLength].Equals(contentValue[elementsLength]))
          { return false; }
      }
    }


    return result;
  }

  /// <summary>
  /// Starts at 1 and folds in each non-null item in order as 31 * result + hash; item hashes 5 and
  /// 7 give (31 + 5) * 31 + 7 = 1123. Null slots and a null array add nothing.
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
  /// Returns the elements array itself, typed as Asn1Type[] through array covariance.
  /// </summary>
  public override Asn1Type[] GetElementValues()
  {
    Asn1Type[] elementValues;

    elementValues = elements;
    return elementValues;
  }

  /// <summary>
  /// With explicitTagging the SEQUENCE tag is matched first and its result bounds the read;
  /// otherwise the caller supplies implicitLength. Items are read until the context reports that
  /// bound reached, so the count comes from the data, not from a prefix.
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

    // Passed along with explicitTagging true, so each item matches its own tag.
    int implicitTag = 0;
    LaneDataAttribute elementsVal;
    int elementsIndex = 0;
    while (!context.Expired()) {
      // StartElement gets the index before the increment and EndElement the one after it: the
      // first item is reported as 0, then 1.
      buffer.Context.EventDispatcher.StartElement ("elements", elementsIndex++);
      elementsVal = new LaneDataAttribute();
      elementsVal.Decode(buffer, true, implicitTag);
      buffer.Context.EventDispatcher.EndElement ("elements", elementsIndex);
      elementsVec.Add(elementsVal);
    }

    elements = new LaneDataAttribute[elementsVec.Count];
    Asn1Util.ToArray(elementsVec, elements);

    // Zero items or more than eight throw, but only after the whole body has been read.
    if (elements.Length < 1 || elements.Length > 8)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // A trailing end-of-contents tag is matched only for explicit tagging and only when the end
    // index equals -9999.
    if (explicitTagging && bufferEndIndex == -9999)       MatchTag(buffer, Asn1Tag.EOC);
  }

  /// <summary>
  /// Returns the number of bytes written, including the tag and length when explicitTagging is set.
  /// </summary>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totalBytesEncoded = 0;
    int amtEncoded;

    if (elements.Length < 1 || elements.Length > 8)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // Items are written last to first and the tag and length after them, which fits a buffer
    // filled from its end. The length passed is the items' summed byte count: items of 6 and 9
    // bytes give a SEQUENCE length of 15.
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
  /// Reads '[' and then, unless the next character is ']', reads items separated by ',' until no
  /// comma follows, then reads ']'. For [a,b] the loop runs twice; for [] it does not run, and the
  /// empty result fails the size check.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    System.Collections.Generic.List<LaneDataAttribute> elementsValVector =  new System.Collections.Generic.List<LaneDataAttribute>();


    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']')) {
      LaneDataAttribute elementsVal;
      do {
        elementsVal = new LaneDataAttribute();
        elementsVal.Decode(buffer);
        elementsValVector.Add(elementsVal);
        if (!buffer.NextCharacterIs(','))
          break;
        buffer.ReadCharacter(',');
      } while (true);
    }
    buffer.ReadCharacter(']');

    elements = new LaneDataAttribute[elementsValVector.Count];
    elementsValVector.CopyTo(elements);

    if (elements.Length < 1 || elements.Length > 8)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }
  }

  /// <summary>
  /// Writes '[' and the items separated by ',', one level deeper than the surrounding output, with
  /// an indent before each item and before the closing ']'.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {


    if (elements.Length < 1 || elements.Length > 8)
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
  /// The 1..8 bounds are set on the buffer before the count is read, so the count is decoded under
  /// that constraint. The count then sizes the array, and exactly that many items follow.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    int elementsCount;

    buffer.SetSizeConstraint(1, 8);
    elementsCount = (int)buffer.DecodeLength();

    elements = new LaneDataAttribute[elementsCount];
    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("elements", elementsIndex);
      elements[elementsIndex] = new LaneDataAttribute();
      elements[elementsIndex].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement ("elements", elementsIndex);
    }
  }

  /// <summary>
  /// Mirrors the PER decoder: the constrained count first, then each item in order, with no
  /// separate range check here.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer) {


    buffer.SetSizeConstraint(1, 8);
    buffer.EncodeLength(elements.Length);

    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("element", elementsIndex);
      elements[elementsIndex].Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("element", elementsIndex);
    }
  }

  /// <summary>
  /// Steps to the first node, requires a start tag there, and decodes it as a plain element, not a
  /// group.
  /// </summary>
  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement())
      { throw new Asn1Exception("start tag expected"); }

    Decode(reader, false);
  }

  /// <summary>
  /// asGroup is not read. The reader must be on the list's start element, and on success it is left
  /// past the matching end element.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    // An empty element yields an empty array, which the size check below then rejects.
    if (reader.IsEmptyElement)
      { elements = new LaneDataAttribute[0]; reader.Read(); }
    else {
      // Moves past the start tag and skips whitespace to the first child, which must be an element
      // or the list's end tag.
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        { throw new XmlException("tag expected"); }

      System.Collections.Generic.List<LaneDataAttribute> elementsValVector =  new System.Collections.Generic.List<LaneDataAttribute>();


      // Each child element is one item, decoded with asGroup true. After each item the reader must
      // again be on an element or the end tag, so text between items throws.
      while (reader.NodeType == XmlNodeType.Element) {
        LaneDataAttribute elementsVal = new LaneDataAttribute();
        elementsVal.Decode(reader, true);
        reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        { throw new XmlException("tag expected"); }

        elementsValVector.Add(elementsVal);
      }

      elements = new LaneDataAttribute[elementsValVector.Count];
      elementsValVector.CopyTo(elements);

      if (reader.NodeType == XmlNodeType.Element)
        { throw new Asn1XmlUnexpElemExc(reader.LocalName); }
      // Consumes the list's end tag.
      reader.Read();
    }

    if (elements.Length < 1 || elements.Length > 8)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }
  }

  /// <summary>
  /// A null elemName falls back to LaneDataAttributeList, and each item is passed an empty element
  /// name. The count check runs after the start element is already written.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "LaneDataAttributeList";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    if (elements.Length < 1 || elements.Length > 8)
      { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    for (int elementsIndex = 0; elementsIndex < elements.Length; elementsIndex++) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + elementsIndex + "]", -1);
      elements[elementsIndex].Encode(buffer, "");
      buffer.Context.EventDispatcher.EndElement ("elements[" + elementsIndex + "]", -1);
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Prints each item under the given name plus its index, such as list [0] and list [1], at the
  /// same level; a null array prints nothing.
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
