/*
 * Holds a variable-length list of RSCode values and moves it between BER, PER, JSON and XML forms,
 * and also supports equality, hashing and printing. The codecs all read or rebuild the public
 * elements array and delegate each item to RSCode, so only the list framing lives here. In PER the
 * list has a size range of 1..4 with an extension escape for other counts. Every decoder assigns a
 * new array, and every encoder expects elements to be set.
 */
namespace braroro.elvovia.its.etsi.ts {
	using System;
	using System.Xml;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using Com.Garlabex.Asn1.Runtime;
	
	public class GicPart_roadSignCodes : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Registers two values from _IVIValues with Asn1Type once for the type, before any
		/// instance exists.
		/// </summary>
		static GicPart_roadSignCodes() {
			Asn1Type._SetKey2(_IVIValues._rtkey);
			
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
		
		/// <summary>
		/// Leaves elements null, so it must be set or decoded before getLength or any encoder runs.
		/// </summary>
		public GicPart_roadSignCodes() {
			this.elements = null;
		}
		
		/// <summary>
		/// Slots start null, and each needs an RSCode before encoding, because the encoders call
		/// into every slot.
		/// </summary>
		public GicPart_roadSignCodes(int numRecords) {
			this.elements = new RSCode[numRecords];
		}
		
		public GicPart_roadSignCodes(RSCode[] elements_) {
			this.elements = elements_;
		}
		
		public int getLength() {
			return this.elements.Length;
		}
		
		/// <summary>
		/// Equal when both arrays are null, or when lengths match and each position pairs two nulls
		/// or two equal RSCodes.
		/// </summary>
		public override bool Equals(System.Object obj) {
			if (this == obj) {
				return true;
			}
			if (!(obj is GicPart_roadSignCodes)) {
				return false;
			}
			RSCode[] i_elements = ((GicPart_roadSignCodes)obj).elements;
			if ((this.elements == null) && (i_elements != null)) {
				return false;
			}
			else if ((this.elements != null) && (i_elements == null)) {
				return false;
			}
			else if ((this.elements == null) && (i_elements == null)) {
				return true;
			}
			
			if (this.elements.Length != i_elements.Length) {
				return false;
			}
			else {
				for (int i = 0; i < this.elements.Length; i++) {
					if ((this.elements[i] == null) && (i_elements[i] != null)) {
						return false;
					}
					else if ((i_elements[i] == null) && (this.elements[i] != null)) {
						return false;
					}
					else if((i_elements[i] != null) && (this.elements[i] != null)) {
						if(!((RSCode)this.elements[i]).Equals((RSCode)i_elements[i]))
						return false;
					}
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Combines hashes as result = 31 * result + h from 1, skipping nulls: hashes 2 and 4 give
		/// (31+2)*31+4 = 1027.
		/// </summary>
		public override int GetHashCode() {
			int result = 1;
			if (this.elements != null) {
				for (int i = 0; i < this.elements.Length; i++)
				if (this.elements[i] != null)
				result = 31 * result + this.elements[i].GetHashCode();
			}
			return result;
		}
		
		public override Asn1Type[] GetElementValues() {
			// Covariant array view of elements, so no copy is made.
			Com.Garlabex.Asn1.Runtime.Asn1Type[] primitives = (Com.Garlabex.Asn1.Runtime.Asn1Type[])this.elements;
			return primitives;
		}
		
		/// <summary>
		/// Explicit tagging matches the SEQUENCE tag and takes its length, while implicit tagging
		/// uses implicitLength. Items are decoded until that length is consumed.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {	
			int implLen = (explicitTagging)
			? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			
			ArrayList collectionElements = new ArrayList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implLen);
			RSCode element;
			int i = 0;
			int seqOfCount = 0;
			
			while (!context.Expired()) {
				buffer.Context.EventDispatcher.StartElement("elements", seqOfCount++);
				element = new RSCode();
				element.Decode(buffer, true, i);
				buffer.Context.EventDispatcher.EndElement("elements", seqOfCount);
				collectionElements.Add(element); 
			}
			
			this.elements = new RSCode[collectionElements.Count];
			Asn1Util.ToArray(collectionElements, (System.Object[])this.elements);
			// An indefinite-length SEQUENCE needs its end-of-contents marker read so the buffer
			// lands after this value.
			if (explicitTagging && (implLen == Asn1Type.INDEFINITE_LENGTH)) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}
		
		/// <summary>
		/// Items are encoded in reverse and the header is added last, since the header's length is
		/// the sum of the item lengths; this implies back-to-front filling.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int encodedLength = 0;
			
			for (int i = this.elements.Length - 1 ; i >= 0 ; i--) {
				buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
				int i_encodedLength = this.elements[i].Encode(buffer, true);
				encodedLength += i_encodedLength;
				buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			}
			
			if (explicitTagging) {
				encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			}
			
			return encodedLength;
		}
		
		/// <summary>
		/// Parses "[item, item, ...]", and "[]" yields an empty array. Parsing stops at an item
		/// with no trailing comma, and then "]" must follow.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer){
			List<RSCode> my_ls = new List<RSCode>();
			buffer.ReadCharacter('[');
			if(buffer.NextCharacterIsNot(']')) {
				do {
					RSCode element = new RSCode();
					element.Decode(buffer);
					my_ls.Add(element);
					if (buffer.NextCharacterIs(',')) {
						buffer.ReadCharacter(',');
					}
					else break;
				} while(true);
			}
			buffer.ReadCharacter(']');
			this.elements = new RSCode[my_ls.Count];
			my_ls.CopyTo(this.elements);
		}
		
		/// <summary>
		/// Writes items one per indented line, one level deeper, separated by commas.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int i = 0; i < this.elements.Length; ++i) {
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
		
		/// <summary>
		/// A 0 leading bit means the count is constrained to 1..4, and a 1 bit means an
		/// unconstrained length. That many RSCodes then follow.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			int count;
			if(!buffer.DecodeBit("extbit"))
			{
				buffer.SetSizeConstraint((long) 1, (long) 4);
				count = (int)buffer.DecodeLength();
			}
			else
			{
				count = (int)buffer.DecodeUnconsLength();
			}
			this.elements = new RSCode[count];
			for(int i = 0; i < this.elements.Length; ++i) {
				Context.EventDispatcher.StartElement("elements", i);
				this.elements[i] = new RSCode();
				this.elements[i].Decode(buffer);
				Context.EventDispatcher.EndElement("elements", i);
			}
		}
		
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			bool extbit;
			// Counts 1 to 4 give bit 0; 0 or more than 4 give bit 1. For example, 2 codes give bit
			// 0 and a constrained length of 2, and 6 codes give bit 1 and an unconstrained length
			// of 6.
			if(this.elements.Length <= 4 && this.elements.Length >= 1)
			{
				extbit = false;
			}
			else
			{
				extbit = true;
			}
			buffer.EncodeBit(extbit, "extbit");
			if(extbit == true)
			{
				buffer.EncodeUnconsLength((long)this.elements.Length);
			}
			else
			{
				// The size constraint must be set before EncodeLength so the constrained form
				// matches the decoder's path for a 0 bit.
				buffer.SetSizeConstraint((long) 1, (long) 4);
				buffer.EncodeLength((long)this.elements.Length);
			}
			for(int i = 0; i < this.elements.Length; ++i) {
				Context.EventDispatcher.StartElement("element", i);
				this.elements[i].Encode(buffer);
				Context.EventDispatcher.EndElement("element", i);
			}
		}
		
		/// <summary>
		/// Steps to the first node, requires a start tag, and decodes it as the wrapper.
		/// </summary>
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (!reader.IsStartElement ()) {
				throw new Asn1Exception ("start tag expected");
			} else {
				Decode (reader, false);
			}
		}
		
		/// <summary>
		/// With asGroup false, items are the children of the current wrapper element. With asGroup
		/// true, items are read in place without a wrapper, up to the first element with another
		/// name.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			bool wasEmpty;
			// An empty wrapper such as <x/> has no end tag, so only one Read is needed and elements
			// is set to an empty array.
			if (!asGroup && reader.IsEmptyElement) {
				wasEmpty = true;
				this.elements = new RSCode[0];
			} else {
				wasEmpty = false;
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
				}
			}
			if (!wasEmpty) {
				List<RSCode> my_ls = new List<RSCode>();
				// Only RSCode elements are accepted. A different name ends a group but is an error
				// inside a wrapper.
				while (reader.NodeType == XmlNodeType.Element) {
					String elemName = reader.LocalName;
					if (elemName.Equals("RSCode")) {
						RSCode element = new RSCode();
						element.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new System.Xml.XmlException("tag expected");
						}
						my_ls.Add(element);
					} else if (asGroup) break;
					else {
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				this.elements = new RSCode[my_ls.Count];
				my_ls.CopyTo(this.elements);
				// The wrapper's end tag must come next, and it is read so the reader moves past
				// this value.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					} else {
						reader.Read();
					}
				}
			} else reader.Read();
		}
		
		/// <summary>
		/// Defaults the wrapper name to SEQUENCE_OF and names each child RSCode, the name that
		/// Decode(reader, false) looks for.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName) {
			if (elemName == null) elemName = "SEQUENCE_OF";
			buffer.EncodeStartElement(elemName);
			
			buffer.IncrLevel();
			for(int i = 0; i < this.elements.Length; ++i) {
				Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
				this.elements[i].Encode(buffer, "RSCode");
				Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		/// <summary>
		/// Prints each item as _varName [i] at the same level, and a null list prints nothing.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
			if (this.elements != null) {
				for (int i = 0; i < this.elements.Length; ++i) {
					String name = _varName + " [" + i + "]";
					elements[i].Print(_out, name, _level);
				}
			}
		}
		
		public String AsnTypeName {
			get {
				return "SEQUENCE OF";
			}
		}
		
		/// <summary>
		/// Items of the list, shared by all codecs and replaced as a whole by each decoder.
		/// </summary>
		public RSCode[] elements;
	}
}
