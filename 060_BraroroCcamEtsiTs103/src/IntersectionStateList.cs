/*
 * Holds a list of 1 to 32 IntersectionState items and converts it to and from JSON, PER and XML
 * (XER). Each item is read or written by IntersectionState's own method for the same format. Every
 * decoder replaces the public elements array with a new one. The JSON and XML decoders check the
 * 1..32 size after all items are read, while the PER decoder gives those bounds to the buffer
 * before it reads the count. The JSON and XER encoders throw Asn1ConsVioException for any other
 * size.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/**
 * This class is for the ASN.1 type "IntersectionStateList". It extends
 * the Asn1SeqOf class in the ASN.1 runtime.
 */
public class IntersectionStateList : Asn1SeqOf, Asn1XerDecodeMethod
{
  /// <summary>
  /// Stays null until a constructor or decoder assigns it; the encoders read its Length and call
  /// every entry, so it must be set and fully filled first.
  /// </summary>
  public IntersectionState []elements;
  public String AsnTypeName {
    get => "IntersectionStateList";
  }


    #region Asn1Type implementation (Read-write fields)

    /// <summary>
    /// Runs once for the type, before its first use, and passes the _DSRCValues key and location
    /// values to the runtime base class.
    /// </summary>
    static IntersectionStateList() {
      _SetKey2(_DSRCValues._rtkey); 
      _SetLicLocation(_DSRCValues._licLocation);
    }

    #endregion

  public IntersectionStateList ()
    : base ()
  {
    elements = null;
  }

  /// <summary>
  /// Creates numRecords empty slots; each must hold an IntersectionState before encoding, because
  /// the encoders call Encode on every entry.
  /// </summary>
  public IntersectionStateList(int numRecords)
    : base ()
  {
    this.elements = new IntersectionState[numRecords];
  }

  public IntersectionStateList(IntersectionState[] elements_)
    : base ()
  {
    this.elements = elements_;
  }

  /**
   * Returns the length of the list stored in this object.
   * @returns The length of the list stored in this object.
   */
  public int getLength()
  {
    return elements.Length;
  }

  /**
   * Return all the elements in the stored vector.
   * @return An array of all the values in the vector. This will be of the same
   * native type as the elements.
   */
  public override Asn1Type[] GetElementValues()
  {
    // No copy is made: the caller gets the elements array itself, so writing into it changes this
    // list.
    Asn1Type[] returnArray = elements;
    return returnArray;
  }


  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
      // Items are collected in a list because a JSON array gives no count up front, then copied
      // into an array of exactly that size.
      List <IntersectionState> elements_l = new List<IntersectionState>();
      buffer.ReadCharacter('[');
      // For "[]" the loop is skipped, giving zero items, which then fails the 1..32 check below.
      if (buffer.NextCharacterIsNot(']')) {
          for (;;) {
              IntersectionState element = new IntersectionState();
              element.Decode(buffer);
              elements_l.Add(element);
              // A comma means another item follows; any other character ends the loop, and the
              // closing bracket must come next.
              if (buffer.NextCharacterIs(',')) {
                  buffer.ReadCharacter(',');
              }
              else break;
          }
      }
      buffer.ReadCharacter(']');
      this.elements = new IntersectionState[elements_l.Count];
      elements_l.CopyTo(this.elements);

    if (this.elements.Length < 1 || 
        this.elements.Length > 32) {
      throw new Asn1ConsVioException 
        ("elements.Length", this.elements.Length);
    }
  } /* Decode */


  public override void Encode (Asn1JsonOutputStream outstream)
  {
    if (this.elements.Length < 1 || 
        this.elements.Length > 32) {
      throw new Asn1ConsVioException 
        ("elements.Length", this.elements.Length);
    }

    // Items are joined by a comma plus a new indented line, so the first item has no separator
    // before it.
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    for (int i1 = 0; i1 < this.elements.Length; i1++) {
      if (i1 > 0) { 
        outstream.Write(',');
        outstream.Indent();
      }
      elements[i1].Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  } /* Encode */


  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // The bounds must be set before DecodeLength, which reads the count as its offset from 1 in
    // five bits under PER; for example, 3 items arrive as 2. A count outside 1..32 cannot be
    // expressed.
    buffer.SetSizeConstraint(1, 32);


    Int32 len = (Int32)buffer.DecodeLength();
    this.elements = new IntersectionState [len];
    for (int i = 0; i < this.elements.Length; i++) {
      // Decode events carry the item's index so listeners can tell the items apart.
      buffer.Context.EventDispatcher.StartElement ("elements", i);
      this.elements[i] = new IntersectionState();
      this.elements[i].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement ("elements", i);
    }
  } /* Decode */


  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    buffer.SetSizeConstraint(1, 32);


    buffer.EncodeLength ((UInt32)this.elements.Length);

    for (int i = 0; i < this.elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement ("element", i);
      elements[i].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement ("element", i);
    }
  } /* Encode */


  public void DecodeDocument (XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception ("start tag expected");
        }
        this.Decode(reader, false);
    } /* DecodeDocument */

  /// <summary>
  /// With asGroup the caller has already handled the enclosing tags and the items follow directly;
  /// otherwise the reader starts on the list's own start tag.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup)
    {

      // Without asGroup, an empty element such as <IntersectionStateList/> takes the else branch,
      // yields zero items and then fails the size check.
      if (asGroup || !reader.IsEmptyElement) {
          if (!asGroup) {
    reader.Read();
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element &&
      reader.NodeType != XmlNodeType.EndElement) {
      throw new XmlException ("tag expected");
    }
          }
    List <IntersectionState> elements_l = new List<IntersectionState>();
    while (reader.NodeType == XmlNodeType.Element) {

      String _localName_ = reader.LocalName;

      if (_localName_.Equals ("IntersectionState"))
        {
          IntersectionState element = new IntersectionState();

          element.Decode(reader, false);
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element &&
      reader.NodeType != XmlNodeType.EndElement) {
      throw new XmlException ("tag expected");
    }

          elements_l.Add(element);
        }
      else {
                // In a group, the first element with another name ends the list and is left for
                // the caller; inside a wrapper it is an error.
                if (asGroup) break;
                else throw new Asn1XmlUnexpElemExc (_localName_);
      }
    }
          this.elements = new IntersectionState[elements_l.Count];
          elements_l.CopyTo(this.elements);

          // After the items the reader must sit on the list's end tag, which the Read below
          // consumes.
          if (!asGroup) {
              if (reader.NodeType == XmlNodeType.Element) {
                  throw new Asn1XmlUnexpElemExc(reader.LocalName);
              }
    reader.Read();
          }
      }
      else {
    this.elements = new IntersectionState[0];
    reader.Read();
      }
    if (this.elements.Length < 1 || 
        this.elements.Length > 32) {
      throw new Asn1ConsVioException 
        ("elements.Length", this.elements.Length);
    }

  } /* Decode */


  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {

    // A null name falls back to the type name for the wrapping element; each item is always
    // written as an IntersectionState element.
    if (elemName == null) elemName = "IntersectionStateList";

    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();

    if (this.elements.Length < 1 || 
        this.elements.Length > 32) {
      throw new Asn1ConsVioException 
        ("elements.Length", this.elements.Length);
    }

    for (int i = 0; i < this.elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement
        ("elements[" + i + "]", -1);
      elements[i].Encode(buffer, "IntersectionState");
      buffer.Context.EventDispatcher.EndElement
        ("elements[" + i + "]", -1);
    }
          buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  } /* Encode */


  public override void Print (TextWriter _out, String _varName, int _level)
  {
    // A null list prints nothing, and each item is labelled with the variable name and its index,
    // for example "list [0]".
    if (this.elements != null) {
      for (int i = 0; i < this.elements.Length; i++) {
        String _varName2 = _varName + " [" + i + "]";
        elements[i].Print (_out, _varName2, _level);
      }
    }
  } /* Print */


}
}
