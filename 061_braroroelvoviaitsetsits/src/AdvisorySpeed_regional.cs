/*
 * Holds a list of one to four RegionalExtension items and converts it to and from BER, JSON, PER
 * and XML, handing each item to RegionalExtension's own method for the same format. The decoders
 * collect the items first and then fill elements. The encoders check the count before writing the
 * items in turn. The one-to-four rule is therefore enforced on both sides, while PER gives that
 * range to the buffer instead of checking it afterwards. The static constructor passes two
 * _DSRCValues settings to Asn1Type before any instance is used. Equals and GetHashCode compare and
 * hash the items position by position.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class AdvisorySpeed_regional : Asn1SeqOf, Asn1XerDecodeMethod {
	/// <summary>
	/// Item array read by every codec and replaced wholesale by the decoders; a null array is
	/// tolerated only by Equals, GetHashCode and Print.
	/// </summary>
	public RegionalExtension[] elements;

	public String AsnTypeName { get { return "SEQUENCE OF"; } }

	static AdvisorySpeed_regional ()
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}

	public AdvisorySpeed_regional ()
	{
		this.elements = null;
	}

	/// <summary>
	/// Creates numRecords null slots; each must be filled before encoding, since the encoders call
	/// into every item.
	/// </summary>
	public AdvisorySpeed_regional (int numRecords)
	{
		this.elements = new RegionalExtension[numRecords];
	}

	public AdvisorySpeed_regional (RegionalExtension[] elements_)
	{
		this.elements = elements_;
	}

	public int getLength ()
	{
		return this.elements.Length;
	}

	public override bool Equals (object obj)
	{
		if (this == obj)
			return true;

		if (!(obj is AdvisorySpeed_regional))
			return false;

		RegionalExtension[] that = ((AdvisorySpeed_regional)obj).elements;

		if (this.elements == null && that != null)
			return false;
		if (this.elements != null && that == null)
			return false;
		if (this.elements == null && that == null)
			return true;

		if (this.elements.Length != that.Length)
			return false;

		// Two null slots at the same index count as equal and a null paired with a value does not;
		// only when both are set is RegionalExtension.Equals consulted.
		for (int i = 0; i < this.elements.Length; i++) {
			if (this.elements[i] == null && that[i] != null)
				return false;
			else if (that[i] == null && this.elements[i] != null)
				return false;
			if (that[i] != null || this.elements[i] != null) {
				if (!this.elements[i].Equals(that[i]))
				return false;
			}
		}

		return true;
	}

	public override int GetHashCode ()
	{
		int hCode = 1;

		// Null slots are skipped rather than mixed in, so [null, a] and [a] hash alike; for item
		// hashes 5 and 7 the result is 31*(31*1+5)+7 = 1123.
		if (this.elements != null) {
			for (int i = 0; i < this.elements.Length; i++) {
				if (this.elements[i] != null)
					hCode = 31*hCode + this.elements[i].GetHashCode();
			}
		}

		return hCode;
	}

	public override Asn1Type[] GetElementValues()
	{
		Asn1Type[] asn1Values = this.elements;
		return asn1Values;
	}

	public override void Decode (Asn1BerDecodeBuffer buffer,
	                             bool explicitTagging,
	                             int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag is matched and its length read; otherwise the
		// caller's implicit length bounds the content.
		int len = explicitTagging ?
		           MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

		ArrayList tmpArray = new ArrayList ();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, len);
		RegionalExtension element;
		int local_index = 0;
		int index = 0;
		// Items are read until the context built from len is used up, so the count is known only
		// afterwards and is checked once the array is built.
		while (!context.Expired ()) {
			buffer.Context.EventDispatcher.StartElement ("elements", index++);
			element = new RegionalExtension ();
			element.Decode (buffer, true, local_index);
			buffer.Context.EventDispatcher.EndElement ("elements", index);
			tmpArray.Add (element);
		}
		this.elements = new RegionalExtension[tmpArray.Count];
		Asn1Util.ToArray (tmpArray, this.elements);

		/* Check bounds (numberOfOccurrences)*/
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);

		// Only with explicit tagging and a len of -9999 is an EOC tag matched after the last item.
		if (explicitTagging && len == -9999)
			MatchTag (buffer, Asn1Tag.EOC);
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int encodedLength = 0;
		int i;

		/* Check bounds (numberOfOccurrences) */
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);

		// Items go from last to first, and the SEQUENCE tag and length are added only after all of
		// them, because the length written is their summed encoded size.
		for (i = elements.Length-1; i >= 0; i--) {
			int enclength;
			buffer.Context.EventDispatcher.StartElement ("elements[" + i + "]", -1);
			enclength = this.elements[i].Encode (buffer, true);
			encodedLength += enclength;
			buffer.Context.EventDispatcher.EndElement ("elements[" + i + "]", -1);
		}

		if (explicitTagging)
			encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);

		return encodedLength;
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		List<RegionalExtension> list = new List<RegionalExtension>();

		// Reads a bracketed, comma-separated list; "[]" yields zero items, which the bound check
		// below rejects.
		buffer.ReadCharacter ('[');
		if (buffer.NextCharacterIsNot (']')) {
		  for (;;) {
		    RegionalExtension element = new RegionalExtension ();
			element.Decode (buffer);
		    list.Add (element);
		    if (buffer.NextCharacterIs (',')) {
			  buffer.ReadCharacter (',');
		    } else break;
		  }
		} /* else empty sequence-of */
		buffer.ReadCharacter (']');

		this.elements = new RegionalExtension[list.Count];
		list.CopyTo (this.elements);

		/* Check bounds (numberOfOccurrences) */
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);
	}

	public override void Encode (Asn1JsonOutputStream outstream)
	{
		int i;

		/* Check bounds (numberOfOccurrences) */
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);

		outstream.Write ('[');
		outstream.IncrLevel (); outstream.Indent ();
		for (i = 0; i < elements.Length; i++) {
			if (i > 0) {
				outstream.Write (',');
				outstream.Indent ();
			}
			this.elements[i].Encode (outstream);
		}
		outstream.DecrLevel (); outstream.Indent ();
		outstream.Write (']');
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		/* Check bounds (numberOfOccurrences) */
		buffer.SetSizeConstraint (1, 4);

		// The 1..4 constraint set just before governs how DecodeLength reads the count, and that
		// count alone sizes the array.
		long length = buffer.DecodeLength ();
		this.elements = new RegionalExtension[(int)length];
		for (int i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			this.elements[i] = new RegionalExtension ();
			this.elements[i].Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		/* Check bounds (numberOfOccurrences) */
		buffer.SetSizeConstraint (1, 4);
		// The count is written under the 1..4 constraint set just above, before any item.
		buffer.EncodeLength (this.elements.Length);

		for (int i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			this.elements[i].Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}


	public void DecodeDocument (XmlReader reader)
	{
		reader.Read ();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}


	public void Decode (XmlReader reader, bool asGroup)
	{
		// An empty wrapper element gives no items, and elements becomes an empty array, which the
		// bound check below then rejects.
		if (!asGroup && reader.IsEmptyElement) {
			this.elements = new RegionalExtension[0];
			reader.Read ();
		}
		else {
			// As a group the items are read in place with no wrapper; otherwise the wrapper's
			// start tag is stepped over and the next node must be a tag.
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}

			List<RegionalExtension> list = new List<RegionalExtension>();
			// Each RegionalExtension child is decoded in turn; any other element name ends a group
			// without being consumed, but is an error inside a wrapper.
			while (reader.NodeType == XmlNodeType.Element) {
				String elemName = reader.LocalName;
				if (elemName.Equals ("RegionalExtension")) {
					RegionalExtension element = new RegionalExtension ();
					element.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element &&
					    reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					list.Add (element);
				} else if (asGroup) break;
				else throw new Asn1XmlUnexpElemExc (elemName);
			}

			this.elements = new RegionalExtension[list.Count];
			list.CopyTo (this.elements);


			// Inside a wrapper the loop must stop at the wrapper's end tag, which is then
			// consumed.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				reader.Read ();
			}
		}

		/* Check bounds (numberOfOccurrences) */
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);
	}


	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (elemName == null)
		elemName = "SEQUENCE_OF";

		// The start tag is written before the count check, so a count outside 1..4 throws after
		// that tag is already in the buffer.
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();

		/* Check bounds (numberOfOccurrences) */
		if (this.elements.Length < 1 ||
		    this.elements.Length > 4)
			throw new Asn1ConsVioException ("elements.Length",
			                                this.elements.Length);

		for (int i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + i + "]", -1);
			this.elements[i].Encode (buffer, "RegionalExtension");
			buffer.Context.EventDispatcher.EndElement ("elements[" + i + "]", -1);
		}

		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);
	}


	/// <summary>
	/// Prints each item under the variable name plus its index, e.g. "v [0]", at the same level; a
	/// null array prints nothing.
	/// </summary>
	public override void Print (TextWriter _out, string _varName, int _level)
	{
		if (this.elements != null) {
			for (int i = 0; i < this.elements.Length; i++) {
				String newName =_varName + " " + "[" + i + "]";
				this.elements[i].Print (_out, newName, _level);
			}
		}
	}






}
}
