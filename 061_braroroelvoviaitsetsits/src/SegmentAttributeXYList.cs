/*
 * Holds a list of one to eight SegmentAttributeXY enumerated values and converts it between the
 * in-memory array and BER, JSON, PER and XML forms. Every codec reads or writes the single public
 * elements array, and each Decode replaces it with a newly built array. The BER, JSON and XML
 * decoders cannot know the count in advance, so they gather items in a growable list and copy it
 * into the array at the end, while PER reads the count first. The one-to-eight size rule is
 * checked before each encode and after the BER, JSON and XML decodes, while the PER paths pass it
 * to the buffer as a size constraint instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class SegmentAttributeXYList
    : Asn1SeqOf , Asn1XerDecodeMethod {
    public string AsnTypeName {
        get {
            return "SegmentAttributeXYList";
        }
    }
    /// <summary>
    /// Runs once before the first instance is created or a static member is used, passing two
    /// values from _DSRCValues to the runtime base.
    /// </summary>
    static SegmentAttributeXYList() {
        _SetKey2(_DSRCValues._rtkey);
        _SetLicLocation(_DSRCValues._licLocation);
    }
    /// <summary>
    /// Leaves elements null until a caller assigns it or a Decode fills it.
    /// </summary>
    public SegmentAttributeXYList() {
                elements = null;

    }
    /// <summary>
    /// Creates numRecords null slots that the caller must fill, because every encoder calls Encode
    /// on each element.
    /// </summary>
    public SegmentAttributeXYList(int numRecords) {
        elements = new SegmentAttributeXY[numRecords];
    }
    /// <summary>
    /// Stores the caller's array itself rather than a copy, so later changes made through either
    /// reference are seen by both.
    /// </summary>
    public SegmentAttributeXYList(SegmentAttributeXY[] elements_) {
        elements = elements_;
    }
    public SegmentAttributeXY[] elements;

    public int getLength() {
        return elements.Length;
    }
    /// <summary>
    /// Two null arrays are equal, and a null array never equals a non-null one. Otherwise the
    /// lengths must match and the slots must match pairwise, where a null slot matches only another
    /// null slot.
    /// </summary>
    public override bool Equals(System.Object obj) {
        if (this == obj) return true;
        if (!(obj is SegmentAttributeXYList)) return false;
        // Array covariance lets the SegmentAttributeXY array be read through an Asn1Type array
        // without copying.
        Asn1Type[] obj_elements = ((SegmentAttributeXYList)obj).elements;
        if (elements == null && obj_elements != null) return false;
        if (elements != null && obj_elements == null) return false;
        if (elements == null && obj_elements == null) return true;
        if (elements.Length != obj_elements.Length) return false;
        for (int i = 0; i < elements.Length; i++)
        { 
            if (elements[i] == null && obj_elements[i] != null) return false;
            if (obj_elements[i] == null && elements[i] != null) return false;
            if (obj_elements[i] != null && elements[i] != null)
            {
                if (!((Asn1Type)elements[i]).Equals(obj_elements[i])) return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Null slots are skipped, and each non-null element folds in as 31 * hash + its hash. For
    /// example, element hashes 5 and 7 give 1 → 36 → 1123.
    /// </summary>
    public override int GetHashCode() {
        int hash = 1;
        if (elements != null)
        {
            for (int i = 0; i < elements.Length; i++)
            { 
                if (elements[i] != null) hash = 31 * hash + (((Asn1Type)elements[i]).GetHashCode());

            }
        }
        return hash;
    }
    /// <summary>
    /// Returns the live array, so writes into the result change this list.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
        Asn1Type[] element_values = elements;
        return element_values;
    }
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
               int implicitLength) {
        // With explicit tagging, the length comes from matching the SEQUENCE tag. Otherwise the
        // caller supplies the content length.
        int bytesDecoded = explicitTagging ?
            MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        ArrayList collection = new ArrayList();
        Asn1BerDecodeContext context =
            new Asn1BerDecodeContext(buffer, bytesDecoded);
        SegmentAttributeXY element;
        int tag0 = 0; // used to decode SEQUENCE OF tag
        int i0 = 0;   // used for first-level tracing of elements
        // Keeps reading until the context has consumed the content length that was found above.
        while (!context.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", i0++);
            // Each item is read as an ENUMERATED value with its own universal tag, and ValueOf
            // maps the number to a SegmentAttributeXY instance.
            element = SegmentAttributeXY.ValueOf
                (buffer.DecodeEnumValue(Asn1Enumerated._TAG, true, tag0));
            buffer.Context.EventDispatcher.EndElement("elements", i0);
            collection.Add(element);
        }
        elements = new SegmentAttributeXY[collection.Count];
        ArrayList lvar0 = collection; object[] larr0 = elements;
        Asn1Util.ToArray(lvar0, larr0);
        // The check runs only after all the content has been read, so a nine-item list is fully
        // decoded before the exception is thrown.
        if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
        if (explicitTagging && bytesDecoded == -9999 /* indefinite length */) {
            MatchTag(buffer, Asn1Tag.EOC);
        }
        // end-of-contents (when indefinite length)
    }
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int bytesEncoded = 0;
        if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
        // The loop walks backward and the tag and length are added after the contents, even though
        // BER places them first. This matches a buffer that is filled from the back, and the
        // output reads tag, length, then elements in order.
        for (int e = elements.Length - 1; e >= 0; e--) {
            buffer.Context.EventDispatcher.StartElement("elements" + "[" + e +"]" , -1);
            // Each element writes its own tag, and the returned lengths are summed so that the
            // SEQUENCE length covers every element.
            int len0 = elements[e].Encode(buffer, true);
            bytesEncoded += len0;
            buffer.Context.EventDispatcher.EndElement("elements" + "[" + e + "]" , -1);
        }
        // Without explicit tagging, only the content bytes are written and counted.
        if (explicitTagging) {
            bytesEncoded += buffer.EncodeTagAndLength
                (Asn1Tag.SEQUENCE, bytesEncoded);
        }
        return bytesEncoded;
    }
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        List<SegmentAttributeXY> collection =
            new List<SegmentAttributeXY>();
        SegmentAttributeXY element;
        // Expects a JSON array of strings, where each string is parsed into an enumeration value.
        buffer.ReadCharacter('[');
        if (buffer.NextCharacterIsNot(']')) {
            while (true) {
                element = SegmentAttributeXY.ValueOf(SegmentAttributeXY.ParseJSONValue(buffer.ReadString()));
                collection.Add(element);
                // The loop continues only while a comma follows, so a trailing comma before ']' is
                // read as the start of another string.
                if (!buffer.NextCharacterIs(','))
                    break;
                // have an additional element
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter(']');
        elements =  new SegmentAttributeXY[collection.Count];
        collection.CopyTo(elements);
        // An empty "[]" gives a zero-length array and is rejected here.
        if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    public override void Encode(Asn1JsonOutputStream outstream) { 
        // The size is checked before anything is written, so a bad list leaves the stream
        // untouched.
        if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();
        for (int i = 0; i < elements.Length; i++) {
            // A comma goes before every element except the first, and each element starts on its
            // own indented line.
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
    public override void Decode(Asn1PerDecodeBuffer buffer) { 
        // The constraint must be set before DecodeLength, because the length field is coded
        // relative to the 1..8 bounds.
        buffer.SetSizeConstraint(1, 8);
        int numSeqElements = (int)buffer.DecodeLength();
        // The array is sized exactly to the decoded count, and each slot is filled from the
        // enumeration index that the buffer reads.
        elements = new SegmentAttributeXY[numSeqElements];
        for (int s = 0; s < elements.Length; s++) {
            buffer.Context.EventDispatcher.StartElement("elements", s);
            int elements1;
            elements1 = (int)SegmentAttributeXY.DecodeEnumValue(buffer);
            elements[s] = SegmentAttributeXY.ValueOf(elements1);
            buffer.Context.EventDispatcher.EndElement("elements", s);
        }
    }
    public override void Encode(Asn1PerEncodeBuffer buffer) { 
        // The encoder sets the same bounds before writing the count, so the decoder reads the
        // length field the same way.
        buffer.SetSizeConstraint(1, 8);
        buffer.EncodeLength(elements.Length);
        for (int elements_i = 0; elements_i < elements.Length; elements_i++)
        {
            buffer.Context.EventDispatcher.StartElement("element", elements_i);
            elements[elements_i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", elements_i);
        }
    }
    public void DecodeDocument(System.Xml.XmlReader reader)
        {
            // Moves to the first node, which must be a start tag. The list is then decoded as the
            // root element.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }
    public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            // An empty element such as <SegmentAttributeXYList/> gives an empty array, which the
            // size check at the end then rejects.
            if (!reader.IsEmptyElement)
            {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException("tag expected");

                List<SegmentAttributeXY> arrayElements =
                    new List<SegmentAttributeXY>();
                while (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The child's local name is the value itself. It is captured before Read moves
                    // the reader off that element.
                    string temp = reader.LocalName;
                    if (!reader.IsEmptyElement)
                    {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");

                        // A child may be empty or have an immediate end tag, but text or nested
                        // content is rejected.
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new Asn1Exception("non-empty element content");
                    }
                    // Steps past the child (or its end tag) so the loop test sees the next sibling
                    // or the list's end tag.
                    reader.Read();
                    SegmentAttributeXY item = SegmentAttributeXY.ValueOf(SegmentAttributeXY.ParseValue(temp));
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");

                    arrayElements.Add(item);
                }
                elements = new SegmentAttributeXY[arrayElements.Count];
                arrayElements.CopyTo(elements);
                
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);

                // Consumes the list's own end tag, leaving the reader after the whole element.
                reader.Read();
            }
            else
            {
                elements = new SegmentAttributeXY[0];
                reader.Read();
            }
            // This also runs after the empty-element branch, which leaves an empty array, so that
            // case gets a constraint error here.
            if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
        }
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
        // A null name falls back to the type name, so the list can be encoded as a root element.
        if (elemName == null)
        {
          elemName = "SegmentAttributeXYList";
        }
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        if (!(elements.Length >= 1 && elements.Length <= 8)) throw new Asn1ConsVioException("elements.Length", elements.Length);
        for (int elements_i = 0; elements_i < elements.Length; elements_i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements" + "[" +elements_i  +"]", -1);
            // Passes an empty name so that each element chooses its own element name.
            elements[elements_i].Encode(buffer, "");
            buffer.Context.EventDispatcher.EndElement("elements" + "[" + elements_i + "]", -1);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
    public override void 

    Print(System.IO.TextWriter _out, string _varName, int _level)
    {
        // A null array prints nothing. Each element is labelled with its index, so varName "list"
        // gives "list [0]", "list [1]", and so on.
        if (elements != null)
        {
            for (int elements_i = 0; elements_i < elements.Length; elements_i++)
            { 
                string _vname = _varName + " [" + elements_i  + "]";
                elements[elements_i].Print(_out, _vname, _level);
            }
        }
    }
}
}
