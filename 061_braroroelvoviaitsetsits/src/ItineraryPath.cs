using System;
using System.Collections.Generic;
using System.Text;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

	/*
	 * Encoder/decoder for the ASN.1 type "ItineraryPath".
	 */
	 
	public class ItineraryPath : Asn1SeqOf, Asn1XerDecodeMethod {
	
		public ReferencePosition[] elements;

		/**
		 * Return the ASN.1 type name as a string ("ItineraryPath").
		 */
		
		public String AsnTypeName {
			
			get {
			
				return "ItineraryPath";
			}
		}
		
		/**
		 * The following static initializer will register this
		 * class (ItineraryPath) as a run time type with the Asn1Type
		 * class.  The type can then be printed or initialized using
		 * runtime methods.
		 */

		static ItineraryPath() {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		
		/**
		 * Default constructor for the ItineraryPath type.
		 */

		public ItineraryPath () {
			
			elements = null;
		}

		
		/**
		 * Creates a ItineraryPath instance initialized to the specified value. 
		 */

		public ItineraryPath(int numRecords) {
			
			elements = new ReferencePosition[numRecords];
		}
		
	
		/**
		 * Creates a ItineraryPath instance initialized to the specified value. 
		 */
	
		public ItineraryPath(ReferencePosition[] elements_) {
			
			elements = elements_;
		}
		
		/**
		 * Gets the number of itemes in the sequence.
		 */
		
		public int getLength() { 
		
			return (elements.Length);
		}
		
		
		/**
		 * Compares this ItineraryPath instance with another for equality.
		 * Returns true if all fields of both objects are equal.  Returns
		 * false otherwise.
		 */
		
		public override bool Equals(object obj) {
		
			
			if (this == obj) {
				return (true);
			}
			
			if (!(obj is ItineraryPath)) {
				return (false);
			}
			
			ReferencePosition[] lhs = ((ItineraryPath)obj).elements;
		
			
	
			if (elements == null && lhs != null) {
				return false;
			}
			
			if (elements != null && lhs == null) {
				return false;
			}
			
			if (elements == null && lhs == null) {
				return (true);
			}
			
			if(elements.Length != lhs.Length)
			{
				return false;
			}
		
			for(int i = 0; i < elements.Length; i++)
			{		    
				// Two null entries at the same index count as equal. A single null is never equal
				// to a non-null entry.
				if (elements[i] == null && lhs[i] != null) {
					return false;
				}
			
				if (lhs[i] == null && elements[i] != null) {
					return false;
				}
			
				if (lhs[i] != null || elements[i] != null) {
					if(!(elements[i]).Equals(lhs[i])) {
						return false;
					}
				}
			}
			
			return (true);
		}
		
		
		/**
		 * Used by hash tables.
		 */
		
		public override int GetHashCode () {
		
			int result = 1;
			
			if(elements != null)
			{
				for (int i = 0; i < elements.Length; i++) {
					if (elements[i] != null) {
						// Null entries are skipped rather than hashed. This means [a, null] and
						// [a] produce the same hash.
						result = 31 * result + (elements[i]).GetHashCode();
					}
				}
			}
			
			
			return (result);
		}

		/**
		 * Gets an array containing the values of all elements
		 * in this array.	
		 */		
		
		public override Asn1Type[] GetElementValues()
		{
			
			Asn1Type[] om_10 =  elements ;
			return (om_10);
		}
		
		/**
		 * Decodes the specified input stream using the Basic
		 * Encoding Rules (BER)
		 */

		public override void Decode (Asn1BerDecodeBuffer buffer, 
				bool explicitTagging, 
				int implicitLength)
		{
			// A length of -9999 stands for an indefinite length. That case is closed by the EOC
			// match further down.
			int components_ = explicitTagging ?
				MatchTag (buffer, Asn1Tag.SEQUENCE) :
				implicitLength;
			
			System.Collections.ArrayList lv_elements = new System.Collections.ArrayList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, components_);
			
			ReferencePosition element;
	
			int length = 0;
		
			int i = 0;
			while (context.Expired() == false) {
				buffer.Context.EventDispatcher.StartElement("elements", i++);
				element = new ReferencePosition();
				
				// Each element carries its own tag, so it is decoded with explicit tagging. The
				// length of 0 passed here is never used.
				element.Decode(buffer, true, length);
				
				
	
				buffer.Context.EventDispatcher.EndElement("elements", i);
				lv_elements.Add(element);
			}
			
			elements = new ReferencePosition[ lv_elements.Count ];
			Com.Garlabex.Asn1.Runtime.Asn1Util.ToArray(lv_elements, elements);
			
			// The 1 to 40 limit is checked only after every element has been read. An empty input
			// therefore decodes fully and then throws.
			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 
				 elements.Length);
			}
			// An indefinite-length SEQUENCE ends with an end-of-contents marker, and that marker
			// must be consumed here.
			if (explicitTagging && components_ == -9999) {
				MatchTag (buffer, Asn1Tag.EOC);
			}
			return;
		}
		
		/**
		 * Encodes this SEQUENCE OF using the ASN.1 Basic Encoding
		 * Rules (BER).
		 */

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) 
		{
		  int xTotalBytes = 0;
			
			// Encoding throws on a null array, on an empty array and on more than 40 elements.
			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 
				 elements.Length);
			}
			
			
			
      // A BER encode buffer is filled from the back, so elements are written last to first. The
      // bytes still come out in their original order, and the SEQUENCE tag and length are then
      // written in front of them.
      for (int i = (int)(elements.Length - 1); i >= 0; i--) {
				buffer.Context.EventDispatcher.StartElement("elements[" + (i) + "]", -1);
				int size = 0;
				size = elements[i].Encode(buffer, true);
				xTotalBytes += size;
				
				buffer.Context.EventDispatcher.EndElement("elements[" + (i) + "]", -1);
			}
		    if (explicitTagging) {
				    xTotalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, 
				    xTotalBytes);
				}
			return xTotalBytes;
		}
		
		
		/**
		 * Decodes this SEQUENCE OF using the Java Script Object Notation
		 * Encoding Rules (JER).
		 */
		 
		public override void Decode (Asn1JsonDecodeBuffer buffer) 
		{
			List<ReferencePosition> myVector = new List<ReferencePosition>();

			buffer.ReadCharacter('[');
			
			// An empty array "[]" skips the loop. It is then rejected by the size check because at
			// least one element is required.
			if (buffer.NextCharacterIsNot(']'))
			{
				while (true)
				{	ReferencePosition element;
					element = new ReferencePosition();					
					
					element.Decode(buffer);					
				

				myVector.Add(element);
					// Elements are separated by commas, and a missing comma ends the list. A
					// trailing comma makes the next element decode fail.
					if (!buffer.NextCharacterIs(',')) {
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');		

			elements = new ReferencePosition[myVector.Count];
			
			myVector.CopyTo(elements);
			
			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 
				 elements.Length);
			}
		}
		
		/**
		 * Encodes this SEQUENCE OF using the Java Script Object Notation
		 * Encoding Rules (JER).
		 */

		public override void Encode (Asn1JsonOutputStream outstream) 
		{

			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 
				 elements.Length);
			}	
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
		
		/**
		 * Decodes this SEQUENCE OF using the Packed Encoding Rules (PER).
		 */

		public override void Decode (Asn1PerDecodeBuffer buffer)
		
		{

			// The size constraint must be set before DecodeLength runs, because it decides how the
			// length determinant is read. Here the count is read as a constrained number from 1 to
			// 40.
			buffer.SetSizeConstraint(1, 40);
			
			// No count check follows in this method. The size constraint set just before is the
			// only bound on the length.
			int lengthDecodeLengthDeterminant_ct_nonoptband0 = (int) buffer.DecodeLength();


			elements = new ReferencePosition[lengthDecodeLengthDeterminant_ct_nonoptband0]			;
			
			
			for (int lav_i = 0; lav_i < elements.Length; lav_i++) {
				buffer.Context.EventDispatcher.StartElement("elements", lav_i);
				elements[lav_i] = new ReferencePosition();
				
				(elements[lav_i]).Decode (buffer);
				
				


				buffer.Context.EventDispatcher.EndElement("elements", lav_i);
			}
			
			return;
		}
		
		
		
		
		
		
		/**
		 * Encodes this SEQUENCE OF using the Packed Encoding Rules (PER).
		 */
		 		
		public override void Encode (Asn1PerEncodeBuffer buffer)
		
		{

			// This must match the constraint used in decode, or the length field would be read
			// with a different width.
			buffer.SetSizeConstraint(1, 40);
	

			buffer.EncodeLength((int) elements.Length);
			
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("element", i);
				elements[i].Encode(buffer);
					
				
				

				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		}
		
		
		
		
		
		public void DecodeDocument (System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception ("start tag expected");
			}
			
			Decode(reader, false);
		}
		
		public void Decode (System.Xml.XmlReader reader,
			bool asGroup)
		{
			// An empty element such as <ItineraryPath/> yields an empty array. The final size check
			// then applies to that value.
			if (!asGroup && reader.IsEmptyElement) {
				elements = new ReferencePosition[0];
				reader.Read();
			}
			else {
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
				}
				
				List<ReferencePosition> myVector = new List<ReferencePosition>();
				
				// As a group, the loop stops at the first element that is not ReferencePosition
				// and leaves it for the caller. Otherwise such an element throws.
				while (reader.NodeType == System.Xml.XmlNodeType.Element) {
					string localName = reader.LocalName;
					if (!localName.Equals("ReferencePosition")) {
						if (asGroup) {
							break;
						}
						throw new Asn1XmlUnexpElemExc(localName);
					}
					
					ReferencePosition element = new ReferencePosition();
					element.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					myVector.Add(element);
				}
				
				elements = new ReferencePosition[myVector.Count];
				myVector.CopyTo(elements);
				
				// The element closing the whole sequence is consumed only when it is not decoded
				// as a group.
				if (!asGroup) {
					if (reader.NodeType == System.Xml.XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
			
			// The element count must be from 1 to 40. A document with no ReferencePosition
			// children throws here.
			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 (long)elements.Length);
			}
		}
	
	
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null) elemName =  "ItineraryPath";
			
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			
			// The start tag has already been written before this check. A count violation
			// therefore leaves a partly written element in the buffer.
			if (elements.Length < 1 || elements.Length > 40) {
				throw new Asn1ConsVioException("elements.Length",
				 (long)elements.Length);
			}
			
			
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements[" + (i) + "]", 
				 -1);
				// Each item is written under the element name ReferencePosition, which is the name
				// the XML decoder requires.
				elements[i].Encode(buffer, "ReferencePosition");
				buffer.Context.EventDispatcher.EndElement("elements[" + (i) + "]", 
				 -1);
			}

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
			
		
		/**
		 * Print the value to the PrintWriter for debugging purposes.
		 */
		 
		public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
		
			
			
			if (elements != null) {
				for (int i = 0; i < elements.Length; i++) {
					String lv_s = _varName +" [" + (i) + "]";
					elements[i].Print(_out, lv_s, _level);
				}
			}
		
		}
		
	} // End of class 'ItineraryPath'

}
