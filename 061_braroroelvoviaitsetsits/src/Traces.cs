using System;
using System.IO;
using System.Text;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

/**
 * Encoder/decoder class for ITS-Container::Traces: SEQUENCE (SIZE (1 .. 7)) OF PathHistory 
 */
public class Traces : Asn1SeqOf, Asn1XerDecodeMethod
{

  /**
   * These are the components of this sequence of.
   */
  public PathHistory[] elements;

  /**
   * Use this constructor to set the value after construction.
   */
  public Traces ()
  {
    // Elements must be assigned before any encode or getLength call, since those read
    // elements.Length directly.
    this.elements = null;
  }

  /**
   * Use this constructor to set the sequence of after construction.
   * @param numRecords The number of records in the array.
   */
  public Traces ( int numRecords) 
  {
    // Every slot starts as null. Each must hold a PathHistory before encoding, because encoding
    // calls into each element.
    this.elements = new PathHistory[numRecords];
  }

  /**
   * Use this constructor to initialize by value in code.
   */
  public Traces ( PathHistory[] elements_) 
  {
    // Stores the caller's array reference. Later changes to that array show up in this instance.
    this.elements = elements_;
  }

  /**
   * Reports the size of the sequence of array.
   */
  public int getLength()
  {
    return this.elements.Length;
  }

  public string  AsnTypeName {
    get {
      return "Traces";
    }
  }

  /// <summary>
  /// Two instances are equal when both arrays are null, or when they have the same length and match
  /// slot by slot. A null slot matches only a null slot.
  /// </summary>
  public override bool Equals(object obj)
  {
    if (obj == this) {
      return true;
    }

    if (! (obj is Traces)) {
      return false;
    }

    PathHistory[] comp = ((Traces)obj).elements;
    if ((elements == null) && (comp != null)) {
      return false;
    }
    if ((elements != null) && (comp == null)) {
      return false;
    }
    if ((elements == null) && (comp == null)) {
      return true;
    }
    if (! (elements.Length == comp.Length)) {
      return false;
    }
    for (int i0 = 0; i0 < elements.Length; i0++) {
      if ((elements[i0] == null) && (comp[i0] != null)) {
        return false;
      }
      if ((comp[i0] == null) && (elements[i0] != null)) {
        return false;
      }
      if ((comp[i0] != null) && (elements[i0] != null)) {
        if (! ((Asn1Type)elements[i0]).Equals ((Asn1Type)comp[i0])) {
          return false;
        }
      }
    }
    return true;
  }

  public override int GetHashCode ()
  {
    // Null slots are skipped, so they add nothing. With one element whose hash is 5, the result is
    // 31 * 1 + 5 = 36.
    int hashCode = 1;
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        if (elements[i] != null) {
          hashCode = 31 * hashCode + elements[i].GetHashCode ();
        }
      }
    }
    return hashCode;
  }

  /// <summary>
  /// Get an array of elements in this sequence of.
  /// </summary>
  /// <returns>An array of Asn1Type.</returns>
  public override Asn1Type[] GetElementValues ()
  {
    // Returns the live array rather than a copy. Through array covariance, storing a
    // non-PathHistory into the result throws ArrayTypeMismatchException.
    Asn1Type[] v = elements;
    return v;
  }

  /// <summary>
  /// Non-Parameterized static initializer.  Assures that all the rule objects are
  /// linked in with the application.
  /// </summary>
  static Traces()
  {
    Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
  }

  /// <summary>
  /// Decodes from the specified buffer into this instance.
  /// </summary>
  /// <param name="buffer">BER encoding rule decode buffer.</param>
  /// <param name="explicitTagging">Should tags be decoded?</param>
  /// <param name="implicitLength">If decoding an implicit length primitive, this parameter specifies the
  /// length of it's content.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    // Decode the tag and length
    int tlvLength = explicitTagging ? Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
    
    // The element count is unknown until the content is consumed, so items are collected in a list
    // first.
    System.Collections.ArrayList mylist = new System.Collections.ArrayList ();
    Asn1BerDecodeContext seqofContext = new Asn1BerDecodeContext (buffer, tlvLength);

    PathHistory mytype;
    int itemLength = 0;
    int count = 0;
    // Each element decodes its own tag and length, which is why itemLength stays 0. The loop ends
    // when the outer length, or the end-of-contents marker, is reached.
    while (! seqofContext.Expired())
    {
      buffer.Context.EventDispatcher.StartElement ("elements", count++);
      mytype = new PathHistory();
      mytype.Decode(buffer, true, itemLength);
      buffer.Context.EventDispatcher.EndElement ("elements", count);
      mylist.Add(mytype);
    }

    // The list is copied into a PathHistory array viewed as Object[]. Array covariance lets the
    // runtime fill it.
    this.elements = new PathHistory[mylist.Count];
    System.Collections.ArrayList tempList = mylist;
    Object[] tmpArrRef = (Object[])(this.elements);
    Asn1Util.ToArray(tempList, tmpArrRef);

    // The size is checked only after every element has been decoded. An empty SEQUENCE or an
    // oversized one is fully read before being rejected.
    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
    }

    // EndOfContent
    if (explicitTagging == true && tlvLength == -9999)
        Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
  }

  /// <summary>
  /// Encodes to the specified buffer from this instance.
  /// </summary>
  /// <param name="buffer">BER encoding rule encode buffer.</param>
  /// <param name="explicitTagging">Should tags be encoded?.</param>
  /// <returns>Number of encoded bytes.</returns>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) 
  {
    int totLength = 0;
    int bytesEncoded = 0;

    // Checked before anything is written. A null elements array fails here with a
    // NullReferenceException rather than a constraint error.
    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException("elements.Length", this.elements.Length);
    }



    // Contents are encoded before the tag and length, so the buffer fills from the end. Walking
    // from the last element to the first leaves them in array order.
    for (int iElemLoop = elements.Length - 1; iElemLoop >= 0; iElemLoop--) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + iElemLoop.ToString() + "]", -1);
      bytesEncoded = this.elements[iElemLoop].Encode(buffer, true);
      totLength += bytesEncoded;
      buffer.Context.EventDispatcher.EndElement ("elements[" + iElemLoop.ToString() + "]" ,-1);
    }

    // Always encode definite-length form
    if (explicitTagging)
      totLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLength);

    // The total includes the SEQUENCE tag and length only when explicitTagging is true.
    return totLength;
  }

  /// <summary>
  /// Decodes from the specified json buffer into this instance.
  /// </summary>
  /// <param name="buffer">json encoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="System.IO.IOException"/>
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    System.Collections.Generic.List<PathHistory> mylist = new System.Collections.Generic.List<PathHistory>();

    // An empty JSON array [] skips the loop, yields zero elements and then fails the size check
    // below.
    buffer.ReadCharacter ('[');
    if (buffer.NextCharacterIsNot (']')) 
    {
        while (true)
        {
          PathHistory mytype = new PathHistory();
          mytype.Decode(buffer);
          mylist.Add(mytype);
          // A comma means another element follows. Anything else ends the list, and the closing
          // bracket is then required.
          if (buffer.NextCharacterIs (',') == false)
             break;
          buffer.ReadCharacter (',');
      }
    }
    buffer.ReadCharacter (']');
    this.elements = new PathHistory[mylist.Count];
    mylist.CopyTo (this.elements);

    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
    }

  }

  /// <summary>
  /// Encodes this instance to the output json stream.
  /// </summary>
  /// <param name="outstream">json decoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="System.IO.IOException"/>
  public override void Encode (Asn1JsonOutputStream outstream)
  {
    // The size is rejected before the opening bracket is written, so no partial array is produced.
    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
    }

    outstream.Write ('[');
    outstream.IncrLevel ();
    outstream.Indent ();
    for (int i0 = 0; i0 < elements.Length; i0++) {
      if (i0 > 0) {
        outstream.Write (',');
        outstream.Indent ();
      }
      this.elements[i0].Encode(outstream);
    }
    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write (']');
  }

  /// <summary>
  /// Decodes from the specified buffer into this instance.
  /// </summary>
  /// <param name="buffer">PER encoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    buffer.SetSizeConstraint (1, 7);
    // The size constraint has to be set before DecodeLength so the count is read as a bounded
    // number. Seven possible counts fit in 3 bits, offset from 1, so a count of 1 arrives as 000.
    int tempNecElements = (int)buffer.DecodeLength ();
    this.elements = new PathHistory[tempNecElements];

    for (int tempArrCount0 = 0; tempArrCount0 < elements.Length; tempArrCount0++) {
      buffer.Context.EventDispatcher.StartElement ("elements", tempArrCount0);
      elements[tempArrCount0] = new PathHistory();
      this.elements[tempArrCount0].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement ("elements", tempArrCount0);
    }

  }

  /// <summary>
  /// Encodes to the specified buffer from this instance.
  /// </summary>
  /// <param name="buffer">PER encoding rule encode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    buffer.SetSizeConstraint (1, 7);
    // This uses the same 1..7 bounds as the decode: a count of 7 is sent as 110.
    buffer.EncodeLength (this.elements.Length);

    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement ("element", i);
      this.elements[i].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement ("element", i);
    }

  }

  /// <summary>
  /// Decode the contents of this instance from the specified reader.
  /// </summary>
  /// <param name="reader">The XerDecodeReader associated with the XmlReader.</param>
  /// <exception cref="IOException"/>
  public void DecodeDocument (XmlReader reader)
  {
	// reader.Read() must be called to skip over the XML prolog. 
 	// Without this, the reader is left with a node type of XmlNodeType.XmlDeclaration.
 	reader.Read();
	// IsStartElement skips leading whitespace and comments first. The root must be an element.
	if (! reader.IsStartElement())
	  throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// Decode the contents of this instance from the specified reader.
  /// </summary>
  /// <param name="reader">The XmlReader to decode from.  The reader will be left in a
  /// new place.</param> 
  /// <param name="asGroup">if set to <c>true</c>, the tag is encoded as a group where 
  /// Class field name is omitted for each option even if "-da" encodingOption is
  /// specified.</param>"</param> 
  /// <exception cref="XmlException"/>
  /// <exception cref="IOException"/>
  public void Decode (XmlReader reader, bool asGroup)
  {
    // In group mode the caller has already placed the reader on the first child. Otherwise the
    // reader sits on the Traces start tag.
    if (asGroup || ! reader.IsEmptyElement)  // void tag?
    {
      if (! asGroup) {
        // Steps inside the Traces element to its first child or to its end tag.
        reader.Read (); // move to next tag
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
          throw new System.Xml.XmlException ("tag expected");
      }
      
      System.Collections.Generic.List<PathHistory> mylist = new System.Collections.Generic.List<PathHistory>();
      while (reader.NodeType == XmlNodeType.Element)
      {
        String tagName = reader.LocalName;
        
        // Every child must be named PathHistory. In group mode the first other tag ends the list
        // and is left for the caller.
        if (tagName.Equals ("PathHistory"))
        {
          PathHistory mytype = new PathHistory();
          mytype.Decode(reader, false);
          // Each PathHistory decode leaves the reader after its own end tag. MoveToContent then
          // skips whitespace to the next tag.
          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new System.Xml.XmlException ("tag expected");
          mylist.Add(mytype);
        }
        else if (asGroup)
        {
          break;
        }
        else
          throw new Asn1XmlUnexpElemExc (tagName);
      }
      this.elements = new PathHistory[mylist.Count];
      mylist.CopyTo (this.elements);

      if (! asGroup) {
        // if there are more elements than expected
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        // Consumes the Traces end tag.
        reader.Read ();
      }
    }
    else
    {
      this.elements = new PathHistory[0];
      reader.Read (); // go to next tag
    }

    // This applies to both the element and group forms, so zero or more than seven PathHistory
    // children are rejected.
    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
    }

  }

  /// <summary>
   /// Encodes to the specified buffer from this instance.
   /// </summary>
   /// <param name="buffer">XER encoding rule encode buffer.</param>
  /// <param name="elemName">Caller specified name to use for the element tag.
  /// This should only be used when not specified in the ASN.1 spec.</param>
   /// <exception cref="Asn1Exception"/>
   /// <exception cref="IOException"/>
   public override void Encode(Asn1XerEncoder buffer, string elemName)
   {
    // A null name falls back to the type name. Each child is always written as PathHistory, which
    // is the tag the XML decode expects.
    if (elemName == null) {
      elemName = "Traces";
    }
    buffer.EncodeStartElement (elemName);
    ((Asn1XmlXerEncoder)buffer).IncrLevel ();

    if ((this.elements.Length < 1) || (this.elements.Length > 7))
    {
        throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
    }

    for (int i0 = 0; i0 < elements.Length; i0++) {
      buffer.Context.EventDispatcher.StartElement ("elements[" + i0.ToString() + "]", -1);
      this.elements[i0].Encode(buffer, "PathHistory");
      buffer.Context.EventDispatcher.EndElement ("elements[" + i0.ToString() + "]", -1);
    }
    ((Asn1XmlXerEncoder)buffer).DecrLevel ();
    buffer.EncodeEndElement (elemName);
   }

  /// <summary>
  /// Dump this instance's value to the specified TextWriter.
  /// </summary>
  /// <param name="_out">TextWriter to print to.</param>
  /// <param name="_varName">Name of the variable to print.</param>
  /// <param name="_level">Indentation level.</param>
  public override void Print (TextWriter _out, string _varName, int _level) {
    // A null array prints nothing. Each element is labelled with the variable name followed by its
    // index.
    if (elements != null) {
      for (int i0 = 0; i0 < elements.Length; i0++) {
        string _xvarName = _varName + " [" + i0.ToString() + "]";
        this.elements[i0].Print(_out, _xvarName, _level);
      }
    }
  }
}

}
