/*
 * Defines three ASN.1 value types: Ext3, an integer; ExteriorLights, a bit string held to exactly
 * eight bits; and GeneralIviContainer, a list of GicPart values. Each type can be read and written
 * as PER, JSON and XER, and ExteriorLights and GeneralIviContainer also as BER. Each static
 * constructor passes _rtkey and _licLocation from a values class to _SetKey2 and _SetLicLocation
 * before the type is first used. XML reading starts in DecodeDocument, which moves the reader onto
 * the first start tag and then calls Decode(reader, false). The PER forms of Ext3 and
 * GeneralIviContainer write an extension bit first, and that bit chooses between a bounded and an
 * unbounded form.
 */
#pragma warning disable 0219
#pragma warning disable 1591

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;


/////////////////////////////////////////////////////////////////////////////
//
// Ext3.cs
//
/////////////////////////////////////////////////////////////////////////////

namespace braroro.elvovia.its.etsi.ts
{

public class Ext3 : Asn1Integer, Asn1XerDecodeMethod {
	
	public string AsnTypeName {
		get {
			return("Ext3");
		}
	}

	/// <summary>
	/// Runs once per type, before the first instance or static member is used, so the base class
	/// has its key and location before any coding starts.
	/// </summary>
	static Ext3()
	{
		_SetKey2(_CITSapplMgmtIDsValues._rtkey);
		_SetLicLocation(_CITSapplMgmtIDsValues._licLocation);
	}


	public Ext3() : base()
	{}
	

	
	
	public Ext3(long value_) : base(value_)
	{
	}
	         
	public override void Decode(Asn1JsonDecodeBuffer buffer) 
	{
			
		base.Decode(buffer);
			
	}
	         
	public override void Encode(Asn1JsonOutputStream outstream)
	{
			
		base.Encode(outstream);
			
	}

			
	public override void Decode(Asn1PerDecodeBuffer buffer) 
	{
		// The decoder must mirror Encode below. A clear bit means the value was written bounded to
		// 2113664..270549119, and a set bit means it was written without bounds.
		if(!buffer.DecodeBit("extbit")) {
			base.Decode(buffer,2113664L,270549119L);
		} else {
			base.Decode(buffer);
		}
	}
	         
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		bool isExt;
		// For example, mValue 5 is below 2113664, so the code writes bit 1 and then the unbounded
		// integer. mValue 2113664 writes bit 0 and then the integer within the bounds.
		if(mValue >= 2113664L && mValue <= 270549119L) {
			isExt = false;
		} else {
			isExt = true;
		}
		buffer.EncodeBit(isExt,"extbit");
		if(isExt) {
			base.Encode(buffer);
		} else {
			base.Encode(buffer,2113664L,270549119L);
		}
	}

	public void DecodeDocument(System.Xml.XmlReader reader) 
	{
		/* current tag is start of top level e.g. enc_PDU or enc_PDU_Seq,
		 * move to first element or type start tag  */		
		reader.Read();
		// Precondition: after one Read the reader must sit on a start tag, or decoding stops with
		// an Asn1Exception.
		if (!reader.IsStartElement ()) {
		  throw new Asn1Exception("start tag expected");
		}
		
		Decode(reader, false);


	}
	
	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		// ReadElementContentAsString takes the element's text and moves the reader past its end
		// tag, and DecodeXER parses that text.
		string val  = reader.ReadElementContentAsString();
		DecodeXER(val, null);
	}
	}/////////////////////////////////////////////////////////////////////////////
//
// ExteriorLights.cs
//
/////////////////////////////////////////////////////////////////////////////
public class ExteriorLights : Asn1BitString, Asn1XerDecodeMethod {
	
	public string AsnTypeName {
		get {
			return("ExteriorLights");
		}
	}

	static ExteriorLights()
	{
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	/// <summary>
	/// Named bit positions run from 0 to 7, which fits the eight-bit size that every coder below
	/// keeps.
	/// </summary>
	public static readonly int lowBeamHeadlightsOn = 0;
	public static readonly int highBeamHeadlightsOn = 1;
	public static readonly int leftTurnSignalOn = 2;
	public static readonly int rightTurnSignalOn = 3;
	public static readonly int daytimeRunningLightsOn = 4;
	public static readonly int reverseLightOn = 5;
	public static readonly int fogLightOn = 6;
	public static readonly int parkingLightsOn = 7;

	public ExteriorLights()
	{
		// A new value starts with one zero byte, so every named bit begins cleared.
		mValue = new byte[1];
		trimZeroBits = true;
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	
	public ExteriorLights(byte[] data)
	: this((data.Length * 8), data)
	{
	}
	
	
	public ExteriorLights(int numbits_, byte[] data) : base(numbits_, data)
	{
		trimZeroBits = true;
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	
	public ExteriorLights(bool[] bitValues) : base(bitValues)
	{
		trimZeroBits = true;
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	
	public ExteriorLights(string value_) :
		base(value_)
	{
		trimZeroBits = true;
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	
	public ExteriorLights (BitArray bitArray) : base(bitArray)
	{
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}
	
	public override void
	Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// This check is repeated after each decode and before each BER, JSON and XER encode. Fewer
		// than eight bits leads to Set(7, false) on the last named position, exactly eight passes
		// unchanged, and more than eight throws Asn1ConsVioException with the actual count.
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
	}

	public override int
	Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
		return base.Encode (buffer, explicitTagging);
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) 
	{
			
		// The 8 passed to DecodeString matches the fixed size that the check on the next line
		// enforces.
		base.DecodeString(buffer,8);
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
	}
	         
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
		base.EncodeAsString(outstream);
	}

			
	public override void Decode(Asn1PerDecodeBuffer buffer) 
	{
		// PER uses a size range of 8..8, so the size bounds alone carry the constraint, and the
		// numbits check used by the other coders is not repeated here.
		base.Decode(buffer,8,8);
	}
	         
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer,8,8);
	}

	public void DecodeDocument(System.Xml.XmlReader reader) 
	{
		/* current tag is start of top level e.g. enc_PDU or enc_PDU_Seq,
		 * move to first element or type start tag  */		
		reader.Read();
		if (!reader.IsStartElement ()) {
		  throw new Asn1Exception("start tag expected");
		}
		
		Decode(reader, false);


	}
	
	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		string val  = reader.ReadElementContentAsString();
		DecodeXER(val, null);
		// XER input gets the same size check as the other decoders, after DecodeXER has set
		// numbits.
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
	}
	
	public override void Encode(Asn1XerEncoder buffer, string elemName) 
	{
		// A null element name falls back to the type name.
		if (elemName == null)
			elemName = "ExteriorLights";
		if (numbits < 8) Set (7, false);
		else if (numbits > 8) throw new Asn1ConsVioException ("Length", numbits);
		base.Encode(buffer, elemName);
	}
	}/////////////////////////////////////////////////////////////////////////////
//
// GeneralIviContainer.cs
//
/////////////////////////////////////////////////////////////////////////////
public class GeneralIviContainer : Asn1SeqOf, Asn1XerDecodeMethod {
	
	public string AsnTypeName {
		get {
			return("GeneralIviContainer");
		}
	}

	static GeneralIviContainer()
	{
		_SetKey2(_IVIValues._rtkey);
		_SetLicLocation(_IVIValues._licLocation);
	}


	public GeneralIviContainer()
	: base() 
	{
		// elements starts as null here. getLength and every Encode and Print path read elements,
		// so it must be assigned or decoded before use.
		elements = null;
	}
	public GeneralIviContainer(int numRecords)
	: base() 
	{
		elements = new GicPart[numRecords];
	}
	
	public GeneralIviContainer(GicPart[] elements_)
	:
		base()
	{
		elements = elements_;
	}
	/// <summary>
	/// Gets the length of the array of values.
	/// </summary>
	/// <returns>
	/// The length.
	/// </returns>
	public int getLength()
	{
		return elements.Length;
	}

	public GicPart[] elements;

	/// <summary>
	/// Two containers are equal when both arrays are null, or when they have the same length and
	/// each position holds either null in both or values that are Equal.
	/// </summary>
	public override bool Equals(object obj)
	{
		/* If passed in object is same as this one, return true */
		if(this == obj)
			return true;
		/* Check to make sure the object is the correct type */
		if(!(obj is GeneralIviContainer))
			return false;
		GicPart[] o = ((GeneralIviContainer) obj).elements;
		if(elements == null && o != null) return false;
		if(elements != null && o == null) return false;
		if(elements == null && o == null) return true;
		if(elements.Length != o.Length)
			return false;

		int i;
		for(i = 0 ; i < elements.Length; i++) {
			if(elements[i] == null && o[i] != null)
				return false;
			if(o[i] == null && elements[i] != null)
				return false;
			if(o[i] != null && elements[i] != null) {
				if(!elements[i].Equals(o[i]))
					return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The hash is built with a multiplier of 31, and null slots leave it unchanged. For example,
	/// element hashes 2 and 3 give 31*1+2 = 33, then 31*33+3 = 1026.
	/// </summary>
	public override int GetHashCode()
	{
		int result = 1;
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] != null)
					result = 31 * result + elements[i].GetHashCode();
			}
		}
		return result;
	}

	public override Asn1Type[] GetElementValues() 
	{
		// Returns the live array through array covariance rather than a copy, so changes made
		// through the result reach this container.
		Asn1Type[] elemValues = elements;
		return elemValues;
	}
	
	public override void Decode (
		Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag is matched and its length used, otherwise the
		// caller's implicitLength is used. A len of -9999 is the case that triggers the
		// end-of-contents match after the loop.
		int len = (explicitTagging) ?
			Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
		ArrayList elemList = new ArrayList ();
		Asn1BerDecodeContext docontext = new Asn1BerDecodeContext (buffer, len);
		GicPart elem; 
		int elemLen = 0;
		int elemCount = 0;

		while (!docontext.Expired()) {
			// elemCount is post-incremented, so StartElement receives index i and EndElement
			// receives i+1.
			buffer.Context.EventDispatcher.StartElement ("elements", elemCount++);
			elem = new GicPart();
			elem.Decode (buffer, true, elemLen);
			buffer.Context.EventDispatcher.EndElement ("elements", elemCount);
			elemList.Add (elem);
		}

		elements = new GicPart[elemList.Count];
		Asn1Util.ToArray (elemList, elements);

		if (explicitTagging && len == -9999)
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
	}

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int totalLen = 0, numBytes;
		// Elements are encoded from last to first and their byte counts are summed, so the
		// SEQUENCE tag and length added afterward cover exactly totalLen content bytes.
		for (int i = elements.Length - 1; i >= 0; i--) {
			buffer.Context.EventDispatcher.StartElement ("elements[" + i + "]", -1);
			numBytes = elements [i].Encode (buffer, true);
			totalLen += numBytes;
			buffer.Context.EventDispatcher.EndElement ("elements[" + i + "]", -1);
		}
		if (explicitTagging) 
			totalLen += buffer.EncodeTagAndLength 
				(Asn1Tag.SEQUENCE, totalLen);
		return totalLen;
	}

	         
	public override void Decode(Asn1JsonDecodeBuffer buffer) 
	{
		List<GicPart> elemList = new List<GicPart>();
			
		// The empty array "[]" yields zero elements. Otherwise GicPart values are read until the
		// next character is not a comma.
		buffer.ReadCharacter('[');
		if (buffer.NextCharacterIsNot(']')) {
			for (;;) {
				GicPart elem = new GicPart();
				elem.Decode(buffer);
				elemList.Add(elem);
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter(']');
	
		this.elements = new GicPart[elemList.Count];
		elemList.CopyTo(this.elements);
			
	}
	         
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		// Writes the elements as a JSON array, each on its own indented line, with commas between
		// them.
		outstream.Write ('[');
		outstream.IncrLevel ();

		outstream.Indent();

		for (int i = 0; i < elements.Length; i++) {
			if (i > 0) {
				outstream.Write (',');
				outstream.Indent();
			}
			elements [i].Encode(outstream);
		}
		outstream.DecrLevel ();
		outstream.Indent();
		outstream.Write (']');
	}

			
	public override void Decode(Asn1PerDecodeBuffer buffer) 
	{
		/* decode the extension bit */
		bool isExt = buffer.DecodeBit("extbit");
		int numElems;

		// A clear extension bit means the count was written within the size range 1..16, and a set
		// bit means it was written as an unconstrained length.
		if (isExt == false) {
			buffer.SetSizeConstraint(1, 16);
			numElems = (int)buffer.DecodeLength();
		}
		else {
			numElems = (int)buffer.DecodeUnconsLength();
		}
		elements = new GicPart[numElems];

		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			this.elements[i] = new GicPart();
			this.elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}
	         
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		/* encode the extension bit */
		bool isExt;
		// For example, 3 elements writes bit 0 and a count bounded to 1..16, while 0 or 17
		// elements writes bit 1 and an unconstrained count. Decode reads these in the same order.
		if (elements.Length >= 1 && elements.Length <= 16) {
			isExt = false;
		}
		else {
			isExt = true;
		}
		buffer.EncodeBit(isExt, "extbit");
		if (isExt == true) {        
			buffer.EncodeUnconsLength((long)elements.Length);
		}
		else {
			buffer.SetSizeConstraint(1, 16);
			buffer.EncodeLength((long)elements.Length);
		}

		for (int i = 0; i < elements.Length; i++) {
		buffer.Context.EventDispatcher.StartElement
		     ("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement
				("element", i);
		}
	}

	public void DecodeDocument(System.Xml.XmlReader reader) 
	{
		/* current tag is start of top level e.g. enc_PDU or enc_PDU_Seq,
		 * move to first element or type start tag  */		
		reader.Read();
		if (!reader.IsStartElement ()) {
		  throw new Asn1Exception("start tag expected");
		}
		
		Decode(reader, false);


	}
	
	public void Decode(System.Xml.XmlReader reader, bool asGroup)
	{
		// An empty element, as in <GeneralIviContainer/>, yields an empty array and only moves the
		// reader past it.
		if (asGroup || !reader.IsEmptyElement)
		{
			// In group mode the reader already sits on the first child, and the end tag is left to
			// the caller.
			if (!asGroup) {
			  /* expects sequence start tag for type or first element */
			  reader.Read();
			  reader.MoveToContent();
			  if ((reader.NodeType != XmlNodeType.Element) &&
			      (reader.NodeType != XmlNodeType.EndElement))
			  {
			    throw new System.Xml.XmlException("tag expected");
			  }
			}

			List<GicPart> elemList = new List<GicPart>();
			while(reader.NodeType == XmlNodeType.Element)
			{
				string tagname = reader.LocalName;
				// Only GicPart children are accepted. In group mode any other tag ends the list,
				// and otherwise it throws Asn1XmlUnexpElemExc.
				if (tagname.Equals("GicPart")) {
					GicPart elem = new GicPart();
					elem.Decode(reader, false);


					/* expects sequence start tag for type or first element */
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) &&
					    (reader.NodeType != XmlNodeType.EndElement))
					  throw new System.Xml.XmlException("tag expected");
					elemList.Add(elem);
				} else if (asGroup) {
					break;
				} else {
					throw new Asn1XmlUnexpElemExc(tagname);
				}
			}
			this.elements = new GicPart[elemList.Count];
			elemList.CopyTo(this.elements);
			if (!asGroup)
			{
				// Outside group mode the loop must stop on an end tag, and Read then moves the
				// reader past the container's closing tag.
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				// advance to the next element
				reader.Read();
			}
		} else {
			this.elements = new GicPart[0];
			// moves cursor to next tag, we are using an empty element
			reader.Read();
		}
	}
	
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (elemName == null)
			elemName = "GeneralIviContainer";

		// Each element is written as a GicPart child inside the container's start and end tags.
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement
				("elements[" + i + "]", -1);
			this.elements[i].Encode (buffer, "GicPart");
				buffer.Context.EventDispatcher.EndElement
					("elements[" + i + "]", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	public override void Print(TextWriter _out, string _varName, int _level)
	{
		if(elements != null) {
			for(int i = 0 ; i < elements.Length; i++) {
				string namestr = _varName + " [" + i + "]";
				// Each element is printed under the caller's name with its index in brackets, such
				// as "v [0]". A null elements array prints nothing.
				elements[i].Print(_out, namestr, _level);
			}
		}
	}
	}//EOF
}


/* END OF FILE */
