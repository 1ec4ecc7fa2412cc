/*
 * Holds a list of ItsStationPosition values that must have between one and five entries, and
 * converts it to and from BER, PER, JSON and XML by looping over the array and handing each entry
 * to ItsStationPosition. The BER, JSON and XML decoders gather entries into a temporary list,
 * build the array from it and then check the count. The BER, JSON and XML encoders check the count
 * before writing. PER instead passes the 1 to 5 range to the buffer as a size constraint. The
 * array is the only state, and the default constructor leaves it null.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class ItsStationPositionList : Asn1SeqOf, Asn1XerDecodeMethod
{
	private const int IndefiniteLength = -9999;

	public string AsnTypeName {
		get { return "ItsStationPositionList"; }
	}

	/// <summary>
	/// Null after the default constructor. The encoders and getLength read elements.Length, so it
	/// must be set before they are called.
	/// </summary>
	public 	ItsStationPosition [] elements;


static ItsStationPositionList () {
	Asn1Type._SetKey2 (_AddGrpCValues._rtkey);
	Asn1Type._SetLicLocation (_AddGrpCValues._licLocation);
}

public ItsStationPositionList ()
{
	elements = null;
}

/// <summary>
/// Creates numRecords slots; each one is null until the caller fills it.
/// </summary>
public ItsStationPositionList (
            int numRecords)
{
	elements = new ItsStationPosition [numRecords];
}

public ItsStationPositionList (
            ItsStationPosition []  elements_)
{
	elements = elements_;
}

public int getLength()
{
    return (elements.Length);
}

/// <summary>
/// Two null arrays are equal. Otherwise the lengths must match, and each position must hold either
/// two nulls or two values whose Equals agrees.
/// </summary>
public override bool Equals (Object  obj)
{
	if (this == obj)
		return true;

	if (!(obj is ItsStationPositionList))
		return false;

	ItsStationPosition [] vt = ((ItsStationPositionList)obj).elements;
	if (elements == null && vt != null) return false;

	if (elements != null && vt == null) return false;

	if (elements == null && vt == null) return true;

	if (elements.Length != vt.Length) return false;

	for (int i0 = 0; i0 < elements.Length; i0++) {
		if (elements[i0] == null && vt[i0] != null) return false;
		if (vt[i0] == null && elements[i0] != null) return false;

		if (vt[i0] != null || elements[i0] != null)
		if (!(elements[i0]).Equals(vt[i0])) return false;
	}
	return true;
}


/// <summary>
/// Combines the hashes of non-null entries with multiplier 31 and skips nulls, so a list holding
/// only a null entry hashes to 1, the same as a null array. Equal lists still get equal hashes.
/// </summary>
public override int GetHashCode ()
{
	int result = 1;
	if (elements != null) {
		for (int i0 = 0;  i0 < elements.Length;  i0++) {
			if (elements[i0] != null)
				result = 31 * result + (elements[i0].GetHashCode ());
		}
	}
	return result;
}


/// <summary>
/// Returns the array itself through array covariance, not a copy. Changes made through the result
/// are seen by this list, and storing a value of another type in it throws
/// ArrayTypeMismatchException.
/// </summary>
public override Asn1Type[] GetElementValues ()
{
	Asn1Type [] retval =
		 elements;
	return retval;
}

/// <summary>
/// Reads entries until the context's byte range is used up, and each entry reads its own tag and
/// length because explicitTagging is true. A range holding no entries yields an empty array and
/// then a constraint exception.
/// </summary>
public override 
void Decode (Asn1BerDecodeBuffer  buffer,
                         bool explicitTagging, int implicitLength)
{
	int elemLen;
	elemLen = explicitTagging ?
	  Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) :
	  implicitLength;

	ArrayList field = new ArrayList ();


	Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, elemLen);
	int tlvByteCount = 0;
	int elemIndex0 = 0;
	while (!context.Expired ()) {
		buffer.Context.EventDispatcher.StartElement ("elements", elemIndex0++);
		ItsStationPosition elem;
		elem = new ItsStationPosition ();

		elem.Decode (buffer, true, tlvByteCount);
		buffer.Context.EventDispatcher.EndElement ("elements", elemIndex0);
		field.Add (elem);
	}
	elements = new ItsStationPosition [field.Count];

	Asn1Util.ToArray (field, elements);


//check constraints
	if (elements.Length < 1 || elements.Length > 5)
		throw new Asn1ConsVioException ("elements.Length", elements.Length);

	// This method consumes the outer end-of-contents marker only when it read the SEQUENCE tag
	// itself and the length was indefinite.
	if (explicitTagging && elemLen == IndefiniteLength) {
		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
	}
}



/// <summary>
/// Entries are written from last to first because the buffer fills from the back, so they come out
/// in array order. For example, three entries are written as indexes 2, 1, 0 and appear as 0, 1, 2.
/// </summary>
public override int Encode (Asn1BerEncodeBuffer  buffer,
                         bool explicitTagging)
{
	int totalBytesEncoded = 0;

//check constraints before encoding
	if (elements.Length < 1 || elements.Length > 5)
		throw new Asn1ConsVioException ("elements.Length", elements.Length);
		
	{
		int encodedLength;
		for (int i0 = elements.Length -1; i0 >= 0; i0--) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + (i0).ToString () + "]", -1);
			encodedLength = elements[i0].Encode (buffer, true);
			totalBytesEncoded += encodedLength;
			buffer.Context.EventDispatcher.EndElement ("elements[" + (i0).ToString () + "]", -1);
		}
	}
	if (explicitTagging) {
		totalBytesEncoded +=
		   buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytesEncoded);
	}
	return totalBytesEncoded;
}

/// <summary>
/// Reads a JSON array of comma-separated entries. An empty array gives zero entries and fails the
/// size check, as do six or more entries.
/// </summary>
public override void Decode (
			  Asn1JsonDecodeBuffer  buffer)
{
	List<ItsStationPosition> field = new List<ItsStationPosition>();


	buffer.ReadCharacter('[');
	if (buffer.NextCharacterIsNot(']')) {
		for (;;) {

			ItsStationPosition elem;
			elem = new ItsStationPosition ();

			elem.Decode (buffer);
			field.Add(elem);
			if (buffer.NextCharacterIs(','))
				buffer.ReadCharacter(',');
			else
				break;
		}
	}
	buffer.ReadCharacter(']');

	elements = new ItsStationPosition [field.Count];
	field.CopyTo(elements);

	if (elements.Length < 1 || elements.Length > 5)
		throw new Asn1ConsVioException ("elements.Length", elements.Length);

}



/// <summary>
/// The count is checked before anything is written, so a list of the wrong size leaves the output
/// stream untouched.
/// </summary>
public override void Encode (Asn1JsonOutputStream  outstream)
{
	if (elements.Length < 1 || elements.Length > 5)
		throw new Asn1ConsVioException ("elements.Length", elements.Length);

	outstream.Write('[');
	outstream.IncrLevel();
	outstream.Indent();

	for (int i0 = 0;  i0 < elements.Length;  i0++) {
		if (i0 > 0) {
			outstream.Write(',');
			outstream.Indent();
		}
		elements[i0].Encode (outstream);
	}

	outstream.DecrLevel();
	outstream.Indent();       
	outstream.Write(']');
}

/// <summary>
/// The size constraint set before DecodeLength tells the buffer how the count was written, so it
/// must match the one Encode uses. The count then fixes how many entries are read, with no
/// separators between them.
/// </summary>
public override 
void Decode (Asn1PerDecodeBuffer  buffer)
{

	buffer.SetSizeConstraint (1, 5);

	int count = (int)buffer.DecodeLength ();
	elements = new ItsStationPosition [count];
	for (int i0 = 0; i0 < elements.Length; i0++) {
		buffer.Context.EventDispatcher.StartElement ("elements", i0);
		elements [i0] = new ItsStationPosition ();
		elements [i0].Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("elements", i0);
	}
}


/// <summary>
/// Writes the count under the same 1 to 5 constraint the decoder sets, then each entry in array
/// order.
/// </summary>
public override 
void Encode (Asn1PerEncodeBuffer  buffer)
{
	buffer.SetSizeConstraint (1, 5);
	buffer.EncodeLength (elements.Length);
	for (int i0 = 0;  i0 < elements.Length;  i0++) {
		buffer.Context.EventDispatcher.StartElement ("element", i0);
		elements [i0].Encode (buffer);
		buffer.Context.EventDispatcher.EndElement ("element", i0);
	}
}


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
/// An empty wrapper element yields zero entries, which the final size check rejects. Each child
/// must be an ItsStationPosition element. In group mode the first element with another name ends
/// the list and stays under the reader for the caller; outside group mode it is an error.
/// </summary>
public void Decode(XmlReader reader, bool asGroup)
{
	if (!asGroup && reader.IsEmptyElement) {
		elements = new ItsStationPosition[0];
		reader.Read();
	}
	else {
	if (!asGroup) {
		reader.Read();
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element
		    && reader.NodeType != XmlNodeType.EndElement) {
			throw new XmlException("tag expected");
		}
	}
	List<ItsStationPosition> field = new List<ItsStationPosition>();

	while (reader.NodeType == XmlNodeType.Element) {
		string elemName = reader.LocalName;
		if (elemName.Equals("ItsStationPosition")) {

			ItsStationPosition elem = new ItsStationPosition();
			elem.Decode(reader, false);
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element
			    && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
			field.Add(elem);
		}
		else {
			if (asGroup)
				break;
			else
				throw new Asn1XmlUnexpElemExc(elemName);
		}
	}

	elements = new ItsStationPosition [field.Count];
	field.CopyTo(elements);


	// Outside group mode, the reader must now be on the wrapper's end tag, which Read consumes.
	if (!asGroup) {
		if (reader.NodeType == XmlNodeType.Element) {
			throw new Asn1XmlUnexpElemExc(reader.LocalName);
		}
		reader.Read();
	}
	}

	// Runs on every path, including the empty-element one, so the 1 to 5 range holds for every XML
	// result.
	if (elements.Length < 1 || elements.Length > 5)
		throw new Asn1ConsVioException ("elements.Length", elements.Length);

}

/// <summary>
/// A null elemName falls back to ItsStationPositionList, and each entry is written as an
/// ItsStationPosition element, the name the decoder expects. The size check comes after the start
/// element, so a bad count throws once that tag is already written.
/// </summary>
public override void Encode(Asn1XerEncoder buffer, string elemName)
{
    if (elemName == null) {
        elemName = "ItsStationPositionList";
    }
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    if (elements.Length < 1 || elements.Length > 5)
        throw new Asn1ConsVioException ("elements.Length", elements.Length);

    for (int i0 = 0; i0 < elements.Length; i0++) {
        buffer.Context.EventDispatcher.StartElement ("elements[" + i0 + "]", -1);
        elements[i0].Encode(buffer, "ItsStationPosition");
        buffer.Context.EventDispatcher.EndElement ("elements[" + i0 + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
}

    /// <summary>
    /// Prints each entry at the same level under the variable name with its index appended, such as
    /// list [0] and list [1] for _varName list. A null array prints nothing, and no enclosing
    /// braces are written.
    /// </summary>
    public
    override
    void Print (TextWriter _out, String _varName, int _level)
    {
	if (elements != null) {
		for (int i0 = 0; i0 < elements.Length; i0++) {
			String _s = _varName + " [" + i0 + "]";
			elements[i0].Print (_out,_s, _level);
		}
	}
    }
}
}
