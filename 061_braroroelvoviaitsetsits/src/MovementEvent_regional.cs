/*
 * Holds a list of RegionalExtension values and converts it to and from BER, JSON, PER and XML,
 * passing each item to RegionalExtension's own codec methods. Every decoder builds a new elements
 * array from what it read. All encoders and the BER, JSON and XML decoders reject a count below 1
 * or above 4 with Asn1ConsVioException; PER sets that 1..4 range on the buffer instead. Equals,
 * GetHashCode and Print accept a null array, while getLength and the encoders read elements.Length
 * and so need it set. The XML wrapper defaults to the name SEQUENCE_OF, and items are tagged
 * RegionalExtension.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

public class MovementEvent_regional : Asn1SeqOf, Asn1XerDecodeMethod
{
  /// <summary>
  /// Runs once before the type is first used, passing two static values from _DSRCValues to
  /// inherited setters.
  /// </summary>
  static MovementEvent_regional()
  {
    _SetKey2 (_DSRCValues._rtkey);

    _SetLicLocation (_DSRCValues._licLocation);
  } /* Static initializer */

  /// <summary>
  /// Null after the parameterless constructor, so getLength and every encoder need it assigned
  /// first.
  /// </summary>
  public RegionalExtension[] elements;

  public String AsnTypeName { get { return "SEQUENCE OF";} }

  public MovementEvent_regional()
  {
    elements = null;
  } /* MovementEvent_regional () */

  /// <summary>
  /// Creates numRecords empty slots; each must be filled before encoding, because the encoders call
  /// a method on every element.
  /// </summary>
  public MovementEvent_regional (int numRecords)
  {
    elements = new RegionalExtension[numRecords];
  } /* MovementEvent_regional (numRecords) */

  /// <summary>
  /// Keeps the caller's array itself, so later changes to that array show up in this list.
  /// </summary>
  public MovementEvent_regional (RegionalExtension[] elements_)
  {
    elements = elements_;
  } /* MovementEvent_regional (elements) */

  public   int getLength ()
  {
    return elements.Length;
  } /* getLength () */

  /// <summary>
  /// Lists are equal when both arrays are null, or when they have the same length and each pair of
  /// slots is either both null or equal by RegionalExtension.Equals; [x] and [x, y] differ at the
  /// length check.
  /// </summary>
  public override bool Equals (Object obj)
  {
    if (this == obj)
      return true;
    if (!(obj is MovementEvent_regional))
      return false;

    RegionalExtension[] lv = ((MovementEvent_regional)obj).elements;
    if (elements == null && lv != null)
      return false;
    if (elements != null && lv == null)
      return false;
    if (elements == null && lv == null)
       return true;
    if (elements.Length != lv.Length)
      return false;
    
    for (int element1 = 0; element1 < elements.Length; element1++) {
      if (elements[element1] == null && lv[element1] != null)
        return false;
      if (lv[element1] == null && elements[element1] != null)
        return false;
      if (lv[element1] != null || elements[element1] != null)
         if (!elements[element1].Equals(lv[element1]))
            return false;
    }
    return true;
  } /* Equals (obj) */

  /// <summary>
  /// Starts at 1 and folds each non-null element as result = 31 * result + hash; for one element
  /// with hash 5 the result is 31 * 1 + 5 = 36, and null slots add nothing.
  /// </summary>
  public override int GetHashCode ()
  {
    int result = 1;
    
    if (elements != null) {
      for (int element = 0; element < elements.Length; element++) {
        if (elements [element] != null)
          result = 31 * result + elements [element].GetHashCode ();
      } /* for (int element) */
    }
    return result;
  } /* GetHashCode () */

  /// <summary>
  /// Returns the same array instance, so callers can see and change this list's items through it.
  /// </summary>
  public override Asn1Type[] GetElementValues ()
  {
    Asn1Type[] result = elements;
    return result;
  } /* GetElementValues () */ 

  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    // With explicit tagging the SEQUENCE tag is matched and its length taken from the input;
    // otherwise the caller supplies the content length.
    int llen = explicitTagging ? (MatchTag (buffer, Asn1Tag.SEQUENCE)) : implicitLength;
    ArrayList vec = new ArrayList ();
    Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, llen);
    RegionalExtension v;
    int totalLength = 0, itemCount = 0;
    
    while (!context.Expired ()) {
        // itemCount is increased after being passed, so an item's start and end events carry
        // indexes that differ by one.
        buffer.Context.EventDispatcher.StartElement ("elements", itemCount ++);
        v = new RegionalExtension ();
        v.Decode (buffer, true, totalLength);
        buffer.Context.EventDispatcher.EndElement ("elements", itemCount);
        vec.Add (v);
    } /* while (!context.Expired ()) */
    elements = new RegionalExtension[vec.Count];
    Asn1Util.ToArray (vec, elements);

    // The count is checked only after every item is read, so five items are decoded in full before
    // the list is rejected.
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);        
    
    // An indefinite-length SEQUENCE ends with an end-of-contents tag, which is consumed here so
    // reading continues after this list.
    if (explicitTagging)
      if (llen == Asn1Type.INDEFINITE_LENGTH)
        MatchTag (buffer, Asn1Tag.EOC);
    
  } /* Decode (buffer, explicitTagging, implicitLength) */

  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) 
  {
    int dataLength = 0;

    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);        
    
    // Walks the array backwards and sums the item lengths, so the SEQUENCE tag and length can be
    // added last, once the content length is known.
    for (int element = elements.Length - 1; element >= 0 ; element --) {
        int len;
        buffer.Context.EventDispatcher.StartElement ("elements[" + element.ToString () + "]", -1);
        len = elements [element].Encode (buffer, true);
        dataLength = dataLength + len;
        buffer.Context.EventDispatcher.EndElement ("elements[" + element.ToString () + "]", -1);
    } /* for (int element) */

    if (explicitTagging) {
      // The header size is added so the returned count covers tag, length and content.
      dataLength = dataLength + buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, dataLength);
    } /* if (explicitTagging) */
    return dataLength;
  } /* Encode (buffer, explicitTagging) */ 

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    List<RegionalExtension> vec=new List<RegionalExtension>();

    // An immediate ']' yields an empty list; otherwise items are read, each followed by a comma,
    // until an item is not followed by one.
    buffer.ReadCharacter ('[');
    if (buffer.NextCharacterIsNot (']')) {
      while(true) {
        RegionalExtension v=new RegionalExtension();
        v.Decode(buffer); 
        vec.Add (v);
        if (!buffer.NextCharacterIs (','))
           break;
        buffer.ReadCharacter (',');
      }
    }
    buffer.ReadCharacter (']');
    
    elements= new RegionalExtension[vec.Count];
    vec.CopyTo(elements);

    // An empty JSON array [] parses but fails here, since at least one item is required.
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);    
  
  } /* Decode (buffer) */

  public override void Encode (Asn1JsonOutputStream outstream) 
  {
    // The count is checked before anything is written, so an invalid list produces no output.
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);    

    outstream.Write ('[');
    outstream.IncrLevel ();
    outstream.Indent ();      
    
    // A comma and a new indented line come before every item except the first.
    for (int element = 0; element < elements.Length; element ++) {
        if (element > 0) {
          outstream.Write (',');
          outstream.Indent ();
        } /* if (element > 0) */
        elements [element].Encode (outstream);
    } /* for (int element) */
     
    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write (']');

  } /* Encode (outstream) */

  public override void Decode (Asn1PerDecodeBuffer buffer) 
  {
    // The 1..4 size range is set before DecodeLength so that the count is read under it.
    buffer.SetSizeConstraint (1, 4);
    int len1;
    len1 = (int)buffer.DecodeLength ();
    elements = new RegionalExtension [len1];
    for (int element = 0; element < elements.Length; element ++) {
      buffer.Context.EventDispatcher.StartElement ("elements", element);
      elements [element] = new RegionalExtension ();
      elements [element].Decode (buffer);        
      buffer.Context.EventDispatcher.EndElement ("elements", element);
    } /* for (int element) */
  } /* Decode (buffer) */

  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // The same 1..4 range must be set before EncodeLength so the count is written in the form that
    // DecodeLength expects.
    buffer.SetSizeConstraint (1, 4);
    buffer.EncodeLength (elements.Length);

    for (int element = 0; element < elements.Length; element++) {
      buffer.Context.EventDispatcher.StartElement ("element", element);
      elements [element].Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("element", element);
    } /* for (int element) */   
  } /* Encode (buffer) */

  
  /// <summary>
  /// Skips the first node, expected to be the XML declaration, then requires a start element and
  /// decodes it as this list's wrapper.
  /// </summary>
  public void DecodeDocument (XmlReader reader)
  {
    reader.Read(); // read XML declaration <?xml ...>

    if (!reader.IsStartElement())
      throw new Asn1Exception ("start tag expected");

    Decode(reader, false /* root tag */);
  } /* DecodeDocument(reader) */
  
  
  /// <summary>
  /// With asGroup false the reader is on this list's own wrapper, which is consumed together with
  /// its end tag; with asGroup true items are read directly from the enclosing element, and reading
  /// stops at the first element not named RegionalExtension.
  /// </summary>
  public  void Decode (XmlReader reader, bool asGroup)
  {
    // An empty wrapper yields an empty array, which then fails the size check.
    if (!asGroup && reader.IsEmptyElement)  {
      elements = new RegionalExtension[0];
      reader.Read();  // empty element (e.g., <MovementEvent_regional/>
    }
    else {
      if (!asGroup) {
         reader.Read();  // read open tag
         // MoveToContent skips whitespace and comments, so the check sees either the first child
         // element or the closing tag.
         reader.MoveToContent ();
         if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
            throw new XmlException("tag expected");
      }

      List<RegionalExtension> vec = new List<RegionalExtension>();
     
      // The loop ends on an end tag or, in group mode, on an element with another name.
      while (reader.NodeType == XmlNodeType.Element) {
        string localName = reader.LocalName;
      
        if (localName.Equals ("RegionalExtension")) {
          RegionalExtension v = new RegionalExtension ();
          v.Decode (reader, false);      
            // After each item the reader must be on the next element or an end tag; text between
            // items raises an error.
            reader.MoveToContent ();
         if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
              throw new XmlException("tag expected");
          vec.Add (v);
        }
        else {
            if (asGroup)
              break; // end of enclosing tag reached
           throw new Asn1XmlUnexpElemExc (localName);
        }
      }
      elements = new RegionalExtension [vec.Count];
      vec.CopyTo (elements);

      if (!asGroup) {
        // In wrapper mode an element still pending here is one the loop did not accept, so it is
        // rejected.
        if (reader.NodeType == XmlNodeType.Element)
           throw new Asn1XmlUnexpElemExc (reader.LocalName);         
        reader.Read(); // read end tag
      } // if (!asGroup)
    }

    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);          
  }
  
    
  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {
    // A null name becomes SEQUENCE_OF, since XML element names cannot contain the space in
    // AsnTypeName.
    if (elemName == null)
       elemName = "SEQUENCE_OF";
    
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel ();

    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException ("elements.Length", elements.Length);    
  
    for (int elem = 0; elem < elements.Length; elem ++) {
       buffer.Context.EventDispatcher.StartElement ("elements[" + elem.ToString () + "]", -1);
       // Each item is written as a RegionalExtension element nested inside the wrapper.
       elements [elem].Encode (buffer, "RegionalExtension");
       buffer.Context.EventDispatcher.EndElement ("elements[" + elem.ToString () + "]", -1);
    }

    buffer.DecrLevel ();
    buffer.EncodeEndElement (elemName);

  } /* Encode (buffer, elemName) */

  /// <summary>
  /// Prints each element under a name such as "regional [0]" at the caller's level; a null array
  /// prints nothing.
  /// </summary>
  public override void Print (TextWriter _out, String _varName, int _level)
  {
    if (elements != null) {
      for (int element = 0; element < elements.Length; element ++) {
        String var = _varName + " [" + element + "]";
        elements [element].Print (_out, var, _level);
      }
    }
  } /* Print (_out, _varName, _level) */
}

} /* namespace braroro.elvovia.its.etsi.ts */
