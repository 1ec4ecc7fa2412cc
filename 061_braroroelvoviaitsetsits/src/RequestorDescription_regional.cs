/*
 * Holds a list of one to four RegionalExtension values in the public elements array and converts
 * it to and from BER, JSON, PER and XML text, and prints it. Each decoder replaces elements with a
 * new array built from the input, and each element is read or written by RegionalExtension's own
 * method of the same format. The BER, JSON and XML paths check the 1 to 4 count themselves, while
 * the PER paths pass that bound to the buffer through SetSizeConstraint. The encoders read
 * elements.Length without a null check, so elements must be set by a constructor or a decoder
 * first.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace braroro.elvovia.its.etsi.ts
{
	public
	class RequestorDescription_regional : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Runs once, before the type is first used, and passes two values from _DSRCValues to
		/// Asn1Type.
		/// </summary>
		static RequestorDescription_regional() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}


		public
		RequestorDescription_regional() {
			// Leaves elements null, so getLength and the encoders fail until a decoder or the
			// caller sets the array.
			elements = null;
		}

		public
		RequestorDescription_regional(int numRecords) {
			// The slots start as null, and every encoder calls Encode on each slot, so all slots
			// must be filled before encoding.
			elements = new RegionalExtension[numRecords];
		}


		public string AsnTypeName { get { return "SEQUENCE OF"; } }

		/// <summary>
   /// Array of RegionalExtension
   /// </summary>
		public RegionalExtension[] elements = null;

		/// <summary>
		/// Keeps the caller's array as it is; its length is checked only when it is encoded.
		/// </summary>
		public RequestorDescription_regional(RegionalExtension[] elements_) {
			elements = elements_;
		}

		public int getLength() {
			
			return elements.Length;
		}

		/// <summary>
		/// Two null arrays are equal and a null array never equals a non-null one. Arrays must have
		/// the same length, and slots match when both are null or when the element's own Equals
		/// says so.
		/// </summary>
		public override bool Equals(object obj) {
        	if (this == obj)
            	return true;
        	if (!(obj is RequestorDescription_regional))
            	return false;
        	RequestorDescription_regional temp = (RequestorDescription_regional)obj;
			RegionalExtension[] tempVar = temp.elements;
        	if (elements == null && tempVar != null)
            	return false;
        	else if (elements != null && tempVar == null)
            	return false;
        	else if (elements == null && tempVar == null) 
				return true;
    		else  if (elements.Length != tempVar.Length) 
				return false;
    		else 
				for (int __i = 0; __i < elements.Length; __i++) 
					if (elements[__i] == null && tempVar[__i] != null)
        				return false;
        			else if (tempVar[__i] == null && elements[__i] != null)
        				return false;
        			else if (tempVar[__i] != null || elements[__i] != null) {
						Asn1Type first = (Asn1Type)elements[__i];
						Asn1Type second = (Asn1Type)tempVar[__i];
						if (!first.Equals(second))
    						return false;	
					}
			return true;
    	}

		/// <summary>
		/// Starts at 1 and folds in each non-null element as 31 * hash + elementHash, skipping null
		/// slots. One element with hash 5 gives 31 * 1 + 5 = 36.
		/// </summary>
		public override int GetHashCode() {
			int hash = 1;
			if (elements != null)
				for (int __i = 0; __i < elements.Length; __i++)
					if (elements[__i] != null)
						hash = 31 * hash + elements[__i].GetHashCode();
			return hash;
		}

		public override Asn1Type[] GetElementValues() {
			// Returns the same array, not a copy, so writes through the result change this object.
			Asn1Type[] values = elements;
			return values;
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    	{
    		// With explicit tagging the length comes from the SEQUENCE tag, otherwise the caller
    		// supplies it. The value -9999 stands for indefinite length and is handled at the end.
    		int len = explicitTagging ? (MatchTag(buffer, Asn1Tag.SEQUENCE)) : implicitLength;
        	ArrayList tmpArray = new ArrayList();
        	Asn1BerDecodeContext rootContext = new Asn1BerDecodeContext(buffer, len);
        	RegionalExtension elem_;
			int elem_len = 0;
        	int seqof_59960_id = 0;
        	while (!rootContext.Expired()) {
        		buffer.Context.EventDispatcher.StartElement("elements", seqof_59960_id++);
				elem_ = new RegionalExtension();
				// Each element is decoded with explicit tagging and reads its own tag and length,
				// so elem_len stays 0.
				elem_.Decode(buffer, true, elem_len); 
        		buffer.Context.EventDispatcher.EndElement("elements", seqof_59960_id);
				tmpArray.Add(elem_);
    		}

        	// The count is checked only after all elements are read, so a fifth element is fully
        	// decoded before the exception.
        	elements = new RegionalExtension[tmpArray.Count];
        	Asn1Util.ToArray((ICollection)tmpArray, (Object[])elements);

        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}
 
        	// For indefinite length the end-of-contents marker must still be consumed after the
        	// elements.
        	if (explicitTagging && len == -9999)
            	MatchTag(buffer, Asn1Tag.EOC);

    	}

    	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  
    	{
        	int totalLen = 0;
        
        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}

			int elem_len;
        	// Elements are written from last to first, and the tag and length are added only once
        	// the content length is known.
        	for (int seqof_4686_id = elements.Length-1; seqof_4686_id >= 0; seqof_4686_id--) {
        		buffer.Context.EventDispatcher.StartElement("elements[" +seqof_4686_id +"]", -1);
				elem_len = elements[seqof_4686_id].Encode(buffer, true);
        		buffer.Context.EventDispatcher.EndElement("elements[" +seqof_4686_id +"]", -1);
				totalLen += elem_len;
    		}


        	if (explicitTagging) {
            	// Two elements of 10 and 12 bytes give a totalLen of 22, and the tag and length
            	// bytes are then added to that sum.
            	totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
        	} 
 
        	return totalLen;
    	}


		public override void Decode(Asn1JsonDecodeBuffer buffer) 
		{
    		List<RegionalExtension> tmpArray = new List<RegionalExtension>();
    		RegionalExtension elem_;
			buffer.ReadCharacter('[');
			// An empty array "[]" gives a count of 0, which the bound check below rejects.
			if (buffer.NextCharacterIsNot(']')) {
				for (;;) {
					elem_ = new RegionalExtension();
					elem_.Decode(buffer);
    				tmpArray.Add(elem_);
					// The loop stops at the first value not followed by a comma, and the closing
					// bracket is then required.
					if (buffer.NextCharacterIs(',') != true) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');
        	elements = new RegionalExtension[tmpArray.Count];
        	tmpArray.CopyTo(elements);

        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}
		}

		public override void Encode(Asn1JsonOutputStream outstream) 
		{
        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}

			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
        	for (int ii=0; ii<elements.Length; ii+=1) {
				if (ii > 0) {
					outstream.Write(',');
					outstream.Indent();
				}
            	elements[ii].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']'); 
		}

		public override void Decode(Asn1PerDecodeBuffer buffer) 
		{
        	// The 1 to 4 bound must be set before DecodeLength so that the count is read as a
        	// constrained length.
        	buffer.SetSizeConstraint(1,4);
        	int __seqOfLen = (int)buffer.DecodeLength();
        	elements = new RegionalExtension[__seqOfLen];
        	for (int ii=0; ii<elements.Length; ii+=1) {
				buffer.Context.EventDispatcher.StartElement("elements",ii);
				elements[ii] = new RegionalExtension();
				elements[ii].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements",ii);
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer) 
		{
        	buffer.SetSizeConstraint(1,4);
        	// The same 1 to 4 bound as the decoder is applied before the count is written.
        	buffer.EncodeLength(elements.Length);
        	for (int ii=0; ii<elements.Length; ii+=1) {
				buffer.Context.EventDispatcher.StartElement("element",ii);
            	elements[ii].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element",ii);
			}
		}

   	/// <summary>
   	/// Moves to the first node, requires a start tag, and decodes it as a wrapper element.
   	/// </summary>
   	public void DecodeDocument(XmlReader reader) {
		reader.Read();

		if (reader.IsStartElement() == false)
			throw new Asn1Exception("start tag expected");

		this.Decode(reader, false);
	}

   	/// <summary>
   	/// With asGroup false the reader is on the wrapper element: the method steps inside, reads the
   	/// children and consumes the end tag. With asGroup true the reader is already on the first
   	/// child, and the method stops at the first child with another name, leaving it for the caller.
   	/// </summary>
   	public void Decode(XmlReader reader, bool asGroup) { 
		if ((asGroup == true) || (!reader.IsEmptyElement)){
       		if (asGroup == false) {
       			reader.Read();
       			reader.MoveToContent();
       			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
       				throw new XmlException("tag expected");
       		}


        		List<RegionalExtension> tmpArray = new List<RegionalExtension>();

        		while (reader.NodeType == XmlNodeType.Element) {
            		string tag = reader.LocalName;
            		if (tag.Equals("RegionalExtension")) {
                		RegionalExtension elem_ = new RegionalExtension();
						elem_.Decode(reader, false);
    					tmpArray.Add(elem_);
       			// Skips whitespace after each child. The next node must be another element or the
       			// closing tag.
       			reader.MoveToContent();
       			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
       				throw new XmlException("tag expected");
					continue;
            		}
            		if (asGroup) break;
            		throw new Asn1XmlUnexpElemExc(tag);
        		}

        		elements = new RegionalExtension[tmpArray.Count];
        		tmpArray.CopyTo (elements);

       		if (asGroup == false) {
	       		// In wrapper mode any leftover element is an error; otherwise the end tag is
	       		// consumed.
	       		if (reader.NodeType == XmlNodeType.Element)
    	   			throw new Asn1XmlUnexpElemExc(reader.LocalName);
	       		reader.Read();
			}

     		} else {
	       		// The self-closing wrapper is consumed by Read.
	       		elements = new RegionalExtension[0];
	       		reader.Read();
	       	}

        	// At this point elements is set on every path; an empty element gives an empty array.
        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{

			// A null name falls back to SEQUENCE_OF for the wrapper tag.
			if (elemName == null) elemName = "SEQUENCE_OF";
			buffer.EncodeStartElement ( elemName );
		
			((Asn1XmlXerEncoder)buffer).IncrLevel();

        	if (elements.Length < 1 || elements.Length > 4) {
            	throw new Asn1ConsVioException("elements.Length",elements.Length);
        	}

        	for (int ii=0; ii<elements.Length; ii+=1) {
        		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" +ii +"]", -1);
            	// Every child is written under the tag RegionalExtension, which the XML decoder
            	// requires.
            	elements[ii].Encode (buffer, "RegionalExtension");
        		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" +ii +"]", -1);
			}

			((Asn1XmlXerEncoder)buffer).DecrLevel();

			buffer.EncodeEndElement ( elemName );
	}


	/// <summary>
	/// Prints each element with the label varName followed by its index in brackets. A null array
	/// prints nothing.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level)
	{
		if (elements != null)
			for (int __i = 0; __i < elements.Length; ++__i) {
				string string_ = _varName + " [" + __i + "]";
				elements[__i].Print(_out, string_, _level);
			}
	}
	}
}
