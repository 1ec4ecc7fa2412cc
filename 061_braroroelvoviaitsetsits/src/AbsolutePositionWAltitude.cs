/*
 * Holds a sequence of latitude, longitude and altitude and converts it to and from BER, PER, JSON
 * and XML, and prints it as an indented tree. Each decoder first calls Init to clear all three
 * fields, then fills them in the fixed order latitude, longitude, altitude, and throws
 * Asn1MissingRequiredException when one is absent. The BER encoder writes the fields in reverse
 * order, because its buffer places each encoding in front of what it already holds. Most BER, PER
 * and XML field steps are wrapped in StartElement and EndElement calls on the buffer's event
 * dispatcher. Equals, GetHashCode and the index-based element accessors treat the three fields as
 * one value.
 */
using System;
using System.IO;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

#pragma warning disable CS0108, CS0162

namespace braroro.elvovia.its.etsi.ts
{
  /// <summary>
  /// Sequence of three required fields; the index order 0 latitude, 1 longitude, 2 altitude is
  /// shared by the accessors and every codec below.
  /// </summary>
  public class AbsolutePositionWAltitude : Asn1Seq, Asn1XerDecodeMethod
  {
      /// <summary>
      /// Fixed type name, independent of the element name used when encoding.
      /// </summary>
      public string AsnTypeName
      {
        get
        {
            return "AbsolutePositionWAltitude";
        }
      }
    /// <summary>
    /// Runs once, before the type is first used, passing the _rtkey and _licLocation values from
    /// _IVIValues to Asn1Type.
    /// </summary>
    static AbsolutePositionWAltitude()
    {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    /// <summary>
    /// Leaves all three fields null, so they must be set before encoding.
    /// </summary>
    public AbsolutePositionWAltitude() { Init(); }

    /// <summary>
    /// Stores the given references as they are, with no null check.
    /// </summary>
    public AbsolutePositionWAltitude(Latitude latitude_, Longitude longitude_, Altitude altitude_)     
    {
      this.latitude = latitude_;
      this.longitude = longitude_;
      this.altitude = altitude_;
    }

    /// <summary>
    /// Wraps the raw numbers in new Latitude and Longitude objects; altitude is stored as given.
    /// </summary>
    public AbsolutePositionWAltitude(long latitude_, long longitude_, Altitude altitude_)     
    {
      this.latitude = new Latitude(latitude_);
      this.longitude = new Longitude(longitude_);
      this.altitude = altitude_;
    }

    public Latitude latitude;
    public Longitude longitude;
    public Altitude altitude;
    
    /// <summary>
    /// Every decoder calls this first, so a decode that fails partway leaves only the fields read
    /// before the failure set.
    /// </summary>
    public void Init()
    {
        this.latitude = null;
        this.longitude = null;
        this.altitude = null;
    }

    /// <summary>
    /// Compares field by field after a reference check: two nulls match, a null and a non-null do
    /// not, and any object of another type gives false.
    /// </summary>
    public override bool Equals(System.Object obj)
    {
        if (this == obj) return true;
        if  (!(obj is AbsolutePositionWAltitude)) return false;
        AbsolutePositionWAltitude other = (AbsolutePositionWAltitude)obj;
        if (this.latitude == null)
        {
            if (other.latitude != null) return false;
        }
        else if (!this.latitude.Equals(other.latitude)) return false;
        if (this.longitude == null)
        {
            if (other.longitude != null) return false;
        }
        else if (!this.longitude.Equals(other.longitude)) return false;
        if (this.altitude == null)
        {
            if (other.altitude != null) return false;
        }
        else if (!this.altitude.Equals(other.altitude)) return false;
        return true;
    }

    /// <summary>
    /// Null fields are skipped, so an instance with all fields null hashes to 1; with only latitude
    /// set to hash h the result is 31 * 1 + h.
    /// </summary>
    public override int GetHashCode()
    {
        int result = 1;
        if (this.latitude != null)
            result = 31 * result + this.latitude.GetHashCode();
        if (this.longitude != null)
            result = 31 * result + this.longitude.GetHashCode();
        if (this.altitude != null)
            result = 31 * result + this.altitude.GetHashCode();
        return result;
    }
    
    /// <summary>
    /// Must stay equal to the number of cases handled in GetElementValue and GetElementName.
    /// </summary>
    public override int GetElementCount()
    {
        return 3;
    }

    /// <summary>
    /// An index outside 0 to 2 returns null, the same result as a field that is null.
    /// </summary>
    public override object GetElementValue(int index)
    {
      switch (index)
      {
       case 0: return this.latitude;
       case 1: return this.longitude;
       case 2: return this.altitude;
      }
      return null;
    }

    /// <summary>
    /// These names match the keys and element names used by the JSON and XML codecs.
    /// </summary>
    public override string GetElementName(int index)
    {
      switch (index)
      {
       case 0: return "latitude";
       case 1: return "longitude";
       case 2: return "altitude";
      }
      return null;
    }

    /**
     * Decodes a AbsolutePositionWAltitude from the given buffer.
     * @param buffer given BER buffer to receive encoding.
     * @exception Asn1Exception
     * @exception System.IO.IOException
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
        int implicitLength)
    {
    // With explicit tagging, MatchTag consumes the SEQUENCE tag and returns its length; otherwise
    // the caller passes the length it already read.
    int realLen = explicitTagging ?
      Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

      Init();
      // The sub-context limits element matching to the realLen bytes of this sequence.
      Asn1BerDecodeContext subCtx = new Asn1BerDecodeContext(buffer, realLen);
    /* decode field(s) from sequence */
      IntHolder vlen = new IntHolder();
    // The third tag argument is the element position, 0 for latitude; on a match vlen receives
    // that element's length.
    if (subCtx.MatchElemTag(128, 0, 0, vlen, true))
    {
      // The bytes consumed are measured against vlen: if vlen is 2 but Latitude.Decode reads 3
      // bytes, Asn1InvalidLengthException is thrown, unless vlen holds the -9999 marker.
      int beforeLength = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("latitude", -1);
      latitude = new Latitude();
      latitude.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("latitude", -1);
      int length = buffer.ByteCount - beforeLength;
      if (length != vlen.mValue && vlen.mValue != -9999)
        throw new Asn1InvalidLengthException();
    }
    else
      throw new Asn1MissingRequiredException(buffer);

    if (subCtx.MatchElemTag(128, 0, 1, vlen, true))
    {
      int beforeLength = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("longitude", -1);
      longitude = new Longitude();
      longitude.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("longitude", -1);
      int length = buffer.ByteCount - beforeLength;
      if (length != vlen.mValue && vlen.mValue != -9999)
        throw new Asn1InvalidLengthException();
    }
    else
      throw new Asn1MissingRequiredException(buffer);

    // The altitude tag differs from the other two in its second argument, 32 instead of 0.
    if (subCtx.MatchElemTag(128, 32, 2, vlen, true))
    {
      int beforeLength = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      altitude = new Altitude();
      altitude.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("altitude", -1);
      int length = buffer.ByteCount - beforeLength;
      if (length != vlen.mValue && vlen.mValue != -9999)
        throw new Asn1InvalidLengthException();
      // Only the altitude step reads a closing EOC tag for an element, and only when its length
      // was the -9999 marker.
      if (vlen.mValue == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }
    else
      throw new Asn1MissingRequiredException(buffer);

    // A sequence whose own length was the -9999 marker must end with an EOC tag, which is consumed
    // here.
    if ((explicitTagging)&&(realLen == -9999))
      Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }

    /**
     * Encodes an instance of AbsolutePositionWAltitude.
     * @param buffer Given buffer in which to store encoding.
     *    The encoding will be stored at the front of the
     *    in the msg buffer.
     * @return The length in bytes of the encoding.
     * @exception Asn1Exception
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      // Fields are encoded last to first so the finished buffer reads latitude, longitude,
      // altitude, the order Decode expects.
      int encodedLength = 0;

      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      // enclength counts content bytes only; EncodeTagAndLength returns the header size, and both
      // are added, so 4 content bytes with a 2-byte header add 6.
      int enclength = altitude.Encode(buffer, false);
      encodedLength += buffer.EncodeTagAndLength(128, 32, 2, enclength);
      encodedLength += enclength;
      buffer.Context.EventDispatcher.EndElement("altitude", -1);

      buffer.Context.EventDispatcher.StartElement("longitude", -1);
      enclength = longitude.Encode(buffer, false);
      encodedLength += buffer.EncodeTagAndLength(128, 0, 1, enclength);
      encodedLength += enclength;
      buffer.Context.EventDispatcher.EndElement("longitude", -1);

      buffer.Context.EventDispatcher.StartElement("latitude", -1);
      enclength = latitude.Encode(buffer, false);
      encodedLength += buffer.EncodeTagAndLength(128, 0, 0, enclength);
      encodedLength += enclength;
      buffer.Context.EventDispatcher.EndElement("latitude", -1);

      // With explicit tagging the SEQUENCE header is prefixed, its length being the summed size of
      // the three tagged fields.
      if (explicitTagging) encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
      return encodedLength;
    }

    /**
     * Decodes a AbsolutePositionWAltitude from the given stream.
     * @param buffer given JSON buffer to receive encoding.
     * @exception Asn1Exception
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
    // Flags at indexes 0 to 2 record which keys were seen, so keys may arrive in any order but
    // each only once.
    bool[] elemFlags = new bool[3];

      Init();
      buffer.ReadCharacter('{');
      // An empty object skips the loop and then fails the latitude check below.
      if (buffer.NextCharacterIsNot('}'))
      {
        for (;;)
        {
          // Any key other than the three field names aborts with Asn1Exception.
          string elemName = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (elemName.Equals("latitude"))
          {
            if (elemFlags[0])
              throw new Asn1SetDuplicateException("latitude");
            elemFlags[0] = true;
            latitude = new Latitude();
            latitude.Decode(buffer);
          }
          else if (elemName.Equals("longitude"))
          {
            if (elemFlags[1])
              throw new Asn1SetDuplicateException("longitude");
            elemFlags[1] = true;
            longitude = new Longitude();
            longitude.Decode(buffer);
          }
          else if (elemName.Equals("altitude"))
          {
            if (elemFlags[2])
              throw new Asn1SetDuplicateException("altitude");
            elemFlags[2] = true;
            altitude = new Altitude();
            altitude.Decode(buffer);
          }
          else
            throw new Asn1Exception("unexpected elem: " + elemName);
          // A comma continues the loop; any other character ends it, and the closing brace must
          // follow.
          if (buffer.NextCharacterIs(','))
            buffer.ReadCharacter(',');
          else break;
        }
      }
      buffer.ReadCharacter('}');
      // Checked after the closing brace so that omitted keys are caught whatever order the present
      // ones came in.
      if (this.latitude == null)
        throw new Asn1MissingRequiredException("latitude");
      if (this.longitude == null)
        throw new Asn1MissingRequiredException("longitude");
      if (this.altitude == null)
        throw new Asn1MissingRequiredException("altitude");
    }

    /**
     * Encodes a AbsolutePositionWAltitude to the given stream.
     * @param outstream JSON stream into which the instance will be encoded.
     * @exception Asn1Exception
     */
    public override void Encode(Asn1JsonOutputStream outstream)
    {
      // Fields are written in fixed order with a comma before the second and third; a null field
      // throws after the earlier fields are already written to the stream.
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();
      if (this.latitude == null)
        throw new Asn1MissingRequiredException("latitude");
      outstream.Write('"'); outstream.Write("latitude"); outstream.Write("\":");
      latitude.Encode(outstream);

      if (this.longitude == null)
        throw new Asn1MissingRequiredException("longitude");
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"'); outstream.Write("longitude"); outstream.Write("\":");
      longitude.Encode(outstream);

      if (this.altitude == null)
        throw new Asn1MissingRequiredException("altitude");
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"'); outstream.Write("altitude"); outstream.Write("\":");
      altitude.Encode(outstream);

      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');      
    }

    /**
     * Decodes a AbsolutePositionWAltitude from the given buffer.
     * @param buffer given PER buffer to receive encoding.
     * @exception Asn1Exception
     */
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      // PER carries no tags or lengths here, so the fields are read strictly in this order and
      // must match the order of the PER encoder.
      Init();

    /* decode field(s) from sequence */

      buffer.Context.EventDispatcher.StartElement("latitude", -1);
      latitude = new Latitude();
      latitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("latitude", -1);

      buffer.Context.EventDispatcher.StartElement("longitude", -1);
      longitude = new Longitude();
      longitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("longitude", -1);

      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      altitude = new Altitude();
      altitude.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("altitude", -1);

    }

    /**
     * Encodes an instance of AbsolutePositionWAltitude.
     * @param buffer Given buffer in which to store encoding.
     *    The encoding will be stored at the front of the
     *    in the msg buffer.
     * @exception Asn1Exception
     */
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {

      // Each field is checked just before it is written, so a missing later field throws after
      // earlier fields are already in the buffer.
      if (this.latitude != null)
      {
        buffer.Context.EventDispatcher.StartElement("latitude", -1);
        latitude.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("latitude", -1);
      }
      else
        throw new Asn1MissingRequiredException("latitude");

      if (this.longitude != null)
      {
        buffer.Context.EventDispatcher.StartElement("longitude", -1);
        longitude.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("longitude", -1);
      }
      else
        throw new Asn1MissingRequiredException("longitude");

      if (this.altitude != null)
      {
        buffer.Context.EventDispatcher.StartElement("altitude", -1);
        altitude.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("altitude", -1);
      }
      else
        throw new Asn1MissingRequiredException("altitude");

    }

    /*
     * Decodes a AbsolutePositionWAltitude from the given stream.
     * @param reader XML Stream receive encoding.
     * @exception Asn1Exception
     * @exception System.Xml.XmlException
     */
    public void DecodeDocument(XmlReader reader)
    {
      // Moves to the first node, requires a start element there, then decodes it as a complete
      // element rather than a group.
      reader.Read();
      if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");

      Decode(reader, false);
    }

    /*
     * Decodes a AbsolutePositionWAltitude from the given stream.
     * @param reader XML Stream receive encoding.
     * @param asGroup decode group
     * @exception Asn1Exception
     * @exception System.Xml.XmlException
     */
    public void Decode(XmlReader reader, bool asGroup)
    {
      // When asGroup is false the reader is on this type's own element and steps inside it; when
      // true it is already on the first child.
      string _asn1_type_name;

      Init();

      // An empty element has no children, so it is reported as missing its first field.
      if (!asGroup && reader.IsEmptyElement)
      {
        throw new Asn1MissingRequiredException("latitude");
      }
      else
      {
        if (asGroup == false)
    {
      // Steps past the enclosing start tag and skips non-content nodes to reach the first child.
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element &&
          reader.NodeType != XmlNodeType.EndElement)
        throw new XmlException("tag expected");
    }

        // Children must appear in order with exact local names; a wrong name throws
        // Asn1XmlUnexpElemExc and an end tag here means the field is missing.
        if (reader.NodeType == XmlNodeType.Element)
        {
          _asn1_type_name = reader.LocalName;
          if (_asn1_type_name.Equals("latitude"))
          {
             latitude = new Latitude();
             latitude.Decode(reader, false);
           // After each child the reader must rest on the next element or on an end tag.
           reader.MoveToContent();
           if (reader.NodeType != XmlNodeType.Element &&
         reader.NodeType != XmlNodeType.EndElement)
         throw new XmlException("tag expected");
          }
          else
            throw new Asn1XmlUnexpElemExc(_asn1_type_name);
        }
        else
          throw new Asn1MissingRequiredException("latitude");

        if (reader.NodeType == XmlNodeType.Element)
        {
          _asn1_type_name = reader.LocalName;
          if (_asn1_type_name.Equals("longitude"))
          {
             longitude = new Longitude();
             longitude.Decode(reader, false);
           reader.MoveToContent();
           if (reader.NodeType != XmlNodeType.Element &&
         reader.NodeType != XmlNodeType.EndElement)
         throw new XmlException("tag expected");
          }
          else
            throw new Asn1XmlUnexpElemExc(_asn1_type_name);
        }
        else
          throw new Asn1MissingRequiredException("longitude");

        if (reader.NodeType == XmlNodeType.Element)
        {
          _asn1_type_name = reader.LocalName;
          if (_asn1_type_name.Equals("altitude"))
          {
             altitude = new Altitude();
             altitude.Decode(reader, false);
           reader.MoveToContent();
           if (reader.NodeType != XmlNodeType.Element &&
         reader.NodeType != XmlNodeType.EndElement)
         throw new XmlException("tag expected");
          }
          else
            throw new Asn1XmlUnexpElemExc(_asn1_type_name);
        }
        else
          throw new Asn1MissingRequiredException("altitude");

        // For a whole element, any element after altitude is rejected, and Read then consumes the
        // closing tag of this type.
        if (asGroup == false)
        {
          if (reader.NodeType == XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc(reader.LocalName);

          reader.Read();
        }
      }

    }

    /**
     * Encodes an instance of AbsolutePositionWAltitude.
     * @param buffer buffer in which to store xml encoding.
     * @param elemName
     * @exception Asn1Exception
     */
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {

      // A null element name falls back to the type name.
      if (elemName == null)
        elemName = "AbsolutePositionWAltitude";
      buffer.EncodeStartElement(elemName);

      // Raises the nesting level for the children and lowers it again before the closing tag.
      buffer.IncrLevel();

      buffer.Context.EventDispatcher.StartElement("latitude", -1);
      // Unlike the JSON and PER encoders, no null check is made before the fields are encoded
      // here.
      latitude.Encode(buffer, "latitude");
      buffer.Context.EventDispatcher.EndElement("latitude", -1);

      buffer.Context.EventDispatcher.StartElement("longitude", -1);
      longitude.Encode(buffer, "longitude");
      buffer.Context.EventDispatcher.EndElement("longitude", -1);

      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      altitude.Encode(buffer, "altitude");
      buffer.Context.EventDispatcher.EndElement("altitude", -1);

      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);

    }

    
    /// <summary>
    /// Null fields are left out of the output, and each child prints one level deeper than the
    /// braces around it.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, string _varName, int _level)
    {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");
      {
        if (latitude != null)
          latitude.Print(_out, "latitude", _level+1);
      }
      {
        if (longitude != null)
          longitude.Print(_out, "longitude", _level+1);
      }
      {
        if (altitude != null)
          altitude.Print(_out, "altitude", _level+1);
      }
      Indent(_out, _level);
      _out.WriteLine("}");
    }
  }
}
