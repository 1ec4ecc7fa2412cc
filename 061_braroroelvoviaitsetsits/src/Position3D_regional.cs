/*
 * Holds a SEQUENCE OF RegionalExtension that must have between one and four entries, and converts
 * it to and from BER, JSON, PER and XML, and to a text dump. The public elements array is the
 * whole state: each decoder replaces it with a newly built array, and each encoder walks it in
 * index order. The BER, JSON and XML paths check the 1..4 count themselves and throw
 * Asn1ConsVioException. The PER paths instead pass the same bounds to the buffer before reading or
 * writing the count.
 */
namespace braroro.elvovia.its.etsi.ts {
using System.Collections;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

public class Position3D_regional : Asn1SeqOf , Asn1XerDecodeMethod {
  /// <summary>
  /// Sentinel length from BER decoding; it signals a closing EOC that has to be consumed.
  /// </summary>
  private const int IndefiniteLength = -9999;

  /// <summary>
  /// Null after the default constructor. The sized constructor fills it with null slots that must
  /// be set before encoding.
  /// </summary>
  public RegionalExtension[] elements;

  /// <summary>
  /// Runs once before first use and passes the values in _DSRCValues to the base-class setters.
  /// </summary>
  static Position3D_regional()
  {
    _SetKey2(_DSRCValues._rtkey);
    _SetLicLocation(_DSRCValues._licLocation);
  }

  /// <summary>
  /// Generic name for the type; XER Encode uses "SEQUENCE_OF" as its default element name instead.
  /// </summary>
  public string AsnTypeName {
    get {
      return "SEQUENCE OF";
    }
  }

  /**
   * Default constructor
   */
  public Position3D_regional() : base() {
    elements = null;
  }

  /**
   * Constructor that takes size of array as a parameter
   */
  public Position3D_regional(int numRecords) : base() {
    // Creates numRecords null entries for the caller to fill.
    elements = new RegionalExtension[numRecords];
  }

  /**
   * Constructor
   */
  public Position3D_regional
    (RegionalExtension[] elements_
  ) : base() {
    // Keeps a reference to the caller's array, so later changes to that array show up here.
    elements = elements_;
  }

  /// <summary>
  /// Returns elements.Length; it needs elements to be set.
  /// </summary>
  public int getLength() {
    return elements.Length;
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of function section
   *///////////////////////////////////////////////////////////////////////
  

  public override bool Equals (object obj) {
    // A null array equals only a null array. Otherwise both arrays need the same length and
    // pairwise-equal entries, with nulls in the same slots.
    if (this == obj)
      return true;

    if (!(obj is Position3D_regional))
      return false;

    RegionalExtension[] rhsValue = ((Position3D_regional)obj).elements;
    if (elements == null && rhsValue != null)
      return false;

    if (elements != null && rhsValue == null)
      return false;

    if (elements == null && rhsValue == null)
      return true;

    if (elements.Length != rhsValue.Length)
      return false;

    for (int i = 0; i < elements.Length; ++i) {
      if (elements[i] == null && rhsValue[i] != null)
        return false;

      if (rhsValue[i] == null && elements[i] != null)
        return false;

      // Mismatched nulls have already returned, so when this condition holds both entries are
      // non-null.
      if (elements[i] != null || rhsValue[i] != null) {
        if (!elements[i].Equals (rhsValue[i]))
          return false;
      }
    }

    return true;
  }

  /// <summary>
  /// Skips null entries; for two entries a and b the result is 31 * (31 + a's hash) + b's hash.
  /// </summary>
  public override int GetHashCode () {
    int result = 1;
    if (elements != null) {
      for (int i = 0; i < elements.Length; ++i) {
        if (elements[i] != null) {
          result = 31 * result + elements[i].GetHashCode ();
        }
      }
    }

    return result;
  }

  /// <summary>
  /// Relies on array covariance, so the same array is returned rather than a copy.
  /// </summary>
  public override Asn1Type [] GetElementValues() {
    Asn1Type [] _retArray = (Asn1Type [])elements;
    return _retArray;
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of BER encoding and decoding function section
   *///////////////////////////////////////////////////////////////////////
  
  /**
   * This function decodes the value of Position3D-regional from a BER-encoded message buffer.
   */
  public override void Decode(Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength)
  {
    int totalLength = implicitLength;
    if (explicitTagging)
      totalLength = MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE);
    // The count is unknown until the context's length is used up, so entries are gathered in a
    // list first.
    ArrayList valueList = new ArrayList();
    Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext (buffer,
      totalLength);

    RegionalExtension element;
    int indefMark = 0;
    int feature_idx = 0;
    // Each entry is decoded with explicit tagging, so it reads its own outer tag.
    while (!ctxt.Expired()) {
      buffer.Context.EventDispatcher.StartElement("elements", feature_idx++);
      element = new RegionalExtension();
      element.Decode(buffer, true, indefMark);
      buffer.Context.EventDispatcher.EndElement("elements", feature_idx);
      valueList.Add(element);
    }
    elements = new RegionalExtension[valueList.Count];
    Asn1Util.ToArray(valueList, elements);
    // The count is checked only after the loop, so a fifth entry is fully decoded before
    // Asn1ConsVioException reports 5.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    
    // An indefinite outer length ends with an EOC that has to be consumed.
    if (explicitTagging) {
      if (totalLength == IndefiniteLength)
        MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
    }
  }

  /**
   * This member function encodes the value of Position3D-regional into a
   *  BER-encoded message buffer.
   */
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totalEncodedLen = 0, encodedLen = 0;
    // Checks the count before any bytes are written.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    // Goes from last to first because the buffer fills from the end, so the output appears in
    // array order.
    for (int i = elements.Length - 1; i >= 0; i--) {
      buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
      encodedLen = elements[i].Encode(buffer, true);
      totalEncodedLen += encodedLen;
      buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
    } // end of for loop

    // The SEQUENCE tag and length wrap the total length of all entries.
    if (explicitTagging) {
      totalEncodedLen += 
        buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalEncodedLen);
    }

    return totalEncodedLen;
  }

  // /////////////////////////////////////////////////////////////////////////
  // Begin of JSON encoding and decoding function section
  // /////////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of ASN.1 type Position3D-regional from a JSON-encoded 
   * message buffer.
   */
  public override void Decode(Asn1JsonDecodeBuffer buffer) 
  {
    // Reads a JSON array of RegionalExtension values; [] yields zero entries and then fails the
    // count check.
    System.Collections.Generic.List<RegionalExtension> valueList = new System.Collections.Generic.List<RegionalExtension>();
    buffer.ReadCharacter('[');
    if(buffer.NextCharacterIsNot(']'))
    {
    for (;;) {
     RegionalExtension element = new RegionalExtension ();
     element.Decode(buffer);
     valueList.Add(element);
     // Stops at the first entry that is not followed by a comma.
     if(!buffer.NextCharacterIs(','))
       break;
     buffer.ReadCharacter(',');
    }
    }
    buffer.ReadCharacter(']');
    elements = new RegionalExtension[valueList.Count];
    valueList.CopyTo(elements);
    
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
  }
  
  /**
   * This function encodes the value of Position3D-regional into a JSON-encoded 
   * message buffer.
   */
  public override void Encode(Asn1JsonOutputStream outstream) 
  {
    int i = 0;
    
    // Checks the count before writing anything. Each entry goes on its own indented line, with
    // commas between entries.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent ();
    
    for (i = 0; i < elements.Length; i++)
    {
      if(i > 0)
      {
        outstream.Write (',');
        outstream.Indent();
      }
      elements[i].Encode(outstream);
    }

     outstream.DecrLevel ();
     outstream.Indent ();
     outstream.Write (']');

  }

  // /////////////////////////////////////////////////////////////////////////
  // Begin of PER encoding and decoding function section
  // /////////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of Position3D-regional from a PER-encoded 
   * message buffer.
   */
  public override void Decode(Asn1PerDecodeBuffer buffer) 
  {
    // The same 1..4 bounds have to be set here and in Encode, so that the count is read under the
    // constraint it was written with.
    buffer.SetSizeConstraint(1, 4);
    int nElem = (int)buffer.DecodeLength();
    // The array is sized straight from the decoded count, and entries follow in order with no
    // per-entry presence bits.
    elements = new RegionalExtension[nElem];
    for (int i0 = 0; i0 < elements.Length; i0++) {
      buffer.Context.EventDispatcher.StartElement("elements", i0);
      elements[i0] = new RegionalExtension();
      elements[i0].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("elements", i0);
    } // end of for loop

  }

  /**
   * This member function encodes the value of Position3D-regional into a
   *  PER-encoded message buffer.
   */
  public override void Encode(Asn1PerEncodeBuffer buffer) 
  {
    // The bounds must be set before EncodeLength so that the count is written under them.
    buffer.SetSizeConstraint(1, 4);
    buffer.EncodeLength(elements.Length);
    

    for (int i0 = 0; i0 < elements.Length; i0++) {
      buffer.Context.EventDispatcher.StartElement("element", i0);
      elements[i0].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("element", i0);
    } // end of for loop
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of XML encoding and decoding function section
   *///////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of Position3D_regional from a XML-encoded 
   * message buffer.
   */
  public void DecodeDocument (XmlReader reader)
  {
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    Decode(reader, false);
  }

  /// <summary>
  /// Children must be RegionalExtension elements. Another element throws Asn1XmlUnexpElemExc unless
  /// asGroup is set; in that case the list ends there and the reader is left on that element for
  /// the caller.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
          throw new XmlException ("tag expected");
      }
      ArrayList valueList = new ArrayList ();
      while (reader.NodeType == XmlNodeType.Element) {
        string elemName = reader.LocalName;
        if (elemName.Equals("RegionalExtension")) {
          RegionalExtension elem = new RegionalExtension();
          elem.Decode (reader, false);
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");
          valueList.Add (elem);
        }
        else { 
          if (asGroup)
            break;
          throw new Asn1XmlUnexpElemExc(elemName);
        }
      }
      // The array is built from whatever was collected before the count check at the end.
      elements = new RegionalExtension[valueList.Count];
      valueList.CopyTo (elements);
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
        reader.Read();
      }
    }
    else {
      // An empty wrapper element yields zero entries; the reader moves past it, and the check
      // below then throws.
      elements = new RegionalExtension[0];
      reader.Read();
    }
    // Runs on every path, so fewer than one entry or more than four always ends in
    // Asn1ConsVioException.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
  }    

  /**
   * This function encodes the value of Position3D-regional into a XML-encoded 
   * message buffer.
   */
  public override void Encode(Asn1XerEncoder buffer, string elemName) 
  {
    // Each entry is written as a RegionalExtension element, the name the XML decoder accepts.
    if (elemName == null) elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement (elemName);
    ((Asn1XmlXerEncoder)buffer).IncrLevel();
    // This check runs after the start element has been written.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    for (int i = 0; i < elements.Length; i++) {
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
      elements[i].Encode(buffer, "RegionalExtension");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
    }
    ((Asn1XmlXerEncoder)buffer).DecrLevel();
    buffer.EncodeEndElement (elemName);
  }

  /**
   * Standard print function that writes to provided string.
   */
  public override void Print(TextWriter _out, string _varName, int _level)
  {
    // Writes no header or braces. Each entry is printed at the same level under an indexed label,
    // e.g. "regional [0]", "regional [1]".
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        string _tmpVarName = _varName + " [" + i + "]";
      elements[i].Print(_out, _tmpVarName, _level);
      }
    }
  }

} // End of Position3D_regional class
}
