/*
 * Holds a SEQUENCE OF Text values in the public elements array and converts it to and from BER,
 * JSON, PER and XER (XML), in each case by looping over the array and passing every item to Text's
 * own coder. Decoders build a fresh array sized to the items actually read, while encoders and
 * getLength use elements as it stands. The encoders, getLength and the Text loop in GetHashCode
 * read elements without a null check, so it must be set first. PER limits the count to 1 through 4
 * unless the extension bit is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class TcPart_text : Asn1SeqOf, Asn1XerDecodeMethod {

	public string AsnTypeName { get { return "SEQUENCE OF"; } }

	public Text[] elements;

   /// <summary>
   /// Runs once before the class is first used, passing the key and licence location from
   /// _IVIValues to Asn1Type.
   /// </summary>
   static TcPart_text() {
	  Asn1Type._SetKey2(_IVIValues._rtkey);
	  Asn1Type._SetLicLocation(_IVIValues._licLocation);
   }

	/**
	 *  Default constructor
	 **/
	public TcPart_text () : base() {
		elements = null;
   }


	/**
	 *  Constructor that sets the size of the elements array
	 **/
	public TcPart_text (int numRecords) {
		elements = new Text[numRecords];
	}

	public TcPart_text (Text[] elements_) {
		elements = elements_;
   }


	public int getLength() {
		return elements.Length;
	}


	/// <summary>
	/// Two instances match when both arrays are null, or when both have the same length and equal
	/// items at each index. A null array never equals an empty one.
	/// </summary>
	public override bool Equals(Object obj) {

		if (this == obj) {
			return true;
		}

		if (!(obj is TcPart_text)) {
			return false;
		}

		TcPart_text original = (TcPart_text)obj;


		Text [] elements_ = original.elements;

		if (this.elements == null && elements_ != null) {
			return false;
		}

		if (this.elements != null && elements_ == null) {
			return false;
		}

		if (this.elements == null && elements_ == null) {
			// OK, proceed to next element
		}
		else {
			if (this.elements.Length != elements_.Length) {
				return false;
			}



		    for (int i = 0; i < this.elements.Length; i++) {
			    if (this.elements[i] == null && elements_[i] != null) {
					return false;
			    }
			    if (this.elements[i] != null && elements_[i] == null) {
					return false;
			    }
			    if (this.elements[i] != null || elements_[i] != null) {
					if (!(this.elements[i].Equals(elements_[i]))) {
						return false;
					}
			    }
		    }
		}



		return true;

	}



	/// <summary>
	/// Null items are skipped and a null array gives 1, the same as an empty array. Example: items
	/// hashing to 5 and 7 give 31*1+5 = 36, then 31*36+7 = 1123.
	/// </summary>
	public override int GetHashCode() {

		int result = 1;

		if (this.elements != null) {
			for (int i = 0; i < this.elements.Length; i++) {
				if (this.elements[i] != null) {
					result = 31 * result + this.elements[i].GetHashCode();
				}
			}
		}


		return result;

	}



	public override Asn1Type[] GetElementValues() {

   		Asn1Type[] values = this.elements;

		return values;
	}


   // Decode (BER encoding)
   public override void Decode( Asn1BerDecodeBuffer buffer,
                                bool explicitTagging,
                                int implicitLength) {


      // With explicit tagging the SEQUENCE tag is matched and its length is used. Otherwise the
      // caller has already read the tag, and implicitLength bounds the content.
      int len = explicitTagging ?
         Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

      ArrayList elementList = new ArrayList();

      Asn1BerDecodeContext elementContext =
         new Asn1BerDecodeContext(buffer, len);
      Text elementValue;
      int elementLen;



		int elementIndex = 0;

		// Items are decoded one after another until the length is used up, so the count comes from
		// the data and may be zero.
		while (!elementContext.Expired()) {

			buffer.Context.EventDispatcher.StartElement("elements",elementIndex++);




			elementValue = new Text();

			elementLen = 0;
			((Asn1Type)elementValue).Decode(buffer, true, elementLen);

			buffer.Context.EventDispatcher.EndElement("elements",elementIndex);

    		elementList.Add(elementValue);
		}



		// allocate array
		elements = new Text[elementList.Count];
		ArrayList Source = elementList;
		Object[] Dest = elements;
		Asn1Util.ToArray(Source, Dest);


      // An indefinite length ends with an end-of-contents marker, which has to be read past here.
      if (explicitTagging) {
		  if (len == Asn1Type.INDEFINITE_LENGTH) {
			  Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		  }
      }
   }

   // Encode (BER encoding)
   public override int Encode(Asn1BerEncodeBuffer buffer,
                              bool explicitTagging) {
      int totalLen = 0;

      int len;


      {
         int seqIndex;
      	// Items are encoded from the last to the first, and the SEQUENCE tag and length are added
      	// after their total is known. This gives the right order only for a buffer that fills from
      	// its end.
      	for (seqIndex = elements.Length - 1;
         	seqIndex >= 0;
         	seqIndex--) {

			buffer.Context.EventDispatcher.StartElement( "elements" +"[" + seqIndex +"]",-1);



			len = elements[seqIndex].Encode(buffer, true);

			totalLen += len;


			buffer.Context.EventDispatcher.EndElement( "elements" +"[" + seqIndex +"]",-1);

      	}
      }


      if (explicitTagging) {
         totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
      }

      return totalLen;

   }

   // Decode (JSON encoding)
   public override void Decode(Asn1JsonDecodeBuffer buffer) {
	List<Text> elements_ = new List<Text>();

	// Expects a JSON array: '[' then items separated by commas then ']'. An empty "[]" skips the
	// loop and gives a zero-length array.
	buffer.ReadCharacter('[');

	if (buffer.NextCharacterIsNot(']')) {
		while (true) {

			Text element = new Text();
			((Asn1Type)element).Decode(buffer);

			elements_.Add(element);

			if (buffer.NextCharacterIs(',')) {
				buffer.ReadCharacter(',');
			} else {
				break;
			}
		}
	}
	buffer.ReadCharacter(']');

	elements = new Text[elements_.Count];
	elements_.CopyTo(this.elements);

   }

   // Encode (JSON encoding)
   public override void Encode(Asn1JsonOutputStream outstream) {

	outstream.Write('[');
	outstream.IncrLevel();

	outstream.Indent();

	// Commas and indents go only between items, so one item is written without a trailing comma.
	for (int i=0; i < elements.Length; i++) {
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


   // Decode (PER encoding)
   public override void Decode(Asn1PerDecodeBuffer buffer) {
      const short sizeLowerBound = 1;
      const short sizeUpperBound = 4;
      int elementCount;

      // A clear extension bit means the count lies within 1 to 4 and is read as a constrained
      // length. A set bit means an unconstrained length, which may be any count.
      bool extBit = buffer.DecodeBit("extbit");
      if (!extBit) {
		buffer.SetSizeConstraint( sizeLowerBound, sizeUpperBound);
		elementCount = (int)buffer.DecodeLength();
      }
      else {
		elementCount = (int)buffer.DecodeUnconsLength();
      }

      elements = new Text[elementCount];

      for (int i = 0; i < elements.Length; i++) {

			buffer.Context.EventDispatcher.StartElement("elements",i);



			elements[i] = new Text();
			elements[i].Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("elements",i);

      }

   }

   // Encode (PER encoding)
   public override void Encode(Asn1PerEncodeBuffer buffer) {
      const short sizeLowerBound = 1;
      const short sizeUpperBound = 4;
      bool extended;

      // Example: 3 items give a clear bit and a constrained length. 0 or 6 items fall outside 1 to
      // 4, so the bit is set and an unconstrained length is written.
      if (elements.Length >= sizeLowerBound && elements.Length <= sizeUpperBound) {
		extended = false;
      } else {
		extended = true;
      }

      buffer.EncodeBit(extended, "extbit");

      if (extended) {
		buffer.EncodeUnconsLength(elements.Length);
      } else {
		buffer.SetSizeConstraint(sizeLowerBound, sizeUpperBound);
		buffer.EncodeLength(elements.Length);
      }



      for (int i = 0; i < elements.Length; i++) {


			buffer.Context.EventDispatcher.StartElement("element",i);


			elements[i].Encode(buffer);


			buffer.Context.EventDispatcher.EndElement("element",i);


      }

   }

   /// <summary>
   /// Moves the reader to the document's first node and requires a start tag there before decoding
   /// it as the whole sequence.
   /// </summary>
   public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {
         throw new Asn1Exception("start tag expected");
      }

      this.Decode(reader, false);
   }

   /// <summary>
   /// When asGroup is false, the reader is on the sequence's own start tag, which this method reads
   /// past along with its end tag. When true, the items are read in place, and reading stops at the
   /// first element whose name is not "Text".
   /// </summary>
   public void Decode(System.Xml.XmlReader reader, bool asGroup) {

      // An empty element such as <SEQUENCE_OF/> is only skipped by the else branch and yields an
      // empty array.
      if (asGroup == true || !reader.IsEmptyElement) {

			if (asGroup == false) {
				reader.Read();
				reader.MoveToContent();

				if (reader.NodeType != System.Xml.XmlNodeType.Element  &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				throw new System.Xml.XmlException("tag expected");
				}
			}


			System.Collections.Generic.List<Text> elementList = new System.Collections.Generic.List<Text>();
			Text elementValue;


			while (reader.NodeType == System.Xml.XmlNodeType.Element) {
				String tagName_unique = reader.LocalName;
				if (tagName_unique.Equals("Text") == true) {
					elementValue = new Text();
					((Asn1XerDecodeMethod)elementValue).Decode(reader, false);

					// Each Text decode must leave the reader on another element or on an end tag,
					// or the XML is rejected.
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element  &&
					 reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					 	throw new System.Xml.XmlException("tag expected");
					}

					elementList.Add(elementValue);
					continue;
				}
				else if (asGroup) {
					break;
				}
				else
				{
				throw new Asn1XmlUnexpElemExc(tagName_unique);
				}
			}


			this.elements = new Text[elementList.Count];
			elementList.CopyTo(this.elements);


			// Outside a group the loop can only end on a non-element node, which must be the
			// closing tag. The branch that throws on an element is a guard, and the final Read
			// consumes the closing tag.
			if (!asGroup) {
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}

				reader.Read();
				return;
        	}
      } else {
		    this.elements = new Text[0];
		    reader.Read();
      }

   }

   // Encode (XER encoding)
   public override void Encode(Asn1XerEncoder buffer,  String elemName) {

	// When no name is given, the wrapper element defaults to SEQUENCE_OF. Every item is written as
	// a child named Text, matching what the XML decoder accepts.
	if (elemName == null) {
		elemName = "SEQUENCE_OF";
	}


      buffer.EncodeStartElement(elemName);

		((Asn1XmlXerEncoder)buffer).IncrLevel ();


		for (int i = 0; i < elements.Length; i++) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements" +"[" + i +"]",-1);


			elements[i].Encode(buffer,"Text");


			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements" +"[" + i +"]",-1);

	  	}


		((Asn1XmlXerEncoder)buffer).DecrLevel ();

      buffer.EncodeEndElement(elemName);

   }

   /// <summary>
   /// Prints each item under the name "_varName [i]" at the same level. A null array prints
   /// nothing.
   /// </summary>
   public override void Print(System.IO.TextWriter _out,
                              String _varName, int _level) {
      if (elements != null) {
		for (int varNameIndex = 0;
        	varNameIndex < elements.Length; varNameIndex++) {

			String var_ = _varName + " [" +varNameIndex + "]";

			((Asn1Type)elements[varNameIndex]).Print(_out, var_, _level);
		}
      }
   }

} // end class TcPart_text

} // end namespace braroro.elvovia.its.etsi.ts
