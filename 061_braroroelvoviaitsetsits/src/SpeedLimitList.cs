/*
 * Holds a list of one to nine RegulatorySpeedLimit values in the elements array and converts it to
 * and from BER, JSON, PER and XML. Each decoder creates fresh RegulatorySpeedLimit objects, has
 * each one read itself from the shared buffer or reader, and then stores the array. Encoders walk
 * the array and have each element write itself. BER, JSON and XML check the size 1 to 9 on
 * encoding and after decoding, while PER passes it to the buffer with SetSizeConstraint. Event
 * dispatcher calls bracket the handling of each element.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class SpeedLimitList : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Null after the void constructor; the encoders and getLength read elements.Length, so the
		/// array must be set before they run.
		/// </summary>
		public RegulatorySpeedLimit[] elements;

		public String AsnTypeName {
			get { return "SpeedLimitList"; } }

		static SpeedLimitList() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation); }

		/* Void constructor */
		public SpeedLimitList () {
			elements = null;
		}

		/* Numeric constructor */
		public SpeedLimitList (int numRecords) {
			// Every slot starts out null and has to be filled before encoding.
			elements = new RegulatorySpeedLimit[numRecords];
		}

		/* Initializing constructor #1 */
		public SpeedLimitList (RegulatorySpeedLimit[] elements_) {
			elements = elements_;
		}

		/* Provides access to the number of records in SEQUENCE OF array */
		public new int getLength () { return (elements.Length); }

		/****************************************************************/
		/*																*/
		/* [Equals]														*/
		/* Comparison method - good for testing whether two ASN.1		*/
		/*	generated objects are equivalent.							*/
		/* Need to make sure that objects have contents and if the		*/
		/*	members are objects, the internals are filled in or that	*/
		/*	they are fine with being null.								*/
		/*																*/
		/****************************************************************/
		public override bool Equals (Object obj) {
		   // Two lists are equal when both arrays are null, or when they have the same length and
		   // each pair of slots is either both null or equal by RegulatorySpeedLimit.Equals.
		   if (this == obj) {
			 return (true);
		   }

		   if (!(obj is SpeedLimitList)) {
			return (false);
		   }

		   RegulatorySpeedLimit[] valid_elements = ((SpeedLimitList)obj).elements;

		   if (elements == null && valid_elements != null) {
				return (false);
		   }

		   if (elements != null && valid_elements == null) {
				return (false);
		   }

		   if (elements == null && valid_elements == null) {
				return (true);
		   }

		   if (elements.Length != valid_elements.Length) {
			 return false;
		   }

		   for (int i=0; i<elements.Length; i++) {

			  if (elements[i] == null && valid_elements[i] != null) {
				  return (false);
			  }

			  if (valid_elements[i] == null && elements[i] != null) {
				  return (false);
			  }

			  // The two checks above rule out mixed pairs, so this branch runs only when both
			  // slots are set and Equals is never called on null.
			  if (valid_elements[i] != null || elements[i] != null) {

				  if (!elements[i].Equals (valid_elements[i])) {
					return (false);
				  }
			  }

		   }

		   return (true);

		}


		/// <summary>
		/// Null slots are skipped and a null array gives 1; for a single element with hash h the
		/// result is 31 * 1 + h.
		/// </summary>
		public override int GetHashCode () {
		   int result = 1;
		   if (elements != null) {
				for (int i = 0; i < elements.Length; i++) {
					if (elements[i] != null)
						result = 31 * result + elements[i].GetHashCode();
				}
			}
		   return (result);
		}

		public override Asn1Type[] GetElementValues () {
			// Array covariance lets the RegulatorySpeedLimit array be returned as Asn1Type[]
			// without copying.
			return (Asn1Type[]) elements;
		}

		/* BER decode function */
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			// With explicit tagging the SEQUENCE tag and its length are read here; otherwise the
			// caller passes in the length it has already parsed.
			int implicitTaggingLen =
				explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE): implicitLength;

			ArrayList vElements = new ArrayList();
			// The context tracks how much of that length is used, so the loop ends when the list's
			// content is exhausted.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, implicitTaggingLen);
			int elemIndex = 0;
			
			while (!context.Expired()) {
			  buffer.Context.EventDispatcher.StartElement("elements", elemIndex++);
				RegulatorySpeedLimit elemVal = new RegulatorySpeedLimit ();
				int elemLen = 0;
				(elemVal as Asn1Type).Decode (buffer, true, (int) elemLen);
			  buffer.Context.EventDispatcher.EndElement("elements", elemIndex);
				vElements.Add(elemVal);
			}
			elements = new RegulatorySpeedLimit[vElements.Count];
			Asn1Util.ToArray (vElements, elements);


			// The size is checked only after the loop, so every element present is decoded before
			// a list of ten or more is rejected.
			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}

			// An indefinite-length list ends with an end-of-contents tag, which must be consumed
			// after the elements.
			if (explicitTagging && implicitTaggingLen == Asn1Type.Indefinite_Length)
				Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
		}

		/* BER encode function */
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			// totLen sums each element's full encoded size; that sum is the content length given
			// with the SEQUENCE tag and, with the tag bytes added, the returned total.
			int totLen = 0;

			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}
			{
				/* encode element values in reverse order then the SEQUENCE OF framing */


				int elemLen;
				for (int i=elements.Length-1; i>=0; i--) {
			  buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
					elemLen = (elements[i] as Asn1Type).Encode (buffer, true);
					totLen += elemLen;
			  buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
				}
			}

			if (explicitTagging) {
				totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
			}

			return totLen;
		}

		/* JSON decode function */
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			List<RegulatorySpeedLimit> vElements = new List<RegulatorySpeedLimit>();

			// After '[', an immediate ']' leaves the list empty; otherwise elements are decoded
			// until no comma follows. So "[]" yields zero elements and fails the size check below.
			buffer.ReadCharacter ('[');
			if (buffer.NextCharacterIsNot(']')) {
				while (true) {
					RegulatorySpeedLimit elemVal = new RegulatorySpeedLimit ();
					(elemVal as Asn1Type).Decode (buffer);
					vElements.Add(elemVal);
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');
			elements = new RegulatorySpeedLimit[vElements.Count];
			vElements.CopyTo(elements);


			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}
		}

		/* JSON encode function */
		public override void Encode (Asn1JsonOutputStream outstream) {
			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}

			// Elements are separated by commas and each is preceded by Indent at one level deeper,
			// and the closing bracket is indented back at the outer level.
			outstream.Write ('[');
			outstream.IncrLevel ();
			outstream.Indent ();
			for (int i=0; i<elements.Length; i++) {
				if (i > 0) {
					outstream.Write(',');
					outstream.Indent ();
				}
				(elements[i] as Asn1Type).Encode (outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');

		}

		/* PER decode function */
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			// The constraint must be set before DecodeLength so the count is read in the 1 to 9
			// form that the encoder writes.
			buffer.SetSizeConstraint(1, 9);
			int _length = (int)buffer.DecodeLength (); 
			elements = new RegulatorySpeedLimit[_length];
			for (int i=0; i<elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements", i);
				elements[i] = new RegulatorySpeedLimit ();
				(elements[i] as Asn1Type).Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);

			}

		}

		/* PER encode function */
		public override void Encode (Asn1PerEncodeBuffer buffer) {
			// Matches the decoder's SetSizeConstraint(1, 9); both sides need the same bounds to
			// agree on how the length is written.
			buffer.SetSizeConstraint(1, 9);
			buffer.EncodeLength (elements.Length);
			for (int i=0; i<elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("element", i);
				(elements[i] as Asn1Type).Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		}

		/* XER decode functions */

		public void DecodeDocument (XmlReader reader) {
			 reader.Read ();
			 if (!reader.IsStartElement())
				 throw new Asn1Exception ("start tag expected");
			 Decode (reader, false);
		}

		/// <summary>
		/// With asGroup false the reader starts on the list's own start tag and steps inside it.
		/// With asGroup true it already sits on the entries, and the loop stops at the first
		/// element not named RegulatorySpeedLimit, leaving it for the caller.
		/// </summary>
		public void Decode (XmlReader reader, bool asGroup) {

			// An empty element such as <SpeedLimitList/> holds no entries, so elements becomes an
			// empty array, which the size check below rejects.
			if (asGroup || !reader.IsEmptyElement)
			{
				if (!asGroup) {
					reader.Read ();
					reader.MoveToContent ();
					// After skipping whitespace, the next node must be a child start tag or the
					// list's end tag, so text inside the list is rejected.
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException ("tag expected");
					}
				}

				List<RegulatorySpeedLimit> vElements = new List<RegulatorySpeedLimit>();

				while (reader.NodeType == XmlNodeType.Element)
				{

					String localName = reader.LocalName;

					if (localName.Equals("RegulatorySpeedLimit")) {
						RegulatorySpeedLimit elemVal = new RegulatorySpeedLimit ();
						elemVal.Decode(reader, false);
						// Each entry consumes its own element, and the reader is then moved to the
						// next tag, which again must be a start or end tag.
						reader.MoveToContent ();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException ("tag expected");
						}
						vElements.Add(elemVal);
					} else {
						if (asGroup) {
						    break;						
						} else {
							throw new Asn1XmlUnexpElemExc(localName);
						}
					}
				}
				elements = new RegulatorySpeedLimit[vElements.Count];
				vElements.CopyTo (elements);
				if (!asGroup) {
					// A non-group list must now be on its end tag; any other element is
					// unexpected. Read then steps past the end tag.
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);
					reader.Read ();
				}
			} else { 
				// An empty element is consumed with a single Read.
				elements = new RegulatorySpeedLimit[0];
				reader.Read ();
			}

			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}


		}

		/* XER encode functions */

		/* encode function */
		public override void Encode (Asn1XerEncoder buffer, String elemName) {
			// A null name falls back to the type's own element name.
			if (elemName == null) elemName = "SpeedLimitList";
			buffer.EncodeStartElement (elemName);
			buffer.IncrLevel ();

			if (elements.Length < 1 || elements.Length > 9) {
				throw new Asn1ConsVioException ("elements.Length", (long)elements.Length);
			}
			for (int i=0; i<elements.Length; i++) {
			  buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
				(elements[i] as Asn1Type).Encode (buffer, "RegulatorySpeedLimit");
			  buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			}
			buffer.DecrLevel ();
			buffer.EncodeEndElement (elemName);
		}

		/* Diagnostic print function */
		public override void Print (TextWriter _out, String _varName, int _level) {
			if (elements != null) {
			   for (int i=0; i<elements.Length; i++) {
			   		// Each entry prints under the list's name with its index appended, e.g. "x
			   		// [0]", at the same level as the list.
			   		String nextName = _varName + " [" + i + "]";
			   		elements[i].Print (_out, nextName, _level);
			   }
			}
		}
	}
} // end namespace braroro.elvovia.its.etsi.ts
