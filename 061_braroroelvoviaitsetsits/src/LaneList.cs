/*
 * Models a list of one to 255 GenericLane items and converts it to and from BER, JSON, PER and
 * XML. Every codec path fills or reads the public elements array, which is the only state the
 * class holds. Each path delegates the per-item work to GenericLane and enforces the 1..255 count
 * itself. The BER, JSON and XML paths check the count after decoding and before encoding, while
 * the PER paths hand the bounds to the buffer. The XML path starts from DecodeDocument, which
 * positions the reader and then calls Decode(reader, false).
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

/**
 * Class that represents the ASN.1:
 *
 *     LaneList ::= SEQUENCE SIZE (1..255) OF GenericLane
 */
public class LaneList : Asn1SeqOf, Asn1XerDecodeMethod
{
  /// <summary>
  /// Backing array for the list; null after the parameterless constructor, so it must be assigned
  /// before any Encode, getLength or GetElementValues call.
  /// </summary>
  public GenericLane[] elements;

	public string AsnTypeName
	{
		get { return "LaneList"; }
	}

	/// <summary>
	/// Runs once, before the type is first used, passing the two values from _DSRCValues to the
	/// runtime setters.
	/// </summary>
	static LaneList ()
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public LaneList ()
	{
		elements = null;
	}

	/// <summary>
	/// Allocates numRecords slots that stay null until the caller fills them; encoding a null slot
	/// fails when its Encode is called.
	/// </summary>
	public LaneList (int numRecords)
	{
		elements = new GenericLane[numRecords];
	}

	/// <summary>
	/// Keeps the caller's array rather than copying it, so later changes to that array show up
	/// here.
	/// </summary>
	public LaneList (GenericLane []elements_)
	{
		elements = elements_;

	} // LaneList

	public int getLength ()
	{
		return elements.Length;
	} // getLength()

	public override bool Equals (object obj)
	{
		// same objects
		if (this == obj) {
			return true;
		}

		// not same class type
		if (!(obj is LaneList)) {
			return false;
		}

		LaneList target = (LaneList)obj;
		GenericLane[] tmpVal;

		// Compare fields of this object with the target object
		tmpVal = target.elements;
		if (elements == null && tmpVal != null) {
			return false;
		}

		if (elements != null && tmpVal == null) {
			return false;
		}
  
		// Both arrays null counts as equal, so control falls through to return true.
		if (elements == null && tmpVal == null) {
		}
		else // both not null
		{
			if (elements.Length != tmpVal.Length) {
				return false;
			}

			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] == null && tmpVal[i] != null) {
					return false;
				}   
				if (tmpVal[i] == null && elements[i] != null) {
					return false;
				}
				// The two checks above leave this branch reached only when both items are
				// non-null, so Equals is never called on a null item.
				if (tmpVal[i] != null || elements[i] != null) {
				    if (!elements[i].Equals(tmpVal[i])) {
						return false;
					}
				}
			} // for
		}
		
		return true;
	}  // equals

	public override int GetHashCode ()
	{
		// Starts at 1 and folds in each non-null item as 31 * result + hash; for two items hashing
		// to 5 and 7 this gives 1 → 36 → 1123. Null items are skipped, so they do not change the
		// result.
		int _result = 1;

	
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] != null) {
					_result = 31 * _result + elements[i].GetHashCode();
				}
			}
		}
		return _result;
	}
	 			
	public override Asn1Type []GetElementValues ()
	{
		// Array covariance lets the GenericLane[] be returned as Asn1Type[] directly; the caller
		// gets the same array, not a copy.
		Asn1Type []elemValues = elements;
		return (elemValues);
	}
			
	public override void Decode(Asn1BerDecodeBuffer buffer,
				   bool   explicitTagging,
				   int   implicitLength)
	{
		int		seqOflen;
		ArrayList	seqOf_ = new ArrayList();
		Asn1BerDecodeContext context;
		GenericLane item;
		int elemLen;
		int count;

		// With explicit tagging the SEQUENCE tag is matched and its length read; otherwise the
		// length comes from the enclosing type.
		seqOflen = explicitTagging ?				
			MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			
		context = new Asn1BerDecodeContext (buffer, seqOflen);
		elemLen = 0;
		count = 0;
		// Reads items until the context has consumed seqOflen bytes. Each item matches its own tag
		// because explicitTagging is true, which is also why the elemLen of 0 is never used as a
		// length.
		while (!context.Expired()) {
			buffer.Context.EventDispatcher.StartElement("elements", count++);
			item = new GenericLane();
			item.Decode (buffer, true, elemLen);
			buffer.Context.EventDispatcher.EndElement("elements", count);
			seqOf_.Add (item);
		}
		
		elements = new GenericLane[seqOf_.Count];
		Asn1Util.ToArray (seqOf_, elements);

		// The count is checked only after every item has been decoded, so an empty SEQUENCE or one
		// with 256 items throws here.
		if (elements.Length < 1 || elements.Length > 255) {
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
		}
		if (explicitTagging && seqOflen == -9999) {	// For indefinite length
			MatchTag (buffer, Asn1Tag.EOC);
		}
	} // Decode

	public override int Encode(Asn1BerEncodeBuffer   buffer,
				   bool    explicitTagging)
	{
		int totalBytes = 0;
		int encodedBytes;
	
		// This check must come first: the loop below has no exit test before its first pass and
		// would index elements[-1] on an empty array.
		if (elements.Length < 1 || elements.Length > 255) {
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
		}
		// Items are written from last to first, and the SEQUENCE header is added afterwards from
		// the summed content size. BER puts the tag and length in front of the content, so this
		// order yields a correct encoding only because the buffer grows toward its front.
		for (int loopIndex = elements.Length - 1;;) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + loopIndex + "]", -1);
			encodedBytes = elements[loopIndex].Encode(buffer, true);
			totalBytes += encodedBytes;
			buffer.Context.EventDispatcher.EndElement ("elements[" + loopIndex + "]", -1);
			if (--loopIndex < 0) {
				break;
			}
		} // for
	
		if (explicitTagging) {
			// The header bytes are added to the total so the caller receives the full encoded
			// size.
			totalBytes += 
				buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalBytes);
		}
	
		return (totalBytes);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		List<GenericLane> seqOf_ = new List<GenericLane>();
		GenericLane item;

		// An empty array "[]" skips the loop and leaves zero items, which the count check below
		// then rejects.
		buffer.ReadCharacter('[');
		if (buffer.NextCharacterIsNot(']')) {
			while (true) {
				item = new GenericLane();
				item.Decode(buffer);
				seqOf_.Add(item);
				// A comma after an item means another item follows; any other character ends the
				// loop, and the closing bracket is then required.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			} // for
		}
		buffer.ReadCharacter(']');
		elements = new GenericLane[seqOf_.Count];
		seqOf_.CopyTo(elements);

		if (elements.Length < 1 || elements.Length > 255)
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
	} // Decode

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		if (elements.Length < 1 || elements.Length > 255)
			throw new Asn1ConsVioException ("elements.Length", elements.Length);

		outstream.Write('[');
		// The level is raised before the first item and lowered before the closing bracket, so
		// items print one level deeper than the brackets.
		outstream.IncrLevel();
		outstream.Indent();
		for (int i = 0; i < elements.Length; i++) {
			if (i > 0) {
				outstream.Write(',');
				outstream.Indent();
			}
			elements[i].Encode (outstream);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(']');
	} // Encode
	
	 public override void Decode (Asn1PerDecodeBuffer buffer)
	 {
		int numSeqOf;

		// The size bounds go to the buffer first, so DecodeLength reads the count against 1..255;
		// there is no separate count check after this.
		buffer.SetSizeConstraint(1, 255);
		numSeqOf = (int)buffer.DecodeLength();
		
		// For a decoded length of 3, three GenericLane items are read in order into slots 0, 1 and
		// 2.
		elements = new GenericLane[numSeqOf];
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements[i] = new GenericLane();
			elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	 }
	
	 public override void Encode(Asn1PerEncodeBuffer buffer)
	 {
		// The same 1..255 bounds must be set before EncodeLength so the written count matches what
		// Decode expects.
		buffer.SetSizeConstraint(1, 255);
		buffer.EncodeLength (elements.Length);
		
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	 }
	
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}
	
	public void Decode(XmlReader reader, bool asGroup)
	{
		// With asGroup the items are read directly at the current position, with no wrapper
		// element; otherwise an empty wrapper such as <LaneList/> takes the else branch.
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				// Steps inside the wrapper to its first child, which must be an element or the
				// wrapper's end tag.
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}
			List<GenericLane> seqOf_ = new List<GenericLane>();
			// Only children named GenericLane are collected. In group mode another name ends the
			// list and is left for the caller; otherwise it throws.
			while (reader.NodeType == XmlNodeType.Element) { 
				String elemName = reader.LocalName;
				if (elemName.Equals("GenericLane")) {
					GenericLane item = new GenericLane();
					item.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					seqOf_.Add(item);
				}
				else if (asGroup) break;
				else throw new Asn1XmlUnexpElemExc (elemName);
			}
			elements = new GenericLane[seqOf_.Count];
			seqOf_.CopyTo(elements);
			// Outside group mode the reader must now stand on the wrapper's end tag, and Read then
			// moves past it.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				reader.Read();
			}
		}
		else {
			// An empty wrapper gives zero items, so the count check below always throws for it.
			elements = new GenericLane[0];
			reader.Read();				/* skip over element */
		}
		if (elements.Length < 1 || elements.Length > 255)
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
	} // Decode
	
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
	    // A null element name falls back to the type name.
	    elemName ??= "LaneList";

		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel();

		if (elements.Length < 1 || elements.Length > 255)
			throw new Asn1ConsVioException ("elements.Length", elements.Length);

		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + i + "]", -1);
			elements[i].Encode (buffer, "GenericLane");
			buffer.Context.EventDispatcher.EndElement ("elements[" + i + "]", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement (elemName);
	}
	
	/// <summary>
	/// Prints each item under the name "&lt;varName&gt; [i]" at the same level; a null array prints
	/// nothing.
	/// </summary>
	public override void Print (TextWriter _out, string _varName, int _level)
	{
		if (elements != null) {
			for (int i = 0; i < elements.Length; ++i) {
				String indexedName =
					_varName + " [" + i + "]";
				elements[i].Print (_out, indexedName, _level);
			}
		}
	}
} // LaneList

}
