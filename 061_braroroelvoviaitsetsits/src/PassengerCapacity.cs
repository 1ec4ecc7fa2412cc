/*
 * Holds a seat count and a standing-place count, each an Int1, and converts the record to and from
 * BER, JSON, PER and XML encodings. Every decoder first calls Init to clear both fields, then
 * fills them and fails if either is absent, so both fields are required in every format. Encoders
 * put numberOfSeats before numberOfStandingPlaces in the output. The BER encoder gets that order
 * by writing the fields in reverse into a buffer that grows backwards. The BER and PER paths and
 * the XML encoder call StartElement and EndElement on buffer.Context.EventDispatcher around each
 * field's own encode or decode.
 */
namespace braroro.elvovia.its.etsi.ts
{
using System;
using Com.Garlabex.Asn1.Runtime;



public class PassengerCapacity : Asn1Seq, Asn1XerDecodeMethod
{
	/// <summary>
	/// Both fields are required by every codec and stay null after the parameterless constructor or
	/// Init until they are assigned or decoded.
	/// </summary>
	public Int1 numberOfSeats;
	public Int1 numberOfStandingPlaces;

	public String AsnTypeName
	{
		get {
			return "PassengerCapacity";
		}
	}

	/// <summary>
	/// Runs once before the type is first used and passes values from _EfcDsrcApplicationValues to
	/// the static setters on Asn1Type.
	/// </summary>
	static PassengerCapacity()
	{
		Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
		Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
	}

	/// <summary>
	/// Init leaves both fields null, so every encoder fails until both fields are assigned.
	/// </summary>
	public PassengerCapacity() : base()
	{
		Init();
	}

	public PassengerCapacity (Int1 numberOfSeats_, Int1 numberOfStandingPlaces_) : base()
	{
		numberOfSeats = numberOfSeats_;
		numberOfStandingPlaces = numberOfStandingPlaces_;
	}

	/// <summary>
	/// Wraps each plain number in a new Int1.
	/// </summary>
	public PassengerCapacity (long numberOfSeats_, long numberOfStandingPlaces_) : base()
	{
		numberOfSeats = new Int1(numberOfSeats_);
		numberOfStandingPlaces = new Int1(numberOfStandingPlaces_);
	}

	/// <summary>
	/// Every decoder calls this first, so values from an earlier decode never carry over, and the
	/// JSON decoder's null checks can detect members that were absent.
	/// </summary>
	public void Init()
	{
		numberOfSeats = null;
		numberOfStandingPlaces = null;
	}

	/// <summary>
	/// Compares field by field and treats null as a value: two nulls match, a null and a non-null
	/// do not, and otherwise Int1.Equals decides.
	/// </summary>
	public override bool Equals(Object obj)
	{
		if (this == obj) {
			return true;
		}

		if ( ! (obj is PassengerCapacity )) {
			return false;
		}

		PassengerCapacity pdu = (PassengerCapacity)obj;
		// numberOfSeats
		if (numberOfSeats == null) {
			if (pdu.numberOfSeats != null) {
				return false;
			}
		}
		else if ( ! numberOfSeats.Equals(pdu.numberOfSeats)) {
			return false;
		}

		// numberOfStandingPlaces
		if (numberOfStandingPlaces == null) {
			if (pdu.numberOfStandingPlaces != null) {
				return false;
			}
		}
		else if ( ! numberOfStandingPlaces.Equals(pdu.numberOfStandingPlaces)) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Combines field hashes as 31*result+hash and skips null fields. With a seat hash of 5 and a
	/// standing hash of 7, 31*1+5 = 36, then 31*36+7 = 1123; with both fields null the result stays
	/// 1.
	/// </summary>
	public override int GetHashCode()
	{
		int result = 1;
		// numberOfSeats
		if (numberOfSeats != null) {
			result = 31 * result + numberOfSeats.GetHashCode();
		}

		// numberOfStandingPlaces
		if (numberOfStandingPlaces != null) {
			result = 31 * result + numberOfStandingPlaces.GetHashCode();
		}

		return result;
	}

	public override int GetElementCount()
	{
		return 2;
	}

	/// <summary>
	/// Index 0 is numberOfSeats and index 1 is numberOfStandingPlaces, matching GetElementName; any
	/// other index gives null.
	/// </summary>
	public override Object GetElementValue(int index)
	{
		switch (index)
		{
			case 0:
				return numberOfSeats;
			case 1:
				return numberOfStandingPlaces;
			default:
				return null;
		}
	}

	public override String GetElementName(int index)
	{
		switch (index)
		{
			case 0:
				return "numberOfSeats";
			case 1:
				return "numberOfStandingPlaces";
		}
		return null;
	}

	// BER Support
	const int _numberOfSeatsTag = 0;
	const int _numberOfStandingPlacesTag = 0;
	/// <summary>
	/// 0x80 is the BER class bits for context-specific tags.
	/// </summary>
	const int _numberOfSeatsClass = (short)0x80;
	const int _numberOfStandingPlacesClass = (short)0x80;

	/// <summary>
	/// When explicitTagging is true, the outer SEQUENCE tag and length are read here; otherwise
	/// implicitLength is used as the content length. Both fields must appear in order, and a
	/// missing one throws Asn1MissingRequiredException.
	/// </summary>
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		IntHolder bufferLength = new IntHolder();

		int totalLen = explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLen);

		// numberOfSeats
		if (context.MatchElemTag(_numberOfSeatsClass, _numberOfSeatsTag, (int) 0, bufferLength, true))
		{
		int bufInitPos = buffer.ByteCount;

		buffer.Context.EventDispatcher.StartElement("numberOfSeats", -1);
		numberOfSeats = new Int1();
		numberOfSeats.Decode(buffer, false, bufferLength.mValue);
		buffer.Context.EventDispatcher.EndElement("numberOfSeats", -1);
		// Checks that Int1 consumed exactly the length given in the element header; the check is
		// skipped when that length is -9999.
		if ((buffer.ByteCount - bufInitPos) != bufferLength.mValue && bufferLength.mValue != -9999)
		{
			throw new Asn1InvalidLengthException();
		}
		}
		else
		{
			throw new Asn1MissingRequiredException(buffer);;
		}

		// numberOfStandingPlaces
		if (context.MatchElemTag(_numberOfStandingPlacesClass, _numberOfStandingPlacesTag, (int) 1, bufferLength, true))
		{
		int bufInitPos = buffer.ByteCount;

		buffer.Context.EventDispatcher.StartElement("numberOfStandingPlaces", -1);
		numberOfStandingPlaces = new Int1();
		numberOfStandingPlaces.Decode(buffer, false, bufferLength.mValue);
		buffer.Context.EventDispatcher.EndElement("numberOfStandingPlaces", -1);
		if ((buffer.ByteCount - bufInitPos) != bufferLength.mValue && bufferLength.mValue != -9999)
		{
			throw new Asn1InvalidLengthException();
		}
		}
		else
		{
			throw new Asn1MissingRequiredException(buffer);;
		}


		// When the outer length returned by MatchTag is -9999, an end-of-contents tag must follow
		// the last field and is consumed here.
		if (explicitTagging && totalLen == -9999) {
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Fields are written last-first because the buffer grows backwards. Each step adds the
		// content length and the size of the tag-and-length header to the running total.
		int totalEncodeLen = 0;	// length is encoded in reverse

		// numberOfStandingPlaces
		buffer.Context.EventDispatcher.StartElement("numberOfStandingPlaces", -1);
		int numberOfStandingPlacesEncodeLen = numberOfStandingPlaces.Encode(buffer, false);
		// The header is written after the content because it comes before the content in the
		// output but needs the content's length.
		totalEncodeLen += buffer.EncodeTagAndLength(_numberOfStandingPlacesClass, _numberOfStandingPlacesTag, (int) 1, numberOfStandingPlacesEncodeLen);
		totalEncodeLen += numberOfStandingPlacesEncodeLen;
		buffer.Context.EventDispatcher.EndElement("numberOfStandingPlaces", -1);

		// numberOfSeats
		buffer.Context.EventDispatcher.StartElement("numberOfSeats", -1);
		int numberOfSeatsEncodeLen = numberOfSeats.Encode(buffer, false);
		totalEncodeLen += buffer.EncodeTagAndLength(_numberOfSeatsClass, _numberOfSeatsTag, (int) 0, numberOfSeatsEncodeLen);
		totalEncodeLen += numberOfSeatsEncodeLen;
		buffer.Context.EventDispatcher.EndElement("numberOfSeats", -1);

		// Adds a SEQUENCE header only when explicit tagging is asked for; the returned count then
		// includes that header.
		if (explicitTagging) {
			totalEncodeLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodeLen);
		}

		return totalEncodeLen;
	}

	// JSON Support
	// Decode
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		// Accepts the two members in either order. A repeated member throws
		// Asn1SetDuplicateException and an unknown key throws Asn1Exception. An empty object {}
		// passes the loop but then fails the required checks at the end.
		Init();
		bool[] seenComp = new bool[2];

		buffer.ReadCharacter('{');

		if (buffer.NextCharacterIsNot('}')) {
			while (true) {
				String elem = buffer.ReadString();

				buffer.ReadCharacter(':');

				if (elem.Equals("numberOfSeats")) {
					if (seenComp[0])
						throw new Asn1SetDuplicateException("numberOfSeats");
					seenComp[0] = true;
					numberOfSeats = new Int1();
					numberOfSeats.Decode(buffer);
				}
				else if (elem.Equals("numberOfStandingPlaces")) {
					if (seenComp[1])
						throw new Asn1SetDuplicateException("numberOfStandingPlaces");
					seenComp[1] = true;
					numberOfStandingPlaces = new Int1();
					numberOfStandingPlaces.Decode(buffer);
				}
				else {
					throw new Asn1Exception("unexpected elem: " + elem);
				}

				// The loop continues only while a comma follows the member just read.
				if (!buffer.NextCharacterIs(','))
					break;
				buffer.ReadCharacter(',');
			} // while(1)
		}

		buffer.ReadCharacter('}');

		if (numberOfSeats == null)
		  	throw new Asn1MissingRequiredException("numberOfSeats");
		if (numberOfStandingPlaces == null)
		  	throw new Asn1MissingRequiredException("numberOfStandingPlaces");
	} // Decode

	// Encode
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		// Writes the seats member, then a comma and the standing-places member, each preceded by
		// Indent. The null check for numberOfStandingPlaces runs after the brace and the seats
		// member are already in the stream.
		outstream.Write('{');
		outstream.IncrLevel();

		outstream.Indent();
		if (numberOfSeats == null)
		  	throw new Asn1MissingRequiredException("numberOfSeats");
		outstream.Write('"');outstream.Write("numberOfSeats");outstream.Write("\":");
		numberOfSeats.Encode(outstream);


		if (numberOfStandingPlaces == null)
		  	throw new Asn1MissingRequiredException("numberOfStandingPlaces");
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('"');outstream.Write("numberOfStandingPlaces");outstream.Write("\":");
		numberOfStandingPlaces.Encode(outstream);

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	} // Encode

	// PER Support
	// Decode
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// Reads both values back to back with no separator or presence data, so the order must
		// match the PER Encode.
		Init();

		buffer.Context.EventDispatcher.StartElement("numberOfSeats", -1);
		numberOfSeats = new Int1();
		numberOfSeats.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("numberOfSeats", -1);
		buffer.Context.EventDispatcher.StartElement("numberOfStandingPlaces", -1);
		numberOfStandingPlaces = new Int1();
		numberOfStandingPlaces.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("numberOfStandingPlaces", -1);
	} // Decode

	// Encode
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		// Throws Asn1MissingRequiredException for a null field; if only numberOfStandingPlaces is
		// null, numberOfSeats has already been written to the buffer.
		if (numberOfSeats != null)
		{
			buffer.Context.EventDispatcher.StartElement("numberOfSeats", -1);
			numberOfSeats.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("numberOfSeats", -1);
		}
		else {
			throw new Asn1MissingRequiredException("numberOfSeats");
		}
		if (numberOfStandingPlaces != null)
		{
			buffer.Context.EventDispatcher.StartElement("numberOfStandingPlaces", -1);
			numberOfStandingPlaces.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("numberOfStandingPlaces", -1);
		}
		else {
			throw new Asn1MissingRequiredException("numberOfStandingPlaces");
		}
	} // Encode

	// XER Support

	public void DecodeDocument(System.Xml.XmlReader reader)
	{
		// Read moves to the first node, and IsStartElement skips to content before it checks for
		// an element, so a leading XML declaration or whitespace is passed over.
		reader.Read();
		if (! reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	}

	/// <summary>
	/// With asGroup false, the reader sits on the wrapper element, which is entered here and whose
	/// end tag is consumed at the end. With asGroup true, the reader is already on the first child
	/// and no wrapper is handled.
	/// </summary>
	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		Init();

		// An empty wrapper such as <PassengerCapacity/> has no children, so the first required
		// field is reported missing.
		if (!asGroup && reader.IsEmptyElement) {
			throw new Asn1MissingRequiredException("numberOfSeats");
		}

		String elemName = null;
		if (! asGroup) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				throw new System.Xml.XmlException("tag expected");
			}
		}

		// numberOfSeats
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			// Children must come as numberOfSeats then numberOfStandingPlaces. Any other element
			// name throws Asn1XmlUnexpElemExc, and reaching an end tag instead throws
			// Asn1MissingRequiredException.
			elemName = reader.LocalName;
			if (elemName.Equals("numberOfSeats")) 			{
				numberOfSeats = new Int1();
				numberOfSeats.Decode(reader, false);
				// Skips whitespace after the child so the reader rests on the next element or on
				// the wrapper's end tag.
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}
			else
			{
				throw new Asn1XmlUnexpElemExc(elemName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("numberOfSeats");
		}

		// numberOfStandingPlaces
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("numberOfStandingPlaces")) 			{
				numberOfStandingPlaces = new Int1();
				numberOfStandingPlaces.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}
			else
			{
				throw new Asn1XmlUnexpElemExc(elemName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("numberOfStandingPlaces");
		}

		if (! asGroup)
		{
			// A third child element is rejected before the reader moves past the wrapper's end
			// tag.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				throw new Asn1XmlUnexpElemExc(reader.LocalName);
			}
			reader.Read();
		}
	} // Decode



	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
		// A null name falls back to the type name.
		if (elemName == null) elemName = "PassengerCapacity";

		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();

		buffer.Context.EventDispatcher.StartElement("numberOfSeats", -1);
		numberOfSeats.Encode(buffer, "numberOfSeats");
		buffer.Context.EventDispatcher.EndElement("numberOfSeats", -1);
		buffer.Context.EventDispatcher.StartElement("numberOfStandingPlaces", -1);
		numberOfStandingPlaces.Encode(buffer, "numberOfStandingPlaces");
		buffer.Context.EventDispatcher.EndElement("numberOfStandingPlaces", -1);


		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	// For debugging
	public override void Print(System.IO.TextWriter _out, String _varName, int _level)
	{
		// Writes the name and braces at _level and each non-null field one level deeper; null
		// fields are left out.
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		if (numberOfSeats != null) {
			numberOfSeats.Print(_out, "numberOfSeats", _level+1);
		}
		if (numberOfStandingPlaces != null) {
			numberOfStandingPlaces.Print(_out, "numberOfStandingPlaces", _level+1);
		}

		Indent(_out, _level);
		_out.WriteLine("}");
	} // Print

} // class PassengerCapacity

}
