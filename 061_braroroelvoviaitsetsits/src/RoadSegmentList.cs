/*
 * Holds a list of 1 to 32 RoadSegment values and converts it to and from BER, JSON, PER and XER,
 * delegating each item to RoadSegment's codec of the same kind. All decoders replace the elements
 * array with a new one, and each codec enforces the 1..32 count, either by checking the array
 * length or, for PER, by handing the bounds to the buffer. BER, PER and XER coding report each
 * element's start and end to the context's event dispatcher. Equality and hashing compare the
 * elements position by position.
 */
using System;
using System.IO;
using System.Text.Encodings;
using System.Numerics;
using System.Xml;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts {
public class RoadSegmentList : Asn1SeqOf, Asn1XerDecodeMethod {
	public String AsnTypeName { get { return "RoadSegmentList"; }}
	static RoadSegmentList() {
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation(_DSRCValues._licLocation);
	}
	/// <summary>
	/// Null until decoding or a constructor sets it, and the encoders and getLength read its Length
	/// without a null check.
	/// </summary>
	public RoadSegment[] elements;
	public RoadSegmentList() {
		elements = null;
	}
	public RoadSegmentList(int numRecords) {
		elements = new RoadSegment[numRecords];
	}
	public RoadSegmentList(RoadSegment[] elements_) {
		elements = elements_;
	}
	public int getLength() {
		return elements.Length;
	}
	/// <summary>
	/// Two lists are equal when both arrays are null, or when they have the same length and each
	/// position holds either two nulls or two elements that are Equals.
	/// </summary>
	public override bool Equals(Object obj) {
		if (this == obj) {
			return true;
		}
		if (!(obj is RoadSegmentList) ) {
			return false;
		}
		RoadSegment[] other = ((RoadSegmentList)obj).elements;
		if (this.elements == null && other != null) {
			return false;
		}
		if (this.elements != null && other == null) {
			return false;
		}
		if (this.elements == null && other == null) {
			return true;
		}
		if (this.elements.Length != other.Length) {
			return false;
		}
		for (int __i=0; __i<this.elements.Length; __i++) {
			if (this.elements[__i] == null && other[__i] != null) {
				return false;
			}
			if (other[__i] == null && this.elements[__i] != null) {
				return false;
			}
			if (other[__i] != null && this.elements[__i] != null) {
				if (!this.elements[__i].Equals(other[__i])) {
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// Null slots are skipped instead of adding a value, so a list holding [null, a] hashes the
	/// same as one holding [a]; for element hashes 5 and 7 the result is 31*1+5=36, then
	/// 31*36+7=1123.
	/// </summary>
	public override int GetHashCode() {
		int result = 1;
		if (this.elements != null) {
			for (int i=0; i<this.elements.Length; i++) {
				if (this.elements[i] != null) {
					result = 31 * result + this.elements[i].GetHashCode();
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Hands back the elements array itself rather than a copy, so writes through the result change
	/// this list.
	/// </summary>
	public override Asn1Type[] GetElementValues() {
		Asn1Type[] result = this.elements;
		return result;
	}
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
		// With explicit tagging the SEQUENCE tag is matched here and its length read; otherwise
		// the caller supplies the length of the implicitly tagged content.
		int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		List<object> tempArray = new List<object>();
		Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, len);
		RoadSegment element;
		int elemLen = 0;
		// Elements are decoded until the decode context reports that the sequence content is used
		// up, so the element count comes from the data; each element reads its own explicit tag,
		// which is why elemLen stays 0.
		for ( int elemCount=0; !lcxt.Expired(); ) {
			buffer.Context.EventDispatcher.StartElement("elements", elemCount++);
			element = new RoadSegment();
			element.Decode(buffer, true, elemLen);
			buffer.Context.EventDispatcher.EndElement("elements", elemCount);
			tempArray.Add(element);
		}
		this.elements = new RoadSegment[tempArray.Count];
		Asn1Util.ToArray(tempArray, this.elements);
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}

		// When MatchTag returned -9999 for an explicitly tagged sequence, an EOC tag closes the
		// content and is consumed here.
		if ( explicitTagging && len == -9999 ) {
			MatchTag(buffer, Asn1Tag.EOC);
		}
	}
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  {
		int totalBytes = 0;
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}
		// Elements are written from last to first and the tag and length come after their
		// contents, so the buffer is filled back to front; changing the loop direction would
		// reverse the element order in the output.
		for (int i = this.elements.Length - 1; i >= 0; i--) {
			buffer.Context.EventDispatcher.StartElement("elements["+i+"]", -1);
			int elemBytes = this.elements[i].Encode(buffer, true);
			totalBytes += elemBytes;
			buffer.Context.EventDispatcher.EndElement("elements["+i+"]", -1);
		}

		if ( explicitTagging ) {
			totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytes);
		}

		return totalBytes;
	}
	public override void Decode(Asn1JsonDecodeBuffer buffer)  {
		List<RoadSegment> tempArray = new List<RoadSegment>();
		buffer.ReadCharacter('[');
		// Elements are read until no comma follows, so "[a,b]" yields two items; "[]" skips the
		// loop and then fails the size check with length 0.
		if (buffer.NextCharacterIsNot(']')) {
			for ( ; ; ) {
				RoadSegment element = new RoadSegment();
				element.Decode(buffer);
				tempArray.Add(element);
				if (!buffer.NextCharacterIs(',')) {
					break;
				}
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter(']');
		this.elements = new RoadSegment[tempArray.Count];
		tempArray.CopyTo(this.elements);
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}
	}
	public override void Encode(Asn1JsonOutputStream outstream)  {
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}
		outstream.Write('[');
		outstream.IncrLevel();
		outstream.Indent();
		for (int i = 0; i < this.elements.Length; i++) {
			if (i > 0) {
				outstream.Write(',');
				outstream.Indent();
			}
			this.elements[i].Encode(outstream);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(']');
	}
	public override void Decode(Asn1PerDecodeBuffer buffer)  {
		// The 1..32 bound is set on the buffer before the length is read, so unlike the other
		// decoders no count check follows the loop.
		buffer.SetSizeConstraint(1L, 32L);
		int arraySize = (int)buffer.DecodeLength();
		this.elements = new RoadSegment[arraySize];
		for (int i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			this.elements[i] = new RoadSegment();
			this.elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}
	public override void Encode(Asn1PerEncodeBuffer buffer)  {
		buffer.SetSizeConstraint(1L, 32L);
		buffer.EncodeLength(this.elements.Length);
		for (int i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			this.elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}
	/// <summary>
	/// Reads the first node, which must be a start element, then decodes the list from that
	/// element.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();

		if ( !reader.IsStartElement() ) {
			throw new Asn1Exception("start tag expected");
		}

		Decode(reader, false);
	}

	/// <summary>
	/// With asGroup false the reader sits on a wrapper element whose children are read and whose
	/// end tag is consumed; with asGroup true the items are read at the current position with no
	/// wrapper, stopping at the first element not named RoadSegment.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup) {
		// An empty element like <RoadSegmentList/> has no children, so only the else branch runs,
		// setting elements to an empty array.
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}

			List<RoadSegment> tempArray = new List<RoadSegment>();
			// Each child must be named RoadSegment; for example a wrapper holding two RoadSegment
			// children yields two elements.
			while( reader.NodeType == XmlNodeType.Element ) {
				String tag = reader.LocalName;
				if ( tag.Equals("RoadSegment") ) {
					RoadSegment element = new RoadSegment();
					element.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					tempArray.Add(element);
				} else {
					if (asGroup) {
						break;
					}
					else {
						throw new Asn1XmlUnexpElemExc(tag);
					}
				}

			}
			this.elements = new RoadSegment[tempArray.Count];
			tempArray.CopyTo(this.elements);
			
			// Inside a wrapper, the loop can only stop at an end tag, so an element still current
			// here is an unexpected child and is rejected.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				else {
					reader.Read();                    // end tag of containing element
	
				}
			}

		} else {
			this.elements = new RoadSegment[0];
			reader.Read();	// empty element
		}
		// After an empty element, elements is an empty array here.
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}
	}
	/// <summary>
	/// With no name given the wrapper is named RoadSegmentList, and every item is written as a
	/// RoadSegment element inside it one level deeper.
	/// </summary>
	public override void Encode(Asn1XerEncoder buffer, String elemName)  {
		if (elemName == null) {
			elemName = "RoadSegmentList";
		}
		buffer.EncodeStartElement(elemName);
		((Asn1XmlXerEncoder)buffer).IncrLevel();
		if (this.elements.Length < 1 || this.elements.Length > 32) {
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}
		for (int i=0; i<this.elements.Length; i++) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements["+i+"]", -1);
			this.elements[i].Encode(buffer, "RoadSegment");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements["+i+"]", -1);
		}
		((Asn1XmlXerEncoder)buffer).DecrLevel();
		buffer.EncodeEndElement(elemName);
	}
	/// <summary>
	/// Each element is printed under the given name with its index appended, so the name list gives
	/// "list [0]", "list [1]" and so on; a null array prints nothing.
	/// </summary>
	public override void Print(TextWriter _out, String _varName, int _level) {
		if (this.elements != null) {
			for (int i=0; i<this.elements.Length; i++) {
				String curVarName = _varName + " [" + i + "]";
				this.elements[i].Print(_out, curVarName, _level);
			}
		}
	}
}
}
