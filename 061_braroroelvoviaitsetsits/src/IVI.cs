/*
 * Holds one message made of two required parts, a header and an IVI structure, and converts it to
 * and from BER, PER, JSON and XML, handing each part to its own type's matching method. Every
 * decoder first clears both fields and then fills them in the fixed order header then ivi, raising
 * a missing-required exception when either part is absent. The encoders expect both fields to be
 * set, and the BER encoder writes them in reverse order. Equality, hashing and printing treat a
 * null field as a value of its own.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class IVI : Asn1Seq, Asn1XerDecodeMethod
{
	/// <summary>
	/// Sentinel length that BER decoding reports for the indefinite-length form. Such a value ends
	/// with an end-of-contents marker instead of a byte count, so the decoder must match that
	/// marker itself.
	/// </summary>
	private const int IndefiniteLength = -9999;

	public string AsnTypeName {
		get { return "IVI"; }
	}

	public 	ItsPduHeader   header;
	public 	IviStructure   ivi;


/// <summary>
/// Runs once before the type is first used and hands two values from _IVIValues to Asn1Type before
/// any encoding or decoding happens.
/// </summary>
static IVI () {
	Asn1Type._SetKey2 (_IVIValues._rtkey);
	Asn1Type._SetLicLocation (_IVIValues._licLocation);
}

public IVI ()
{
	Init ();
}

public IVI (
            ItsPduHeader  header_,
            IviStructure  ivi_)
{
	header = header_;
	ivi = ivi_;
}



/// <summary>
/// Called at the start of every decoder so that fields from an earlier decode never carry over into
/// a new result.
/// </summary>
public void Init ()
{
	header = null;
	ivi = null;
}

/// <summary>
/// Compares field by field. Two null fields count as equal, a null and a non-null field do not, and
/// non-null fields use their own Equals.
/// </summary>
public override bool Equals (Object  obj)
{
	if (this == obj)
		return true;

	if (!(obj is IVI))
		return false;

	IVI t = (IVI)obj;

		if (header == null) {
			if (t.header != null) return false;
		}
		else {
			if (!(header).Equals(t.header)) return false;
		}

		if (ivi == null) {
			if (t.ivi != null) return false;
		}
		else {
			if (!(ivi).Equals(t.ivi)) return false;
		}

	return true;
}


/// <summary>
/// Folds each non-null field into the hash with multiplier 31, in line with Equals. With both
/// fields null the result is 1, and with only header set to hash h it is 31 + h.
/// </summary>
public override int GetHashCode ()
{
	int result = 1;
	if (header != null)
		result = 31 * result + (header.GetHashCode ());
	if (ivi != null)
		result = 31 * result + (ivi.GetHashCode ());
	return result;
}


public override int GetElementCount ()
{
	return 2;
}

/// <summary>
/// Index 0 is header and 1 is ivi, the same order the encoders use; any other index gives null.
/// </summary>
public override object GetElementValue (int index)
{
	switch (index) {
		case 0:   return header;
		case 1:   return ivi;
		default:  return null;
	}
}

public override String GetElementName (int index)
{
	switch (index) {
		case 0:   return "header";
		case 1:   return "ivi";
		default:  return null;
	}
}

/// <summary>
/// Reads the SEQUENCE tag only when explicitTagging is set; otherwise the caller has already
/// consumed it and passes the content length in implicitLength.
/// </summary>
public override 
void Decode (Asn1BerDecodeBuffer  buffer,
                         bool explicitTagging, int implicitLength)
{
	int elemLen;
	elemLen = explicitTagging ?
	  Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) :
	  implicitLength;

	Init ();


	// The context limits the search for field tags to elemLen bytes. Both fields use constructed
	// context tags [0] and [1] and share one length holder, whose value is used before the next
	// match overwrites it.
	Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, elemLen);
	IntHolder elemLenH0 = new IntHolder ();
	if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 0, elemLenH0, true)) {
		// Byte position before the inner decode. Afterwards the difference must equal the tag's
		// declared length: a [0] tag that declares 12 bytes must make the header decoder consume
		// exactly 12, or the length exception is raised.
		int valueLength = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement ("header", -1);
		header = new ItsPduHeader ();

		header.Decode (buffer, false, elemLenH0.mValue);
		buffer.Context.EventDispatcher.EndElement ("header", -1);
		if (buffer.ByteCount - valueLength != elemLenH0.mValue && elemLenH0.mValue != IndefiniteLength)
			throw new Asn1InvalidLengthException ();

		// With an indefinite-length [0] wrapper, the inner value is followed by its own
		// end-of-contents marker, which is consumed here.
		if (elemLenH0.mValue == IndefiniteLength) {
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
		}
	}
	else {
		throw new Asn1MissingRequiredException (buffer);
	}
	if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 1, elemLenH0, true)) {
		int valueLength = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement ("ivi", -1);
		ivi = new IviStructure ();

		ivi.Decode (buffer, false, elemLenH0.mValue);
		buffer.Context.EventDispatcher.EndElement ("ivi", -1);
		if (buffer.ByteCount - valueLength != elemLenH0.mValue && elemLenH0.mValue != IndefiniteLength)
			throw new Asn1InvalidLengthException ();

		if (elemLenH0.mValue == IndefiniteLength) {
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
		}
	}
	else {
		throw new Asn1MissingRequiredException (buffer);
	}


	// This method consumes the outer end-of-contents marker only when it read the SEQUENCE tag
	// itself.
	if (explicitTagging && elemLen == IndefiniteLength) {
		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
	}
}



/// <summary>
/// Content is written before its tag and length, so the buffer fills from the back. Ivi with tag
/// [1] goes first and header with tag [0] second, which gives header-then-ivi in the output. The
/// return value counts every byte written: 10 header content bytes and 20 ivi content bytes with
/// two bytes of tag and length each add up to 34, before the optional SEQUENCE wrapper.
/// </summary>
public override int Encode (Asn1BerEncodeBuffer  buffer,
                         bool explicitTagging)
{
	int totalBytesEncoded = 0;

	int encodedLength;
	buffer.Context.EventDispatcher.StartElement ("ivi", -1);
	encodedLength = ivi.Encode (buffer, false);

	totalBytesEncoded +=
	   buffer.EncodeTagAndLength (Asn1Tag.CTXT,
						 Asn1Tag.CONS, 1,  encodedLength);
	totalBytesEncoded += encodedLength;
	buffer.Context.EventDispatcher.EndElement ("ivi", -1);
	buffer.Context.EventDispatcher.StartElement ("header", -1);
	encodedLength = header.Encode (buffer, false);

	totalBytesEncoded +=
	   buffer.EncodeTagAndLength (Asn1Tag.CTXT,
						 Asn1Tag.CONS, 0,  encodedLength);
	totalBytesEncoded += encodedLength;
	buffer.Context.EventDispatcher.EndElement ("header", -1);
	if (explicitTagging) {
		totalBytesEncoded +=
		   buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytesEncoded);
	}


	return totalBytesEncoded;
}

/// <summary>
/// Accepts the two members in any order. A repeated member name raises a duplicate exception
/// through fieldFlags, and any other name raises an error. After the closing brace, a member that
/// never appeared raises a missing-required exception, so {} fails on header.
/// </summary>
public override void Decode (
			  Asn1JsonDecodeBuffer  buffer)
{
	Init ();

	bool[] fieldFlags = new bool[2];


	buffer.ReadCharacter('{');
	if (buffer.NextCharacterIsNot('}')) {
		for (;;) {
			String fieldName = buffer.ReadString();
			buffer.ReadCharacter(':');
			if (fieldName.Equals("header")) {
				if (fieldFlags[0])
					throw new Asn1SetDuplicateException("header");
				fieldFlags[0] = true;

				header = new ItsPduHeader ();
				header.Decode (buffer);
			} else
			if (fieldName.Equals("ivi")) {
				if (fieldFlags[1])
					throw new Asn1SetDuplicateException("ivi");
				fieldFlags[1] = true;

				ivi = new IviStructure ();
				ivi.Decode (buffer);
			}

			else throw new Asn1Exception("unexpected elem: " + fieldName);
			if (buffer.NextCharacterIs(',')) {
				buffer.ReadCharacter(',');
			}
			else
				break;
		}
	}
	buffer.ReadCharacter('}');

	if (header == null) 
		throw new Asn1MissingRequiredException ("header");

	if (ivi == null) 
		throw new Asn1MissingRequiredException ("ivi");

}



/// <summary>
/// Writes header and then ivi, with a comma only before ivi. The indent level is raised after the
/// opening brace and lowered before the closing one so nested members line up.
/// </summary>
public override void Encode (Asn1JsonOutputStream  outstream)
{
	outstream.Write('{');
	outstream.IncrLevel();
	outstream.Indent();

	if (header == null)
		throw new Asn1MissingRequiredException ("header");

	outstream.Write('"');
	outstream.Write("header");
	outstream.Write("\":");
	header.Encode (outstream);

	if (ivi == null)
		throw new Asn1MissingRequiredException ("ivi");

	outstream.Write(',');
	outstream.Indent();
	outstream.Write('"');
	outstream.Write("ivi");
	outstream.Write("\":");
	ivi.Encode (outstream);
	outstream.DecrLevel();
	outstream.Indent();       
	outstream.Write('}');
}

/// <summary>
/// PER carries no field tags or presence bits for these two required fields, so they are read back
/// in the exact order Encode writes them; changing the order on one side breaks the other.
/// </summary>
public override 
void Decode (Asn1PerDecodeBuffer  buffer)
{
	Init ();


	buffer.Context.EventDispatcher.StartElement ("header", -1);
	header = new ItsPduHeader ();
	header.Decode (buffer);
	buffer.Context.EventDispatcher.EndElement ("header", -1);
	buffer.Context.EventDispatcher.StartElement ("ivi", -1);
	ivi = new IviStructure ();
	ivi.Decode (buffer);
	buffer.Context.EventDispatcher.EndElement ("ivi", -1);
}


public override 
void Encode (Asn1PerEncodeBuffer  buffer)
{
	if (header != null) {
		buffer.Context.EventDispatcher.StartElement ("header", -1);
		header.Encode (buffer);
		buffer.Context.EventDispatcher.EndElement ("header", -1);
	}
	else {
		throw new Asn1MissingRequiredException ("header");
	}
	if (ivi != null) {
		buffer.Context.EventDispatcher.StartElement ("ivi", -1);
		ivi.Encode (buffer);
		buffer.Context.EventDispatcher.EndElement ("ivi", -1);
	}
	else {
		throw new Asn1MissingRequiredException ("ivi");
	}
}


/// <summary>
/// Reads the first node and requires it to be a start tag, then decodes that element as a whole
/// rather than as a group.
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
/// With asGroup false, the reader sits on this type's own start element, which is stepped into and,
/// at the end, stepped past. With asGroup true, the reader is already on the first child and the
/// method returns after ivi, leaving the reader for the caller. An empty wrapper element is
/// reported as a missing header.
/// </summary>
public void Decode(XmlReader reader, bool asGroup)
{
    Init();
	if (!asGroup && reader.IsEmptyElement) {
		throw new Asn1MissingRequiredException ("header");
	}
	string elemName = null;
	if (!asGroup) {
		reader.Read();
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element
		    && reader.NodeType != XmlNodeType.EndElement) {
			throw new XmlException("tag expected");
		}
	}
	if (reader.NodeType == XmlNodeType.Element) {
		elemName = reader.LocalName;

		if (elemName.Equals("header")) {
			header = new ItsPduHeader();
			header.Decode(reader, false);
			// Each child decoder leaves the reader after its own element; MoveToContent skips
			// whitespace and comments so the next check sees the following tag or the parent's end
			// tag.
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element
			    && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
		}
		else {
			throw new Asn1XmlUnexpElemExc(elemName);
		}
	}
	else {
		throw new Asn1MissingRequiredException ("header");
	}
	// A second child is required and must be named ivi; an end tag here means ivi is missing.
	if (reader.NodeType == XmlNodeType.Element) {
		elemName = reader.LocalName;

		if (elemName.Equals("ivi")) {
			ivi = new IviStructure();
			ivi.Decode(reader, false);
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element
			    && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
		}
		else {
			throw new Asn1XmlUnexpElemExc(elemName);
		}
	}
	else {
		throw new Asn1MissingRequiredException ("ivi");
	}

	if (asGroup)
		return;

	// Any third child element is rejected; otherwise the reader is on this element's end tag,
	// which the final Read consumes.
	if (reader.NodeType == XmlNodeType.Element) {
		throw new Asn1XmlUnexpElemExc(reader.LocalName);
	}
	reader.Read();
}

/// <summary>
/// A null elemName falls back to IVI. The children are written as header then ivi, the order the
/// XML decoder requires, and both fields must be set.
/// </summary>
public override void Encode(Asn1XerEncoder buffer, string elemName)
{
    if (elemName == null) {
        elemName = "IVI";
    }
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement ("header", -1);
    header.Encode(buffer, "header");
    buffer.Context.EventDispatcher.EndElement ("header", -1);
    buffer.Context.EventDispatcher.StartElement ("ivi", -1);
    ivi.Encode(buffer, "ivi");
    buffer.Context.EventDispatcher.EndElement ("ivi", -1);
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
}

    /// <summary>
    /// Writes the name and an opening brace at _level, each non-null field one level deeper, and
    /// the closing brace back at _level; null fields are left out.
    /// </summary>
    public
    override
    void Print (TextWriter _out, String _varName, int _level)
    {
	Indent (_out, _level);
	_out.WriteLine (_varName + " {");
	if (header != null)
		header.Print (_out, "header", _level + 1);
	if (ivi != null)
		ivi.Print (_out, "ivi", _level + 1);
	Indent (_out, _level);
	_out.WriteLine ("}");
    }
}
}
