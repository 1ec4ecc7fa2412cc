using System;
using System.IO;
using System.Collections;

using System.Xml;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

/**
 * SEQUENCE OF
 **/
public class IVIManagementContainer_connectedIviStructures : Asn1SeqOf, Asn1XerDecodeMethod {
    /// <summary>
    /// Reports the ASN.1 construct name rather than a type name, since this list type is an inner
    /// SEQUENCE OF that is not named on its own.
    /// </summary>
    public String AsnTypeName {
        get {
            return "SEQUENCE OF";
        }
    }

    /// <summary>
    /// Registers the runtime key and licence location shared by the generated IVI types, once,
    /// before any instance of this type is used.
    /// </summary>
    static IVIManagementContainer_connectedIviStructures() {
        _SetKey2(_IVIValues._rtkey);
        _SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Holds 1 to 8 identifiers when encoded or decoded; every encoder and decoder checks or
    /// enforces that size range. May be null only before the first decode or assignment.
    /// </summary>
    public IviIdentificationNumber[] elements;

    
    /// <summary>
    /// Leaves elements null, so getLength and every Encode will throw until elements is assigned or
    /// decoded.
    /// </summary>
    public IVIManagementContainer_connectedIviStructures() {
    	elements = null;
    }
    /// <summary>
    /// Creates numRecords null slots; each slot must be filled before encoding, because the
    /// encoders call Encode on every element.
    /// </summary>
    public IVIManagementContainer_connectedIviStructures(int numRecords) {
    	elements = new IviIdentificationNumber[numRecords];
    }
    /// <summary>
    /// Stores the caller's array reference as given, so later changes to that array show up in this
    /// object.
    /// </summary>
    public IVIManagementContainer_connectedIviStructures(IviIdentificationNumber[] elements_) {
    	elements = elements_;
    }

    /// <summary>
    /// Throws if elements is still null, as after the parameterless constructor.
    /// </summary>
    public int getLength() {
    	return elements.Length;
    }
    
    /**
     * Determine if two objects are equivalent.  Overrides Equals
     *   method of System.Object.
     * @param obj The reference object with which to compare.
     * @return True or false.
     */
    public override Boolean Equals (Object obj) {
        // A reference match short-cuts the element-by-element comparison.
        if (this == obj)
            return true;

		if (!(obj is IVIManagementContainer_connectedIviStructures))
            return false;

        IVIManagementContainer_connectedIviStructures seqof = (IVIManagementContainer_connectedIviStructures)obj;
        IviIdentificationNumber[] myElements = seqof.elements;
        
        // The three null checks treat two null arrays as equal and one null array as unequal.
        if ((elements == null) && (myElements != null))
            return false;
        if ((elements != null) && (myElements == null))
            return false;
        if ((elements == null) && (myElements == null))
            return true;
        
        // Order matters: two lists holding the same identifiers in a different order are not
        // equal.
        if (elements.Length != myElements.Length)
            return false;
        for (int i=0; i!=elements.Length; i++) {
            if ((elements[i] == null) && (myElements[i] != null))
                return false;
            if ((myElements[i] == null) && (elements[i] != null))
                return false;
            // At this point both slots are non-null or both are null; only the non-null pair is
            // compared with Equals.
            if ((myElements[i] != null) || (elements[i] != null)) {
                if (!elements[i].Equals(myElements[i]))
                    return false;
            }
        }

        return true;
    }

    /**
     * Calculate a hash code value for the object.  Objects
     *   which are equal will also have the same hashcode.
     *   Overrides GetHashCode method of System.Object.
     * @return Integer hash value.
     */
    public override int GetHashCode()
    {
        // Null slots are skipped rather than hashed, so a null array and an array of only nulls
        // both hash to 1. For two elements with hashes 5 and 7 the result is 31 * (31 * 1 + 5) + 7
        // = 1123.
        int result = 1;
        if (elements != null) {
            for (int i=0; i<elements.Length; i++) {
                if (elements[i] != null)
                    result = 31 * result + elements[i].GetHashCode();
            }
        }
        return result;
    }

    /**
     * Return array of Asn1Type component values.
     * @return Asn1Type[] The element array.
     */
    public override Asn1Type[] GetElementValues()
    {
        // Returns the live array, not a copy.
        Asn1Type[] list = elements;
        return list;
    }


    // BER Methods

    /**
     * This method performs BER decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     * @param explicitTagging True if tagging has not been switched to implicit.
     * @param implicitLength The length of the type if tagging has been set to
     *               implicit.
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int llen;

        // With implicit tagging the caller has already read the tag, so only the supplied length
        // is used.
        if (explicitTagging)
            llen = MatchTag (buffer, Asn1Tag.SEQUENCE);
        else
            llen = implicitLength;
        ArrayList list = new ArrayList();

        // The context marks the end of the SEQUENCE contents, either by its definite length or by
        // an end-of-contents marker, so the loop reads elements until that point is reached.
        Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, llen);
        int i = 0;
        while (!lcontext.Expired()) {
            // The start event receives the index before the increment and the end event receives
            // it after, so for the first element the start reports 0 and the end reports 1.
            buffer.Context.EventDispatcher.StartElement("elements", i++);
            IviIdentificationNumber lelem = new IviIdentificationNumber();
            lelem.Decode(buffer, true, 0);
			buffer.Context.EventDispatcher.EndElement("elements", i);
            list.Add(lelem);
        }
        elements = new IviIdentificationNumber[list.Count];
        Asn1Util.ToArray ((ICollection)list, (Object[])elements);

        // Size is checked only after all elements are read, so a list of 9 or more is fully
        // decoded before it is rejected.
        if (elements.Length < 1 || elements.Length > 8)
            throw new Asn1ConsVioException("elements.Length", elements.Length);
        
        // A length of -9999 is how the buffer reports indefinite length; the end-of-contents
        // octets must then be consumed so the parent can continue.
        if (explicitTagging && llen == -9999) MatchTag (buffer, Asn1Tag.EOC);
    }

    /**
     * This method performs BER encoding of this type using the supplied
     * message buffer.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param buffer The encode buffer to write the encoded data to.
     * @param explicitTagging If the tagging of this type has not been set
     *                         to implicit, this value is true.
     * @returns     The number of bytes of content that were encoded.
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        // Checks the size before writing anything, so an out-of-range list leaves nothing in the
        // buffer.
        int len = 0;
        int ltmp;

	      //first check the number of elements
    	if (elements.Length < 1 || elements.Length > 8)
	            throw new Asn1ConsVioException("elements.Length", elements.Length);

	//then do the encoding
		for (int i = elements.Length - 1; i >= 0; i--) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
            ltmp = elements[i].Encode (buffer, true);
            len += ltmp;
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
           }

        if (explicitTagging)
            len += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, len);

        return len;
    }


    // JSON Methods

    /**
     * This method performs JSON decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        List<IviIdentificationNumber> list = new List<IviIdentificationNumber>();

        // An empty array "[]" reads as zero elements and is then rejected by the size check.
        buffer.ReadCharacter ('[');
        if (buffer.NextCharacterIsNot (']')) {
            for ( ; ; ) {
                IviIdentificationNumber elem = new IviIdentificationNumber();
                elem.Decode(buffer);
                list.Add(elem);
                // A comma means another element follows; anything else ends the list at the
                // closing bracket.
                if (buffer.NextCharacterIs (',')) {
                    buffer.ReadCharacter (',');
                } else {
                    break;
                }
            }
        }
        buffer.ReadCharacter (']');

        elements = new IviIdentificationNumber[list.Count];
        list.CopyTo(elements);

        // Each element is decoded before the count is validated.
        if (elements.Length < 1 || elements.Length > 8)
            throw new Asn1ConsVioException("elements.Length", elements.Length);
    }


    /**
     * This method performs JSON encoding of this type using the supplied
     * output stream.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param outstream The output stream to write the encoded data to.
     */
    public override void Encode(Asn1JsonOutputStream outstream) {
    	//check the number of elements
    	if (elements.Length < 1 || elements.Length > 8)
	            throw new Asn1ConsVioException("elements.Length", elements.Length);
        
        // Elements are written in array order with a comma and new indent before each one except
        // the first.
        outstream.Write ('[');
        outstream.IncrLevel();
        outstream.Indent();
        for (int i = 0; i < elements.Length; i++) {
            if(i>0)
            	{
                 outstream.Write (',');
                 outstream.Indent();
                }
            elements[i].Encode(outstream);
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write (']');
    }


    // PER Methods

    /**
     * This method performs PER decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     */
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // PER encodes the count within the fixed range 1..8 rather than as an open length, so this
        // constraint must match the one used in Encode or the bit layout will differ.
        buffer.SetSizeConstraint(1L, 8L);
        int numElements = (int)buffer.DecodeLength();

        // No separate size check is needed here; the length decode is bounded by the size
        // constraint set above.
        elements  = new IviIdentificationNumber[numElements];
        
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new IviIdentificationNumber();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }


    /**
     * This method performs PER encoding of this type using the supplied
     * message buffer.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param buffer The encode buffer to write the encoded data to.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // Must use the same 1..8 bounds as Decode.
        buffer.SetSizeConstraint(1L, 8L);
        buffer.EncodeLength(elements.Length);
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("element", i);
            elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", i);
        }
    }


    // XML Methods

    /**
     * This method decodes an object of this type from the first element in the
     * contents of the supplied XmlReader.
     *
     * @param reader The XmlReader to use.
     */
    public void DecodeDocument(XmlReader reader) {
    	// Moves from the document start to the first node, which must be the outer element of this
    	// list.
    	reader.Read();
    	if (!reader.IsStartElement())
    		throw new Asn1Exception("start tag expected");
    	Decode (reader, false);
    }


    /**
     * This method decodes and object of this type from the supplied
     * stream reader as a group of elements in an enclosing group.
     *
     * @param reader The XmlReader to use.
     * @param asGroup True to indicate that the element is a grouping.
     */
    public void Decode(XmlReader reader, bool asGroup) {
	// An empty outer element contains no items, so elements becomes an empty array, which the
	// check then rejects.
	if (!asGroup && reader.IsEmptyElement) {
	    elements = new IviIdentificationNumber[0];
	    reader.Read();
	    if (elements.Length < 1 || elements.Length > 8)
		throw new Asn1ConsVioException("elements.Length", elements.Length);
	    return;
	}
	
	// Steps past the outer start tag; in group mode there is no outer tag and the reader is
	// already on the first item.
	if (!asGroup) {
	    reader.Read ();
	    reader.MoveToContent ();
	    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
		throw new XmlException("tag expected");
	}
	
	List<IviIdentificationNumber> list = new List<IviIdentificationNumber>();
	while (reader.NodeType == XmlNodeType.Element) {
	    String name = reader.LocalName;
	    // Only IviIdentificationNumber children are accepted as items. Any other element ends a
	    // group but is an error inside this type's own outer element.
	    if (name.Equals("IviIdentificationNumber")) {
		IviIdentificationNumber elem = new IviIdentificationNumber();
		elem.Decode(reader, false);
		// Skips whitespace between items so the loop condition sees the next tag.
		reader.MoveToContent ();
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
		    throw new XmlException("tag expected");
		list.Add(elem);
	    } else {
		if (asGroup) break;
		throw new Asn1XmlUnexpElemExc(name);
	    }
	}
	elements = new IviIdentificationNumber[list.Count];
	list.CopyTo(elements);

	// Once the items are read, the reader must be on the outer end tag, which is then consumed.
	if (!asGroup) {
	    if (reader.NodeType == XmlNodeType.Element)
		throw new Asn1XmlUnexpElemExc(reader.LocalName);
	    reader.Read ();
	}

	if (elements.Length < 1 || elements.Length > 8)
	    throw new Asn1ConsVioException("elements.Length", elements.Length);
    }


    /**
     * This method XML encodes this type using the given encode buffer.
     *
     * @param buffer The encode buffer to write the encoded data to.
     */
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
	// Without a caller-supplied name, the list is written under the element name SEQUENCE_OF.
	if (elemName == null) {
	    elemName = "SEQUENCE_OF";
	}
        buffer.EncodeStartElement(elemName);
	((Asn1XmlXerEncoder)buffer).IncrLevel();

    	//first check the number of elements
    	if (elements.Length < 1 || elements.Length > 8)
	        throw new Asn1ConsVioException("elements.Length", elements.Length);
    	
    	for(int i=0; i<elements.Length;i++) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        	elements[i].Encode(buffer, "IviIdentificationNumber");
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        	}
		((Asn1XmlXerEncoder)buffer).DecrLevel();

	buffer.EncodeEndElement(elemName);	
    }


    /// <summary>
    /// Prints each element on its own with an indexed name. A null array prints nothing; a null
    /// slot inside the array is not checked.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
        if (elements != null) {
	    for (int i=0; i<elements.Length; i++) {
		String name = _varName + " [" + i + "]";
		elements[i].Print(_out, name, _level);
	    }
	}
    }

}
} // namespace braroro.elvovia.its.etsi.ts
