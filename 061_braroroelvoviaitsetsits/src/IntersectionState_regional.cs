/*
 * Holds a list of one to four RegionalExtension values and converts it to and from BER, PER, JSON
 * and XML, and also compares, hashes and prints it. Each decoder builds the whole array before
 * assigning it to elements. The encoders and the BER, JSON and XML decoders check the 1 to 4 size
 * rule on that array, while PER passes the bounds to the buffer instead. Each element encodes
 * itself, and the list code only adds the brackets, tags, length or separators around the
 * elements. The static constructor runs _SetKey2 and _SetLicLocation with _DSRCValues settings
 * before any instance is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {

public class IntersectionState_regional : Asn1SeqOf, Asn1XerDecodeMethod
{
    /// <summary>
    /// Holds the decoded or assigned items and is null until a decoder or a non-default constructor
    /// sets it; the encoders read its Length without a null check.
    /// </summary>
    public RegionalExtension[] elements;
	public String AsnTypeName { get { return "SEQUENCE OF"; } }

  
/// <summary>
/// Runs once per type and passes _DSRCValues._rtkey and _DSRCValues._licLocation to the Asn1Type
/// setters.
/// </summary>
static IntersectionState_regional()
{
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}
  
public IntersectionState_regional()
{
    elements = null;
}

/// <summary>
/// Allocates numRecords empty slots, and the caller must fill each one before encoding because the
/// encoders call methods on every element.
/// </summary>
public IntersectionState_regional(int numRecords)
{
    elements = new RegionalExtension[numRecords];
}

/// <summary>
/// Keeps the given array itself, so later changes to that array show through this object.
/// </summary>
public IntersectionState_regional(RegionalExtension[] elements_)
{
    elements = elements_;
}

/// <summary>
/// Throws if elements is still null.
/// </summary>
public int getLength()
{
    return elements.Length;
}

/**
 * Override default equals method
 */
public override bool Equals(Object obj)
{
    if (this == obj)
        return true;
    
    if (!(obj is IntersectionState_regional))
        return false;
    
    // Null arrays are equal only to each other; otherwise the lengths are compared first, then
    // each slot in order, stopping at the first difference.
    RegionalExtension[] elements_ = ((IntersectionState_regional)obj).elements;
    if (elements == null && elements_ != null)
        return false;
    if (elements != null && elements_ == null)
        return false;
    if (elements == null && elements_ == null)
        return true;
    if (elements.Length != elements_.Length)
        return false;
    for (int i = 0; i < elements.Length; i++) {
        if (elements[i] == null && elements_[i] != null)
            return false;
        if (elements_[i] == null && elements[i] != null)
            return false;
        // Reached only with both slots set, because a lone null was rejected above; two null slots
        // count as equal.
        if (elements_[i] != null || elements[i] != null) {
            if (!elements[i].Equals(elements_[i]))
                return false;
        }
    }  // for 
    return true;
}
    
public override int GetHashCode()
{
    // Starts at 1 and folds in each non-null item as 31 * result + hash, so items hashing to 5 and
    // 7 give 31*1+5=36, then 31*36+7=1123; null slots leave the result unchanged.
    int _result = 1;
    if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
            if (elements[i] != null)
                _result = 31 * _result + elements[i].GetHashCode ();
        }
    }
    return _result;
}

public override Asn1Type[] GetElementValues()
{
    // Returns the same array viewed as Asn1Type, not a copy.
    Asn1Type[] _res = elements; 
    return _res;
}

/**
 * Override Decode method for type: RegionalExtension
 */
public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
{
    // With explicit tagging the SEQUENCE tag is matched and its length read here; otherwise the
    // caller supplies the content length.
    int tlvLength =
        (explicitTagging) ? 
        MatchTag (buffer, Asn1Tag.SEQUENCE): 
        implicitLength;

    ArrayList elementList = new ArrayList();
       
    // The context tracks how much of tlvLength has been consumed, so the loop stops at the end of
    // this list's content.
    Asn1BerDecodeContext subLen = new Asn1BerDecodeContext(buffer, tlvLength); 

    int elemCount = 0;
    while (!subLen.Expired()) {
        buffer.Context.EventDispatcher.StartElement ("elements", elemCount++);
        RegionalExtension element = new RegionalExtension();
        // Each item reads its own explicit tag.
        element.Decode(buffer, true, 0);
        buffer.Context.EventDispatcher.EndElement ("elements", elemCount);
        elementList.Add(element);
    }
    
    elements = new RegionalExtension[elementList.Count];
    Object[] _a = elements;
    // The ArrayList is copied into a typed array before the size check, so a count of 0 or 5
    // throws only after every item has been read.
    Asn1Util.ToArray(elementList, _a);
	
	if (elements.Length < 1 || elements.Length > 4)
	    throw new Asn1ConsVioException("elements.Length", elements.Length);
    
    // When the length came back as -9999, an end-of-contents tag closes the content and must be
    // consumed here.
    if (explicitTagging && tlvLength == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
}

/**
 * Override Encode method for type: RegionalExtension
 */
public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
{
    int encodedLength = 0;
	
	// The count is checked before anything is written to the buffer.
	if (elements.Length < 1 || elements.Length > 4)
	    throw new Asn1ConsVioException("elements.Length", elements.Length);
    // Items are written last to first, and the SEQUENCE tag and length are added afterwards around
    // the summed length of their encodings.
    for (int i = elements.Length - 1; i >= 0; i--) {
        buffer.Context.EventDispatcher.StartElement ("elements" +
            "[" + i + "]", -1);

        int encodedElemLength = elements[i].Encode(buffer, true);
        encodedLength += encodedElemLength;
        buffer.Context.EventDispatcher.EndElement ("elements" +
            "[" + i + "]", -1);
    }

    if (explicitTagging) {
        encodedLength += buffer.EncodeTagAndLength
            (Asn1Tag.SEQUENCE, encodedLength);
    }

    // Returns the number of bytes written, including the tag and length when tagging is explicit.
    return encodedLength;
}

/**
 * Override DecodeFrom method for type: RegionalExtension
 */
public override void Decode(Asn1JsonDecodeBuffer buffer)
{
    List<RegionalExtension> elementList = new List<RegionalExtension>();

    // Reads a JSON array of items separated by commas up to the closing bracket; "[]" yields no
    // items and then fails the size check.
    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']')) {
        for (;;) {
            RegionalExtension element = new RegionalExtension();
            element.Decode(buffer);
            elementList.Add(element);
            if (buffer.NextCharacterIs(','))
                buffer.ReadCharacter(',');
            else
                break;
        }
    }
    buffer.ReadCharacter(']');

    elements = new RegionalExtension[elementList.Count];
    elementList.CopyTo(elements);
	
	if (elements.Length < 1 || elements.Length > 4)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
}

/**
 * Override EncodeTo method for type: RegionalExtension
 */
public override void Encode(Asn1JsonOutputStream outstream)
{
    if (elements.Length < 1 || elements.Length > 4)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
    // Each item after the first is preceded by a comma and a fresh indent, and the closing bracket
    // goes on its own line at the outer level.
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    for (int elemIndex = 0; elemIndex < elements.Length; elemIndex++) {
        if (elemIndex > 0) {
            outstream.Write(',');
            outstream.Indent();
        }
        elements[elemIndex].Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
}

/**
 * Override DecodeFrom method for type: RegionalExtension
 */
public override void Decode(Asn1PerDecodeBuffer buffer)
{
    // The bounds must be set before DecodeLength so that the count is read as constrained to 1..4.
    buffer.SetSizeConstraint (1, 4); 
    int elemCount = (int)buffer.DecodeLength();
    elements = new RegionalExtension[elemCount];

    for (int elemIndex = 0; elemIndex < elements.Length; elemIndex++) {
        buffer.Context.EventDispatcher.StartElement ("elements", elemIndex);
        elements[elemIndex] = new RegionalExtension();
        elements[elemIndex].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("elements", elemIndex);
    }
}

/**
 * Override EncodeTo method for type: RegionalExtension
 */
public override void Encode(Asn1PerEncodeBuffer buffer)
{
    // Uses the same bounds as the decoder and sets them before the count is written, so both sides
    // agree on the length format.
    buffer.SetSizeConstraint(1, 4);
    buffer.EncodeLength((long)elements.Length);

    for (int elemIndex = 0; elemIndex < elements.Length; elemIndex++) {
        buffer.Context.EventDispatcher.StartElement ("element", elemIndex);
        elements[elemIndex].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement ("element", elemIndex);
    }
}

/* Decodes the document from the xml reader */
public void DecodeDocument(XmlReader reader)
{
    // Moves to the first node and requires a start tag there before decoding the whole element.
    reader.Read();
    if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");
    Decode(reader, false);
}

/* Decode this object from the xml stream. The stream is expected to be
 * positioned at the start of the element if the parameter asGroup is false. */
public void Decode(XmlReader reader, bool asGroup)
{
    // An empty element such as <x/> gives zero items, which the final size check then rejects.
    if (!asGroup && reader.IsEmptyElement) {
        elements = new RegionalExtension[0];
        reader.Read();
    } else {
        if (!asGroup) {
            // Steps inside the wrapper to its first child or to its end tag.
            reader.Read(); 
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement)
                throw new XmlException("tag expected");
        }
        List<RegionalExtension> elementList = new List<RegionalExtension>();
        while (reader.NodeType == XmlNodeType.Element) {
            string tag = reader.LocalName;
            // Only RegionalExtension children are accepted; in group mode any other name ends the
            // list and is left for the caller, otherwise it throws.
            if (tag.Equals("RegionalExtension")) {
                RegionalExtension element = new RegionalExtension();
                element.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
                elementList.Add(element);
            } else {
                if (asGroup)
                    break;
                else
                    throw new Asn1XmlUnexpElemExc(tag);
            }
        }
        elements = new RegionalExtension[elementList.Count];
        elementList.CopyTo(elements);
        // Outside group mode, the wrapper's end tag must come next and is consumed here.
        if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element)
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            reader.Read();
        }
    }
  	
	if (elements.Length < 1 || elements.Length > 4)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
}

/**
 * Override Encode method for type: RegionalExtension
 */
public override void Encode(Asn1XerEncoder buffer, String elemName)
{
    // A null element name falls back to SEQUENCE_OF.
    if (elemName == null)
        elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
		if (elements.Length < 1 || elements.Length > 4)
		    throw new Asn1ConsVioException("elements.Length", elements.Length);
    for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement ("elements" +
            "[" + i + "]", -1);

        elements[i].Encode(buffer, "RegionalExtension");
        buffer.Context.EventDispatcher.EndElement ("elements" +
            "[" + i + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
}

/* Prints the value of this object in ASN.1 notation */
public override void Print(TextWriter _out, String _varName, int _level)
{
    // Prints nothing for a null list, and labels each item with its index, so a variable v prints
    // as "v [0]", "v [1]" and so on.
    if (elements != null) {
        for (int _i=0; _i < elements.Length; _i++) {
            String _name = _varName + " [" + _i + "]";
            elements[_i].Print(_out, _name, _level);
        }
    }
}

} // class IntersectionState_regional
} // namespace braroro.elvovia.its.etsi.ts
