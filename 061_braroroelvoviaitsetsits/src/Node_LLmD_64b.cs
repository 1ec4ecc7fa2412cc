/*
 * Holds a two-member ASN.1 SEQUENCE of a Longitude and a Latitude, and converts it to and from
 * BER, JSON, PER and XER/XML, with a text dump for debugging. The two public fields are the only
 * state. Init clears them, and every decoder calls Init first, so a decode that throws partway
 * leaves any member read before the failure in place. Decoders read lon then lat, while the BER
 * encoder writes lat before lon and each member's content before its tag and length.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace  braroro.elvovia.its.etsi.ts {
public class Node_LLmD_64b : Asn1Seq, Asn1XerDecodeMethod
{
    public  Longitude lon;
    public  Latitude lat;

    public String AsnTypeName { get { return "Node-LLmD-64b"; }}
   /// <summary>
   /// Runs once, before the type is first used, and hands two values held by _DSRCValues to the
   /// Asn1Type runtime setters.
   /// </summary>
   static Node_LLmD_64b()
    {
      Asn1Type._SetKey2 (_DSRCValues._rtkey);
      Asn1Type._SetLicLocation (_DSRCValues._licLocation);
    }


  public Node_LLmD_64b () 
  {
    Init ();
  }


  /// <summary>
  /// Stores the given references as they are, with no null check; the JSON and PER encoders later
  /// reject a null member.
  /// </summary>
  public Node_LLmD_64b (	Longitude lon_ , 
					Latitude lat_) 
  {
    lon = lon_;
    lat = lat_;
  }



  /// <summary>
  /// Wraps raw integers in new Longitude and Latitude objects, so both members end up non-null.
  /// </summary>
  public Node_LLmD_64b (long lon_ ,
		long lat_) 
  {
    lon = new Longitude (lon_);
    lat = new Latitude (lat_);
  }



  public void Init () {
    lon = null;
    lat = null;
  }


  /// <summary>
  /// Compares the two members one by one, treating null as equal only to null, so two freshly
  /// Init-ed instances are equal.
  /// </summary>
  public override bool Equals (System.Object obj)
  {
    if (this == obj) return true;

    if (!(obj is Node_LLmD_64b)) return false;
    Node_LLmD_64b other = (Node_LLmD_64b)obj;
    if (this.lon == null) {
      if (other.lon != null) return false;
    } else if (!lon.Equals (other.lon)) return false;
    if (this.lat == null) {
      if (other.lat != null) return false;
    } else if (!lat.Equals (other.lat)) return false;

    return true;
  }


  /// <summary>
  /// Skips null members rather than mixing in a zero. Example: lon hash 5 and lat hash 7 give
  /// 31*1+5=36, then 31*36+7=1123.
  /// </summary>
  public override int GetHashCode()
  {
    int result = 1;
    if (lon != null) result = 31 * result + lon.GetHashCode();
    if (lat != null) result = 31 * result + lat.GetHashCode();
    return result;
  }


  /// <summary>
  /// Fixes the count used by the generic element accessors below, where index 0 is lon and index 1
  /// is lat.
  /// </summary>
  public override int GetElementCount () {
    return 2;
  }

  /// <summary>
  /// Any index other than 0 or 1 yields null rather than an exception.
  /// </summary>
  public override object GetElementValue (int index)
  {
    switch (index) {
      case 0:
        return lon;

      case 1:
        return lat;

    }
    return null;
  }


  public override string GetElementName (int index)
  {
    switch (index) {
      case 0:
        return "lon";

      case 1:
        return "lat";

    }
    return null;
  }


  /// <summary>
  /// If explicitTagging is set, the outer universal SEQUENCE tag is matched here and its length is
  /// used. Otherwise the caller has already consumed the tag and passes the content length in
  /// implicitLength.
  /// </summary>
  public override void Decode (Asn1BerDecodeBuffer buffer,	bool explicitTagging, int implicitLength)
  {
    // Matching of explicit tags passed from enclosing type
    int implicitLengthLocal = explicitTagging ?
    MatchTag (buffer, 	Asn1Tag.SEQUENCE) :  implicitLength; 

    Init ();

    Asn1BerDecodeContext lContext = new Asn1BerDecodeContext(buffer, implicitLengthLocal);
    IntHolder lenHolder = new IntHolder();

    // Expects context-specific tag [0] for lon; a different or absent tag means the required
    // member is missing.
    if (lContext.MatchElemTag ((short)128 , (short)0 , (int) 0, lenHolder, true))
    {
      int _len = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("lon", Asn1Tag.UNKNOWN);
      lon = new Longitude ();
      lon.Decode (buffer, false ,  lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement ("lon", Asn1Tag.UNKNOWN);
      // The bytes used by the member's decoder must equal the declared length, unless that length
      // is indefinite.
      if (buffer.ByteCount - _len != lenHolder.mValue && lenHolder.mValue != Asn1Type.INDEFINITE_LENGTH)
        throw new Asn1InvalidLengthException ();

    }
    else // non-optional member missing in the encoding
    {
      throw new Asn1MissingRequiredException(buffer);
    }


    // lat must follow as context tag [1]; the members are matched in fixed order, not in any
    // order.
    if (lContext.MatchElemTag ((short)128 , (short)0 , (int) 1, lenHolder, true))
    {
      int _len = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("lat", Asn1Tag.UNKNOWN);
      lat = new Latitude ();
      lat.Decode (buffer, false ,  lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement ("lat", Asn1Tag.UNKNOWN);
      if (buffer.ByteCount - _len != lenHolder.mValue && lenHolder.mValue != Asn1Type.INDEFINITE_LENGTH)
        throw new Asn1InvalidLengthException ();

    }
    else // non-optional member missing in the encoding
    {
      throw new Asn1MissingRequiredException(buffer);
    }


  // An indefinite outer length is ended by an end-of-contents marker, which must be consumed here.
  if (explicitTagging && implicitLengthLocal == Asn1Type.INDEFINITE_LENGTH)
    MatchTag (buffer, Asn1Tag.EOC); 

  }



  /// <summary>
  /// Returns the total bytes written. Example: a 3-byte lat body plus a 2-byte tag/length, and a
  /// 4-byte lon body plus 2, give 11, and the SEQUENCE header is added on top when explicitTagging
  /// is set.
  /// </summary>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    int totalEncodedLength = 0;
    {
      buffer.Context.EventDispatcher.StartElement("lat", Asn1Tag.UNKNOWN);
      int encodedLength = lat.Encode(buffer, false);
      totalEncodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 1, encodedLength);
      totalEncodedLength += encodedLength;
      buffer.Context.EventDispatcher.EndElement("lat", Asn1Tag.UNKNOWN);
    }

    {
      buffer.Context.EventDispatcher.StartElement("lon", Asn1Tag.UNKNOWN);
      int encodedLength = lon.Encode(buffer, false);
      totalEncodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 0, encodedLength);
      totalEncodedLength += encodedLength;
      buffer.Context.EventDispatcher.EndElement("lon", Asn1Tag.UNKNOWN);
    }

    // Encode the explicit tagging
    if (explicitTagging)
      totalEncodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLength);

    return totalEncodedLength;
  }



  /// <summary>
  /// Accepts the two keys in either order. opttypes records which keys were seen, so a repeated key
  /// throws, and any other key is rejected.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer)
  {
    Init();
    bool[] opttypes = new bool[2];
    string name;

    buffer.ReadCharacter('{');
    // An empty object skips the loop and then fails the required-member checks below.
    if (buffer.NextCharacterIsNot('}'))
    {
    for(;;)
    {
      name = buffer.ReadString();
      buffer.ReadCharacter (':');
      if (name.Equals ("lon"))
      {
        if (opttypes[0]) throw new Asn1SetDuplicateException ("lon");
        else opttypes[0] = true;
        lon = new Longitude () ;
        lon.Decode(buffer);
      }
      else if (name.Equals ("lat"))
      {
        if (opttypes[1]) throw new Asn1SetDuplicateException ("lat");
        else opttypes[1] = true;
        lat = new Latitude () ;
        lat.Decode(buffer);
      }
      else throw new Asn1Exception("unexpected elem: " + name);
      if (buffer.NextCharacterIs (','))
      {
        buffer.ReadCharacter(',');
        continue;
      }
      break;
    }
    }
    buffer.ReadCharacter('}');
    // The required-member checks run only after the closing brace, so a missing member is reported
    // after the whole object has been read.
    if (lon == null) throw new Asn1MissingRequiredException("lon");
    if (lat == null) throw new Asn1MissingRequiredException("lat");
  }


  /// <summary>
  /// Writes an object of the form {"lon":...,"lat":...}, one member per indented line, and throws
  /// before writing a member that is null.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream)
  {
    outstream.Write ('{');
    outstream.IncrLevel ();
    outstream.Indent ();

    if (lon == null) throw new Asn1MissingRequiredException("lon");
    outstream.Write ('\"');
    outstream.Write ("lon");
    outstream.Write ("\":");
    lon.Encode(outstream);
    if (lat == null) throw new Asn1MissingRequiredException("lat");
    outstream.Write (',');
    outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("lat");
    outstream.Write ("\":");
    lat.Encode(outstream);

    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write ('}');
  }



  /// <summary>
  /// Neither member is optional, so no presence bits are read; the two values are decoded back to
  /// back in the fixed order lon, lat.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer)
  {
    Init();

      buffer.Context.EventDispatcher.StartElement("lon", Asn1Tag.UNKNOWN);
      lon = new Longitude ();
      lon.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("lon", Asn1Tag.UNKNOWN);


      buffer.Context.EventDispatcher.StartElement("lat", Asn1Tag.UNKNOWN);
      lat = new Latitude ();
      lat.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("lat", Asn1Tag.UNKNOWN);

  }


  public override void Encode(Asn1PerEncodeBuffer buffer)
  {
    
      // Encode mandatory element: lon of type Longitude
      if (lon != null) {
        buffer.Context.EventDispatcher.StartElement("lon", Asn1Tag.UNKNOWN);
        lon.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("lon", Asn1Tag.UNKNOWN);
      } else
        throw new Asn1MissingRequiredException("lon");

      // Encode mandatory element: lat of type Latitude
      if (lat != null) {
        buffer.Context.EventDispatcher.StartElement("lat", Asn1Tag.UNKNOWN);
        lat.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("lat", Asn1Tag.UNKNOWN);
      } else
        throw new Asn1MissingRequiredException("lat");

  }


    /// <summary>
    /// Advances to the first node and requires a start element there, then decodes it as the
    /// wrapper element.
    /// </summary>
    public void DecodeDocument (System.Xml.XmlReader reader)
    {
      reader.Read ();
      if (!reader.IsStartElement ())
        throw new Asn1Exception ("start tag expected");
      Decode (reader, false);
    }


/// <summary>
/// With asGroup false, the reader sits on the wrapper element, and its start and end tags are
/// consumed here. With asGroup true, the reader is already on the first member and no wrapper is
/// read.
/// </summary>
public void Decode (System.Xml.XmlReader reader, bool asGroup)
{
 Init();
 // An empty wrapper element such as <x/> has no children, so it is reported as lon missing.
 if (!asGroup && reader.IsEmptyElement)
  throw new Asn1MissingRequiredException ("lon");

 String locName = null;

 if (!asGroup)
 {
   // Read next element-start or element-end
   reader.Read ();
   reader.MoveToContent ();


   if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
      throw new System.Xml.XmlException ("tag expected");
 }


    if (reader.NodeType == System.Xml.XmlNodeType.Element)
    {
      locName = reader.LocalName;
      if (locName.Equals ("lon"))
      {
        lon = new Longitude ();
        lon.Decode (reader, false /* first qname is not group name */);

        // Skips whitespace and comments after the member; the next node must be the following
        // element or the wrapper's end tag.
        reader.MoveToContent ();

        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
         throw new System.Xml.XmlException ("tag expected");
      }
      else
        throw new Asn1XmlUnexpElemExc (locName);
    }
    else // Element not found: mandatory element missing from the encoding
      throw new Asn1MissingRequiredException ("lon");


    if (reader.NodeType == System.Xml.XmlNodeType.Element)
    {
      locName = reader.LocalName;
      if (locName.Equals ("lat"))
      {
        lat = new Latitude ();
        lat.Decode (reader, false /* first qname is not group name */);

        reader.MoveToContent ();

        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
         throw new System.Xml.XmlException ("tag expected");
      }
      else
        throw new Asn1XmlUnexpElemExc (locName);
    }
    else // Element not found: mandatory element missing from the encoding
      throw new Asn1MissingRequiredException ("lat");


  if (!asGroup)
  {
    // Any element left after lat is rejected as unexpected, instead of being skipped.
    if (reader.NodeType == System.Xml.XmlNodeType.Element)
      throw new Asn1XmlUnexpElemExc (reader.LocalName);

    // End element must be read at the end
    reader.Read ();
  }

}


  /// <summary>
  /// A null elemName falls back to the ASN.1 type name. The level and event calls cast buffer to
  /// Asn1XmlXerEncoder, so another encoder type fails the cast.
  /// </summary>
  public override void  Encode (Asn1XerEncoder buffer, String elemName)
  {
	// Encode the start element
    if (elemName == null) elemName = "Node-LLmD-64b";
    buffer.EncodeStartElement (elemName);
    ((Asn1XmlXerEncoder)buffer).IncrLevel();

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("lon", Asn1Tag.UNKNOWN);
    lon.Encode(buffer, "lon");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("lon", Asn1Tag.UNKNOWN);

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("lat", Asn1Tag.UNKNOWN);
    lat.Encode(buffer, "lat");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("lat", Asn1Tag.UNKNOWN);

    ((Asn1XmlXerEncoder)buffer).DecrLevel();
    buffer.EncodeEndElement(elemName);
  }


  /// <summary>
  /// Null members are left out of the dump, not printed as empty entries.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, string _varName, int _level)
  {
    Indent (_out, _level);
    _out.WriteLine (_varName + " {");

    if (lon != null) {
      lon.Print (_out, "lon", _level + 1);
    }

    if (lat != null) {
      lat.Print (_out, "lat", _level + 1);
    }


    Indent (_out, _level);
    _out.WriteLine ("}");
  }

}
} // end file
