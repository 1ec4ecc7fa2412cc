/*
 * Holds a list of RegionalExtension items and converts it to and from BER, PER, JSON and XML, with
 * Equals, GetHashCode and Print for comparison and output. Every decoder builds a new elements
 * array and every encoder reads it. The BER, JSON and XML paths check that the list has one to
 * four items and throw Asn1ConsVioException otherwise, while the PER paths pass that range to
 * SetSizeConstraint instead. Each item's own Decode or Encode does the per-item work; this class
 * only adds the list framing (SEQUENCE tag, brackets and commas, PER count, or enclosing XML
 * element).
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

public class SignalRequestPackage_regional : Asn1SeqOf, Asn1XerDecodeMethod
{
	/// <summary>
	/// Item list used by all codecs; null after the parameterless constructor and replaced with a
	/// new array by each Decode.
	/// </summary>
	public RegionalExtension[] elements;

	public string AsnTypeName {
		get { return "SEQUENCE OF"; }
	}

	/// <summary>
	/// Runs once before the type is first used, handing two _DSRCValues fields to the Asn1Type
	/// runtime.
	/// </summary>
	static SignalRequestPackage_regional() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/// <summary>
	/// Constructor for an empty SignalRequestPackage_regional object.
	/// </summary>
	public SignalRequestPackage_regional() {
		elements = null;
	}

	/// <summary>
	/// Constructor for an array with numRecords items.
	/// </summary>
	public SignalRequestPackage_regional(int numRecords) {
		// Slots start as null and must all be filled before encoding, since every encoder calls
		// Encode on each item.
		elements = new RegionalExtension[numRecords];
	}

	/// <summary>
	/// Constructor which uses an existing array.
	/// </summary>
	public SignalRequestPackage_regional(RegionalExtension[] elements_) {
		// Keeps the caller's array reference, so later changes to that array show in this object.
		elements = elements_;
	}

	/// <summary>
	/// Returns the number of items in the array.
	/// </summary>
	public int getLength() {
		return elements.Length;
	}

	public override bool Equals(object obj) {
		if ((object)this == obj) {
			return true;
		}
		if (!(obj is SignalRequestPackage_regional)) {
			return false;
		}

		// Two null arrays count as equal and a null against a non-null as unequal; otherwise
		// lengths must match and items are compared pairwise, two nulls at one index counting as
		// equal.
		RegionalExtension[] otherArray = ((SignalRequestPackage_regional)obj).elements;

		if (elements == null && otherArray != null) {
			return false;
		}
		if (elements != null && otherArray == null) {
			return false;
		}
		if (elements == null && otherArray == null) {
			return true;
		}

		if (elements.Length != otherArray.Length) {
			return false;
		}

		for (int i = 0; i < elements.Length; i++) {
			if (elements[i] == null && otherArray[i] != null) {
				return false;
			}
			if (otherArray[i] == null && elements[i] != null) {
				return false;
			}
			if (otherArray[i] != null || elements[i] != null) {
				if (!elements[i].Equals(otherArray[i])) {
					return false;
				}
			}
		}

		return true;
	}

	public override int GetHashCode() {
		int result = 1;
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] != null) {
					// Null items are skipped; for item hashes 5 and 7 the result goes 31*1+5=36,
					// then 31*36+7=1123.
					result = 31 * result + elements[i].GetHashCode();
				}
			}
		}
		return result;
	}

	public override Asn1Type[] GetElementValues() {
		// Returns the same array through array covariance, not a copy.
		Asn1Type[] array = elements;
		return array;
	}

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag is matched here and its length bounds the items;
		// otherwise the caller passes in the length.
		int implicitTagLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		ArrayList list = new ArrayList();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implicitTagLen);
		RegionalExtension e;
		int implicitTag = 0;
		int fcounter = 0;

		// Items are read until the context's length is used up, so the count comes from the data;
		// each item matches its own tag.
		while (!context.Expired())
		{
			buffer.Context.EventDispatcher.StartElement("elements", fcounter++);
			e = new RegionalExtension();
			e.Decode(buffer, true, implicitTag);
			buffer.Context.EventDispatcher.EndElement("elements", fcounter);
			list.Add(e);
		}

		elements = new RegionalExtension[list.Count];
		Asn1Util.ToArray(list, elements);

		// The range is checked only after all items are read, so a count of 0 or 5 throws here.
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}

		// When MatchTag returned -9999, an end-of-contents tag follows the items and is consumed
		// here.
		if (explicitTagging && implicitTagLen == -9999) {
			MatchTag(buffer, Asn1Tag.EOC);
		}
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int _totalBytes = 0, _bytes;

		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}

		// Items are encoded last to first, and the SEQUENCE tag and length come after them because
		// the length is the summed byte count of the items.
		for (int i = elements.Length - 1; i >= 0; i--) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
			_bytes = elements[i].Encode(buffer, true);
			_totalBytes += _bytes;
			buffer.Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
		}

		if (explicitTagging) {
			_totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _totalBytes);
		}

		return _totalBytes;
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		List<RegionalExtension> listOfElements = new List<RegionalExtension>();

		buffer.ReadCharacter('[');

		// "[]" skips the loop and yields zero items, which the range check rejects; for "[a,b]"
		// the loop reads a, sees a comma, reads b, then stops before the closing bracket.
		if (buffer.NextCharacterIsNot(']')) {
			while (true) {
				RegionalExtension element = new RegionalExtension();
				element.Decode(buffer);
				listOfElements.Add(element);

				if (!buffer.NextCharacterIs(',')) {
					break;
				}
				buffer.ReadCharacter(',');
			}
		}

		buffer.ReadCharacter(']');

		elements = new RegionalExtension[listOfElements.Count];
		listOfElements.CopyTo(elements);

		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}

		// Writes the items between brackets, each comma followed by a fresh indent, and closes at
		// the outer level.
		outstream.Write('[');
		outstream.IncrLevel();
		outstream.Indent();

		for (int i = 0; i < elements.Length; i++) {
			if (i > 0) {
				outstream.Write(','); outstream.Indent();
			}
			elements[i].Encode(outstream);
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(']');
	}

	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// The 1..4 bound must be set before DecodeLength so the count is read under it; that count
		// then sizes the array.
		buffer.SetSizeConstraint(1L, 4L);

		int count = (int)buffer.DecodeLength();

		elements = new RegionalExtension[count];

		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements[i] = new RegionalExtension();
			elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		// Sets the same bound as the decoder before writing the count, so both sides read and
		// write the count alike.
		buffer.SetSizeConstraint(1L, 4L);

		buffer.EncodeLength((long)elements.Length);
		for (int i = 0; i < elements.Length; i++)
		{
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}

	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup) {
		// Without asGroup the reader sits on the list's own element: an empty one gives zero
		// items, which the final check rejects; otherwise its start tag is passed over. With
		// asGroup the reader is already on the first item.
		if (!(asGroup) && (reader.IsEmptyElement)) {
			elements = new RegionalExtension[0];
			reader.Read();
		}
		else {
			if (!(asGroup)) {
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
					throw new XmlException("tag expected");
				}
			}

			List<RegionalExtension> listOfElements = new List<RegionalExtension>();
			while (reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// Only RegionalExtension elements are items; in group mode the first other element
				// ends the list unread, otherwise it throws.
				if (localName.Equals("RegionalExtension"))
				{
					RegionalExtension element = new RegionalExtension();
					element.Decode(reader, false);

					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					listOfElements.Add(element);
				}
				else {
					if (asGroup) {
						break;
					}
					else throw new Asn1XmlUnexpElemExc(localName);
				}
			}

			elements = new RegionalExtension[listOfElements.Count];
			listOfElements.CopyTo(elements);

			// Outside group mode a leftover element is an error, and the final Read consumes the
			// list's end tag.
			if (!(asGroup)) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}

		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName) {
		if (elemName == null) {
			// A null name falls back to "SEQUENCE_OF"; each item is wrapped in a RegionalExtension
			// element, the name the XML decoder accepts.
			elemName = "SEQUENCE_OF";
		}
		buffer.EncodeStartElement(elemName);
		((Asn1XmlXerEncoder)buffer).IncrLevel();

		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		}

		for (int i = 0; i < elements.Length; i++) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
			elements[i].Encode(buffer, "RegionalExtension");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
		}

		((Asn1XmlXerEncoder)buffer).DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	public override void Print(TextWriter _out, string _varName, int _level) {
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				// Each item prints under the name plus its index, e.g. "x [0]", at the same level;
				// a null array prints nothing.
				string printStr = _varName + " [" + i.ToString() + "]";
				elements[i].Print(_out, printStr, _level);
			}
		}
	}
}
}
