/*
 * Represents a choice among three root alternatives (a Segment, a PolygonalLine area and a
 * ComputedSegment) plus one extension slot that keeps an unrecognized alternative as opaque
 * content. For BER, JSON, PER and XML, decoding picks the alternative from a tag, key or index,
 * builds the matching child object, lets it decode itself and stores it with SetElement. Encoding
 * reads choiceID and casts the stored element back to the matching type, so an element must be set
 * before encoding. The choiceID values 1 to 3 are the root alternatives and 4 is the extension,
 * and PER derives its indices from that order. BER, JSON and XML encoding throw
 * Asn1InvalidChoiceOptionException for any choiceID outside 1 to 4.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class Zone : Asn1Choice, Asn1XerDecodeMethod
{
    public String AsnTypeName {
        get {
            return "Zone";
        }
    }

    /// <summary>
    /// These are the choiceID values. In PER, 1 to 3 map to root indices 0 to 2, and 4 maps to
    /// extension index 0.
    /// </summary>
    public const byte _SEGMENT = 1;
    public const byte _AREA = 2;
    public const byte _COMPUTEDSEGMENT = 3;
    public const byte _EXTELEM1 = 4;

    static Zone() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public Zone() {
    }

    /// <summary>
    /// Sets the alternative and its value in one step. element_ has to be the type that choiceId_
    /// names, because every encoder casts the stored element to that type.
    /// </summary>
    public Zone(byte choiceId_, Asn1Type element_) {
        SetElement(choiceId_, element_);
    }

    /// <summary>
    /// Supplies the alternative's name for event callbacks and Print. The extension reports "...",
    /// and any other choiceID reports "UNDEFINED".
    /// </summary>
    public override string ElemName {
        get {
            
                switch (choiceID) {
                case _SEGMENT : return "segment";
                case _AREA : return "area";
                case _COMPUTEDSEGMENT : return "computedSegment";
                case _EXTELEM1 : return "...";
                default : return "UNDEFINED";
                }
            
        }
    }

    /// <summary>
    /// Each of these setters stores its value under the matching choiceID; the XML decoder below
    /// uses them.
    /// </summary>
    public void Set_segment (Segment value)
    {
        SetElement(_SEGMENT, value);
    }

    public void Set_area (PolygonalLine value)
    {
        SetElement(_AREA, value);
    }

    public void Set_computedSegment (ComputedSegment value)
    {
        SetElement(_COMPUTEDSEGMENT, value);
    }

    /// <exception cref="Asn1Exception">if decoding fails</exception>
    public override void Decode
        (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        Asn1Tag tag = new Asn1Tag();

        // Marks the position so that an unrecognized tag can be rewound and read again from its
        // start as an open type.
        buffer.Mark();
        // Reads the outer context tag and its length. That length is passed to the child as its
        // implicit length, so the child reads its content without looking for a wrapper of its
        // own.
        int explicitLength = buffer.DecodeTagAndLength(tag);

        // Context tag [0] constructed selects segment, [1] selects area and [2] selects
        // computedSegment; any other tag is treated as the extension.
        if (tag.Equals
            (Asn1Tag.CONTEXT,
            Asn1Tag.CONSTRUCTED,
            0))
        {
            // Start and end events surround each child decode so that listeners see the
            // alternative's name around its content.
            buffer.Context.EventDispatcher.StartElement("segment", -1);
            Segment segment = new Segment ();
            segment.Decode(buffer, false, explicitLength);
            buffer.Context.EventDispatcher.EndElement("segment", -1);
            SetElement(_SEGMENT, segment);
            // With an indefinite outer length, the child's content is followed by an
            // end-of-contents marker. That marker must be consumed here so the next read starts
            // after the whole choice.
            if (explicitLength == Asn1Type.INDEFINITE_LENGTH) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
        }
        else if (tag.Equals
            (Asn1Tag.CONTEXT,
            Asn1Tag.CONSTRUCTED,
            1))
        {
            buffer.Context.EventDispatcher.StartElement("area", -1);
            PolygonalLine area = new PolygonalLine ();
            // Area alone is decoded with explicit tagging, so its own tag is read inside the [1]
            // wrapper. This matches Encode, which also passes true for area.
            area.Decode(buffer, true, explicitLength);
            buffer.Context.EventDispatcher.EndElement("area", -1);
            SetElement(_AREA, area);
            if (explicitLength == Asn1Type.INDEFINITE_LENGTH) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
        }
        else if (tag.Equals
            (Asn1Tag.CONTEXT,
            Asn1Tag.CONSTRUCTED,
            2))
        {
            buffer.Context.EventDispatcher.StartElement("computedSegment", -1);
            ComputedSegment computedsegment = new ComputedSegment ();
            computedsegment.Decode(buffer, false, explicitLength);
            buffer.Context.EventDispatcher.EndElement("computedSegment", -1);
            SetElement(_COMPUTEDSEGMENT, computedsegment);
            if (explicitLength == Asn1Type.INDEFINITE_LENGTH) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
        }
        else {
            // The buffer returns to the mark, so the open type reads the unknown element from its
            // tag onward instead of starting after the header already consumed.
            buffer.Reset();
            buffer.Context.EventDispatcher.StartElement("...", -1);
            SetElement(_EXTELEM1, new Asn1OpenType());
            element.Decode(buffer, true, 0);
            buffer.Context.EventDispatcher.EndElement("...", -1);
        }
    }

    /// <exception cref="Asn1Exception">if encoding fails</exception>
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        // Each branch encodes the content first, because its length len is needed for the tag and
        // length header. encodedLength is the header size plus len; for example, 10 content bytes
        // with a 2-byte header return 12.
        int encodedLength = 0;
            
            int len;
            switch(choiceID) {
            case _SEGMENT :
                Segment segment = (Segment)GetElement();
                buffer.Context.EventDispatcher.StartElement("segment", -1);
                len = segment.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT,
                    Asn1Tag.CONSTRUCTED,
                    0,
                    len);
                encodedLength += len;
                buffer.Context.EventDispatcher.EndElement("segment", -1);
                break;
            case _AREA :
                PolygonalLine area = (PolygonalLine)GetElement();
                buffer.Context.EventDispatcher.StartElement("area", -1);
                // Explicit tagging here matches the [1] branch of Decode. Changing one side alone
                // would misplace area's inner tag.
                len = area.Encode(buffer, true);
                encodedLength += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT,
                    Asn1Tag.CONSTRUCTED,
                    1,
                    len);
                encodedLength += len;
                buffer.Context.EventDispatcher.EndElement("area", -1);
                break;
            case _COMPUTEDSEGMENT :
                ComputedSegment computedsegment = (ComputedSegment)GetElement();
                buffer.Context.EventDispatcher.StartElement("computedSegment", -1);
                len = computedsegment.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT,
                    Asn1Tag.CONSTRUCTED,
                    2,
                    len);
                encodedLength += len;
                buffer.Context.EventDispatcher.EndElement("computedSegment", -1);
                break;
            case _EXTELEM1 : {
                // The extension content is written as stored, and no context tag or length is
                // added around it.
                Asn1OpenType ot1 = (Asn1OpenType)GetElement();
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                len = ot1.Encode(buffer, false);
                encodedLength += len;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
                break;
            }
            default :
                throw new Asn1InvalidChoiceOptionException();
            }
            
        return encodedLength;
    }

    /// <exception cref="Asn1Exception">if an ASN.1 constraint is violated</exception>
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        // Expects a JSON object with one key naming the alternative, for example {"area": ...}.
        // The key selects the child type, and that child decodes the value.
        buffer.ReadCharacter('{');
        string id = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (id.Equals ("segment")) {
            Segment segment = new Segment ();
            segment.Decode(buffer);
            SetElement(_SEGMENT, segment);
        }
        else if (id.Equals ("area")) {
            PolygonalLine area = new PolygonalLine ();
            area.Decode(buffer);
            SetElement(_AREA, area);
        }
        else if (id.Equals ("computedSegment")) {
            ComputedSegment computedsegment = new ComputedSegment ();
            computedsegment.Decode(buffer);
            SetElement(_COMPUTEDSEGMENT, computedsegment);
        }
        else {
            // Any other key becomes an extension, and the open type receives the key together with
            // the value.
            Asn1OpenType openType = new Asn1OpenType();
            openType.DecodeExtension(buffer, id);
            SetElement(_EXTELEM1, openType);
        }
        // Only one key and its value are read before the closing brace is required.
        buffer.ReadCharacter('}');
    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        // Writes the one-key object that Decode reads. IncrLevel and Indent place the nested value
        // one level deeper, and DecrLevel restores the level before the closing brace.
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        switch (choiceID) {
        case _SEGMENT :
            outstream.Write('"');
            outstream.Write("segment");
            outstream.Write("\":");
            ((Segment)element).Encode(outstream);
            break;
        case _AREA :
            outstream.Write('"');
            outstream.Write("area");
            outstream.Write("\":");
            ((PolygonalLine)element).Encode(outstream);
            break;
        case _COMPUTEDSEGMENT :
            outstream.Write('"');
            outstream.Write("computedSegment");
            outstream.Write("\":");
            ((ComputedSegment)element).Encode(outstream);
            break;
        case _EXTELEM1 :
            ((Asn1OpenType)element).EncodeAsExtension(outstream);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

    /// <exception cref="Asn1Exception">if decoding fails</exception>
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        Asn1PerDecodeBuffer tmpBuf = null;

        // A clear bit means a root alternative. DecodeConsWholeNumber(3) reads an index from 0 to
        // 2, and choiceID becomes index + 1, so index 2 selects computedSegment.
        if (!buffer.DecodeBit ("extbit")) {
            int index = (int)buffer.DecodeConsWholeNumber (3, "index");
            choiceID = index + 1;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            switch (choiceID) {
            case _SEGMENT :
                element = new Segment ();
                ((Segment)element).Decode(buffer);
                break;
            case _AREA :
                element = new PolygonalLine ();
                ((PolygonalLine)element).Decode(buffer);
                break;
            case _COMPUTEDSEGMENT :
                element = new ComputedSegment ();
                ((ComputedSegment)element).Decode(buffer);
                break;
            default:
                throw new Asn1InvalidChoiceOptionException(buffer, index);
            }
        }
        else {
            // A set bit means an extension alternative, whose index is offset by 4, so index 0
            // gives _EXTELEM1. A larger index yields a choiceID with no named case, so the start
            // event reports "UNDEFINED".
            int extElemIndex = buffer.DecodeSmallNonNegWholeNumber();
            choiceID = extElemIndex + 4;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            // Aligns to an octet boundary before the open type. Encode aligns at the same point,
            // so both sides agree on where its bytes begin.
            buffer.ByteAlign();
            Asn1OpenType openType = new Asn1OpenType ();
            openType.Decode(buffer);
            SetElement (_EXTELEM1, openType);
        }
        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
        if (tmpBuf != null) {
            buffer = tmpBuf;
        }
    }

    /// <exception cref="Asn1Exception">if encoding fails</exception>
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        bool extbit;

        // choiceID 1 to 3 are sent as root alternatives with a clear bit, and anything higher goes
        // out as an extension.
        if (choiceID <= 3) {
            extbit = false;
        }
        else {
            extbit = true;
        }
        buffer.EncodeBit(extbit,"extbit");
        if (!extbit) {
            // Subtracting 1 maps choiceID 1 to 3 onto index 0 to 2, the reverse of choiceID =
            // index + 1 in Decode.
            buffer.EncodeConsWholeNumber (choiceID - 1, 3, "index");
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            switch (choiceID) {
            case _SEGMENT :
                ((Segment)element).Encode(buffer);
                break;
            case _AREA :
                ((PolygonalLine)element).Encode(buffer);
                break;
            case _COMPUTEDSEGMENT :
                ((ComputedSegment)element).Encode(buffer);
                break;
            default :
                throw new Asn1InvalidChoiceOptionException();
            }
        }
        else {
            // choiceID 4 is written as extension index 0, the reverse of the +4 offset in Decode.
            buffer.EncodeSmallNonNegWholeNumber (choiceID - 4);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            Asn1OpenType openType = (Asn1OpenType)element;
            buffer.ByteAlign();
            openType.Encode(buffer);
        }
        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    }

    public void DecodeDocument(XmlReader reader) {
        reader.Read() ;
        if (!reader.IsStartElement()) {
          throw new Asn1Exception ("start tag expected");
        }
        Decode(reader, false);
    }

    public  void Decode(XmlReader reader,bool asGroup) {
        // When asGroup is false, the reader sits on the Zone element itself and must step into its
        // child. When true, it is already on the alternative's element. An empty Zone element
        // holds no alternative and is rejected.
        if ((asGroup) || (reader.IsEmptyElement == false)) {
            if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    // After stepping in, the node must be an element or an end element, so
                    // non-whitespace text here is rejected.
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new XmlException("tag expected");
                    }
            }
            String tagname = null;
            // Reaching an end element directly means the wrapper had no child, which is treated as
            // an invalid choice.
            if (reader.NodeType == XmlNodeType.Element) {
                tagname = reader.LocalName;
                if (tagname.Equals ("segment")) {
                    Segment segment = new Segment ();
                    segment.Decode(reader, false);
                    Set_segment(segment);
                }
                else if (tagname.Equals ("area")) {
                    PolygonalLine area = new PolygonalLine ();
                    area.Decode(reader, false);
                    Set_area(area);
                }
                else if (tagname.Equals ("computedSegment")) {
                    ComputedSegment computedsegment = new ComputedSegment ();
                    computedsegment.Decode(reader, false);
                    Set_computedSegment(computedsegment);
                }
                else {
                    /* unrecognized choice-id */
                    Asn1ChoiceExt ext = new Asn1ChoiceExt();
                    // An unrecognized tag is captured whole as character data and kept in the
                    // extension slot.
                    ext.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    SetElement (_EXTELEM1, ext);
                }
                // After the child, the reader has to be on an element or end element before the
                // wrapper's end tag is consumed below.
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1InvalidChoiceOptionException();
            }
        }
        else {
            throw new Asn1InvalidChoiceOptionException();
        }
        // Consumes the Zone end tag only when this call stepped into the wrapper.
        if (!asGroup) {
            reader.Read();
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        // A null name falls back to "Zone". An empty name writes the alternative with no wrapper
        // element, which matches the asGroup form of Decode.
        if (elemName == null) {
            elemName = "Zone";
        }
        if (elemName.Length > 0)
            {
                // IncrLevel here and DecrLevel below indent the alternative one level inside the
                // wrapper; both happen only when a wrapper is written.
                buffer.EncodeStartElement(elemName);
                ((Asn1XmlXerEncoder)buffer).IncrLevel();
            }
            switch(choiceID) {
            case _SEGMENT :
                Segment segment = (Segment)GetElement();
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("segment", -1);
                // The alternative's own name is passed down, so the child writes it as its element
                // name, and Decode uses that name to choose the branch.
                segment.Encode(buffer, "segment");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("segment", -1);
                break;
            case _AREA :
                PolygonalLine area = (PolygonalLine)GetElement();
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("area", -1);
                area.Encode(buffer, "area");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("area", -1);
                break;
            case _COMPUTEDSEGMENT :
                ComputedSegment computedsegment = (ComputedSegment)GetElement();
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("computedSegment", -1);
                computedsegment.Encode(buffer, "computedSegment");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("computedSegment", -1);
                break;
            case _EXTELEM1 :
                ((Asn1OpenType)GetElement()).EncodeAsExtension(buffer);
                break;
            default:
                throw new Asn1InvalidChoiceOptionException();
            }
            if (elemName.Length > 0)
            {
                ((Asn1XmlXerEncoder)buffer).DecrLevel();
                buffer.EncodeEndElement(elemName);
            }
    }

    public override void Print (TextWriter _out, String _varName, int _level)
    {
        // Prints the variable name and braces at _level, with the chosen element one level deeper
        // under its alternative name. With no element set, only the braces appear.
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        if (element != null) {
            element.Print(_out, ElemName, _level+1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }
}

} // end of namespace braroro.elvovia.its.etsi.ts
