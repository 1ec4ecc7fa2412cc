/*
 * Stores a sequence of Zid entries as an ASN.1 SEQUENCE OF and moves it between its object form
 * and BER, JSON, PER and XML encodings, with value equality, hashing and text output. Every codec
 * routine covers only the list framing, meaning the BER SEQUENCE header, JSON brackets, PER
 * extension bit and count, or XML wrapper, and delegates each entry to the Zid method of the same
 * format. Decoding always assigns a new array to elements; encoding and printing only read it.
 * Encoders assume elements is non-null and has no null slots, because they call into each entry
 * without checks.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	/// <summary>Class definition for ASN.1 SEQUENCE OF type TcPart-relevanceZoneIds</summary>
	public class TcPart_relevanceZoneIds : Asn1SeqOf, Asn1XerDecodeMethod {
		public Zid[] elements;
		public string AsnTypeName { get { return "SEQUENCE OF"; } }
		/// <summary>
		/// Executes once, before first use of the type, and configures Asn1Type with the two
		/// _IVIValues settings.
		/// </summary>
		static TcPart_relevanceZoneIds()
		{
			Asn1Type._SetKey2 (_IVIValues._rtkey);
			Asn1Type._SetLicLocation (_IVIValues._licLocation);
		}
		/// <summary>
		/// elements starts as null here; Equals, GetHashCode and Print tolerate that, while
		/// getLength and every Encode overload need an array.
		/// </summary>
		public TcPart_relevanceZoneIds () {elements = null;}
		public TcPart_relevanceZoneIds (int numRecords)
		{
			// Allocates numRecords null slots; the caller fills each with a Zid before encoding.
			elements = new Zid[numRecords];
		}
		/// <summary>
		/// Stores the given array reference without copying it.
		/// </summary>
		public TcPart_relevanceZoneIds (Zid[] elements_) {elements = elements_;}
		public int getLength() {return elements.Length;}
		public override bool Equals(object obj) {
			if (this == obj) return true;
			if (!(obj is TcPart_relevanceZoneIds)) return false;
			TcPart_relevanceZoneIds other = (TcPart_relevanceZoneIds) obj;
			Zid[] otherList = other.elements;
			// Null-array cases are settled first: both null is equal, one null is unequal. After
			// that the lengths must agree, and each index must be null in both or match through
			// Zid.Equals.
			if ((elements == null) && (otherList != null)) return false;
			if ((elements != null) && (otherList == null)) return false;
			if ((elements == null) && (otherList == null)) return true;
			if (elements.Length != otherList.Length) return false;
			for (int i = 0; i < elements.Length; i++) {
				if ((elements[i] == null) && (otherList[i] != null)) return false;
				if ((otherList[i] == null) && (elements[i] != null)) return false;
				if ((otherList[i] != null) && (!elements[i].Equals(otherList[i]))) return false;
			}
			return true;
		}
		public override int GetHashCode ()
		{
			// Combines non-null element hashes as 31*result + hash starting from 1; hashes 2, 3, 4
			// give ((31+2)*31+3)*31+4 = 31810. Null slots are skipped rather than mixed in.
			int result = 1;
			if (elements != null)	 
				for (int i = 0; i < elements.Length; i++) 
					if (elements[i] != null) result = 31*result + elements[i].GetHashCode();
			return result;
		}
		public override Asn1Type[] GetElementValues()
		{
			// Hands out the live elements array, typed as Asn1Type[] through array covariance.
			Asn1Type[] childArray = elements;
			return childArray;
		}
	 
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// Explicit tagging reads the SEQUENCE tag and takes its length; implicit tagging uses
			// the length passed in.
			int len = explicitTagging ? 
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			System.Collections.ArrayList vElements = new System.Collections.ArrayList();
			Zid t_element_;
			
			// The loop ends once len bytes of content are consumed, so the count comes from the
			// data rather than a prefix; each Zid reads its own tag.
			Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext (buffer, len);
			int t_ldeferlen = 0;
			int idx = 0;
			while (!lcontext.Expired ()) {
				buffer.Context.EventDispatcher.StartElement("elements", idx++);
				t_element_ = new Zid ();
				t_element_.Decode(buffer, true, t_ldeferlen);
				buffer.Context.EventDispatcher.EndElement("elements", idx);
				vElements.Add(t_element_);
			}
			elements = new Zid[vElements.Count];
			Asn1Util.ToArray (vElements, elements);

			// If len is -9999 with explicit tagging, the content ends in an end-of-contents tag,
			// which is matched here.
			if ((explicitTagging) && (len == -9999))
				MatchTag(buffer, Asn1Tag.EOC);
		}
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalBytes = 0;

			// Entries go in last first and the SEQUENCE tag and length after them, because the
			// header encodes totalBytes, the size of content already written; header bytes are
			// added to the returned total.
			for (int byteIndex = elements.Length - 1; byteIndex >= 0; byteIndex--) {
				int encodedBytes;
				buffer.Context.EventDispatcher.StartElement("elements[" + byteIndex + "]", -1);
				encodedBytes = elements[byteIndex].Encode (buffer, true);
				totalBytes += encodedBytes;
				buffer.Context.EventDispatcher.EndElement("elements[" + byteIndex + "]", -1);
			}
			if (explicitTagging) {
                totalBytes += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalBytes);
            }
			return totalBytes;
		}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			System.Collections.Generic.List<Zid> vElements = new System.Collections.Generic.List<Zid>();

			// An empty "[]" leaves the loop unentered and produces a zero-length array; otherwise
			// entries are read until the next character is not a comma, and the closing "]" must
			// follow.
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']')) {
				Zid t_element_;
				while (true) {
					t_element_ = new Zid();
					t_element_.Decode(buffer);
					vElements.Add(t_element_);
					if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
					else break;
				}
			}
			buffer.ReadCharacter(']');
			elements = new Zid[vElements.Count];
			vElements.CopyTo(elements);
		}
		public override void Encode (Asn1JsonOutputStream outstream)
		{
            // The opening bracket raises the indent level and the closing one lowers it again;
            // commas precede entries after the first, so one entry yields no comma.
            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();
			for (int loopIdx = 0; loopIdx < elements.Length; loopIdx++) {
				if (loopIdx > 0) {
					outstream.Write(',');
                    outstream.Indent();
				}
				elements[loopIdx].Encode(outstream);
			}
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
		}

		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			// The extension bit selects how the count was written: clear for a length constrained
			// to 1..8, set for an unconstrained length; elements is then sized and filled in
			// order.
			bool extbit = buffer.DecodeBit("extbit");
			int elementCount;


			if (!extbit) {
				buffer.SetSizeConstraint (1L, 8L);
				elementCount = (int) buffer.DecodeLength ();
			} else
				elementCount = (int) buffer.DecodeUnconsLength ();
			elements = new Zid[elementCount];
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements", i);
				elements[i] =  new Zid ();
				elements[i].Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		}
		public override void Encode (Asn1PerEncodeBuffer buffer) 
		{
			bool extbit;
			// The bit is clear only for counts 1 through 8; for example 8 entries give bit 0 and a
			// constrained length, while 0 or 20 entries give bit 1 and an unconstrained length,
			// the same layout Decode expects.
			if (elements.Length >= 1 && elements.Length <= 8)
				extbit = false;
			else
				extbit = true;

			buffer.EncodeBit (extbit, "extbit");
			if (extbit)
				buffer.EncodeUnconsLength ( elements.Length);
			else {
				buffer.SetSizeConstraint (1L, 8L);
				buffer.EncodeLength (elements.Length);
			}
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("element", i);
				elements[i].Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		}

		public void DecodeDocument(XmlReader reader) {
			// Advances to the first node, throws unless it is a start tag, and decodes that
			// element as the wrapper.
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception ("start tag expected");
				}
			Decode(reader, false);
			}
		/// <summary>
		/// asGroup reads bare Zid siblings and stops at any other element name. Without asGroup the
		/// wrapper tags are consumed, and an unexpected child throws. An empty wrapper element is
		/// skipped, and elements becomes an empty array.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			if (asGroup || !reader.IsEmptyElement) {
				// Without asGroup, Read and MoveToContent step from the wrapper start tag to its
				// first child, which must be a start or end tag.
				if (!asGroup) {
					reader.Read();	
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						throw new System.Xml.XmlException("tag expected"); 
					}
				System.Collections.Generic.List<Zid> vElements = new System.Collections.Generic.List<Zid>();
				while (reader.NodeType == XmlNodeType.Element) {
					String tname = reader.LocalName;
						if (tname.Equals("Zid")) {
							Zid ft = new Zid();
							ft.Decode(reader, false);
							// Each decoded Zid must leave the reader on another start tag or on
							// the closing tag; anything else throws.
							reader.MoveToContent();
							if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
								throw new System.Xml.XmlException("tag expected"); 
							vElements.Add(ft);
							}
						else if (asGroup)
							break;
						else throw new Asn1XmlUnexpElemExc(tname);
					}
				elements = new Zid[vElements.Count];
				vElements.CopyTo(elements);
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc(reader.LocalName); 
					// Consumes the wrapper's end tag so the reader is past this value.
					reader.Read();
					}
				}
			else {
				elements = new Zid[0];
				reader.Read();
				}
			}

		public override void Encode (Asn1XerEncoder buffer, string elemName) {
			// A null elemName falls back to "SEQUENCE_OF"; entries are written as "Zid" elements
			// nested one indent level inside it.
			if (elemName == null)
				elemName = "SEQUENCE_OF";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			for (int idx = 0; idx < elements.Length; idx++) {
				buffer.Context.EventDispatcher.StartElement("elements[" + idx + "]", -1);
				elements[idx].Encode(buffer, "Zid");
				buffer.Context.EventDispatcher.EndElement("elements[" + idx + "]", -1);
				}
            buffer.DecrLevel();
		    buffer.EncodeEndElement(elemName);
		    }
		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
			// Each entry prints under "_varName [i]" at the caller's level, and nothing is printed
			// when elements is null.
			if (elements != null) {
				for (int idx = 0; idx < elements.Length; idx++) {
					String s = _varName + " [" + idx + "]";
					elements[idx].Print(_out, s, _level);
					}
                }
		}
	}
}
