/*
 * Holds a list of RccPart values and converts it to and from BER, JSON, PER and XML text, passing
 * each entry to the matching RccPart method. Only the PER path applies a size rule. A count of 1
 * to 16 is sent as a constrained length after a clear extension bit, and any other count, 0
 * included, sets the bit and is sent as an unconstrained length. BER, JSON and XML accept and
 * produce a list of any length, including an empty one. Decoders replace the public elements array
 * with a new one, while encoders and Print read it as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
	/**
	 * Class for RoadConfigurationContainer sequence.
	 *
	 * <pre>
	 *  RoadConfigurationContainer ::= SEQUENCE OF
	 *  RccPart
	 * </pre>
	 */
	public class RoadConfigurationContainer : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Runs once before the type is first used and passes the key and location values held in
		/// _IVIValues to the base-class setters.
		/// </summary>
		static RoadConfigurationContainer() {
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}

		/**
		 * The collection of elements.
		 */
		public RccPart[] elements;

		/// <summary>
		/// Unlike a plain SEQUENCE OF, this reports the type's own name.
		/// </summary>
		public string AsnTypeName {
			get {
				return "RoadConfigurationContainer";
			}
		}

		/**
		 * Create an empty collection.
		 */
		public RoadConfigurationContainer() {
		}

		/**
		 * Create an collection and allocate space for (n) numRecords.
		 *
		 * @param numRecords - Number of records to allocate space for.
		 */
		public RoadConfigurationContainer(int numRecords) {
			// Every slot starts as null and must be filled before any encoder runs, since each one
			// calls a method on every entry.
			elements = new RccPart[numRecords];
		}

		/**
		 * Create a collection and initialize it with (n) elements.
		 *
		 * @param elements_ - Array of elements used to initialize the collection.
		 */
		public RoadConfigurationContainer(RccPart[] elements_) {
			// The caller's array is stored by reference, not copied.
			elements = elements_;
		}

		/**
		 * Return the number of items in the collection.
		 *
		 * @return Length of the collection.
		 */
		public int getLength() {
			return elements.Length;
		}

		/**
		 * Compare this collection with the specified collection for equality.
		 *
		 * @param obj - Collection to be compared with.
		 */
		public override bool Equals(Object obj) {
			if (this == obj) {
				return true;
			}
			if (!(obj is RoadConfigurationContainer)) {
				return false;
			}
			RccPart[] a = ((RoadConfigurationContainer)obj).elements;
			// Two null arrays count as equal, and otherwise entries must match in count, order and
			// null positions.
			if (elements == null && a != null) {
				return false;
			} else if (elements != null && a == null) {
				return false;
			} else if (elements == null && a == null) {
				return true;
			}
			if (elements.Length != a.Length) {
				return false;
			}
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] == null && a[i] != null) {
					return false;
				} else if (a[i] == null && elements[i] != null) {
					return false;
				} else if (a[i] != null || elements[i] != null) {
					if (!elements[i].Equals(a[i])) {
						return false;
					}
				} /* fi */
			} /* rof */
			return true;
		}

		/**
		 * Computes and returns a hash code for this collection.
		 */
		public override int GetHashCode() {
			// Null slots are skipped, so arrays that differ only by nulls in the same places hash
			// alike, in step with Equals.
			int hash = 1;
			if (elements != null) {
				for (int i = 0; i < elements.Length; i++) {
					if (elements[i] != null) {
						hash = 31 * hash + elements[i].GetHashCode();
					}
				} /* rof */
			} /* fi */
			return hash;
		}

		public override Asn1Type[] GetElementValues() {
			Asn1Type[] values = elements;
			return values;
		}

		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			// With explicit tagging the SEQUENCE tag is read here. Otherwise the caller has
			// already read it and passes the length.
			int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			ArrayList v = new ArrayList();
			Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, len);

			RccPart val;

int tag = 0;
int index = 0;

			while (!ctxt.Expired()) {
			  buffer.Context.EventDispatcher.StartElement("elements", index++); 
					 val = new RccPart();
			    val.Decode(buffer, true, tag);
			  buffer.Context.EventDispatcher.EndElement("elements", index);
				v.Add(val);
			} /* elihw */
			// No count check follows, so a SEQUENCE with no content decodes to an empty array.
			elements = new RccPart[v.Count];
			Asn1Util.ToArray(v, elements);

			// Consumes the end-of-contents marker that closes an indefinite-length SEQUENCE.
			if (explicitTagging && len == Asn1Type.INDEFINITE_LENGTH) MatchTag(buffer, Asn1Tag.EOC);
		} /* Decode */


		
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int reslen = 0;
			int len;

			
			// Entries are written last to first and the header afterwards, which matches a buffer
			// that fills from its end.
			for (int e = elements.Length - 1; e >= 0; e--) {
			  buffer.Context.EventDispatcher.StartElement("elements[" + e + "]", -1);

				len = elements[e].Encode(buffer, true);
				reslen += len;

				buffer.Context.EventDispatcher.EndElement("elements[" + e + "]", -1);
			} /* rof */

			if (explicitTagging) {
				reslen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, reslen);
			} /* fi */

			return reslen;
		} /* Encode */



		
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			List<RccPart> v = new List<RccPart>();
			RccPart val;

			buffer.ReadCharacter('[');

			// Input of "[]" gives an empty array, which is accepted here.
			if (buffer.NextCharacterIsNot(']')) {
				for (;;) {
					val = new RccPart();
			    val.Decode(buffer);
					v.Add(val);
					if (!buffer.NextCharacterIs(',')) {
						break;
					} /* fi */
					buffer.ReadCharacter(',');
				} /* rof */
			} /* fi */

			buffer.ReadCharacter(']');

			elements = new RccPart[v.Count];
			v.CopyTo(elements);

		} /* Decode */

		
		public override void Encode(Asn1JsonOutputStream outstream) {

			
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();

			// Commas and indents come only between entries, and the closing bracket goes back at
			// the outer level.
			for (int i = 0, j = elements.Length; i < j; i++) {
				if (i > 0) {
					outstream.Write(',');
					outstream.Indent();
				} /* fi */
				elements[i].Encode(outstream);
			} /* rof */

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');

		} /* Encode */


		
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			//Decode extbit
			bool extBit  = buffer.DecodeBit("extbit");

			int count;
			// The bit must be read first, in the same order Encode writes it. A clear bit means
			// the count was packed against 1..16, and a set bit means it is a general length with
			// no bound.
			if (!extBit) {
				buffer.SetSizeConstraint(1L, 16L);
				count = (int) buffer.DecodeLength();
			}
			else
			  count = (int) buffer.DecodeUnconsLength();
			elements = new RccPart[count];
			for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements", i); 
			  elements[i] = new RccPart();
			  elements[i].Decode(buffer);
			  buffer.Context.EventDispatcher.EndElement("elements", i); 
			} /* rof */

		} /* Decode */

		
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			bool extBit;
			// For example, 3 entries give a clear bit and a length packed in the 1..16 range,
			// while 20 entries, or 0, give a set bit and an unconstrained length.
			if (elements.Length >= 1 && elements.Length <= 16)
				extBit = false;
			else 
				extBit = true;
			
			buffer.EncodeBit(extBit, "extbit");
			if (extBit)
				buffer.EncodeUnconsLength(elements.Length);
			else {			
				// The bound is set only in this branch, just before EncodeLength, to mirror
				// Decode.
				buffer.SetSizeConstraint(1L, 16L);
				buffer.EncodeLength((long) elements.Length);
			}
			
			for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("element", i);
			  elements[i].Encode(buffer);
			  buffer.Context.EventDispatcher.EndElement("element", i);
			} /* rof */

		} /* Encode */

public void DecodeDocument(XmlReader reader) {
    // IsStartElement also skips declarations, comments and whitespace, and the first element it
    // reaches is taken as this list's wrapper.
    reader.Read();
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
}

public void Decode(XmlReader reader, bool asGroup) {
  // In group mode the entries sit directly in the stream with no wrapper. A self-closing wrapper
  // goes to the else branch.
  if (asGroup || !reader.IsEmptyElement) {
    if (!asGroup) {
        reader.Read();
        reader.MoveToContent();

        if(reader.NodeType != XmlNodeType.Element && 
          reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
    
    }

    List<RccPart> v = new List<RccPart>();
    
    // In wrapper mode, any child not named RccPart throws. In group mode such a child ends the
    // list and is left for the caller.
    while (reader.NodeType == XmlNodeType.Element) {
      String localname = reader.LocalName;
      
        if (localname.Equals("RccPart")) {
				RccPart tempVal = new RccPart();
				
				tempVal.Decode(reader, false);
				// After each entry the reader must be on the next tag, so text between entries is
				// rejected.
				reader.MoveToContent();	
					
				if(reader.NodeType != XmlNodeType.Element && 
					reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				
        v.Add(tempVal);
        }
      else if (asGroup)
        break;
      else
        throw new Asn1XmlUnexpElemExc(localname);
    } /* elihw */

    elements = new RccPart[v.Count];
    v.CopyTo(elements);
    
    if (!asGroup)
    {
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        
        // Consumes the wrapper's end tag so the caller carries on after this value.
        reader.Read();
    }
  }
  else
  {
    // An empty wrapper gives a zero-length array, and no size check rejects it.
    elements = new RccPart[0];
    reader.Read();
  }
  
} /* Decode */

		public override void Encode(Asn1XerEncoder buffer, String elemName) {

			if(elemName == null)
				elemName = "RoadConfigurationContainer";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			
			// Each entry is written as an RccPart element, the one child name the XML decoder
			// accepts.
			for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        elements[i].Encode(buffer, "RccPart");
        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			} /* rof */
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);

		} /* Encode */

		/// <summary>
		/// Prints nothing for a null array, and labels each entry with the name plus its index,
		/// such as "v [0]".
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level) {
		if (elements != null) {
			for (int _i = 0; _i < elements.Length; _i++) {
				String _nextVarName = _varName + " [" + _i + "]";
				elements[_i].Print(_out, _nextVarName, _level);
				} /* rof */
			} /* fi */
		}
	}
}
