/*
 * Holds an altitude as a two-member sequence, a value and a confidence, and converts it to and
 * from BER, PER, JSON and XML, with equality, hashing and a text dump besides. Every decoder first
 * clears both fields with Init and then fills them in member order, value before confidence,
 * throwing when either is absent. Encoders need both fields set: the BER, JSON and PER paths check
 * for null and throw, while the XML encoder calls straight into them. GetElementCount,
 * GetElementValue and GetElementName expose the same two members by index 0 and 1.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;



namespace  braroro.elvovia.its.etsi.ts {


public class  Altitude  :
   Asn1Seq,Asn1XerDecodeMethod {


public AltitudeValue  altitudeValue;

public AltitudeConfidence  altitudeConfidence;


public string AsnTypeName {

    get {
        return "Altitude";
    }
}


/// <summary>
/// Runs once, before the type is first used, and passes two values from _ITS_ContainerValues to
/// static setters on Asn1Type.
/// </summary>
static Altitude () {

    Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
}

public  Altitude ()
{

    Init ();
}

public  Altitude (
      AltitudeValue  altitudeValue_,
      AltitudeConfidence  altitudeConfidence_)
{

    altitudeValue = altitudeValue_;
    altitudeConfidence = altitudeConfidence_;
}

/// <summary>
/// Wraps the plain number in a new AltitudeValue, so callers need not build one themselves.
/// </summary>
public  Altitude (
      long  altitudeValue_,
      AltitudeConfidence  altitudeConfidence_)
{

    altitudeValue = new AltitudeValue (altitudeValue_);
    altitudeConfidence = altitudeConfidence_;
}

/// <summary>
/// Each decode calls this first, so a missing member stays null and is not a leftover from an
/// earlier decode.
/// </summary>
public void Init ()
{

    altitudeValue = null;
    altitudeConfidence = null;
}



 /// <summary>
 /// Compares member by member. Two null fields count as equal, and a null field never equals a set
 /// one.
 /// </summary>
 public override bool Equals(Object obj) {
     if (obj == this) return true;
     if (obj is Altitude) {
         Altitude o = (Altitude)obj;
         if (altitudeValue == null) {
             if (o.altitudeValue != null) return false;
         }
         else if (!altitudeValue.Equals(o.altitudeValue)) return false;
         if (altitudeConfidence == null) {
             if (o.altitudeConfidence != null) return false;
         }
         else if (!altitudeConfidence.Equals(o.altitudeConfidence)) return false;
         return true;
     }
     return false;
 }

 /// <summary>
 /// A null field adds nothing to the hash, so objects that Equals treats as equal hash alike. With
 /// both null the result is 1; with hashes 5 and 7 it is 31*1+5=36, then 31*36+7=1123.
 /// </summary>
 public override int GetHashCode() {
     int result = 1;
     if (altitudeValue != null) result = 31*result + altitudeValue.GetHashCode();
     if (altitudeConfidence != null) result = 31*result + altitudeConfidence.GetHashCode();

    return result;
 }


public override int GetElementCount()
{
    return 2;
}

/// <summary>
/// Any index other than 0 or 1 falls through to null. GetElementName below uses the same numbering.
/// </summary>
public override Object GetElementValue(int index)
{
    switch (index)
    {


    case 0:
        return altitudeValue;

    case 1:
        return altitudeConfidence;

    }
return null;
}

public override string GetElementName(int index)
{
    switch (index)
    {


    case 0:
        return "altitudeValue";

    case 1:
        return "altitudeConfidence";

    }
return null;
}



  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    // With explicit tagging the SEQUENCE tag is read here and yields the content length; otherwise
    // the caller's implicit length is used.
    int totalLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE)
                                   : implicitLength;

    Init ();

    Asn1BerDecodeContext bContext = new Asn1BerDecodeContext (buffer, totalLen);
    IntHolder lenRef = new IntHolder ();

    // Expects context tag [0] for altitudeValue; without it the data is rejected, since both
    // members are required.
    if (bContext.MatchElemTag (128, 0, 0, lenRef, true))
    {
        int startBytePos1 = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("altitudeValue", -1);
        altitudeValue = new AltitudeValue ();
        altitudeValue.Decode (buffer, false, lenRef.mValue);
        buffer.Context.EventDispatcher.EndElement ("altitudeValue", -1);
        // The bytes the field actually consumed must equal its declared length. When the length is
        // -9999 the check is skipped.
        if (buffer.ByteCount - startBytePos1 != lenRef.mValue && lenRef.mValue != -9999)
            throw new Asn1InvalidLengthException ();

    }
    else {
      throw new Asn1MissingRequiredException (buffer);
    }
    if (bContext.MatchElemTag (128, 0, 1, lenRef, true))
    {
        int startBytePos2 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("altitudeConfidence", -1);

        int stemp2;

        // The confidence is read as an ENUMERATED value under tag [1] and mapped to its
        // AltitudeConfidence instance.
        stemp2 = buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, lenRef.mValue);
        altitudeConfidence = AltitudeConfidence.ValueOf (stemp2);

        buffer.Context.EventDispatcher.EndElement ("altitudeConfidence", -1);
        if (buffer.ByteCount - startBytePos2 != lenRef.mValue && lenRef.mValue != -9999)
            throw new Asn1InvalidLengthException ();

    }
    else {
      throw new Asn1MissingRequiredException (buffer);
    }

      if (explicitTagging)
      {
        // A total length of -9999 means the sequence ends with an end-of-contents tag, which must
        // be matched here.
        if (totalLen == -9999)
          MatchTag (buffer, Asn1Tag.EOC);

      }
  }

  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
      // Content is written before its own tag and length, and confidence before value. For the
      // output to read value first, as Decode expects, the buffer must be built from its end
      // toward its start.
      int encodedLength = 0;

      int len1;
      buffer.Context.EventDispatcher.StartElement ("altitudeConfidence", -1);
      len1 = altitudeConfidence.Encode (buffer, false);
      encodedLength += buffer.EncodeTagAndLength (128, 0, 1, len1);
      encodedLength += len1;
      buffer.Context.EventDispatcher.EndElement ("altitudeConfidence", -1);

      buffer.Context.EventDispatcher.StartElement ("altitudeValue", -1);
      len1 = altitudeValue.Encode (buffer, false);
      encodedLength += buffer.EncodeTagAndLength (128, 0, 0, len1);
      encodedLength += len1;
      buffer.Context.EventDispatcher.EndElement ("altitudeValue", -1);

    if(explicitTagging) {
      // The SEQUENCE tag wraps the summed member lengths. For example, a 2-byte value and a 1-byte
      // confidence, each with a 2-byte tag and length, give 7, so the header encodes length 7.
      encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
    }

    return encodedLength;
  }

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    Init ();
    // Entry 0 marks altitudeValue as seen and entry 1 marks altitudeConfidence. Members may come
    // in any order, but a repeat throws.
    bool[] bitArray = new bool[2];

    buffer.ReadCharacter ('{');
    if (buffer.NextCharacterIsNot ('}')) {
      for (;;) {
        String elemName = buffer.ReadString ();
        buffer.ReadCharacter (':');

        if (elemName.Equals ("altitudeValue"))
        {
          if (bitArray[0])
            throw new Asn1SetDuplicateException ("altitudeValue");
          bitArray[0] = true;

          altitudeValue = new AltitudeValue ();
          altitudeValue.Decode (buffer);

        }
        else if (elemName.Equals ("altitudeConfidence"))
        {
          if (bitArray[1])
            throw new Asn1SetDuplicateException ("altitudeConfidence");
          bitArray[1] = true;

          // The confidence arrives as a JSON string, which ParseJSONValue turns into the enum
          // number.
          altitudeConfidence = AltitudeConfidence.ValueOf (AltitudeConfidence.ParseJSONValue (buffer.ReadString ()));

        }
        else {
          // Unknown member names are rejected rather than skipped.
          throw new Asn1Exception ("unexpected elem: " + elemName);
        }


        if (!buffer.NextCharacterIs (','))
          break;
        buffer.ReadCharacter (',');
      }

    }
    buffer.ReadCharacter ('}');
    // Presence is checked only after the closing brace, so "{}" fails here on altitudeValue.
    if (altitudeValue == null)
      throw new Asn1MissingRequiredException ("altitudeValue");
    if (altitudeConfidence == null)
      throw new Asn1MissingRequiredException ("altitudeConfidence");
  }

  public override void Encode (Asn1JsonOutputStream outstream)
  {

    outstream.Write ('{');
    outstream.IncrLevel ();

      outstream.Indent ();
      // The null checks come after '{' has been written. A missing member therefore leaves partial
      // text already in outstream when the exception is thrown.
      if (altitudeValue == null)
        throw new Asn1MissingRequiredException ("altitudeValue");
      outstream.Write ('"');
      outstream.Write ("altitudeValue");
      outstream.Write ("\":");
      altitudeValue.Encode (outstream);

      if (altitudeConfidence == null)
        throw new Asn1MissingRequiredException ("altitudeConfidence");
      outstream.Write (',');
      outstream.Indent ();
      outstream.Write ('"');
      outstream.Write ("altitudeConfidence");
      outstream.Write ("\":");
      altitudeConfidence.Encode (outstream);



    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write ('}');
  }

  /// <summary>
  /// PER has no tags or member names here: the value and then the confidence index are read in
  /// fixed order with nothing between them.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    Init ();




    buffer.Context.EventDispatcher.StartElement ("altitudeValue", -1);
    altitudeValue = new AltitudeValue ();
    altitudeValue.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement ("altitudeValue", -1);


    buffer.Context.EventDispatcher.StartElement ("altitudeConfidence", -1);

    int decodedEnum;

    // AltitudeConfidence decodes its own index from the bit stream; ValueOf then maps that index
    // to the instance.
    decodedEnum = AltitudeConfidence.DecodeEnumValue (buffer);
    altitudeConfidence = AltitudeConfidence.ValueOf (decodedEnum);

    buffer.Context.EventDispatcher.EndElement ("altitudeConfidence", -1);
    
  }

  public override void Encode (Asn1PerEncodeBuffer buffer)
  {




      if (altitudeValue != null) {
        buffer.Context.EventDispatcher.StartElement ("altitudeValue", -1);
      
        altitudeValue.Encode (buffer);
buffer.Context.EventDispatcher.EndElement ("altitudeValue", -1);
      }
      else {
        throw new Asn1MissingRequiredException ("altitudeValue");
      }

      if (altitudeConfidence != null) {
        buffer.Context.EventDispatcher.StartElement ("altitudeConfidence", -1);
      
    altitudeConfidence.Encode (buffer);
buffer.Context.EventDispatcher.EndElement ("altitudeConfidence", -1);
      }
      else {
        throw new Asn1MissingRequiredException ("altitudeConfidence");
      }
  }

  /// <summary>
  /// Moves to the first node and requires a start element, then decodes it as a standalone element,
  /// not as a group.
  /// </summary>
  public void DecodeDocument (XmlReader reader)
  {
    reader.Read ();
    if (!reader.IsStartElement ())
        throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// When asGroup is false the reader sits on the enclosing element and steps inside it, then
  /// consumes its end tag at the end. When true the reader is already on the first member, and the
  /// caller owns the enclosing tags.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup)
  {
    Init ();

    // An empty enclosing element such as <Altitude/> has no members, and is reported as missing
    // the first one.
    if (!asGroup && reader.IsEmptyElement)
        throw new Asn1MissingRequiredException ("altitudeValue");
    else {
      String elemName = null;
      
      if (!asGroup)
      {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException("tag expected");
      }

        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            if (elemName.Equals ("altitudeValue"))
            {
            
                altitudeValue = new AltitudeValue ();
                altitudeValue.Decode (reader, false);
            
                // After each member the reader skips whitespace and must land on either the next
                // element or an end tag.
                reader.MoveToContent(); 
                if (reader.NodeType != XmlNodeType.Element && 
                    reader.NodeType != XmlNodeType.EndElement) 
                    throw new XmlException("tag expected"); 
            }
            else
            {
                throw new Asn1XmlUnexpElemExc (elemName);
            }
        }
        else
          throw new Asn1MissingRequiredException ("altitudeValue");

        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            if (elemName.Equals ("altitudeConfidence"))
            {
            
                // The confidence is written as a child element named after the enum identifier,
                // e.g. <altitudeConfidence><x/></altitudeConfidence>. It may also be written
                // <x></x>, but never with content inside.
                if (reader.IsEmptyElement)
                    throw new Asn1Exception("unexpected empty element");
                reader.Read ();
                
                reader.MoveToContent(); 
                if (reader.NodeType != XmlNodeType.Element && 
                    reader.NodeType != XmlNodeType.EndElement) 
                    throw new XmlException("tag expected"); 
                if (reader.NodeType != XmlNodeType.Element)
                    throw new Asn1Exception("empty element content");
                
                // The child's local name is kept as the textual enum identifier and is only mapped
                // to a number after both closing tags are consumed.
                string stemp1 = reader.LocalName;
                if (!reader.IsEmptyElement)
                {
                    reader.Read();
                    
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && 
                        reader.NodeType != XmlNodeType.EndElement) 
                        throw new XmlException("tag expected"); 
                    if (reader.NodeType != XmlNodeType.EndElement)
                        throw new Asn1Exception("non-empty element content");
                }
                
                reader.Read ();
                
                reader.MoveToContent(); 
                if (reader.NodeType != XmlNodeType.Element && 
                    reader.NodeType != XmlNodeType.EndElement) 
                    throw new XmlException("tag expected"); 
                if (reader.NodeType != XmlNodeType.EndElement) 
                    throw new Asn1Exception("end of element content expected");

                reader.Read ();

                
                int decodedValue; 

                decodedValue = AltitudeConfidence.ParseValue (stemp1); 
                altitudeConfidence = AltitudeConfidence.ValueOf (decodedValue); 

                reader.MoveToContent(); 
                if (reader.NodeType != XmlNodeType.Element && 
                    reader.NodeType != XmlNodeType.EndElement) 
                    throw new XmlException("tag expected"); 
            }
            else
            {
                throw new Asn1XmlUnexpElemExc (elemName);
            }
        }
        else
          throw new Asn1MissingRequiredException ("altitudeConfidence");
      // At the end of a standalone element any further element is unexpected; otherwise the end
      // tag is read past.
      if (!asGroup) 
      {
          if (reader.NodeType == XmlNodeType.Element)
              throw new Asn1XmlUnexpElemExc (reader.LocalName); 
          else
              reader.Read();
      }

    }
  }

  /// <summary>
  /// A null element name falls back to "Altitude". Neither field is checked, so a null member
  /// throws NullReferenceException at its Encode call.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName)
  {
      if (elemName == null)
          elemName = "Altitude";
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
        buffer.Context.EventDispatcher.StartElement ("altitudeValue", -1);
        altitudeValue.Encode (buffer, "altitudeValue");
      buffer.Context.EventDispatcher.EndElement ("altitudeValue", -1);

        buffer.Context.EventDispatcher.StartElement ("altitudeConfidence", -1);
      altitudeConfidence.Encode (buffer, "altitudeConfidence");
buffer.Context.EventDispatcher.EndElement ("altitudeConfidence", -1);

      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
  }

  /// <summary>
  /// Writes an indented block of the form name {, members one level deeper, }. Null members are
  /// skipped rather than printed.
  /// </summary>
  public override void Print (System.IO.TextWriter _out, string _varName, int _level)
  {
      Indent(_out, _level);
      _out.WriteLine (_varName + " {");



        if (altitudeValue != null)
        altitudeValue.Print (_out, "altitudeValue", _level + 1);
      


        if (altitudeConfidence != null)
        altitudeConfidence.Print (_out, "altitudeConfidence", _level + 1);
      

      Indent(_out, _level);
      _out.WriteLine ("}");
  }

} // End Class (Altitude)





} // End Package (braroro.elvovia.its.etsi.ts)
