/*
 * Holds a two-field ASN.1 SEQUENCE of a Latitude and a Longitude, and converts it to and from BER,
 * PER, JSON and XML, and to a plain-text dump. Both fields are required. Every decoder first calls
 * Init to null them, then fills them and throws Asn1MissingRequiredException when one is absent.
 * The BER, PER and XML paths wrap each field in StartElement/EndElement calls on the buffer's
 * EventDispatcher. BER encoding writes longitude before latitude, the reverse of the order Decode
 * reads them, which fits an encode buffer that is filled from the end.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class AbsolutePosition : Asn1Seq, Asn1XerDecodeMethod 
{
	public Latitude latitude;
	public Longitude longitude;

	/// <summary>
	/// Runs once, before the first use of the type, and passes the two _IVIValues values to the
	/// Asn1Type setters.
	/// </summary>
	static AbsolutePosition()
	{
		Asn1Type._SetKey2 (braroro.elvovia.its.etsi.ts._IVIValues._rtkey);
		Asn1Type._SetLicLocation (braroro.elvovia.its.etsi.ts._IVIValues._licLocation);
	}

	public String AsnTypeName
	{
  		get { return "AbsolutePosition" ; }
	}

	/// <summary>
	/// Leaves both fields null. Any encoder other than Print fails until both are assigned.
	/// </summary>
	public AbsolutePosition() {
		Init();
	}

	/// <summary>
	/// Stores the given references as they are. Either one may be null, but encoding then throws.
	/// </summary>
	public AbsolutePosition(Latitude latitude_, Longitude longitude_) {
		this.latitude = latitude_;
		this.longitude = longitude_;
	}

	/// <summary>
	/// Wraps the raw long values in new Latitude and Longitude objects.
	/// </summary>
	public AbsolutePosition(long latitude_, long longitude_) {
		latitude = new Latitude(latitude_);
		longitude = new Longitude(longitude_);
	}


	public void Init() {
		latitude = null;
		longitude = null;
	}

	/// <summary>
	/// Compares the fields one by one with null awareness. Two null fields count as equal; a null
	/// field never equals a set one.
	/// </summary>
	public override bool Equals(Object obj) {
		if (this == obj) return true;
		if (!(obj is AbsolutePosition)) return false;
		AbsolutePosition that = (AbsolutePosition) obj;
		if (this.latitude == null)
		{
			if (that.latitude != null) return false;
		}
		else if (!((Asn1Type)latitude).Equals((Asn1Type)that.latitude)) return false;
		if (this.longitude == null)
		{
			if (that.longitude != null) return false;
		}
		else if (!((Asn1Type)longitude).Equals((Asn1Type)that.longitude)) return false;
		return true;
	}

	/// <summary>
	/// Folds each non-null field into a base-31 hash and skips null fields. With both fields null
	/// the result is 1. With latitude hash 5 and longitude hash 7 it is 31*(31*1+5)+7 = 1123.
	/// </summary>
	public override int GetHashCode()
	{
		int result = 1;
		if (latitude != null) result = 31 * result + (latitude).GetHashCode ();
		if (longitude != null) result = 31 * result + (longitude).GetHashCode ();
		return result;
	}

	/// <summary>
	/// The generic element accessors use index 0 for latitude and 1 for longitude, and return null
	/// for any other index.
	/// </summary>
	public override int GetElementCount() {
		return 2;
	}

	public override Object GetElementValue(int index) {
		switch (index) {
			case 0: return latitude;
			case 1: return longitude;
			default: return null;
		}
	}

	public override String GetElementName(int index) {
		switch (index) {
			case 0: return "latitude";
			case 1: return "longitude";
		}
		return null;
	}


	/**
	 * Decode the AbsolutePosition type from the given Asn1BerDecodeBuffer.
	 * @param buffer  The Asn1BerDecodeBuffer to decode from.
	 * @param explicitTagging  If true, check next tag for correct type,
	 * 		  otherwise (implicit) assume type is correctly encoded. 
	 * @throws Asn1Exception
	 * @throws Asn1BerDecodeException  
	 */
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag is matched and its length returned. Otherwise the
		// caller's implicitLength is used. The code treats -9999 as indefinite length.
		int sequenceLength = explicitTagging ? 
			MatchTag(buffer, Asn1Tag.SEQUENCE) :
			implicitLength;
		
		// Clears both fields so that nothing from an earlier decode survives a partial failure.
		Init();

		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, sequenceLength);
		IntHolder diffLen = new IntHolder();
	
		// Looks for context-specific (class 128) tag [0]. On a match, diffLen receives that
		// element's content length, which is passed to the untagged Latitude decode below.
		if(context.MatchElemTag((short)128,0,0,diffLen,true)) {
			int byteCountBefore = ((Asn1DecodeBuffer)buffer).ByteCount;
			buffer.Context.EventDispatcher.StartElement("latitude", -1);
			this.latitude = new Latitude();
			this.latitude.Decode(buffer, false, diffLen.mValue);
			buffer.Context.EventDispatcher.EndElement("latitude", -1);
			// Checks that the bytes consumed equal the declared element length. The check is
			// skipped when the length is indefinite (-9999).
			if (((Asn1DecodeBuffer)buffer).ByteCount - byteCountBefore != diffLen.mValue &&
			  diffLen.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}
		else throw new Asn1MissingRequiredException(buffer);
		// Same pattern for tag [1]. It must follow latitude, because the fields are matched
		// strictly in order.
		if(context.MatchElemTag((short)128,0,1,diffLen,true)) {
			int byteCountBefore = ((Asn1DecodeBuffer)buffer).ByteCount;
			buffer.Context.EventDispatcher.StartElement("longitude", -1);
			this.longitude = new Longitude();
			this.longitude.Decode(buffer, false, diffLen.mValue);
			buffer.Context.EventDispatcher.EndElement("longitude", -1);
			if (((Asn1DecodeBuffer)buffer).ByteCount - byteCountBefore != diffLen.mValue &&
			  diffLen.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}
		else throw new Asn1MissingRequiredException(buffer);
		// An indefinite-length SEQUENCE that carries its own tag ends with an end-of-contents
		// marker, which must be consumed here.
		if (explicitTagging && sequenceLength == -9999)
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
	}

	/**
	 * Encode the SEQUENCE type into the given Asn1BerEncodeBuffer.
	 * @param buffer  The Asn1BerEncodeBuffer to encode into.
	 * @param explicitTagging  If true, write out the tag and length 
	 * 		  for this type.
	 * @returns The length of the encoding.
	 * @throws Asn1Exception
	 * @throws Asn1BerEncodeException  
	 */
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Counts the content plus each field's tag-and-length header, so the outer SEQUENCE header
		// gets the right length.
		int totalEncodedLen = 0;

		buffer.Context.EventDispatcher.StartElement("longitude", -1);
		// Each field is encoded without its own tag, then wrapped in its context tag [1] or [0]
		// with the content length just written.
		int thisEncodedLen = longitude.Encode(buffer, false);
		totalEncodedLen += buffer.EncodeTagAndLength((short)128,(short)0,1,thisEncodedLen);
		totalEncodedLen += thisEncodedLen;
		buffer.Context.EventDispatcher.EndElement("longitude", -1);
		buffer.Context.EventDispatcher.StartElement("latitude", -1);
		thisEncodedLen = latitude.Encode(buffer, false);
		totalEncodedLen += buffer.EncodeTagAndLength((short)128,(short)0,0,thisEncodedLen);
		totalEncodedLen += thisEncodedLen;
		buffer.Context.EventDispatcher.EndElement("latitude", -1);

		// The SEQUENCE header is added only when the caller wants explicit tagging. The returned
		// total then includes it.
		if (explicitTagging)
			totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,
								     totalEncodedLen);
		return totalEncodedLen;
	}

	/**
	 * Decode a AbsolutePosition type from the given JSON decode buffer.
	 * @param  buffer  The Asn1JsonDecodeBuffer to decode from.
	 * @throws Asn1Exception
	 * @throws IOException
	 */
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		Init();

		// Records which members have been seen. Index 0 is latitude and 1 is longitude, so a
		// repeated key throws instead of overwriting.
		bool[] elemFlags = new bool[2]
;
		buffer.ReadCharacter('{');

		// Members may come in any order. An empty object {} skips the loop and then fails the
		// latitude check below.
		if (buffer.NextCharacterIsNot('}')) {
			for (;;) {
				String name = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (name.Equals("latitude")) {
					if (elemFlags[0])
					  throw new Asn1SetDuplicateException("latitude");
					elemFlags[0] = true;
					this.latitude = new Latitude();
					this.latitude.Decode(buffer);
				}
				else if (name.Equals("longitude")) {
					if (elemFlags[1])
					  throw new Asn1SetDuplicateException("longitude");
					elemFlags[1] = true;
					this.longitude = new Longitude();
					this.longitude.Decode(buffer);
				}
				else {
					throw new Asn1Exception("unexpected elem: " + name);
				}
				// After each member, the loop continues only if a comma follows.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');

		// Both checks run after the closing brace, so a member that never appeared is reported by
		// name.
		if(this.latitude == null)
		{
			throw new Asn1MissingRequiredException("latitude");
		}
		if(this.longitude == null)
		{
			throw new Asn1MissingRequiredException("longitude");
		}
	}
	
	/**
	 * Encode a AbsolutePosition type onto the given JSON output stream.
	 * @param  outstream  The Asn1JsonOutputStream to encode onto.
	 * @throws Asn1Exception
	 * @throws IOException
	 */
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		// Writes latitude first with no leading comma, then a comma before longitude. A null field
		// throws at its position.
		outstream.Write('{');
		outstream.IncrLevel();	

		outstream.Indent();
		if (latitude != null) {
			outstream.Write('\"');
			outstream.Write("latitude");
			outstream.Write("\":");
			latitude.Encode(outstream);
		}
		else {
			throw new Asn1MissingRequiredException ("latitude");	
		}
		if (longitude != null) {
			outstream.Write(',');
		outstream.Indent();
			outstream.Write('\"');
			outstream.Write("longitude");
			outstream.Write("\":");
			longitude.Encode(outstream);
		}
		else {
			throw new Asn1MissingRequiredException ("longitude");	
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/**
	 * Complete per decode.
	 * @param buffer  The decode buffer.
	 * @throws Asn1Exception
	 * @throws IOException
	 */
	public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        // PER carries no tags or presence bits for required fields, so the fields are read back to
        // back in declaration order. This must match the write order in
        // Encode(Asn1PerEncodeBuffer).
        Init();

        buffer.Context.EventDispatcher.StartElement("latitude", -1);
        this.latitude = new Latitude();
        this.latitude.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("latitude", -1);
        buffer.Context.EventDispatcher.StartElement("longitude", -1);
        this.longitude = new Longitude();
        this.longitude.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("longitude", -1);
    }

	/**
	 * Complete per encode.
	 * @param buffer  Per encode buffer.
	 * @throws Asn1Exception
	 * @throws IOException
	 */
	public override void Encode(Asn1PerEncodeBuffer buffer)
    {
    // Writes latitude then longitude with no separators, the same order the PER decoder reads
    // them.
    if (latitude != null) {
		buffer.Context.EventDispatcher.StartElement("latitude", -1);
		this.latitude.Encode(buffer);
		buffer.Context.EventDispatcher.EndElement("latitude", -1);
    } else {
	 	throw new Asn1MissingRequiredException("latitude");
    }
    if (longitude != null) {
		buffer.Context.EventDispatcher.StartElement("longitude", -1);
		this.longitude.Encode(buffer);
		buffer.Context.EventDispatcher.EndElement("longitude", -1);
    } else {
	 	throw new Asn1MissingRequiredException("longitude");
    }


	}

	/**
	 * Decode XML document.
	 * @param reader Xml reader.
	 * @throws System.Exception
	 */
	public void DecodeDocument(System.Xml.XmlReader reader)
	{	
		// Moves onto the first node. The document must open with a start tag, which is then
		// decoded as the enclosing element.
		reader.Read();
		if (!reader.IsStartElement()) 
			throw new Asn1Exception("start tag expected");

		Decode(reader, false);
	}

	/**
	 * Decode XML.
	 * @param reader Xml reader.
	 * @param asGroup true to decode tag.
	 * @throws System.Exception
	 */
	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		Init();
		
		// With asGroup the reader is already on the first child. Otherwise it sits on the
		// enclosing element and steps inside. An empty enclosing element such as
		// <AbsolutePosition/> has no children and is reported as missing latitude.
		if (asGroup || !reader.IsEmptyElement) {
			String elemName;
			
			if (!asGroup) 
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
				    reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException ("tag expected");
			}
			
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Children must appear as latitude then longitude. Any other element name in the
				// first position throws.
				elemName = reader.LocalName;
				if (elemName.Equals("latitude")) {
					this.latitude = new Latitude();
					this.latitude.Decode(reader, false);
					// Skips whitespace and comments after the child, so the next check sees either
					// the next element or the closing tag.
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					    reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException ("tag expected");
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("latitude");
			}
		
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{	
				elemName = reader.LocalName;
				if (elemName.Equals("longitude")) {
					this.longitude = new Longitude();
					this.longitude.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					    reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException ("tag expected");
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("longitude");
			}
		
			// Any element still present here is an extra child and is rejected. Otherwise the
			// enclosing end tag is consumed.
			if (!asGroup) 
			{
				/* skip past closing tag in input */
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
					 throw new Asn1XmlUnexpElemExc (reader.LocalName);
				reader.Read();
			}
		} else throw new Asn1MissingRequiredException("latitude");	
	}


	/**
	 * Encode XML tag.
	 * @param buffer Xml encoder.
	 * @param elemName Xml tag. 
	 * @throws System.Exception
	 */
	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
		// A null elemName falls back to the type name as the enclosing tag.
		if (elemName == null) elemName = "AbsolutePosition";
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		buffer.Context.EventDispatcher.StartElement("latitude", -1);
			// There is no null check on this path, so a null field fails when its Encode is
			// called.
			this.latitude.Encode(buffer, "latitude");
		buffer.Context.EventDispatcher.EndElement("latitude", -1);
		buffer.Context.EventDispatcher.StartElement("longitude", -1);
			this.longitude.Encode(buffer, "longitude");
		buffer.Context.EventDispatcher.EndElement("longitude", -1);
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/**
	 * Print the value.
	 * @param _out Output.
	 * @param _varName variable name.
	 * @param _level Intendation.
	 */
	public override void Print(TextWriter _out, String _varName, int _level) {
		// Writes a brace-delimited block and prints each non-null field one level deeper. Null
		// fields are left out of the output.
		Indent(_out, _level);
		_out.WriteLine (_varName + " {");
		if (latitude != null) { 
			this.latitude.Print(_out, "latitude", _level + 1);
		}
		if (longitude != null) { 
			this.longitude.Print(_out, "longitude", _level + 1);
		}
		Indent(_out, _level);
		_out.WriteLine ("}");
	}
} // class AbsolutePosition

} // namespace braroro.elvovia.its.etsi.ts
