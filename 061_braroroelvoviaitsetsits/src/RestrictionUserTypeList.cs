using System;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;
namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Sequence-of holding 1 to 16 RestrictionUserType values; every encoder and decoder here enforces
/// that size range.
/// </summary>
public class RestrictionUserTypeList : Asn1SeqOf, Asn1XerDecodeMethod
{
	/// <summary>
	/// The runtime key and licence location are set once per type, before any instance is used.
	/// </summary>
	static RestrictionUserTypeList() 
	{
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	public String AsnTypeName { get { return "RestrictionUserTypeList"; } }
	
	public RestrictionUserType[] elements;

	/// 
	/// Constructor. 
	/// Sets this ASN.1 type to an unitialized state.
	/// 
	public RestrictionUserTypeList() {
		elements = null;
	}
	
	/// 
	/// Constructor. 
	/// Sets this ASN.1 type to the specified value.
	/// @param numRecords count of number of elements in the sequence-of array. 
	/// 
	public RestrictionUserTypeList(int numRecords) {
		elements =
			new RestrictionUserType[numRecords];
	}

	/// 
	/// Constructor. 
	/// Sets this ASN.1 type to the specified value.
	/// @param elements array of value for each element. 
	/// 
	public RestrictionUserTypeList(RestrictionUserType[] elements_) {
		elements = elements_;
	}

	/// 
	/// Get the count of the number of items in the sequence-of collection.
	/// 
	public int getLength () {
		// Throws when elements is null, as after the parameterless constructor.
		return elements.Length;
	}

	/// 
	/// Performs a deep comparison of this type with another.
	/// Returns true if the values of all fields in this instance are equal to those 
	/// in the specified object instance.
	/// 
	/// @param obj The object to compare this type against. 
	/// @result @link #true if object values all match. 
	/// 
	public override bool Equals (Object obj) {
		// Two null lists are equal, and null entries match only null entries at the same index.
		if (this == obj) {
			return true;
		}

		if (!(obj is RestrictionUserTypeList)) {
			return false;
		}

		RestrictionUserType [] myelements = ((RestrictionUserTypeList)obj).elements;
		if ((elements == null) && (myelements != null)) {
			return false;
		}
		else if ((elements != null) && (myelements == null)) {
			return false;
		}
		if ((elements == null) && (myelements == null)) {
			return true;
		}
		if (elements.Length != myelements.Length) {
			return false;
		}

		for (int i = 0; i < elements.Length; i++) {
			if ((elements[i] == null) && (myelements[i] != null)) {
				return false;
			}
			else if ((myelements[i] == null) && (elements[i] != null)) {
				return false;
			}
			else if ((myelements[i] != null) && (elements[i] != null)) {
				if (!elements[i].Equals(myelements[i])) {
					return false;
				}
			}
		}

		return true;
	}

	/// 
	/// Compute a hashCode value for the value of a RestrictionUserTypeList type instance.
	/// @return The hashCode integer.
	/// 
	public override int GetHashCode() 
	{
		// Null entries are skipped, so a list with a null entry hashes the same as the list
		// without it.
		int hashCode = 1;
		
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] != null) {
					hashCode = 31*hashCode + elements[i].GetHashCode();
				}
			}
		}
		
		return hashCode;
	}

	public override Asn1Type[] GetElementValues() {
		// Returns the live array, not a copy, so changes through the result reach this instance.
		Asn1Type [] v = elements;
		return v;
	}

 	/// 
	/// Decodes a RestrictionUserTypeList type from BER encoded data.
	/// 
	/// @param buffer used to decode from. 
	/// @param explicitTagging flag indicating if it was explicitly tagged. 
	/// @param implicitLength expected length when the tag is implicit. 
	/// 
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		int vlen;

		// With implicit tagging the caller has already read the tag and passes the content length
		// instead.
		vlen = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
		ArrayList v = new ArrayList();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, vlen);
		RestrictionUserType element;
		// Stays zero for every element because each element reads its own explicit tag and length.
		int startByteCnt = 0;
		int ii = 0;
		while (!context.Expired()) {
			// The index is incremented before EndElement, so the end event reports one more than
			// the start event.
			buffer.Context.EventDispatcher.StartElement ("elements", ii++);
			element = new RestrictionUserType();
			element.Decode(buffer, true, startByteCnt);
			buffer.Context.EventDispatcher.EndElement ("elements", ii);
			v.Add (element);
		}

		this.elements = new RestrictionUserType[v.Count];
		Asn1Util.ToArray((System.Collections.ICollection)v, ( System.Object []) this.elements);
		// The size check runs after all elements are read, so an out-of-range count still consumes
		// the input first.
		if ((this.elements.Length < 1) || (this.elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);

		// A length of -9999 marks indefinite-length form, which ends with an end-of-contents tag
		// that must be consumed here.
		if ((explicitTagging) && (vlen == -9999))
			MatchTag(buffer, Asn1Tag.EOC);
	}

 	/// 
	/// Encode a RestrictionUserTypeList type to BER encoded data.
	/// 
	/// @param buffer used to encode into. 
	/// @param explicitTagging flag indicating whether to use explicit 
	/// tagging or not. 
	/// 
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int encodedLength = 0;
		int lenbytes;

		if ((elements.Length < 1) || (elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
		// BER encoding writes backwards, so elements go last to first to come out in order.
		for (int i = elements.Length-1; i >= 0; i--) {
			 buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString() + "]", -1);
			 lenbytes = elements[i].Encode (buffer, true);
			 encodedLength += lenbytes;
			 buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString() + "]", -1);
		}
		if (explicitTagging)
			encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
		return encodedLength;
	}

	/// 
	/// Decodes a RestrictionUserTypeList type from JSON encoded data.
	/// 
	/// @param buffer To read JSON encoded data from
	/// 
	public override void Decode (Asn1JsonDecodeBuffer buffer) {
		List<RestrictionUserType> v = new List<RestrictionUserType>();
		buffer.ReadCharacter('[');
		// An empty array "[]" is read without error but then fails the size check below.
		if (buffer.NextCharacterIsNot(']')) {
			while (true) {
				RestrictionUserType element = new RestrictionUserType();
				element.Decode(buffer);
				v.Add(element);
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter(']');
		this.elements = new RestrictionUserType[v.Count];
		v.CopyTo(this.elements);
		// The count is checked only after parsing, so 17 or more elements are fully decoded before
		// the exception.
		if ((this.elements.Length < 1) || (this.elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
	}

 	/// 
	/// Encode a RestrictionUserTypeList type to JSON encoded data.
	/// 
	/// @param outstream Stream to write JSON encoded data to
	/// 
	public override void Encode (Asn1JsonOutputStream outstream) {
		if ((elements.Length < 1) || (elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		outstream.Write('[');
		outstream.IncrLevel();
		outstream.Indent();
		for (int i = 0; i < elements.Length; i++) {
			if (i > 0) {
				outstream.Write(',');
				outstream.Indent();
			}
			elements[i].Encode(outstream);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(']');
	}

	/// 
	/// Decodes a RestrictionUserTypeList type from PER encoded data
	/// using Packed Encoding Rules (PER).
	/// 
	/// @param buffer used to decode from. 
	/// 
	public override void Decode (Asn1PerDecodeBuffer buffer) {
		int i;

		// The size range must be set before DecodeLength so the count is read as a constrained
		// value; with 1 to 16 it fits in 4 bits.
		buffer.SetSizeConstraint(1, 16);
		int __count = (int)(buffer.DecodeLength());
		this.elements = new RestrictionUserType[__count];
		for (i = 0; i < this.elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement ("elements", i);
			this.elements[i] = new RestrictionUserType();
			this.elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement ("elements", i);
		}
	}

	/// 
	/// Encode a RestrictionUserTypeList type to PER encoded data
	/// using Packed Encoding Rules (PER).
	/// 
	/// @param buffer used to encode into. 
	/// 
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		// Must match the decoder's range exactly, or the length field takes a different bit width
		// on each side.
		buffer.SetSizeConstraint(1, 16);
		buffer.EncodeLength((long)this.elements.Length);
		for (int _i = 0; _i < this.elements.Length; _i++) {
			// Events here use "element", while the PER decoder reports "elements".
			buffer.Context.EventDispatcher.StartElement ("element", _i);
			elements[_i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("element", _i);
		}
	}

	/// 
	///  Decodes a RestrictionUserTypeList type from XML Encoding Rules data. 
	///  
	///  @param reader  XmlReader object used to read the encoded data.   
	/// 
	public void DecodeDocument (XmlReader reader)
	{
		reader.Read ();

		if (! reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");

		this.Decode (reader, false);
	}

	/// 
	///  Decodes a RestrictionUserTypeList type from the XML reader object. 
	///  
	///  @param reader XmlReader object used to read the encoded data. 
	///  @param asGroup true if called by another message type. 
	/// 
	public void Decode (XmlReader reader, bool asGroup)
	{
		// An empty element yields an empty array, which the size check below then rejects.
		if (! reader.IsEmptyElement) {
			reader.Read ();

			reader.MoveToContent();

			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException ("tag expected");
			
			List<RestrictionUserType> v = new List<RestrictionUserType>();

			RestrictionUserType element;
			// Each loop ends with the reader on the next start tag or on the parent's end tag.
			while (reader.NodeType == XmlNodeType.Element) {
				element = new RestrictionUserType();
				element.Decode (reader, true);

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

				v.Add (element);
			}

			this.elements = new RestrictionUserType[v.Count];
			v.CopyTo (this.elements);

			// Only reachable if the loop stops on a start tag, so it guards against an unexpected
			// child.
			if (reader.NodeType == XmlNodeType.Element)
				throw new Asn1XmlUnexpElemExc (reader.LocalName);

			reader.Read ();
		}
		else {
			this.elements = new RestrictionUserType[0];
			reader.Read ();
		}

		if ((this.elements.Length < 1) || (this.elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", this.elements.Length);
	}

	public override void Encode (Asn1XerEncoder buffer, String elemName) {
		if (elemName == null) {
			elemName = "RestrictionUserTypeList";
		}
		buffer.EncodeStartElement (elemName);

		buffer.IncrLevel ();

		// The check runs after the start tag is written, so a violation leaves a partial element
		// in the buffer.
		if ((elements.Length < 1) || (elements.Length > 16))
			throw new Asn1ConsVioException("elements.Length", elements.Length);
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString() + "]", -1);
			// An empty name asks each element to choose its own tag.
			elements[i].Encode (buffer,"");
			buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString() + "]", -1);
		}


		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);
	}
 
	public override void Print(TextWriter _out, String _varName, int _level) {
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				String vname = _varName + " [" + i + "]";
				// Throws on a null entry, unlike Equals and GetHashCode, which allow nulls.
				elements[i].Print (_out, vname, _level);
			} // end for
		} // end if
	}


}

} // end namespace braroro.elvovia.its.etsi.ts
