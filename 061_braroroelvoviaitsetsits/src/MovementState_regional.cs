/*
 * Holds a list of one to four RegionalExtension values and converts it to and from BER, JSON, PER
 * and XML. Each codec leaves the per-item work to RegionalExtension and handles only the list
 * framing: a BER SEQUENCE tag and length, JSON brackets and commas, a PER length prefix, or XML
 * child elements named RegionalExtension. The BER, JSON and XML paths check the 1..4 size
 * explicitly, while the PER paths give the same bounds to the buffer as a size constraint. The
 * elements array is handed out as is by GetElementValues and the array constructor, so all holders
 * see the same items.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

public class MovementState_regional : Asn1SeqOf, Asn1XerDecodeMethod {
  /// <summary>
  /// Must be non-null and hold 1 to 4 non-null items before any Encode call, since every encoder
  /// reads its Length and calls Encode on each item.
  /// </summary>
  public RegionalExtension[] elements;

  public String AsnTypeName {
    get {
      return "SEQUENCE OF";
    }
  }

   
  /// <summary>
  /// Runs once before the type is first used and passes two values from _DSRCValues to Asn1Type;
  /// MsgCount does the same.
  /// </summary>
  static MovementState_regional () {
    Asn1Type._SetKey2 (_DSRCValues._rtkey);
    Asn1Type._SetLicLocation (_DSRCValues._licLocation);
  }


  public MovementState_regional () {
    elements = null;
  }

  /// <summary>
  /// Creates numRecords empty slots, which the caller must fill before encoding.
  /// </summary>
  public MovementState_regional (int numRecords)  {
    elements = new RegionalExtension [numRecords];
  }


  /// <summary>
  /// Keeps the caller's array itself rather than a copy, so later changes by either side are seen
  /// by both.
  /// </summary>
  public MovementState_regional (RegionalExtension [] elements_) {
    elements = elements_;
  }

  public int getLength () {
    return (elements.Length);
  }

  /// <summary>
  /// Two instances are equal when both arrays are null, or when both have the same length and each
  /// position holds null in both or items that Equals finds equal.
  /// </summary>
  public override bool  Equals (Object obj) {
    if (this == obj)
      return true;

    if (!(obj is MovementState_regional))
      return (false);

    RegionalExtension [] obj_elements = ((MovementState_regional)obj).elements;
    if (elements == null && obj_elements != null) {
      return (false);
    } else {
      if ((elements != null) && (obj_elements == null))
        return (false);
      else if ((elements == null) && (obj_elements == null))
        return true;
    }

    if (elements != null) {
      if (elements.Length != obj_elements.Length) {
        return (false);
      }
      for (int i0 = 0; i0 < elements.Length; i0++) {
        if (elements [i0] == null && obj_elements [i0] != null) {
          return (false);
        } else {
          if ((obj_elements [i0] == null) && (elements [i0] != null))
            return (false);
        }

        if ((elements [i0] != null) || (obj_elements [i0] != null)) {
          if (!((Asn1Type) elements [i0]).Equals ((Asn1Type) obj_elements [i0])) {
            return (false);
          }
        }
      }
    }
    return (true);
  }

  /// <summary>
  /// Folds the item hashes with factor 31, starting from 1 and skipping null slots; for example,
  /// hashes 5 and 7 give (31*1+5)*31+7 = 1123, and a null or empty array gives 1.
  /// </summary>
  public override int GetHashCode () {
    int result = 1;

    if (elements != null) {
      for (int i0 = 0; i0 < elements.Length; i0++) {
        if ( elements [i0] != null) {
          result = 31 * result + elements [i0].GetHashCode ();
        }
      }
    }
    return (result);
  }

  public override Asn1Type [] GetElementValues () {
     Asn1Type [] rval = elements;
     return rval;
  }




  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    int bufferEndPos;

    // With explicit tagging, MatchTag reads the SEQUENCE tag and yields where the content ends;
    // otherwise the caller's implicitLength bounds the content.
    bufferEndPos = explicitTagging ?
      Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) :
      implicitLength;

    ArrayList components = new ArrayList ();

    // The context reports Expired once reading reaches bufferEndPos, so the loop takes items until
    // the content is used up, and each item reads its own explicit tag.
    Asn1BerDecodeContext context1 = new Asn1BerDecodeContext (buffer, bufferEndPos);
    RegionalExtension element1;
    int implicitLength1 = 0;
    int i = 0;
    while (! context1.Expired ()) {
      buffer.Context.EventDispatcher.StartElement ("elements", i++);
      element1 = new RegionalExtension ();
      element1.Decode (buffer, true, implicitLength1);
      buffer.Context.EventDispatcher.EndElement ("elements", i);
      components.Add (element1);
    }
    elements = new RegionalExtension [components.Count];
    Asn1Util.ToArray (components, elements);

    // The count is checked only after every item has been read, so an out-of-range count is
    // reported after the whole content is consumed.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    
    // An end position of -9999 stands for BER's indefinite length form, whose content ends with an
    // end-of-contents tag that must be read here.
    if (explicitTagging && bufferEndPos == -9999)  {
      Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    }
  }

  public override int  Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging ) {
    int seqOfLen = 0;
    int size;

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    int arrayLen = elements.Length;
    // The items are encoded last to first and the tag and length after them, which fits a buffer
    // filled from its end; three items of 5, 6 and 7 bytes give seqOfLen 18 before the header is
    // added.
    for (int i = arrayLen-1; i >= 0; i--) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString () + "]", -1);
      size = elements [i].Encode (buffer, true);
      seqOfLen += size;
      buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString () + "]", -1);
    }
    // The return value counts the header only when explicitTagging is set; an implicit caller
    // wraps this length in its own tag.
    if (explicitTagging) {
      seqOfLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, seqOfLen);
    }
    return (seqOfLen);
  }

 


  public  override void Decode (Asn1JsonDecodeBuffer buffer)   {
    List<RegionalExtension> components = new List<RegionalExtension> ();

    buffer.ReadCharacter ('[');
    // An empty [] skips the loop and leaves zero items, which the size check below then rejects.
    if (buffer.NextCharacterIsNot (']')) {
      for (;;) {
        RegionalExtension element1 = new RegionalExtension ();
        element1.Decode (buffer);
        components.Add (element1);
        if (buffer.NextCharacterIs (',')) {
          // Found another set member coming up.
          buffer.ReadCharacter (',');
          continue;
        }
        break;
      }
    }
    buffer.ReadCharacter (']');
    elements = new RegionalExtension [components.Count];
    components.CopyTo (elements);

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }

  public override void Encode (Asn1JsonOutputStream outstream)  {
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    // Each item goes on its own indented line, with a comma before every item after the first.
    outstream.Write ('[');
    outstream.IncrLevel ();
    outstream.Indent ();
    for (int i = 0; i < elements.Length; i++) {
      if (i > 0) {
        outstream.Write (',');
        outstream.Indent ();
      }
      elements [i].Encode (outstream);
    }
    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write (']');
  }



    public  override void Decode (Asn1PerDecodeBuffer buffer) {
        // Given the 1..4 bound, DecodeLength reads a constrained count, and the array is sized
        // from it before any item is read.
        buffer.SetSizeConstraint (1, 4);
        int temp1 = (int)buffer.DecodeLength ();
        elements = new RegionalExtension [temp1];
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement ("elements", i);
            elements [i] = new RegionalExtension ();
            elements [i].Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("elements", i);
        }
    }


    public  override void Encode (Asn1PerEncodeBuffer buffer) {
        // The bound must match the decoder's 1..4, or the length field would not read back as
        // written.
        buffer.SetSizeConstraint (1, 4);
        buffer.EncodeLength (elements.Length);
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement ("element", i);
            elements [i].Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("element", i);
        }
    }


  
  

  /// <summary>
  /// Steps the reader onto the first node and requires a start tag there, then decodes it as a
  /// standalone element rather than as a group.
  /// </summary>
  public void DecodeDocument (XmlReader reader)  {
    reader.Read ();
    if (!reader.IsStartElement ())
      throw new Asn1Exception ("start tag expected");

    this.Decode (reader, false);
  }

  /// <summary>
  /// When asGroup is false, the items sit inside a wrapper element whose start and end tags are
  /// consumed here. When it is true, the items are read in place, and decoding stops at the first
  /// element not named RegionalExtension, leaving it for the caller.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    // An empty wrapper such as <x/> yields zero items and still reaches the size check, which
    // throws.
    if (!asGroup && reader.IsEmptyElement) {
      elements = new RegionalExtension[0];
      // Nothing to do
      reader.Read ();
    } else {
      // Consume the group tag if present
      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent ();
        if (XmlNodeType.Element != reader.NodeType &&
            XmlNodeType.EndElement != reader.NodeType)
          throw new XmlException ("tag expected");
      }

      List<RegionalExtension> components = new List<RegionalExtension> ();
      // Each item's Decode moves the reader past that item, so the loop needs no Read of its own;
      // an end tag ends the loop.
      while (XmlNodeType.Element == reader.NodeType) {
        String elementName = reader.LocalName;

        if (elementName.Equals ("RegionalExtension")) {
          RegionalExtension element1 = new RegionalExtension ();
          element1.Decode (reader, false);
          reader.MoveToContent ();
          if (XmlNodeType.Element != reader.NodeType && XmlNodeType.EndElement != reader.NodeType)
            throw new XmlException ("tag expected");
          components.Add (element1);
          continue;
        }
        else if (asGroup) {
          break;
        }
        else {
          throw new Asn1XmlUnexpElemExc (elementName);
        }
      }
      elements = new RegionalExtension [components.Count];
      components.CopyTo (elements);

      // If not a group, consume the END_ELEMENT tag
      if (!asGroup) {
        if (XmlNodeType.Element == reader.NodeType) {
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        }
        // Consumes the wrapper's end tag.
        reader.Read ();
      }
    }

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }


  /// <summary>
  /// Without a given name the wrapper is called SEQUENCE_OF, and each item is written as a
  /// RegionalExtension child, the name the XML decoder accepts.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, String elemName)  {
    if (elemName == null)
      elemName = "SEQUENCE_OF";

    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel ();
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    int arrayLen = elements.Length;
    for (int i = 0; i < arrayLen; i++) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString () + "]", -1);
      elements [i].Encode (buffer, "RegionalExtension");
      buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString () + "]", -1);
    }
    buffer.DecrLevel ();
    buffer.EncodeEndElement (elemName);
  }


  
  

  /// <summary>
  /// Labels each item with the variable name and its index, so the second item of r prints as r
  /// [1]; a null array prints nothing.
  /// </summary>
  public override void Print (TextWriter _out, String _varName, int _level) {
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        String _elemName = _varName + " [" + i.ToString () + "]";
        elements [i].Print (_out, _elemName, _level);
      }
    }
  }
 
} // MovementState_regional
  
}
