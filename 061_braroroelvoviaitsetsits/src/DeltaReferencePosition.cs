/*
 * Holds one record of three required offsets (latitude, longitude, altitude) and converts it to
 * and from BER, JSON, PER and XML, plus a readable text dump. Every decoder first calls Init to
 * clear the fields, then rebuilds them one by one, delegating each value to its own field type.
 * The BER, PER and XML decoders need the fields in a fixed order, while the JSON decoder accepts
 * them in any order but rejects duplicates. Each BER, PER and XML codec wraps each field in
 * StartElement/EndElement calls on the buffer context's event dispatcher. Every decoder fails with
 * Asn1MissingRequiredException when a field is absent.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
/**
 *		ETSI TS 103 301
 *		ITS-Container
 *		DeltaReferencePosition
 */
namespace braroro.elvovia.its.etsi.ts
{
  /// <summary>
  /// Derives from Asn1Seq, so the runtime drives the generic XML and PER paths through
  /// GetElementCount, GetElementValue and GetElementName, while the overrides below handle each
  /// codec directly.
  /// </summary>
  public class DeltaReferencePosition : Asn1Seq, Asn1XerDecodeMethod
  {
    /// <summary>
    /// Constant name of the type, independent of any field values.
    /// </summary>
    public String AsnTypeName {
      get {
        return "DeltaReferencePosition";
      }
    }
    
    /// <summary>
    /// The three fields are public and may be null; Init sets them to null, and every Encode
    /// variant expects all three to be set.
    /// </summary>
    public DeltaLatitude deltaLatitude;
    public DeltaLongitude deltaLongitude;
    public DeltaAltitude deltaAltitude;
    
    /// <summary>
    /// Runs once before the type is first used and passes the runtime the two values held by
    /// _ITS_ContainerValues.
    /// </summary>
    static DeltaReferencePosition()
    {
      Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    

    /**
     * Constructor.  Sets the initial value of this type to its default value.
     */
    public DeltaReferencePosition() {
      // The default instance holds three null fields, so it must be filled in before any Encode is
      // called.
      Init();
    }

    /**
     * Constructor.  Sets the initial value of this type to the specified value.
     */
    public DeltaReferencePosition(DeltaLatitude deltaLatitude_, DeltaLongitude deltaLongitude_, DeltaAltitude deltaAltitude_) {
      // Stores the given objects themselves, so later changes to them are visible through this
      // instance.
      deltaLatitude = deltaLatitude_;
      deltaLongitude = deltaLongitude_;
      deltaAltitude = deltaAltitude_;
    }

    /**
     * Constructor.  Sets the initial value of this type to the specified value.
     */
    
    public DeltaReferencePosition (long deltaLatitude_, long deltaLongitude_, long deltaAltitude_) {
      // Wraps each raw number in its field type; range checks, if any, happen in those types'
      // codecs and not here.
      deltaLatitude = new DeltaLatitude(deltaLatitude_);
      deltaLongitude = new DeltaLongitude(deltaLongitude_);
      deltaAltitude = new DeltaAltitude(deltaAltitude_);
    }
    

    /**
     * Sets the value of this type to its default value.
     */
    public void Init()
    {
      
      // Every Decode calls this first, so a failed decode leaves only the fields read before the
      // failure.
      deltaLatitude = null;
      deltaLongitude = null;
      deltaAltitude = null;
    }

    /**
     * Tests if this type is equal to the one specified.
     */
    public override bool Equals(Object obj) {

      // A reference to the same object is equal without any field checks.
      if (this == obj)
        return true;

      if (!(obj is DeltaReferencePosition)) 
        return false;

      DeltaReferencePosition cmpobj = (DeltaReferencePosition)obj;

      // Each field matches when both sides are null or when this side's Equals accepts the other
      // side; a null here against a set field is unequal.
      if (this.deltaLatitude == null) {
        if (cmpobj.deltaLatitude != null) return false;
      }
      else if (!this.deltaLatitude.Equals(cmpobj.deltaLatitude)) return false;
      if (this.deltaLongitude == null) {
        if (cmpobj.deltaLongitude != null) return false;
      }
      else if (!this.deltaLongitude.Equals(cmpobj.deltaLongitude)) return false;
      if (this.deltaAltitude == null) {
        if (cmpobj.deltaAltitude != null) return false;
      }
      else if (!this.deltaAltitude.Equals(cmpobj.deltaAltitude)) return false;
      
      return true;
    }

    public override int GetHashCode() {
      // Starts at 1 and folds each non-null field hash in with a factor of 31. With field hashes
      // a, b and c, the result is ((31 + a) * 31 + b) * 31 + c, which is 29791 + 961a + 31b + c.
      // With all fields null it stays 1.
      int result = 1;
      if (this.deltaLatitude != null) {
        result = 31 * result + this.deltaLatitude.GetHashCode();
      }
      if (this.deltaLongitude != null) {
        result = 31 * result + this.deltaLongitude.GetHashCode();
      }
      if (this.deltaAltitude != null) {
        result = 31 * result + this.deltaAltitude.GetHashCode();
      }
      return result;
    }
    
    /*
     * Methods used by the xml and per codecs.
     */
    
    public override int GetElementCount ()
    {
      // The fixed count of elements; valid indexes for the two lookups below are 0 to 2.
      return 3;
    }
    
    public override Object GetElementValue (int index)
    {
      // Index order 0, 1, 2 matches the order used by the encoders; any other index yields null
      // instead of throwing.
      switch (index)
      {
        
        case 0: return deltaLatitude;
        
        case 1: return deltaLongitude;
        
        case 2: return deltaAltitude;
        default: return null;
      }
    }
    
    public override string GetElementName (int index)
    {
      switch (index)
      {
        
        // The names match the XML element and JSON key names used by the codecs below.
        case 0: return "deltaLatitude";
        
        case 1: return "deltaLongitude";
        
        case 2: return "deltaAltitude";
        default: return null;
      }
    }
    
    /*
     * Methods used by the ber codec.
     */

    public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // With explicit tagging the SEQUENCE tag is read here and its length used; otherwise the
      // caller has already read the tag and passes the length in.
      int seqLen = explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      
      Init();
      
      // Bounds field matching to the sequence's length, starting from the current position.
      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqLen);
      
      IntHolder lenHolder = new IntHolder();
      
      // Expects element 0 first; elements 1 and 2 follow the same pattern, so out-of-order or
      // missing fields throw.
      if (context.MatchElemTag((short) 128, (short) 0, 0, lenHolder, true))
      {
        int pos = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
        deltaLatitude = new DeltaLatitude();
        ((Asn1Type)deltaLatitude).Decode(buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
        // Checks that the field decoder used exactly the declared length, unless that length is
        // -9999, in which case the check is skipped.
        if (((Asn1DecodeBuffer) buffer).ByteCount - pos != lenHolder.mValue && lenHolder.mValue != -9999)
          throw new Asn1InvalidLengthException();
      }
      else
      {
        // Each of the three fields is required, so a missing tag ends the decode here.
        throw new Asn1MissingRequiredException(buffer);
      }

      if (context.MatchElemTag((short) 128, (short) 0, 1, lenHolder, true))
      {
        int pos = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
        deltaLongitude = new DeltaLongitude();
        ((Asn1Type)deltaLongitude).Decode(buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
        if (((Asn1DecodeBuffer) buffer).ByteCount - pos != lenHolder.mValue && lenHolder.mValue != -9999)
          throw new Asn1InvalidLengthException();
      }
      else
      {
        throw new Asn1MissingRequiredException(buffer);
      }

      if (context.MatchElemTag((short) 128, (short) 0, 2, lenHolder, true))
      {
        int pos = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("deltaAltitude", -1);
        deltaAltitude = new DeltaAltitude();
        ((Asn1Type)deltaAltitude).Decode(buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement("deltaAltitude", -1);
        if (((Asn1DecodeBuffer) buffer).ByteCount - pos != lenHolder.mValue && lenHolder.mValue != -9999)
          throw new Asn1InvalidLengthException();
      }
      else
      {
        throw new Asn1MissingRequiredException(buffer);
      }
      

      // When an explicitly tagged sequence reported the length -9999, an end-of-contents tag must
      // follow the last field and is read here.
      if (explicitTagging && seqLen == -9999)
      {
        Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
      }
    }

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      int totallen = 0;
      
      // Fields are written last to first, and each tag and length is written after its content, so
      // the buffer must put later writes in front; the result is read as latitude, longitude,
      // altitude, just as Decode expects.
      buffer.Context.EventDispatcher.StartElement("deltaAltitude", -1);
      
      int enclen = ((Asn1Type)deltaAltitude).Encode(buffer, false);
      
      // Writes the tag for element 2 and the content length in front of the content; the bytes it
      // returns are added to the running total.
      totallen += buffer.EncodeTagAndLength((short) 128, (short) 0, 2, enclen);
      
      totallen += enclen;
      
      buffer.Context.EventDispatcher.EndElement("deltaAltitude", -1);
      
      buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
      
      enclen = ((Asn1Type)deltaLongitude).Encode(buffer, false);
      
      totallen += buffer.EncodeTagAndLength((short) 128, (short) 0, 1, enclen);
      
      totallen += enclen;
      
      buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
      
      buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
      
      enclen = ((Asn1Type)deltaLatitude).Encode(buffer, false);
      
      totallen += buffer.EncodeTagAndLength((short) 128, (short) 0, 0, enclen);
      
      totallen += enclen;
      
      buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
      
      
      // Without explicit tagging the caller writes the outer tag, so only the content length is
      // returned.
      if (explicitTagging)
      {
        totallen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totallen);
      }

      // Returns all bytes written for this value, including the SEQUENCE header when it was added.
      return totallen;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      Init();
      
      // One flag per field, in the index order used by GetElementValue, to catch a key that
      // appears twice.
      bool[] opFlags = new bool[3];
  
      buffer.ReadCharacter('{');
      // An empty object skips the loop but still fails the required checks below.
      if (buffer.NextCharacterIsNot('}'))
      {
        while (true)
        {
          String elemName = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (elemName.Equals("deltaLatitude"))
          {
            // A repeated key throws rather than overwriting the earlier value.
            if (opFlags[0])
              throw new Asn1SetDuplicateException("deltaLatitude");
            opFlags[0] = true;
            
            deltaLatitude = new DeltaLatitude();
            ((Asn1Type)deltaLatitude).Decode(buffer);
          }
          else if (elemName.Equals("deltaLongitude"))
          {
            if (opFlags[1])
              throw new Asn1SetDuplicateException("deltaLongitude");
            opFlags[1] = true;
            
            deltaLongitude = new DeltaLongitude();
            ((Asn1Type)deltaLongitude).Decode(buffer);
          }
          else if (elemName.Equals("deltaAltitude"))
          {
            if (opFlags[2])
              throw new Asn1SetDuplicateException("deltaAltitude");
            opFlags[2] = true;
            
            deltaAltitude = new DeltaAltitude();
            ((Asn1Type)deltaAltitude).Decode(buffer);
          }
          else
          {
            throw new Asn1Exception("unexpected elem: " + elemName);
          }


          // Fields are comma-separated; the loop ends at the first field not followed by a comma,
          // and the closing brace must come next.
          if (!buffer.NextCharacterIs(','))
          {
            break;
          }
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter('}');
      
        // Checks are made only after the whole object is read, so keys may appear in any order.
        if (deltaLatitude == null)
        {
          throw new Asn1MissingRequiredException("deltaLatitude");
        }

        if (deltaLongitude == null)
        {
          throw new Asn1MissingRequiredException("deltaLongitude");
        }

        if (deltaAltitude == null)
        {
          throw new Asn1MissingRequiredException("deltaAltitude");
        }
    }


    public override void Encode (Asn1JsonOutputStream outstream)
    {
    
      // Writes the opening brace and the latitude key before the null check, so a missing field
      // throws after output has been partly written.
      outstream.Write('{');
      outstream.IncrLevel();
      
      outstream.Indent();
    
      if (deltaLatitude == null) 
      {
        throw new Asn1MissingRequiredException("deltaLatitude");
      }
    
      outstream.Write('\"');
      outstream.Write("deltaLatitude");
      outstream.Write("\":");
      ((Asn1Type)deltaLatitude).Encode(outstream);

      if (deltaLongitude == null) 
      {
        throw new Asn1MissingRequiredException("deltaLongitude");
      }
    
      // A comma comes before every field except the first, so no comma trails the last one.
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("deltaLongitude");
      outstream.Write("\":");
      ((Asn1Type)deltaLongitude).Encode(outstream);

      if (deltaAltitude == null) 
      {
        throw new Asn1MissingRequiredException("deltaAltitude");
      }
    
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("deltaAltitude");
      outstream.Write("\":");
      ((Asn1Type)deltaAltitude).Encode(outstream);
      
      outstream.DecrLevel();
      outstream.Indent(); 
      outstream.Write('}');
    }

    /*
     * Methods used by the per codec.
     */

    public override void  Decode(Asn1PerDecodeBuffer buffer)
    {
      
      // PER reads the three fields back to back with no preamble before them, so the order of the
      // steps below must match Encode.
      Init();
      
      buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
      deltaLatitude = new DeltaLatitude();
      deltaLatitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
      
      
      buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
      deltaLongitude = new DeltaLongitude();
      deltaLongitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
      
      
      buffer.Context.EventDispatcher.StartElement("deltaAltitude", -1);
      deltaAltitude = new DeltaAltitude();
      deltaAltitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaAltitude", -1);
      
      
    }

    public override void  Encode(Asn1PerEncodeBuffer buffer)
    {
      
      // Writes the fields in the order Decode reads them, and throws when any field is null.
      if (deltaLatitude != null) {
      buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
      deltaLatitude.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
      }
      else 
      {
        throw new Asn1MissingRequiredException("deltaLatitude");
      }
    
      if (deltaLongitude != null) {
      buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
      deltaLongitude.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
      }
      else 
      {
        throw new Asn1MissingRequiredException("deltaLongitude");
      }
    
      if (deltaAltitude != null) {
      buffer.Context.EventDispatcher.StartElement("deltaAltitude", -1);
      deltaAltitude.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("deltaAltitude", -1);
      }
      else 
      {
        throw new Asn1MissingRequiredException("deltaAltitude");
      }
    }

    /*
     * Methods used by the xer codec.
     */

    public void DecodeDocument(XmlReader reader)
    {
      // Moves to the first node and requires it to be a start element before decoding the body.
      reader.Read();
      if (!reader.IsStartElement())
      {
        throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
      Init();
      
      // With asGroup the fields are read in place with no surrounding element; otherwise an empty
      // element such as <x/> has no fields and goes to the missing-latitude branch.
      if (asGroup || !reader.IsEmptyElement)
      {
        String elemName = null;
        
        if (!asGroup)
        {
          // Steps past the outer start tag to the first child, which must be an element or the end
          // tag.
          reader.Read();
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
          {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        
        // The current node must be the deltaLatitude element; an end tag here means the field is
        // missing, and any other name is rejected.
        if (reader.NodeType == XmlNodeType.Element)
        {
          elemName = reader.LocalName;
          if (elemName.Equals ("deltaLatitude"))
          {
            deltaLatitude = new DeltaLatitude();
            deltaLatitude.Decode(reader, false);
            // After each field the reader must rest on the next element or on the parent's end
            // tag.
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
            {
              throw new System.Xml.XmlException("tag expected");
            }
          }
          else
          {
            throw new Asn1XmlUnexpElemExc(elemName);
          }
        }
        else
        {
          throw new Asn1MissingRequiredException("deltaLatitude");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
          elemName = reader.LocalName;
          if (elemName.Equals ("deltaLongitude"))
          {
            deltaLongitude = new DeltaLongitude();
            deltaLongitude.Decode(reader, false);
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
            {
              throw new System.Xml.XmlException("tag expected");
            }
          }
          else
          {
            throw new Asn1XmlUnexpElemExc(elemName);
          }
        }
        else
        {
          throw new Asn1MissingRequiredException("deltaLongitude");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
          elemName = reader.LocalName;
          if (elemName.Equals ("deltaAltitude"))
          {
            deltaAltitude = new DeltaAltitude();
            deltaAltitude.Decode(reader, false);
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
            {
              throw new System.Xml.XmlException("tag expected");
            }
          }
          else
          {
            throw new Asn1XmlUnexpElemExc(elemName);
          }
        }
        else
        {
          throw new Asn1MissingRequiredException("deltaAltitude");
        }

        // After the three fields only the parent's end tag may follow; any extra element throws,
        // and the Read call consumes the end tag.
        if (!asGroup)
        {
          if (reader.NodeType == XmlNodeType.Element)
          {
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          }
          reader.Read();
        }
      }
      else
      {
      // Only an empty element reaches this branch.
      throw new Asn1MissingRequiredException("deltaLatitude");
      }
    }
    
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
      // Uses the type name as the element name when the caller gives none, as for a top-level
      // document.
      if (elemName == null)
      elemName = "DeltaReferencePosition";
    
      // The fields are written as child elements in the order the XML decoder requires.
      buffer.EncodeStartElement(elemName);
      ((Asn1XmlXerEncoder)buffer).IncrLevel();


      /*
       * Encode the fields in the order they are defined in the ASN spec.
       */
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("deltaLatitude", -1);
      ((Asn1Type)deltaLatitude).Encode(buffer, "deltaLatitude");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("deltaLatitude", -1);
      
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("deltaLongitude", -1);
      ((Asn1Type)deltaLongitude).Encode(buffer, "deltaLongitude");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("deltaLongitude", -1);
      
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("deltaAltitude", -1);
      ((Asn1Type)deltaAltitude).Encode(buffer, "deltaAltitude");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("deltaAltitude", -1);
      
      ((Asn1XmlXerEncoder)buffer).DecrLevel();
      // Closes the element with the same name used to open it.
      buffer.EncodeEndElement(elemName);
    }

    public override void Print(System.IO.TextWriter _out, String _varName, int _level)
    {
      // Prints the name and a brace at the given level, each set field one level deeper, and the
      // closing brace back at the given level.
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");
      
      // Null fields are skipped, so a partly decoded value still prints.
      if (deltaLatitude != null) 
      {
        ((Asn1Type)deltaLatitude).Print(_out, "deltaLatitude", _level + 1);
      }
      if (deltaLongitude != null) 
      {
        ((Asn1Type)deltaLongitude).Print(_out, "deltaLongitude", _level + 1);
      }
      if (deltaAltitude != null) 
      {
        ((Asn1Type)deltaAltitude).Print(_out, "deltaAltitude", _level + 1);
      }
      
      Indent(_out, _level);
      _out.WriteLine("}");
    }
  } // end of class
}
