/*
 * Models a path point with a required pathPosition and an optional pathDeltaTime, and converts it
 * to and from BER, JSON, PER and XER forms by calling into DeltaReferencePosition and
 * PathDeltaTime for each field. Every decoder calls Init first, so no field from an earlier decode
 * survives. Each format marks the optional field in its own way: BER by context tag [1], PER by a
 * leading presence bit, and JSON and XER by whether the key or element is there. A missing
 * pathPosition raises Asn1MissingRequiredException in the BER, JSON and XER decoders.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts { 
/**
 * Represents an ASN.1 type of class <code>PathPoint</code>.
 */
public class PathPoint : Asn1Seq, Asn1XerDecodeMethod
{
    /// <summary>
    /// Required in every encoding. The parameterless constructor leaves it null until it is set or
    /// decoded.
    /// </summary>
    public DeltaReferencePosition pathPosition;
    /// <summary>
    /// Optional: null means absent. Each encoder tests for null to decide whether to write this
    /// field.
    /// </summary>
    public PathDeltaTime pathDeltaTime;

    public string AsnTypeName
    {
        get { return "PathPoint"; }
    }

    static PathPoint()
    {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
        
    // constructors
    public PathPoint()
    {
        Init();
    }

    public PathPoint(DeltaReferencePosition pathPosition_, PathDeltaTime pathDeltaTime_)
    {
        pathPosition = pathPosition_;
        pathDeltaTime = pathDeltaTime_;
    }

    /// <summary>
    /// Leaves pathDeltaTime at its default of null, so the optional field is left out when encoded.
    /// </summary>
    public PathPoint(DeltaReferencePosition pathPosition_)
    {
        pathPosition = pathPosition_;
    }

    public PathPoint(DeltaReferencePosition pathPosition_, long pathDeltaTime_)
    {
        pathPosition = pathPosition_;
        pathDeltaTime = new PathDeltaTime (pathDeltaTime_);
    }

    // Init - initializes data members
    public void Init()
    {
        pathPosition = null;
        pathDeltaTime = null;
    }

    /* Equals
     * Returns true if objects are equal, false otherwise
     */
    public override bool Equals(Object obj)
    {
        // Compares the fields pairwise. A null field matches only a null field; otherwise the
        // field's own Equals decides.
        if ((Object)this == obj) return true;

        if (!(obj is PathPoint))
        {
            return false;
        }

        PathPoint castObj = (PathPoint)obj;

        if (pathPosition == null) {
            if (castObj.pathPosition != null)
                return false;
        }
        else if (!pathPosition.Equals(castObj.pathPosition))
            return false;

        if (pathDeltaTime == null) {
            if (castObj.pathDeltaTime != null)
                return false;
        }
        else if (!pathDeltaTime.Equals(castObj.pathDeltaTime))
            return false;

       return true;
    }

    /// <summary>
    /// Null fields are skipped. A point with only pathPosition hashes to 31 plus that field's hash,
    /// for example 31 + 4 = 35.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = 1;

        if (pathPosition != null)
            hashCode = 31 * hashCode + pathPosition.GetHashCode();

        if (pathDeltaTime != null)
            hashCode = 31 * hashCode + pathDeltaTime.GetHashCode();
        return hashCode;
    }

	/// <summary>
	/// Reports two fields, indexed 0 for pathPosition and 1 for pathDeltaTime by GetElementValue
	/// and GetElementName. Any other index returns null from both.
	/// </summary>
	public override int GetElementCount () {
		return 2;
	}

	public override Object GetElementValue (int index)
	{
		switch (index) {
		case 0:
		    return pathPosition;
		case 1:
		    return pathDeltaTime;
		default:
    	    return null;
		}
	}

	public override String GetElementName(int index) {
		switch (index) {
		case 0:
		    return "pathPosition";
		case 1:
		    return "pathDeltaTime";
		default:
    	    return null;
		}
	}

    // decode method
    public override void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength)
    {

        // With explicit tagging, the universal SEQUENCE header is matched here. Otherwise the
        // caller's implicit length bounds the fields.
        int BlkSize = explicitTagging ?
           MatchTag (buffer, Asn1Tag.SEQUENCE) :
            implicitLength;

        Init();
        Asn1BerDecodeContext context = 
            new Asn1BerDecodeContext (buffer, BlkSize);
        IntHolder lenHolder = new IntHolder();

        // Expects context tag [0] in constructed form, since pathPosition is itself a structure.
        // If that tag is not next, the required field is reported missing.
        if (context.MatchElemTag (0x80, 0x20, 0, lenHolder, true))
        {
            // Recording the position lets the bytes consumed be checked against the declared
            // length. For example, a declared 6 with 8 consumed raises Asn1InvalidLengthException.
            // The check is skipped when the holder holds -9999.
            int elemStartPos = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("pathPosition", -1);
            pathPosition = new DeltaReferencePosition();
            pathPosition.Decode(buffer, false, lenHolder.mValue);

			buffer.Context.EventDispatcher.EndElement("pathPosition", -1);
            if ((buffer.ByteCount - elemStartPos != lenHolder.mValue)
                && (lenHolder.mValue != -9999))
            {
                throw new Asn1InvalidLengthException();
            }
   
            // For an indefinite-length field, the closing end-of-contents marker is matched here,
            // after the field has been decoded.
            if (lenHolder.mValue == Asn1Type.INDEFINITE_LENGTH)
                MatchTag (buffer, Asn1Tag.EOC);
		}
		else
		{
			throw new Asn1MissingRequiredException (buffer);
		}

        // pathDeltaTime uses primitive context tag [1]. If the next tag does not match, the field
        // stays null from Init and decoding goes on.
        if (context.MatchElemTag (0x80, 0x0, 1, lenHolder, true))
        {
            int elemStartPos = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("pathDeltaTime", -1);
            pathDeltaTime = new PathDeltaTime();
            pathDeltaTime.Decode(buffer, false, lenHolder.mValue);

			buffer.Context.EventDispatcher.EndElement("pathDeltaTime", -1);
            if ((buffer.ByteCount - elemStartPos != lenHolder.mValue)
                && (lenHolder.mValue != -9999))
            {
                throw new Asn1InvalidLengthException();
            }
        }

        if (explicitTagging && BlkSize == Asn1Type.INDEFINITE_LENGTH)
        {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    /*
     * encode method
     */
    public override int Encode(Asn1BerEncodeBuffer buffer,
        bool explicitTagging)
    {
        int len = 0;

        int llen;

        // BER content is written backwards into the buffer, so pathDeltaTime goes first and
        // pathPosition last. Each field's content is written before its tag and length.
        if (pathDeltaTime != null)
        {

			buffer.Context.EventDispatcher.StartElement("pathDeltaTime", -1);
            llen = pathDeltaTime.Encode(buffer, false);
            // Adds the primitive context tag [1] header. For example, a 2-byte value gets a
            // one-byte tag and a one-byte length, 4 bytes in all.
            len += buffer.EncodeTagAndLength(0x80, 0x00, 1, llen);
            len += llen;

			buffer.Context.EventDispatcher.EndElement("pathDeltaTime", -1);
        }

        {

			buffer.Context.EventDispatcher.StartElement("pathPosition", -1);
                llen = pathPosition.Encode(buffer, false);
                // pathPosition uses constructed context tag [0], the form the decoder matches.
                len += buffer.EncodeTagAndLength(0x80, 0x20, 0, llen);
                len += llen;

			buffer.Context.EventDispatcher.EndElement("pathPosition", -1);
        }

        if (explicitTagging)
        {
            // With explicit tagging, the universal SEQUENCE header wraps both fields, and the
            // returned count includes it.
            len += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, len);
        }
        return len;
    } // of Encode



    /* decode  JSON method */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {

        Init();

        // Keeps one flag per field, so a key that appears twice raises Asn1SetDuplicateException.
        // The keys may come in either order.
        System.Boolean[] lPresentFlags = new System.Boolean[2];
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}'))
        {
            while (true)
            {
              string elemName1 = buffer.ReadString ();
              buffer.ReadCharacter(':');

              if (elemName1.Equals("pathPosition"))
              {
                  if (lPresentFlags[0])
                      throw new Asn1SetDuplicateException("pathPosition");
                  lPresentFlags[0] = true;
                  pathPosition = new DeltaReferencePosition();
                  pathPosition.Decode(buffer);

			  }
			  else if (elemName1.Equals("pathDeltaTime"))
			  {
                  if (lPresentFlags[1])
                      throw new Asn1SetDuplicateException("pathDeltaTime");
                  lPresentFlags[1] = true;
                  // A JSON null for pathDeltaTime is accepted and leaves the field absent, but the
                  // key still counts as seen for the duplicate check.
                  if (buffer.NextCharacterIs('n'))
                      buffer.ReadNull();
                  else
                  {
                  pathDeltaTime = new PathDeltaTime();
                  pathDeltaTime.Decode(buffer);
              }
			  }
			  else {
				  // An unknown key is rejected rather than skipped.
				  throw new Asn1Exception("unexpected elem: " + elemName1);
			  }
              if (buffer.NextCharacterIs (','))
                  buffer.ReadCharacter(',');
			  else
				  break;
            }
        }
        buffer.ReadCharacter('}');

        // Checked after the closing brace, so any object without pathPosition, including '{}',
        // fails here.
        if (pathPosition == null) {
            throw new Asn1MissingRequiredException ("pathPosition");
        }
    } // of Decode method - json type

    /* Encode JSON method */
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();

            // pathPosition is always written first and pathDeltaTime only when set, so a comma is
            // written only before the second key.
            if (pathPosition == null) {
                throw new Asn1MissingRequiredException ("pathPosition");
            }
            outstream.Write('"');
            outstream.Write("pathPosition");
            outstream.Write("\":");
            pathPosition.Encode(outstream);

        if (pathDeltaTime != null)
        {
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("pathDeltaTime");
            outstream.Write("\":");
            pathDeltaTime.Encode(outstream);
        }

        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');

    } // Encode method

	/* decode  per  methods */
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{

		Init();

		// In PER the presence bit comes before all field content. It is read first and decides
		// whether pathDeltaTime follows pathPosition.
		bool pathDeltaTimePresent = buffer.DecodeBit ("pathDeltaTimePresent");


		{
			  buffer.Context.EventDispatcher.StartElement("pathPosition", -1);

				  pathPosition = new DeltaReferencePosition();
				  pathPosition.Decode(buffer);

			  buffer.Context.EventDispatcher.EndElement("pathPosition", -1);
		}

		if (pathDeltaTimePresent) {

		    buffer.Context.EventDispatcher.StartElement("pathDeltaTime", -1);

				pathDeltaTime = new PathDeltaTime();
				pathDeltaTime.Decode(buffer);

		    buffer.Context.EventDispatcher.EndElement("pathDeltaTime", -1);
		} else {
            pathDeltaTime = null;
        }
	} // of decode method


	/* encode  per  methods */
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{

        // The presence bit goes out first, matching the decoder's order: one bit, then
        // pathPosition, then pathDeltaTime only if the bit was 1.
        buffer.EncodeBit(pathDeltaTime != null, null);

		if (pathPosition != null) {
		  buffer.Context.EventDispatcher.StartElement("pathPosition", -1);
			pathPosition.Encode(buffer);
		  buffer.Context.EventDispatcher.EndElement("pathPosition", -1);
		}
		else {
			throw new Asn1MissingRequiredException ("pathPosition");
		}
		if (pathDeltaTime != null) {
		    buffer.Context.EventDispatcher.StartElement("pathDeltaTime", -1);
			pathDeltaTime.Encode(buffer);
		    buffer.Context.EventDispatcher.EndElement("pathDeltaTime", -1);
		}
	} // of Encode


	/* decode as XML */
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
		    throw new Asn1Exception("start tag expected");
		Decode (reader, false);
	}

	/// <summary>
	/// Fields must come in schema order, pathPosition and then the optional pathDeltaTime. asGroup
	/// means the fields sit in the caller's content with no wrapping element to open or close.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{
		Init();

        // Without asGroup, an empty element such as <PathPoint/> cannot hold pathPosition, so it
        // goes to the else branch and fails as missing.
        if (asGroup || !reader.IsEmptyElement)
        {

            string startName = null;
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            }

            // A first child other than pathPosition raises Asn1XmlUnexpElemExc. No child element
            // at all reports pathPosition as missing.
            if (reader.NodeType == XmlNodeType.Element)
            {
              startName = reader.LocalName;
              if (startName.Equals("pathPosition"))
              {

                pathPosition = new DeltaReferencePosition();
                pathPosition.Decode(reader, false);
                 reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");

              }
              else
                throw new Asn1XmlUnexpElemExc(startName);
            }
            else
                throw new Asn1MissingRequiredException("pathPosition");


            // An element here other than pathDeltaTime is not consumed. Without asGroup it is
            // rejected below; with asGroup it is left for the caller.
            if (reader.NodeType == XmlNodeType.Element)
            {
              startName = reader.LocalName;
              if (startName.Equals("pathDeltaTime"))
              {

                pathDeltaTime = new PathDeltaTime();
                pathDeltaTime.Decode(reader, false);
                 reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");

                if (reader.NodeType == XmlNodeType.Element)
                {
                  startName = reader.LocalName;
                }
              }

            }

            // Without asGroup, anything except the wrapper's end tag counts as an unexpected
            // element. The end tag is then consumed.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);

                    reader.Read();
            }
        }
        else
            throw new Asn1MissingRequiredException ("pathPosition");

	} // of Decode method - xer type


    /* Encode XER method */
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
        // A null name defaults to PathPoint. The fields are written as pathPosition and
        // pathDeltaTime child elements, the names the XER decoder matches.
        if (elemName == null)
        {
            elemName = "PathPoint";
        }

        buffer.EncodeStartElement(elemName);

        buffer.IncrLevel();


        {

            buffer.Context.EventDispatcher.StartElement("pathPosition", -1);
            pathPosition.Encode(buffer, "pathPosition");

            buffer.Context.EventDispatcher.EndElement("pathPosition", -1);
        }

        if (pathDeltaTime != null)
        {

            buffer.Context.EventDispatcher.StartElement("pathDeltaTime", -1);
            pathDeltaTime.Encode(buffer, "pathDeltaTime");

            buffer.Context.EventDispatcher.EndElement("pathDeltaTime", -1);
        }

        buffer.DecrLevel();

        buffer.EncodeEndElement(elemName);

    } // Encode method


    /*
    * This function prints this object to the specified  text output stream.
    */
    public override void Print(TextWriter _out, string _varName, int _level)
    {
        // Prints a braced block with the fields one level deeper. Absent fields are simply left
        // out.
        Indent(_out, _level);
        _out.WriteLine(_varName  + " {");

        if (pathPosition != null)
        {
            pathPosition.Print(_out, "pathPosition", _level + 1);
        }
        if (pathDeltaTime != null)
        {
            pathDeltaTime.Print(_out, "pathDeltaTime", _level + 1);
        }


        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
