/*
 * Holds an ordered list of VehicleCharacteristicsFixValues entries as an ASN.1 SEQUENCE OF, and
 * converts it to and from BER, PER, JSON and XML (XER). Each format's Decode or Encode hands every
 * entry to the element type's matching method. Every decoder replaces the elements array with a
 * newly built one. The encoders and getLength read elements without a null check, so the value
 * must be decoded or given an array before it is encoded. Equals and GetHashCode compare by
 * content, and a null entry matches only another null.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class TrailerCharacteristics_equalTo : Asn1SeqOf, Asn1XerDecodeMethod {

    /// <summary>
    /// Runs once, before the first instance or static member of the class is used, so the two
    /// runtime settings taken from _IVIValues are in place before any encoding or decoding.
    /// </summary>
    static TrailerCharacteristics_equalTo() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Entries in order; this stays null until a constructor or decoder assigns an array.
    /// </summary>
    public VehicleCharacteristicsFixValues[] elements;

    public TrailerCharacteristics_equalTo() {
        elements = null;
    }

    /// <summary>
    /// The new array's slots are all null, and each must be filled before encoding because every
    /// encoder calls into each entry.
    /// </summary>
    public TrailerCharacteristics_equalTo(int numRecords) {
        elements = new VehicleCharacteristicsFixValues[numRecords];
    }

    /// <summary>
    /// Keeps a reference to the caller's array, so later changes to that array show through this
    /// object.
    /// </summary>
    public TrailerCharacteristics_equalTo(VehicleCharacteristicsFixValues[] elements_) {
        elements = elements_;
    }

    public int getLength()
    {
        return (elements.Length);
    }

    /// <summary>
    /// Two values are equal when both arrays are null, or when the arrays have the same length and
    /// each position holds either null in both or entries whose Equals returns true.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) return true;
        if (!(obj is TrailerCharacteristics_equalTo)) return false;
        TrailerCharacteristics_equalTo other = (TrailerCharacteristics_equalTo)obj;
        if (elements == null && other.elements != null) return false;
        if (elements != null && other.elements == null) return false;
        if (elements == null && other.elements == null) return true; 
        if (elements.Length != other.elements.Length) return false;
        for (int i=0; i<elements.Length; i++) {
            if (elements[i] == null && other.elements[i] != null) return false;
            if (other.elements[i] == null && elements[i] != null) return false;
            if (other.elements[i] != null || elements[i] != null) {
                if (!((Asn1Type)elements[i]).Equals((Asn1Type)other.elements[i])) return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Starts at 1 and folds in each non-null entry as result = 31*result + hash, skipping null
    /// entries; for entry hashes 5 and 7 the result is 31*(31*1+5)+7 = 1123.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (elements != null) {
            for (int i=0; i<elements.Length; i++) {
                if (elements[i] != null) result = 31*result + elements[i].GetHashCode();
            }
        }
        return result;
    }
    /// <summary>
    /// Returns the elements array itself as Asn1Type[], not a copy, and null when elements is null.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
        Asn1Type [] arrayValues = elements;
        return arrayValues;
    }


    public override void Decode(Asn1BerDecodeBuffer buffer 
                                , bool              explicitTagging
                                , int               implicitLength) 
   {
        // With explicit tagging, the SEQUENCE tag is matched and its length bounds the contents;
        // otherwise the length the caller supplies does.
        int elemLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        ArrayList elemList = new ArrayList(); 
        // The context counts bytes consumed against elemLen, which lets the loop stop at the end
        // of this list's contents.
        Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, elemLen);
        VehicleCharacteristicsFixValues val = null;

        int len = 0;
        int cnt = 0;
        while (!lcxt.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", cnt++);
        val = new VehicleCharacteristicsFixValues();
        // Each entry carries its own tag, so it is decoded with explicit tagging.
        val.Decode(buffer, true, len);
            buffer.Context.EventDispatcher.EndElement("elements", cnt);
             elemList.Add(val);
        }
        // Entries are first collected in a list because their count is only known once the
        // contents run out. After the copy, an explicitly tagged indefinite-length encoding also
        // has its end-of-contents marker read.
        elements = new VehicleCharacteristicsFixValues[elemList.Count];
        ArrayList newElemName = elemList;
        Asn1Util.ToArray((ICollection)newElemName, (object[])elements);

        /* 
         * If an end-of-contents encoding
         */
        if (explicitTagging && elemLen == LENGTH_INDEF) MatchTag(buffer, Asn1Tag.EOC);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, 
                               bool explicitTagging) 
    {
        int totalLen = 0;
        
        // Entries are written from last to first, and the SEQUENCE tag and length are added after
        // them, which matches a buffer that fills from its end backward. The return value is every
        // byte written, including the tag and length when explicitTagging is true.
        for (int i = elements.Length - 1; i >= 0; i--) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            int elemLen = elements[i].Encode(buffer, true);
            totalLen += elemLen;
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        }
        if (explicitTagging) {
            totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
        }
        return totalLen;
    }


    public override void Decode(Asn1JsonDecodeBuffer buffer) {
	  List<VehicleCharacteristicsFixValues> elemList = new List<VehicleCharacteristicsFixValues>();
	  // Reads '[' and then, unless ']' follows at once, decodes entries until no comma follows;
	  // "[]" yields an empty array.
	  buffer.ReadCharacter('[');
	  if (buffer.NextCharacterIsNot(']')) {
	  	while (true) {
	  	   VehicleCharacteristicsFixValues val_ = new VehicleCharacteristicsFixValues();
	  	   val_.Decode(buffer);
	  	   elemList.Add(val_);
	        if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(','); else break;
	  	} 	  
	  }
	  buffer.ReadCharacter(']');
	  elements = new VehicleCharacteristicsFixValues[elemList.Count];
	  elemList.CopyTo(elements);
    }

    /// <summary>
    /// Writes '[', then the entries separated by commas, each on its own indented line, then ']'
    /// back at the outer level.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
	  outstream.Write('[');
	  outstream.IncrLevel();
	  outstream.Indent();
	  for (int i = 0; i < elements.Length; i++) {
	  	if (i > 0) {outstream.Write(','); outstream.Indent();}
	  	elements[i].Encode(outstream);
	  }
	  outstream.DecrLevel();
	  outstream.Indent();
	  outstream.Write(']');
    }

   public override void Decode(Asn1PerDecodeBuffer buffer) {
     int numElements;
     // The leading bit selects the length form: 0 means a count within the 1..4 size range, and 1
     // means an unconstrained length.
     if (buffer.DecodeBit("extbit") == false) {
       buffer.SetSizeConstraint(1, 4);
       numElements = (int)buffer.DecodeLength();
     }
     else
       numElements = (int)buffer.DecodeUnconsLength();

	elements = new VehicleCharacteristicsFixValues[numElements];
	for (int i = 0; i < elements.Length; i++) {
	   buffer.Context.EventDispatcher.StartElement("elements", i);
	   elements[i] = new VehicleCharacteristicsFixValues();
	   elements[i].Decode(buffer);
	   buffer.Context.EventDispatcher.EndElement("elements", i);
	}
   }

   public override void Encode(Asn1PerEncodeBuffer buffer) {
     bool extbit;
     // A count of 1 to 4 is sent with the bit set to 0 and a constrained length; any other count,
     // such as 0 or 5, sets the bit and uses an unconstrained length, mirroring the PER decoder.
     if (elements.Length >= 1 && elements.Length <= 4) extbit = false;
     else extbit = true;

     buffer.EncodeBit(extbit, "extbit");
     if (extbit) 
       buffer.EncodeUnconsLength(elements.Length);
     else { 
       buffer.SetSizeConstraint(1, 4);
       buffer.EncodeLength(elements.Length); 
     }

	for (int i = 0; i < elements.Length; i++) {
	   buffer.Context.EventDispatcher.StartElement("element", i);
	   elements[i].Encode(buffer);
	   buffer.Context.EventDispatcher.EndElement("element", i);
	}
     
   }


    /// <summary>
    /// Moves onto the first node and requires a start tag there before the list is decoded from it.
    /// </summary>
    public void DecodeDocument(XmlReader reader) {
	// Read next XML node
	reader.Read();
	if (!reader.IsStartElement())
		throw new Asn1Exception("start tag" + " expected");
	Decode(reader, false);
    }

    /// <summary>
    /// An empty element only advances the reader and yields an empty array; otherwise each
    /// child element becomes one entry.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
	if (!reader.IsEmptyElement) {
		// Read next XML node
		reader.Read();
		reader.MoveToContent();
		// After the opening tag, the content must be a child element or the closing tag, so text
		// at that point is rejected.
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
			throw new XmlException("tag expected");

		List<VehicleCharacteristicsFixValues> elemList = new List<VehicleCharacteristicsFixValues>();

	        while(reader.NodeType == XmlNodeType.Element) {
			VehicleCharacteristicsFixValues val_ = new VehicleCharacteristicsFixValues();
			val_.Decode(reader, true);
			// Skips whitespace and similar nodes after each child, so the loop tests the next real
			// tag.
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element
				&& reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			elemList.Add(val_);
		}
		elements = new VehicleCharacteristicsFixValues[elemList.Count];
		elemList.CopyTo(elements);

		if (reader.NodeType == XmlNodeType.Element) 
			throw new Asn1XmlUnexpElemExc(reader.LocalName);
		// Consumes the list's closing tag, leaving the reader just past this element.
		reader.Read();
	} else {
		elements = new VehicleCharacteristicsFixValues[0];
		// Read next XML node
		reader.Read();
	}
    }      

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
         // A null name falls back to "SEQUENCE_OF", and entries are written with an empty name
         // inside the single wrapping element.
         if (elemName == null) elemName = "SEQUENCE_OF";
        buffer.EncodeStartElement(elemName);
	  buffer.IncrLevel();
	  for (int i = 0; i < elements.Length; i++) {
  		buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
  		elements[i].Encode(buffer, "");
  		buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
	  }
	  buffer.DecrLevel();
       buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Prints each entry under the given name plus " [i]", so "v" becomes "v [0]", "v [1]"; a null
    /// array prints nothing.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
       if (elements != null) {

         for (int i = 0; i < elements.Length; i++) {
           String newVarName = _varName + " [" + i + "]";
           elements[i].Print(_out, newVarName, _level);
         }
       }
    }

    /// <summary>
    /// Gives the ASN.1 type category, not the class name.
    /// </summary>
    public String AsnTypeName {
      get { return "SEQUENCE OF" ; }
    }

}  /*-- TrailerCharacteristics_equalTo --*/
}
