/*
 * Defines two ASN.1 value types: RoadLaneSetList, an ordered list of 1 to 255 GenericLane values,
 * and RoadRegulatorID, an integer limited to 0..65535. Each type has paired encode and decode
 * methods for BER, JSON, PER and XML, plus Print for the list. The list's methods loop over the
 * elements array and hand each entry to GenericLane's matching method. RoadRegulatorID leaves the
 * integer work to its Asn1Integer base and checks the range itself, except for PER, where it
 * passes the bounds to the base. Both static constructors pass values held by _DSRCValues to
 * Asn1Type before the type is first used.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Collections.Generic;

namespace braroro.elvovia.its.etsi.ts {


// ----------------------------------------------------------
//
// SEQUENCE OF type:
//
//        RoadLaneSetList ::= SEQUENCE (SIZE(1..255)) OF GenericLane
//
// ----------------------------------------------------------
public class RoadLaneSetList : Asn1SeqOf, Asn1XerDecodeMethod 
{
    static RoadLaneSetList()
    {
      Asn1Type._SetKey2( _DSRCValues._rtkey );
      Asn1Type._SetLicLocation( _DSRCValues._licLocation );
    }

    /// <summary>
    /// Holds the lanes in order and starts as null. getLength and most encoders read
    /// elements.Length without a null check, so this must be set before encoding.
    /// </summary>
    public GenericLane[] elements;
          
    public RoadLaneSetList()
    {
        elements = null;
    }

    /// <summary>
    /// All numRecords slots start as null, and each one must be filled before encoding, because the
    /// encoders call methods on every entry.
    /// </summary>
    public RoadLaneSetList( int numRecords)
    {
        elements = new GenericLane[numRecords];
    }

    public RoadLaneSetList(GenericLane[] elements_)
    {
      this.elements = elements_;
    }

    public String AsnTypeName
    {
      get
      {
        return "RoadLaneSetList";
      }
    }
    
    public int getLength()
   {
    return elements.Length;
   }

    /// <summary>
    /// Two lists are equal if they are the same object, if both arrays are null, or if the arrays
    /// have equal length and each pair of entries is either both null or equal by
    /// GenericLane.Equals.
    /// </summary>
    public override bool Equals(Object obj)
    {
        if (this == obj)
        {
            return true;
        }
        if (!(obj is RoadLaneSetList))
        {
            return false;
        }
        GenericLane[] data2 = ((RoadLaneSetList) obj).elements;

        if ((this.elements == null) && (data2 != null))
        {
            return false;
        }

        if ((this.elements != null) && (data2 == null))
        {
            return false;
        }

        if ((this.elements == null) && (data2 == null))
        {
            return true;
        }
        if (this.elements.Length != data2.Length)
        {
            return false;
        }
        for (int i = 0; i < elements.Length; i++)
        {
            if ((elements[i] == null) && (data2[i] != null))
            {
                return false;
            }
            if ((data2[i] == null) && (elements[i] != null))
            {
                return false;
            }
            // The two checks above return on a null/non-null mix, so when either entry is non-null
            // here, both are, and elements[i] cannot be null.
            if ((data2[i] != null) || (elements[i] != null))
            {
                if (!elements[i].Equals(data2[i]))
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Starts at 1 and folds each non-null hash with factor 31; for hashes 5 and 7 this gives
    /// 31*(31*1+5)+7 = 1123. Null entries leave rc unchanged, so the hash stays consistent with
    /// Equals.
    /// </summary>
    public override int GetHashCode()
    {
        int rc = 0x1;
        if (elements != null)
        {
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] != null)
                {
                    rc = 31 * rc + elements[i].GetHashCode();
                }
            }
        }
        return rc;
    }

   /// <summary>
   /// Returns the array itself, typed as Asn1Type[] through array covariance, so changes to the
   /// result also change this list.
   /// </summary>
   public override Asn1Type[] GetElementValues() 
   { 
       Asn1Type[] etVals = elements; 
       return etVals; 
   }  

  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
  {
      // With explicit tagging, MatchTag consumes the SEQUENCE tag and returns the content length;
      // otherwise the length comes from the caller's implicitLength.
      int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      System.Collections.ArrayList objVector = new System.Collections.ArrayList();
    // The context marks where the len bytes of content end, so the loop stops at the end of the
    // list.
    Asn1BerDecodeContext seqOfCtxt = new Asn1BerDecodeContext(buffer, len);
    GenericLane data;
    int seqOfTag = 0;
    int nelem = 0;

    while (!seqOfCtxt.Expired())
    {
      // The post-increment makes the start event carry the 0-based index and the end event carry
      // index+1, so the first lane reports 0 and then 1.
      buffer.Context.EventDispatcher.StartElement("elements", nelem++);

      data = new GenericLane();
      data.Decode(buffer, true, seqOfTag);
      buffer.Context.EventDispatcher.EndElement("elements", nelem);
      objVector.Add(data);
    }
    elements = new GenericLane[objVector.Count];
    Asn1Util.ToArray(objVector, elements);

    // The size is checked only after every element has been read, so a list that is too long is
    // decoded in full before it throws.
    if (elements.Length < 1 || elements.Length > 255)
    { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // An indefinite-length encoding ends with an end-of-contents marker, which must be consumed
    // after the last element.
    if (explicitTagging && len == Asn1BerDecodeBuffer.INDEFINITE_LENGTH)
    {
      MatchTag(buffer, Asn1Tag.EOC);
    }
  }


  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
  {
    int seqOfLen = 0;
    int len;
    if (elements.Length < 1 || elements.Length > 255)
    { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    // The loop runs from the last element to the first, and the tag and length are added after the
    // contents. This fits a buffer filled from its end, so the elements appear in array order.
    for (int i = (elements.Length - 1); 0 <= i; i--)
    {
      buffer.Context.EventDispatcher.StartElement("elements" + "[" + i + "]", -1);
      len = elements[i].Encode(buffer, true);
      seqOfLen += len; 

      buffer.Context.EventDispatcher.EndElement("elements" + "[" + i + "]", -1);
    }
    if (explicitTagging)
    {
      // seqOfLen is the sum of the element lengths. The bytes for the tag and length are added to
      // it, so the return value is the total number of bytes written.
      seqOfLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, seqOfLen);
    }
    return seqOfLen;
  }


  /// <summary>
  /// Reads a JSON array: '[' then comma-separated GenericLane values then ']'. An input of "[]"
  /// gives zero elements and then fails the size check.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) 
  {	  
      List<GenericLane> objVector = new List<GenericLane>();
      buffer.ReadCharacter('[');
      
      if (buffer.NextCharacterIsNot(']'))
      { 
        while (true)
        {
          GenericLane data = new GenericLane();
          data.Decode(buffer);
          objVector.Add(data);
          if (buffer.NextCharacterIs(','))
          {
          buffer.ReadCharacter(',');
        }
        else
        {
          break;
        }
        }
      }
      buffer.ReadCharacter(']');
    elements = new GenericLane[objVector.Count];
    objVector.CopyTo(elements);

    if (elements.Length < 1 || elements.Length > 255)
    { throw new Asn1ConsVioException("elements.Length", elements.Length); }

  }

  /// <summary>
  /// Throws before writing anything if the size is out of range. Each lane goes on its own indented
  /// line, with a comma before every lane except the first.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) 
  {
    if (elements.Length < 1 || elements.Length > 255)
    { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent(); 
    for (int i = 0; i < elements.Length; i++)
    {

      if (i > 0)
        {
            outstream.Write(','); 
            outstream.Indent();
        }

      elements[i].Encode(outstream);

    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');

  }


  public override void Decode(Asn1PerDecodeBuffer buffer) 
  {	  
      // The size range must be set before DecodeLength, which reads the element count. That count
      // then sizes the array directly.
      buffer.SetSizeConstraint(1, 255);
      int length = (int)buffer.DecodeLength();
      elements = new GenericLane[length];

      for (int i = 0; i < elements.Length; i++)
      {
          buffer.Context.EventDispatcher.StartElement("elements", i);
          elements[i] = new GenericLane();
          elements[i].Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("elements", i);
      }
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) 
  {
      long listLen = elements.Length;
      // The range 1..255 is given to the buffer before the count is written. This method does no
      // range check of its own.
      buffer.SetSizeConstraint(1, 255);
      buffer.EncodeLength(listLen);
    for (int i = 0; i < elements.Length; i++)
    {
      buffer.Context.EventDispatcher.StartElement("element", i);
      elements[i].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("element", i);
    }
  }

    /// <summary>
    /// Moves to the first node, which must be a start tag, and decodes it as the list's own wrapper
    /// element.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
        {
            throw new Asn1Exception("start tag expected");
        }
        this.Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false, the reader sits on the list's wrapper element, and this method consumes
    /// it through its end tag. With asGroup true, the reader is already on the first child, and
    /// decoding stops at the first element that is not a GenericLane.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        if (!asGroup && reader.IsEmptyElement)
        {
            // An empty wrapper such as <RoadLaneSetList/> gives zero lanes, which then fails the
            // size check at the end.
            elements = new GenericLane[0];
            reader.Read();
        }
        else
        {
             if (!asGroup)
            {
                // MoveToContent skips any comments, processing instructions or whitespace nodes.
                reader.Read();
                reader.MoveToContent();

                // Additionally, it skips whitespace-only Text nodes. If after skipping whitespace the current node type is Text (i.e. Text with non-whitespace content), the method throws an XmlException.
                if (reader.NodeType != XmlNodeType.Element 
                    && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
            }
             List<GenericLane> objVector = new List<GenericLane>();
            // Reads consecutive GenericLane elements until the reader reaches an end tag or, in
            // group mode, a different element.
            while (reader.NodeType == XmlNodeType.Element)
            {
                string tagname = reader.LocalName;
                if (tagname.Equals("GenericLane"))
                {
                    GenericLane data = new GenericLane();
                    data.Decode(reader, false);
                    // Skips whitespace and comments after each lane, so the check below sees the
                    // next element or the closing tag.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element
                        && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    
                    objVector.Add(data);
                }
                else
                {
                    if (asGroup)
                    {
                        break;
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(tagname);
                    }
                }
            }
            elements = new GenericLane[objVector.Count];
            objVector.CopyTo(elements);

            

            if (!asGroup)
            {
                // Outside group mode, only the closing tag may follow the lanes; Read then
                // consumes it.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }

                reader.Read();

            }
        }
        if (elements.Length < 1 || elements.Length > 255)
        { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    }


  /// <summary>
  /// A null elemName falls back to the type name. Each lane is written as a GenericLane element,
  /// the same name the XML decoder accepts.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) 
  {
    if (elemName == null) 
    {
      elemName = "RoadLaneSetList";
    }
    // mark the sequence or set as start tag
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    // This range check runs after the start tag has already been written to the encoder.
    if (elements.Length < 1 || elements.Length > 255)
    { throw new Asn1ConsVioException("elements.Length", elements.Length); }

    for (int i = 0; i < elements.Length; i++)
    {
      buffer.Context.EventDispatcher.StartElement("elements" + "[" + i + "]", -1);
      elements[i].Encode(buffer, "GenericLane");
      buffer.Context.EventDispatcher.EndElement("elements" + "[" + i + "]", -1);
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

    /// <summary>
    /// Prints each lane under the name _varName plus " [i]" at the same level; a null array prints
    /// nothing.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level)
    {
        // The SequenceOf (or Choice) is not responsible for printing
        // its IDENTIFIER.  It is the responsibility of the parent Sequence.
        if (elements != null)
        {
            for (int i = 0; i < elements.Length; i++)
            {
                String _valName = _varName + " [" + i + "]";
                elements[i].Print(_out, _valName, _level);
            }
        }
    }


    } // End class RoadLaneSetList


    // ----------------------------------------------------------
    //
    // Integer type:
    //
    //        RoadRegulatorID ::= INTEGER (0..65535)
    //
    // ----------------------------------------------------------
    public class RoadRegulatorID : Asn1Integer, Asn1XerDecodeMethod 
{
    static RoadRegulatorID()
    {
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RoadRegulatorID() {}

    public RoadRegulatorID(long value_) : base(value_) {}

    public String AsnTypeName
    {
      get
      {
        return "RoadRegulatorID";
      }
    }
    
  /// <summary>
  /// The base decodes the integer and the range is checked afterwards; for example, a value of
  /// 70000 throws Asn1ConsVioException.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
  {
    base.Decode(buffer, explicitTagging, implicitLength);
    if (mValue < 0L || mValue > 65535L)
    { throw new Asn1ConsVioException("mValue", mValue); }
  }


  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
  {
    // The check comes before base.Encode, so an out-of-range value writes no bytes.
    if (mValue < 0L || mValue > 65535L)
    { throw new Asn1ConsVioException("mValue", mValue); }
    return base.Encode(buffer, explicitTagging);
  }
  

  public override void Decode(Asn1JsonDecodeBuffer buffer) 
  {
    base.Decode(buffer);
    if (mValue < 0L || mValue > 65535L)
    { throw new Asn1ConsVioException("mValue", mValue); }

  }

  public override void Encode(Asn1JsonOutputStream outstream) 
  {
    if (mValue < 0L || mValue > 65535L)
    { throw new Asn1ConsVioException("mValue", mValue); }

    base.Encode(outstream);

  }


    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        // The bounds 0 and 65535 go to the base decoder, and this method makes no separate range
        // check.
        base.Decode(buffer, 0L, 65535L); 
    }

  public override void Encode(Asn1PerEncodeBuffer buffer) 
  {
      base.Encode(buffer, 0L, 65535L);
  }

    public void DecodeDocument(XmlReader reader) 
{
    reader.Read();
    if (!reader.IsStartElement())
    {
        throw new Asn1Exception( "start tag expected");
    }
    this.Decode(reader, false);
}

    public void Decode(XmlReader reader, bool asGroup)
    {
        // Reads the element's whole text content, parses it with DecodeXER, and then applies the
        // 0..65535 check.
        String str = reader.ReadElementContentAsString();
        this.DecodeXER(str, null);
        if (this.mValue < 0L || this.mValue > 65535L)
        {
            throw new Asn1ConsVioException("mValue", this.mValue);
        }
    }


  public override void Encode(Asn1XerEncoder buffer, String elemName) 
  {
      // The range is checked before the base writes any XML, so a bad value produces no output.
      if (mValue < 0L || mValue > 65535L)
      {
          throw new Asn1ConsVioException("mValue", mValue);
      }
    base.Encode(buffer, elemName);
  }

} // End class RoadRegulatorID


} // End namespace
