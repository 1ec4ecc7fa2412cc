/*
 * Holds a list of RegionalExtension values and converts it to and from BER, JSON, PER and XML
 * text. Each codec builds or walks the public elements array and hands every entry to the matching
 * RegionalExtension method, so this class only handles counts, brackets, tags and order. The BER,
 * JSON and XML paths throw Asn1ConsVioException unless the list has 1 to 4 entries, and PER passes
 * the same bounds to the buffer as a size constraint. Decoders replace elements with a new array,
 * while encoders and Print read it as it is.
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
	 * Class for RestrictionUserType_regional sequence.
	 *
	 * <pre>
	 *  RestrictionUserType_regional ::= SEQUENCE OF
	 *  RegionalExtension
	 * </pre>
	 */
	public class RestrictionUserType_regional : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Runs once before the type is first used and passes the key and location values held in
		/// _DSRCValues to the base-class setters.
		/// </summary>
		static RestrictionUserType_regional() {
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);
		}

		/**
		 * The collection of elements.
		 */
		public RegionalExtension[] elements;

		/// <summary>
		/// Reports the generic ASN.1 kind "SEQUENCE OF" rather than the type's own name.
		/// </summary>
		public string AsnTypeName {
			get {
				return "SEQUENCE OF";
			}
		}

		/**
		 * Create an empty collection.
		 */
		public RestrictionUserType_regional() {
		}

		/**
		 * Create an collection and allocate space for (n) numRecords.
		 *
		 * @param numRecords - Number of records to allocate space for.
		 */
		public RestrictionUserType_regional(int numRecords) {
			// Every slot starts as null, and each encoder calls a method on every entry, so all
			// slots must be filled before encoding.
			elements = new RegionalExtension[numRecords];
		}

		/**
		 * Create a collection and initialize it with (n) elements.
		 *
		 * @param elements_ - Array of elements used to initialize the collection.
		 */
		public RestrictionUserType_regional(RegionalExtension[] elements_) {
			// The caller's array is stored by reference, so later changes to it show up in this
			// object.
			elements = elements_;
		}

		/**
		 * Return the number of items in the collection.
		 *
		 * @return Length of the collection.
		 */
		public int getLength() {
			// Throws NullReferenceException when elements was never set, for example after the
			// parameterless constructor.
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
			if (!(obj is RestrictionUserType_regional)) {
				return false;
			}
			RegionalExtension[] a = ((RestrictionUserType_regional)obj).elements;
			// Two null arrays count as equal, but a null array and a non-null array do not.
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
			// Entries are compared position by position, so the same values in a different order
			// are unequal, and a null slot matches only a null slot.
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
			// Uses the 31-multiplier scheme: for entries hashing to 5 and 7, hash = 31*(31*1+5)+7
			// = 1123. Null slots are skipped, and equal arrays have nulls in the same places, so
			// this stays consistent with Equals.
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
			// Returns the same array, not a copy, typed as the runtime base type through array
			// covariance.
			Asn1Type[] values = elements;
			return values;
		}

		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			// With explicit tagging, the SEQUENCE tag is read here and its length is used.
			// Otherwise the caller has already read the tag and passes the length in.
			int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			ArrayList v = new ArrayList();
			Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, len);

			RegionalExtension val;

int tag = 0;
int index = 0;

			while (!ctxt.Expired()) {
			  buffer.Context.EventDispatcher.StartElement("elements", index++); 
					 val = new RegionalExtension();
			    // Each entry is decoded with its own explicit tag, and tag stays 0 as the
			    // implicit-length argument.
			    val.Decode(buffer, true, tag);
			  buffer.Context.EventDispatcher.EndElement("elements", index);
				v.Add(val);
			} /* elihw */
			// The size check runs only after every entry has been read, so a list with 0 or 5
			// entries is fully decoded before the exception is thrown.
			elements = new RegionalExtension[v.Count];
			Asn1Util.ToArray(v, elements);

			/************************************************/
			/* Check the components against the constraints */
			/************************************************/

			if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);

			// An indefinite-length SEQUENCE ends with an end-of-contents marker, which must be
			// consumed so the buffer position lands after this value.
			if (explicitTagging && len == Asn1Type.INDEFINITE_LENGTH) MatchTag(buffer, Asn1Tag.EOC);
		} /* Decode */


		
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int reslen = 0;
			int len;

			/* CONSTRAINT check */
			if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);
			
			// Entries are written last to first, and the header is written after the contents,
			// which matches a buffer that fills from its end. The entries therefore come out in
			// array order behind the tag and length.
			for (int e = elements.Length - 1; e >= 0; e--) {
			  buffer.Context.EventDispatcher.StartElement("elements[" + e + "]", -1);

				len = elements[e].Encode(buffer, true);
				reslen += len;

				buffer.Context.EventDispatcher.EndElement("elements[" + e + "]", -1);
			} /* rof */

			if (explicitTagging) {
				// At this point reslen is the content length, so it serves as the length field and
				// as the base of the total. For example, entries of 10 and 12 bytes give a length
				// of 22 plus the header bytes.
				reslen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, reslen);
			} /* fi */

			return reslen;
		} /* Encode */



		
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			List<RegionalExtension> v = new List<RegionalExtension>();
			RegionalExtension val;

			buffer.ReadCharacter('[');

			// Input of "[]" skips the loop and gives zero entries, which then fails the size
			// check.
			if (buffer.NextCharacterIsNot(']')) {
				for (;;) {
					val = new RegionalExtension();
			    val.Decode(buffer);
					v.Add(val);
					// Entries are read until no comma follows, so a comma must be followed by
					// another entry.
					if (!buffer.NextCharacterIs(',')) {
						break;
					} /* fi */
					buffer.ReadCharacter(',');
				} /* rof */
			} /* fi */

			buffer.ReadCharacter(']');

			elements = new RegionalExtension[v.Count];
			v.CopyTo(elements);

			/************************************************/
			/* Check the components against the constraints */
			/************************************************/

			if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);

		} /* Decode */

		
		public override void Encode(Asn1JsonOutputStream outstream) {
			/* CONSTRAINT check */
			if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);

			
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();

			// Each entry after the first gets a comma and a fresh indented line. The IncrLevel
			// before and DecrLevel after put the entries one level deeper and the closing bracket
			// back at the outer level.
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
			// The 1..4 bound tells DecodeLength how the count is packed. Unlike
			// RoadConfigurationContainer, no extension bit comes before the count.
			buffer.SetSizeConstraint(1L, 4L);
			
			int count = (int) buffer.DecodeLength();
			// The decoded count sizes the array before any entry is read, and the entries then
			// follow one after another.
			elements = new RegionalExtension[count];
			for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements", i); 
			  elements[i] = new RegionalExtension();
			  elements[i].Decode(buffer);
			  buffer.Context.EventDispatcher.EndElement("elements", i); 
			} /* rof */

		} /* Decode */

		
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// Must set the same 1..4 bound as Decode, or the packed count would be read back
			// differently.
			buffer.SetSizeConstraint(1L, 4L);
			
			buffer.EncodeLength((long) elements.Length);
			for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("element", i);
			  elements[i].Encode(buffer);
			  buffer.Context.EventDispatcher.EndElement("element", i);
			} /* rof */

		} /* Encode */

public void DecodeDocument(XmlReader reader) {
    reader.Read();
    // IsStartElement also skips declarations, comments and whitespace, and the first element it
    // reaches is treated as this list's wrapper.
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
}

public void Decode(XmlReader reader, bool asGroup) {
  // asGroup means the entries sit directly in the current stream with no wrapper element.
  // Otherwise the reader is on the wrapper's start tag, and a self-closing wrapper goes to the
  // else branch.
  if (asGroup || !reader.IsEmptyElement) {
    if (!asGroup) {
        // Steps inside the wrapper to its first child or, when it has no children, to its end tag.
        reader.Read();
        reader.MoveToContent();

        if(reader.NodeType != XmlNodeType.Element && 
          reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
    
    }

    List<RegionalExtension> v = new List<RegionalExtension>();
    
    // The loop stops at the first non-element node, normally the wrapper's end tag. A child with
    // any name other than RegionalExtension throws, except in group mode, where it ends the list
    // and is left for the caller.
    while (reader.NodeType == XmlNodeType.Element) {
      String localname = reader.LocalName;
      
        if (localname.Equals("RegionalExtension")) {
				RegionalExtension tempVal = new RegionalExtension();
				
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

    elements = new RegionalExtension[v.Count];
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
    // An empty wrapper gives zero entries, which then fails the 1..4 check below.
    elements = new RegionalExtension[0];
    reader.Read();
  }
  
  /************************************************/
  /* Check the components against the constraints */
  /************************************************/
  
  if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);
  
} /* Decode */

		public override void Encode(Asn1XerEncoder buffer, String elemName) {

			if(elemName == null)
				elemName = "SEQUENCE_OF";

			// Each entry is written inside this element as a RegionalExtension element, the one
			// child name the XML decoder accepts.
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			/* CONSTRAINT check */
			if (elements.Length < 1 || elements.Length > 4) throw new Asn1ConsVioException("elements.Length", elements.Length);
			
			for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        elements[i].Encode(buffer, "RegionalExtension");
        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			} /* rof */
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);

		} /* Encode */

		/// <summary>
		/// Prints nothing for a null array. Each entry is labelled with the given name plus its
		/// index, such as "v [0]", at the same level as the list.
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
