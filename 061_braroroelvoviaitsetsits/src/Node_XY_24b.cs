/*
 * Holds a pair of Offset_B12 values, x then y, as an ASN.1 SEQUENCE, and converts it to and from
 * BER, PER, JSON and XML, and also prints it as text. Every decoder first clears both fields with
 * Init and then fills x before y. Most encoders throw Asn1MissingRequiredException when a field is
 * null. Equals and GetHashCode work on the field values, and two null fields count as equal. The
 * static constructor passes values from _DSRCValues to Asn1Type before any instance is used.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

public class Node_XY_24b : Asn1Seq, Asn1XerDecodeMethod
{

  static Node_XY_24b()
    {
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
  public Node_XY_24b()
    {
      Init();
    }

  public  Node_XY_24b(Offset_B12 x_, Offset_B12 y_)
    {
      this.x = x_;
      this.y = y_;
    }

  /// <summary>
  /// Wraps each raw number in a new Offset_B12.
  /// </summary>
  public  Node_XY_24b(long x_, long y_)
    {
      this.x = new Offset_B12(x_);
      this.y = new Offset_B12(y_);
    }

  public void  Init()
    {
      this.x = null;
      this.y = null;
    }

  public override bool Equals(System.Object obj)
    {
      if ((this == obj))
        return true;
      if (!(obj is Node_XY_24b))
        return false;
      
      Node_XY_24b other = (Node_XY_24b) obj;
      
      // A null field equals only a null field in the other object.
      if (x == null)
        {
          if (other.x != null)
            return false;
        }
      else if (!x.Equals(other.x))
        return false;
      if (y == null)
        {
          if (other.y != null)
            return false;
        }
      else if (!y.Equals(other.y))
        return false;
      return true;
    }

  public override int  GetHashCode()
    {
      // Combines the field hashes with multiplier 31, for example x hashing to 5 and y to 7 gives
      // 31*(31*1+5)+7 = 1123, while both fields null gives 1.
      int result = 1;
      if (x != null)
        {
          result = 31 * result + x.GetHashCode();
        }
      if (y != null)
        {
          result = 31 * result + y.GetHashCode();
        }
      return result;
    }

  /// <summary>
  /// Index 0 is x and index 1 is y for GetElementValue and GetElementName, and any other index
  /// returns null from them.
  /// </summary>
  public override int  GetElementCount()
    {
      return 2;
    }

  public override System.Object  GetElementValue(int index)
    {
    switch (index)
    {
      case 0: 
        return x;
      
      case 1: 
        return y;
      
      default:
        return null;
    }
    }

  public override System.String  GetElementName(int index)
    {
    switch (index)
    {
      case 0: 
        return "x";
      
      case 1: 
        return "y";
      
      default: 
        return null;
      
    }
    }
  public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
    // With explicit tagging the SEQUENCE tag is read from the buffer and its length used,
    // otherwise the caller's implicit length bounds the content.
    int seqTaglen = explicitTagging?Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE):implicitLength;
    Init();
    Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer,seqTaglen);
    IntHolder ldatalen = new IntHolder();
    // x must carry context-specific tag 0 (class byte 0x80), and if the tag is absent the required
    // field is reported missing.
    if (lcontext.MatchElemTag((short) 0x80, (short) 0, (0), ldatalen, true))
    {
      int lBytesDecoded = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("x" , -1);
      {
        x = new Offset_B12();
        x.Decode(buffer, false, ldatalen.mValue);
      }
      buffer.Context.EventDispatcher.EndElement("x" , -1);
      // The bytes consumed by the inner decode must match the announced length unless it is
      // indefinite; for instance a length of 2 with only 1 byte consumed throws.
      if (buffer.ByteCount - lBytesDecoded != ldatalen.mValue && ldatalen.mValue != Asn1Const.INDEFINITE_LENGTH)
        throw new Asn1InvalidLengthException();
    }
    else
      throw new Asn1MissingRequiredException(buffer);
    // y must follow with context-specific tag 1, so a reordered encoding fails here.
    if (lcontext.MatchElemTag((short) 0x80, (short) 0, (1), ldatalen, true))
    {
      int lBytesDecoded = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("y" , -1);
      {
        y = new Offset_B12();
        y.Decode(buffer, false, ldatalen.mValue);
      }
      buffer.Context.EventDispatcher.EndElement("y" , -1);
      if (buffer.ByteCount - lBytesDecoded != ldatalen.mValue && ldatalen.mValue != Asn1Const.INDEFINITE_LENGTH)
        throw new Asn1InvalidLengthException();
    }
    else
      throw new Asn1MissingRequiredException(buffer);
    // An explicit SEQUENCE of indefinite length must end with an end-of-contents marker, which is
    // consumed here.
    if (explicitTagging && seqTaglen == Asn1Const.INDEFINITE_LENGTH)
    {
      Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }
  }
  public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
    int totalEncodedLen = 0;
    int encodedLength;
    // Fields are written in reverse, y then x, the mirror of the decoder's order. totalEncodedLen
    // adds each field's content length and its tag and length bytes.
    buffer.Context.EventDispatcher.StartElement("y" , -1);
    {
      encodedLength = y.Encode(buffer, false);
      totalEncodedLen += buffer.EncodeTagAndLength((short) 0x80, (short) 0, (1), encodedLength) + encodedLength;
    }
    buffer.Context.EventDispatcher.EndElement("y" , -1);
    buffer.Context.EventDispatcher.StartElement("x" , -1);
    {
      encodedLength = x.Encode(buffer, false);
      totalEncodedLen += buffer.EncodeTagAndLength((short) 0x80, (short) 0, (0), encodedLength) + encodedLength;
    }
    buffer.Context.EventDispatcher.EndElement("x" , -1);
    // The SEQUENCE header goes in last, once the content length totalEncodedLen is known.
    if (explicitTagging)
    {
      totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLen);
    }
    
    return totalEncodedLen;
  }
  public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      Init();
      // seqbuf records which keys have been read, so keys may come in any order but each only
      // once.
      bool []seqbuf = new bool [2];

      buffer.ReadCharacter('{');
      if (buffer.NextCharacterIsNot('}'))
      {
        while (true)
        {
          System.String name = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (name.Equals("x"))
          {
            if (seqbuf [0])
              throw new Asn1SetDuplicateException("x");
            else
              seqbuf [0] = true;
            
            x = new Offset_B12();
            x.Decode(buffer);
          }
          else if (name.Equals("y"))
          {
            if (seqbuf [1])
              throw new Asn1SetDuplicateException("y");
            else
              seqbuf [1] = true;
            
            y = new Offset_B12();
            y.Decode(buffer);
          }
          else
          {
            // Any key other than x or y is rejected.
            throw new Asn1Exception("unexpected elem: " + name);
          }
          if (! buffer.NextCharacterIs(','))
            break;
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter('}');
      // Presence is checked only after the closing brace, so an empty object "{}" fails on x.
      if (x == null)
        throw new Asn1MissingRequiredException("x");
      if (y == null)
        throw new Asn1MissingRequiredException("y");
    }
    public override void Encode(Asn1JsonOutputStream outstream)
    {
      // Emits {"x":...,"y":...} with one indentation level for the members. A missing field throws
      // after the opening brace has already been written.
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();
      if (x == null)
        throw new Asn1MissingRequiredException("x");
      outstream.Write('"');
      outstream.Write('x');
      outstream.Write("\":");
      x.Encode(outstream);
      if (y == null)
        throw new Asn1MissingRequiredException("y");
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write('y');
      outstream.Write("\":");
      y.Encode(outstream);
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
  }
  public override void Decode(Asn1PerDecodeBuffer buffer)
    {
    // PER carries no tags or lengths at this level, so x and y are read in fixed order straight
    // from the bit stream.
    Init();
    buffer.Context.EventDispatcher.StartElement("x" , -1);
    {
      x = new Offset_B12();
      x.Decode(buffer);
    }
    buffer.Context.EventDispatcher.EndElement("x" , -1);
    buffer.Context.EventDispatcher.StartElement("y" , -1);
    {
      y = new Offset_B12();
      y.Decode(buffer);
    }
    buffer.Context.EventDispatcher.EndElement("y" , -1);
  }
  public override void Encode(Asn1PerEncodeBuffer buffer)
    {
    // Both fields are mandatory, so nothing marks their presence and a null field throws instead
    // of being skipped.
    if (x != null)
      {
      buffer.Context.EventDispatcher.StartElement("x" , -1);
      {
        x.Encode(buffer);
      }
      buffer.Context.EventDispatcher.EndElement("x" , -1);
    }
    else
      throw new Asn1MissingRequiredException("x");
    if (y != null)
      {
      buffer.Context.EventDispatcher.StartElement("y" , -1);
      {
        y.Encode(buffer);
      }
      buffer.Context.EventDispatcher.EndElement("y" , -1);
    }
    else
      throw new Asn1MissingRequiredException("y");
    }
  public void  DecodeDocument(XmlReader reader)
    {
    // Advances to the first node, which must be a start element, then decodes it as the wrapping
    // element.
    reader.Read();
    if (!reader.IsStartElement())
    {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }
  /// <summary>
  /// With asGroup the reader already sits on the child elements and no wrapper is consumed.
  /// Otherwise an empty wrapper element is treated as missing x.
  /// </summary>
  public  void Decode(XmlReader reader, bool asGroup)
    {
    this.Init();
    if (asGroup || !reader.IsEmptyElement)
      {
      System.String elemName = null;
      if (!asGroup)
      {
        reader.Read();
        reader.MoveToContent();
        // After each step the reader must sit on an element or an end element, so stray text
        // between children throws.
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
      }
      if (reader.NodeType == XmlNodeType.Element)
        {
        elemName = reader.LocalName;
        // Children must appear as x and then y, and any other element name is rejected as
        // unexpected.
        if (elemName.Equals("x"))
        {
          x = new Offset_B12();
          x.Decode(reader, false);
          reader.MoveToContent();
         if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
        }
        else
          throw new Asn1XmlUnexpElemExc(elemName);
      }
      else
        throw new Asn1MissingRequiredException("x");
      if (reader.NodeType == XmlNodeType.Element)
        {
        elemName = reader.LocalName;
        if (elemName.Equals("y"))
        {
          y = new Offset_B12();
          y.Decode(reader, false);
          reader.MoveToContent();
         if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
        }
        else
          throw new Asn1XmlUnexpElemExc(elemName);
      }
      else
        throw new Asn1MissingRequiredException("y");
      if (!asGroup)
      {
        // A third child element is rejected before the wrapper's end tag is consumed.
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    }
    else
      throw new Asn1MissingRequiredException("x");
  }
  public override void  Encode(Asn1XerEncoder buffer, System.String elemName)
    {
    // Without a caller-supplied name the element is named after the ASN.1 type, "Node-XY-24b".
    if (elemName == null)
      elemName = "Node-XY-24b";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement("x" , -1);
    {
      x.Encode(buffer, "x");
    }
    buffer.Context.EventDispatcher.EndElement("x" , -1);
    buffer.Context.EventDispatcher.StartElement("y" , -1);
    {
      y.Encode(buffer, "y");
    }
    buffer.Context.EventDispatcher.EndElement("y" , -1);
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Writes the name and an opening brace, then each non-null field one level deeper, then a
  /// closing brace at the original level. Null fields are left out.
  /// </summary>
  public override void Print(TextWriter _out, System.String _varName, int _level)
    {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (x != null) {
      this.x.Print(_out, "x", _level + 1);
    }
    if (y != null) {
      this.y.Print(_out, "y", _level + 1);
    }
    Indent(_out, _level); _out.WriteLine("}");
  }

    public string AsnTypeName
        {
            get { return "Node-XY-24b";}
        }
  /// <summary>
  /// Mandatory first member. It is null after Init and until set or decoded.
  /// </summary>
  public Offset_B12 x;
  /// <summary>
  /// Mandatory second member, with the same rules as x.
  /// </summary>
  public Offset_B12 y;
};



} // end namespace braroro.elvovia.its.etsi.ts
