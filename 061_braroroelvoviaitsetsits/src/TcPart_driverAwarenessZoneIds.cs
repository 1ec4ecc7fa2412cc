/*
 * Holds a list of Zid values as an ASN.1 SEQUENCE OF and converts it to and from BER, JSON, PER
 * and XML, with equality, hashing and printing besides. Each codec method walks the elements array
 * in order and hands every item to the matching Zid method, adding only the list framing: a BER
 * tag and length, JSON brackets and commas, a PER extension bit and count, or an XML wrapper
 * element. Decoders replace elements with a newly built array, while encoders and Print read it.
 * The encoders index elements directly, so it must hold a non-null array of non-null Zid items
 * before any Encode call.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	/// <summary>Class definition for ASN.1 SEQUENCE OF type TcPart-driverAwarenessZoneIds</summary>
	public class TcPart_driverAwarenessZoneIds : Asn1SeqOf, Asn1XerDecodeMethod {
		public Zid[] elements;
		public string AsnTypeName { get { return "SEQUENCE OF"; } }
		/// <summary>
		/// Runs once before the type is first used and passes the two _IVIValues settings to
		/// Asn1Type.
		/// </summary>
		static TcPart_driverAwarenessZoneIds()
		{
			Asn1Type._SetKey2 (_IVIValues._rtkey);
			Asn1Type._SetLicLocation (_IVIValues._licLocation);
		}
		/// <summary>
		/// Leaves elements null; Equals, GetHashCode and Print accept that, but getLength and the
		/// encoders need an array first.
		/// </summary>
		public TcPart_driverAwarenessZoneIds () {elements = null;}
		public TcPart_driverAwarenessZoneIds (int numRecords)
		{
			// Creates numRecords empty slots, each of which must be given a Zid before encoding.
			elements = new Zid[numRecords];
		}
		/// <summary>
		/// Keeps the caller's array itself, so later changes to that array show up here.
		/// </summary>
		public TcPart_driverAwarenessZoneIds (Zid[] elements_) {elements = elements_;}
		public int getLength() {return elements.Length;}
		public override bool Equals(object obj) {
			if (this == obj) return true;
			if (!(obj is TcPart_driverAwarenessZoneIds)) return false;
			TcPart_driverAwarenessZoneIds other = (TcPart_driverAwarenessZoneIds) obj;
			Zid[] otherList = other.elements;
			// Two null arrays count as equal and a null and a non-null array do not; otherwise the
			// lengths must match and each position must be null on both sides or equal by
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
			// Starts at 1 and folds in each non-null element as 31*result + hash; for hashes 5
			// then 7 this gives 31*(31+5)+7 = 1123. Null elements are skipped, so [null, a] and
			// [a] hash alike.
			int result = 1;
			if (elements != null)	 
				for (int i = 0; i < elements.Length; i++) 
					if (elements[i] != null) result = 31*result + elements[i].GetHashCode();
			return result;
		}
		public override Asn1Type[] GetElementValues()
		{
			// Returns the elements array itself, through array covariance from Zid[] to
			// Asn1Type[].
			Asn1Type[] childArray = elements;
			return childArray;
		}
	 
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the SEQUENCE tag is matched and its length read; otherwise the
			// caller supplies the content length.
			int len = explicitTagging ? 
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			System.Collections.ArrayList vElements = new System.Collections.ArrayList();
			Zid t_element_;
			
			// The context bounds the loop to len bytes, so Zid values are decoded until that
			// content is used up; each Zid is decoded with its own tag, hence true.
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

			// Under explicit tagging, when len is -9999 an end-of-contents tag follows the
			// elements and is consumed here.
			if ((explicitTagging) && (len == -9999))
				MatchTag(buffer, Asn1Tag.EOC);
		}
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalBytes = 0;

			// Elements are encoded from last to first, and the SEQUENCE tag and length are added
			// afterwards because they need totalBytes of the content; the result counts content
			// plus header.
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

			// Expects "[", comma-separated Zid values, then "]"; "[]" skips the loop and leaves a
			// zero-length array, and a missing comma ends the loop so "]" must come next.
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
            // Writes "[" with an indent, a comma before every element after the first, then "]"
            // back at the outer level; zero elements give brackets only.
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
			// A clear extension bit means the count is coded within the 1..8 constraint and a set
			// bit means an unconstrained length; the count sizes the array before any element is
			// read.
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
			// A count of 1 to 8 clears the bit, and 0 or 9 and up sets it; 3 elements give bit 0
			// and a length within 1..8, 12 give bit 1 and an unconstrained length, matching the
			// order Decode reads: bit, length, elements.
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
			// Moves to the first node and requires a start tag, which is then decoded as the
			// wrapper element.
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception ("start tag expected");
				}
			Decode(reader, false);
			}
		public void Decode(XmlReader reader, bool asGroup) {
			// With asGroup false the reader must sit on the wrapper start tag, every child must be
			// a Zid, and the end tag is consumed; with asGroup true no wrapper is read and
			// decoding stops at the first non-Zid element, which is left for the caller. A
			// self-closing wrapper yields an empty array.
			if (asGroup || !reader.IsEmptyElement) {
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
							// After each Zid the reader must rest on the next start tag or the
							// closing tag; text between items throws.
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
					// Steps past the wrapper's end tag.
					reader.Read();
					}
				}
			else {
				elements = new Zid[0];
				reader.Read();
				}
			}

		public override void Encode (Asn1XerEncoder buffer, string elemName) {
			// Uses "SEQUENCE_OF" as the wrapper name when none is given, and writes each item as a
			// "Zid" element one level deeper.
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
			// Prints each element as "_varName [i]" at the same level; a null array prints
			// nothing.
			if (elements != null) {
				for (int idx = 0; idx < elements.Length; idx++) {
					String s = _varName + " [" + idx + "]";
					elements[idx].Print(_out, s, _level);
					}
                }
		}
	}
}
