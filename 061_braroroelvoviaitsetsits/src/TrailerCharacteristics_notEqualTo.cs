/*
 * Stores an ordered array of VehicleCharacteristicsFixValues entries as an ASN.1 SEQUENCE OF, with
 * codecs for BER, PER, JSON and XML (XER). Each codec passes every entry on to the element type's
 * own Decode or Encode for that format. Decoding always builds a fresh elements array. Encoding
 * and getLength dereference elements directly, so an instance needs an array, from a constructor
 * or a decode, before it is encoded. Equality and hashing go by content, and a null entry matches
 * only another null.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class TrailerCharacteristics_notEqualTo : Asn1SeqOf, Asn1XerDecodeMethod {

    /// <summary>
    /// Executes once, before the class is first used, so the runtime receives its two _IVIValues
    /// settings ahead of any codec call.
    /// </summary>
    static TrailerCharacteristics_notEqualTo() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Entries in order; this is null until a constructor or a decoder assigns an array.
    /// </summary>
    public VehicleCharacteristicsFixValues[] elements;

    public TrailerCharacteristics_notEqualTo() {
        elements = null;
    }

    /// <summary>
    /// Every slot of the new array is null and must be filled before encoding, since each encoder
    /// calls into each entry.
    /// </summary>
    public TrailerCharacteristics_notEqualTo(int numRecords) {
        elements = new VehicleCharacteristicsFixValues[numRecords];
    }

    /// <summary>
    /// Holds the caller's array by reference, so later edits to that array show through this
    /// object.
    /// </summary>
    public TrailerCharacteristics_notEqualTo(VehicleCharacteristicsFixValues[] elements_) {
        elements = elements_;
    }

    public int getLength()
    {
        return (elements.Length);
    }

    /// <summary>
    /// Equal when both arrays are null, or when the lengths match and each position holds null on
    /// both sides or entries whose Equals is true.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) return true;
        if (!(obj is TrailerCharacteristics_notEqualTo)) return false;
        TrailerCharacteristics_notEqualTo other = (TrailerCharacteristics_notEqualTo)obj;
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
    /// Begins at 1 and folds in each non-null entry as result = 31*result + hash, skipping nulls;
    /// for entry hashes 2 and 3 the result is 31*(31*1+2)+3 = 1026.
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
    /// Hands back the elements array itself as Asn1Type[], not a copy, and null when elements is
    /// null.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
        Asn1Type [] arrayValues = elements;
        return arrayValues;
    }


    public override void Decode(Asn1BerDecodeBuffer buffer 
                                , bool              explicitTagging
                                , int               implicitLength) 
   {
        // Explicit tagging reads the SEQUENCE tag and uses its length; otherwise the caller's
        // implicitLength limits the contents.
        int elemLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        ArrayList elemList = new ArrayList(); 
        // The context tracks consumed bytes against elemLen, so the loop ends where this list's
        // contents end.
        Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, elemLen);
        VehicleCharacteristicsFixValues val = null;

        int len = 0;
        int cnt = 0;
        while (!lcxt.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", cnt++);
        val = new VehicleCharacteristicsFixValues();
        // Each entry is decoded with its own tag, so explicit tagging is passed as true.
        val.Decode(buffer, true, len);
            buffer.Context.EventDispatcher.EndElement("elements", cnt);
             elemList.Add(val);
        }
        // The count is known only after the contents are exhausted, so entries are gathered in a
        // list first. An explicitly tagged indefinite-length encoding then has its end-of-contents
        // marker matched.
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
        
        // Entries go from last to first, and the SEQUENCE tag and length come after them, which
        // fits a buffer written from its end toward the front. The returned total counts all bytes
        // written, including the tag and length under explicit tagging.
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
	  // Expects '[' and, unless ']' comes next, decodes comma-separated entries until no comma
	  // follows; "[]" gives an empty array.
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
    /// Emits '[', then the entries on indented lines separated by commas, then ']' at the outer
    /// indent.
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
     // The first bit picks the length form: 0 means a count in the 1..4 size range, and 1 means an
     // unconstrained length.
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
     // Counts from 1 to 4 use bit 0 and a constrained length; any other count, such as 0 or 6,
     // uses bit 1 and an unconstrained length, matching what the PER decoder expects.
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
    /// Advances to the first node and requires a start tag there before decoding the list from it.
    /// </summary>
    public void DecodeDocument(XmlReader reader) {
	// Read next XML node
	reader.Read();
	if (!reader.IsStartElement())
		throw new Asn1Exception("start tag" + " expected");
	Decode(reader, false);
    }

    /// <summary>
    /// For an empty element the reader just moves on and elements becomes an empty array; each
    /// child element otherwise adds one item.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
	if (!reader.IsEmptyElement) {
		// Read next XML node
		reader.Read();
		reader.MoveToContent();
		// The opening tag must be followed by a child element or the closing tag, so text in that
		// position is rejected.
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
			throw new XmlException("tag expected");

		List<VehicleCharacteristicsFixValues> elemList = new List<VehicleCharacteristicsFixValues>();

	        while(reader.NodeType == XmlNodeType.Element) {
			VehicleCharacteristicsFixValues val_ = new VehicleCharacteristicsFixValues();
			val_.Decode(reader, true);
			// Moves past whitespace and similar nodes after each child, so the loop condition sees
			// the next real tag.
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
		// Reads past the closing tag of the list, leaving the reader after this element.
		reader.Read();
	} else {
		elements = new VehicleCharacteristicsFixValues[0];
		// Read next XML node
		reader.Read();
	}
    }      

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
         // When no name is given, "SEQUENCE_OF" is used, and each entry is written with an empty
         // name inside that one element.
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
    /// Each entry is printed under the given name with " [i]" appended, so "t" becomes "t [0]", "t
    /// [1]"; a null array prints nothing.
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
    /// Returns the ASN.1 type category, not the class name.
    /// </summary>
    public String AsnTypeName {
      get { return "SEQUENCE OF" ; }
    }

}  /*-- TrailerCharacteristics_notEqualTo --*/
}
