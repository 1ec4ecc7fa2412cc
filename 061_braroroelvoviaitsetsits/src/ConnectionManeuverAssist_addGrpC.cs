/*
 * Maps one ASN.1 extensible SEQUENCE with two optional components (a station-position list and a
 * GNSS offset) plus an open extension holder to and from BER, PER, JSON and XML, and prints it as
 * indented text. Every decoder first calls Init, so fields left over from a previous decode never
 * survive. It then fills only the components present in the input. Every encoder skips null
 * components, and an extension holder with no additions is treated as absent. Nested values are
 * coded by their own Encode/Decode methods, and each field is bracketed by StartElement/EndElement
 * events on the buffer's dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

public class ConnectionManeuverAssist_addGrpC : Asn1Seq, Asn1XerDecodeMethod {

    /// <summary>
    /// Runs once, before the type is first used, and hands two values from _AddGrpCValues to the
    /// static Asn1Type setters.
    /// </summary>
    static ConnectionManeuverAssist_addGrpC() {
        Asn1Type._SetKey2(_AddGrpCValues._rtkey);
        Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }

    public ItsStationPositionList itsStationPositions;
    public NodeOffsetPointXY rsuGNSSOffset;
    /// <summary>
    /// Holds unknown extension additions read from the input, so that re-encoding can carry them
    /// through; null means there are none.
    /// </summary>
    public Asn1OpenExt extElem1;

    public ConnectionManeuverAssist_addGrpC() {
        Init();
    }

    /// <summary>
    /// Stores the given references as they are and leaves extElem1 null.
    /// </summary>
    public ConnectionManeuverAssist_addGrpC(
        ItsStationPositionList itsStationPositions_,
        NodeOffsetPointXY rsuGNSSOffset_)
    {
        itsStationPositions = itsStationPositions_;
        rsuGNSSOffset = rsuGNSSOffset_;
    }

    public System.String AsnTypeName {
        get { return "ConnectionManeuverAssist-addGrpC"; }
    }

    public void Init () {
        itsStationPositions = null;
        rsuGNSSOffset = null;
        extElem1 = null;
    }

    /// <summary>
    /// Compares all three fields, including the extension holder. Two nulls count as equal, and a
    /// null never equals a non-null.
    /// </summary>
    public override bool Equals(System.Object obj) {
        if (this == obj) return true;
        if (!(obj is ConnectionManeuverAssist_addGrpC)) return false;
        ConnectionManeuverAssist_addGrpC other = (ConnectionManeuverAssist_addGrpC) obj;
        if (itsStationPositions == null) {
            if (other.itsStationPositions != null) return false;
        }
        else if (!itsStationPositions.Equals(other.itsStationPositions))
            return false;
        if (rsuGNSSOffset == null) {
            if (other.rsuGNSSOffset != null) return false;
        }
        else if (!rsuGNSSOffset.Equals(other.rsuGNSSOffset))
            return false;
        if (extElem1 == null) {
            if (other.extElem1 != null) return false;
        }
        else if (!extElem1.Equals(other.extElem1))
            return false;
        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null field with multiplier 31, so an instance with all
    /// fields null hashes to 1.
    /// </summary>
    public override int GetHashCode() {
        int _hashCode = 1;
        if (itsStationPositions != null)
            _hashCode = 31 * _hashCode + itsStationPositions.GetHashCode();
        if (rsuGNSSOffset != null)
            _hashCode = 31 * _hashCode + rsuGNSSOffset.GetHashCode();
        if (extElem1 != null)
            _hashCode = 31 * _hashCode + extElem1.GetHashCode();
        return _hashCode;
    }

    public override int GetElementCount() { return 3; }

    /// <summary>
    /// Indexes follow declaration order. Any index outside 0 to 2 yields null.
    /// </summary>
    public override object GetElementValue(int index) {
        switch (index) {
            case 0: return itsStationPositions;
            case 1: return rsuGNSSOffset;
            case 2: return extElem1;
        }
        return null;
    }

    public override string GetElementName(int index) {
        switch (index) {
            case 0: return "itsStationPositions";
            case 1: return "rsuGNSSOffset";
            // The extension slot has no element name.
            case 2: return (null);
        }
        return null;
    }

    /// <summary>
    /// With explicitTagging, MatchTag consumes the universal SEQUENCE tag and returns the content
    /// length; otherwise the caller supplies it. A length of -9999 marks indefinite-length content,
    /// which must end with an end-of-contents marker.
    /// </summary>
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int content_length = explicitTagging ? 
            Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : 
            implicitLength;

        Init();

        // The context limits tag matching to content_length bytes, so Expired later tells when
        // this SEQUENCE's content is used up.
        Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, content_length);
        IntHolder length = new IntHolder();

        // Matches the context-specific constructed tag [0]. Because the field is optional, a
        // mismatch just leaves it null and moves on.
        if (context.MatchElemTag(0x80, 0x20, 0, length, true)) {
            int implicitLength1 = length.mValue;
            int bytesDecoded = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement("itsStationPositions", -1);
            itsStationPositions = new ItsStationPositionList();
            // Decoded with explicitTagging false, because the [0] tag replaces the list's own
            // SEQUENCE tag.
            itsStationPositions.Decode(buffer, false, length.mValue);
            buffer.Context.EventDispatcher.EndElement("itsStationPositions", -1);

            // For a definite length, the bytes consumed must equal the length from the tag, or the
            // input is rejected. For -9999, an end-of-contents marker must follow.
            if (buffer.ByteCount - bytesDecoded != implicitLength1 && implicitLength1 != -9999)
                 throw new Asn1InvalidLengthException();
            else if (implicitLength1 == -9999)
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }
        if (context.MatchElemTag(0x80, 0x20, 1, length, true)) {
            int implicitLength1 = length.mValue;
            int bytesDecoded = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement("rsuGNSSOffset", -1);
            rsuGNSSOffset = new NodeOffsetPointXY();
            // Decoded with explicitTagging true: the [1] tag wraps the value together with its own
            // tag.
            rsuGNSSOffset.Decode(buffer, true, length.mValue);
            buffer.Context.EventDispatcher.EndElement("rsuGNSSOffset", -1);

            if (buffer.ByteCount - bytesDecoded != implicitLength1 && implicitLength1 != -9999)
                 throw new Asn1InvalidLengthException();
            else if (implicitLength1 == -9999)
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }

        // Any bytes still inside the content after the known fields are kept one component at a
        // time as unknown extension data.
        if (!context.Expired()) {
            extElem1 = new Asn1OpenExt();
            while (!context.Expired())
                extElem1.DecodeEventComponent(buffer);
        }
        else
            extElem1 = null;

        // An explicitly tagged SEQUENCE of indefinite length is closed by its own end-of-contents
        // marker.
        if (explicitTagging && content_length == -9999)
            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }

    /// <summary>
    /// Fields are written last-first, and each tag and length comes after its contents, so the
    /// buffer grows from the end backwards. Reordering these blocks would reorder the output. The
    /// return value is the total byte count, including any outer SEQUENCE header.
    /// </summary>
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int bytesEncoded = 0;
        int implicitLength;

        if (extElem1 != null) {
            buffer.Context.EventDispatcher.StartElement("extElem1", -1);
            implicitLength = extElem1.Encode(buffer, false);
            bytesEncoded += implicitLength;
            buffer.Context.EventDispatcher.EndElement("extElem1", -1);
        }
        if (rsuGNSSOffset != null) {
            buffer.Context.EventDispatcher.StartElement("rsuGNSSOffset", -1);
            // Encoded with its own tag (true), then wrapped in [1]; this mirrors the BER decoder.
            implicitLength = rsuGNSSOffset.Encode(buffer, true);
            bytesEncoded += buffer.EncodeTagAndLength(0x80, 0x20, 1, implicitLength);
            bytesEncoded += implicitLength;
            buffer.Context.EventDispatcher.EndElement("rsuGNSSOffset", -1);
        }
        if (itsStationPositions != null) {
            buffer.Context.EventDispatcher.StartElement("itsStationPositions", -1);
            // Encoded without its own tag, because [0] takes its place.
            implicitLength = itsStationPositions.Encode(buffer, false);
            bytesEncoded += buffer.EncodeTagAndLength(0x80, 0x20, 0, implicitLength);
            bytesEncoded += implicitLength;
            buffer.Context.EventDispatcher.EndElement("itsStationPositions", -1);
        }

        if (explicitTagging) {
            bytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, bytesEncoded);
        }

        return bytesEncoded;
    } // Encode

    /// <summary>
    /// field_found tracks the two known keys, so a repeated key raises Asn1SetDuplicateException.
    /// An empty object {} leaves every field null.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        bool[] field_found =
            {false, false};

        Init();
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}')) {
            while (true) {
                String name = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (name.Equals("itsStationPositions")) {
                    if (field_found[0])
                        throw new Asn1SetDuplicateException("itsStationPositions");
                    field_found[0] = true;

                    // A JSON null counts as the key having been seen, but the field stays null.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                    itsStationPositions = new ItsStationPositionList();
                        itsStationPositions.Decode(buffer);
                    }
                }
                else if (name.Equals("rsuGNSSOffset")) {
                    if (field_found[1])
                        throw new Asn1SetDuplicateException("rsuGNSSOffset");
                    field_found[1] = true;

                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                    rsuGNSSOffset = new NodeOffsetPointXY();
                        rsuGNSSOffset.Decode(buffer);
                    }
                }
                else {
                    // Any key not known here is passed, with its name, to the extension holder,
                    // which is created on first use.
                    if (extElem1 == null)
                        extElem1 = new Asn1OpenExt();
                    extElem1.DecodeExtension(buffer, name);
                }

                // Members are read until no comma follows; the closing brace is then required.
                if (!buffer.NextCharacterIs(','))  break;
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter('}');
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        // Set once any member has been written, so that later members get a leading comma and a
        // new indented line.
        bool element_new_line = false;

        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        if (itsStationPositions != null) {
            outstream.Write('"');
            outstream.Write("itsStationPositions");
            outstream.Write("\":");
            itsStationPositions.Encode(outstream);
            element_new_line = true;
        }
        if (rsuGNSSOffset != null) {
            if (element_new_line) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("rsuGNSSOffset");
            outstream.Write("\":");
            rsuGNSSOffset.Encode(outstream);
            element_new_line = true;
        }

        if (extElem1 != null) {
            if (element_new_line) {
                outstream.Write(',');
                outstream.Indent();
            }
            // The extension holder writes its own members, without a key from this method.
            extElem1.Encode(outstream, false);
            element_new_line = true;
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

    /// <summary>
    /// The bits are read in the same order as the PER encoder writes them: extension flag, then the
    /// presence bits for itsStationPositions and rsuGNSSOffset.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        Init();

        // Decode extension present bit and optional field presence bits
        bool _extbit = buffer.DecodeBit("extbit");
        bool _itsStationPositionsPresent = buffer.DecodeBit("itsStationPositionsPresent");
        bool _rsuGNSSOffsetPresent = buffer.DecodeBit("rsuGNSSOffsetPresent");

        if (_itsStationPositionsPresent) {
            buffer.Context.EventDispatcher.StartElement("itsStationPositions", -1);
            itsStationPositions = new ItsStationPositionList();
            itsStationPositions.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("itsStationPositions", -1);
        } else {
            itsStationPositions = null;
        }

        if (_rsuGNSSOffsetPresent) {
            buffer.Context.EventDispatcher.StartElement("rsuGNSSOffset", -1);
            rsuGNSSOffset = new NodeOffsetPointXY();
            rsuGNSSOffset.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("rsuGNSSOffset", -1);
        } else {
            rsuGNSSOffset = null;
        }

        if (_extbit) {
            // Decode extensions
            int normallySmallLength = buffer.DecodeSmallLength();

            int numberOfExtAdditions = 0;
            bool[] extBitPresent = new bool[normallySmallLength];
            while (numberOfExtAdditions < normallySmallLength) {
              extBitPresent[numberOfExtAdditions++] = buffer.DecodeBit("unknown");
            }
            numberOfExtAdditions = 0;

            // With n of zero, extElem1 stays null.
            if (numberOfExtAdditions < normallySmallLength) {
                extElem1 = new Asn1OpenExt();
                int index = 0;
                while (numberOfExtAdditions < normallySmallLength) {
                    // Example: n = 3 with bits 1,0,1 decodes indexes 0 and 2 and stores null at
                    // index 1, so the positions of the additions are kept.
                    if (extBitPresent[numberOfExtAdditions]) {
                        buffer.Context.EventDispatcher.StartElement("...", -1);
                        extElem1.DecodeOpenType(buffer, true, index++);
                        buffer.Context.EventDispatcher.EndElement("...", -1);
                    }
                    else {
                        extElem1.SetOpenType(null, index++);
                    }
                    numberOfExtAdditions++;
                }
            }
            // The input is aligned to a byte boundary after the additions.
            buffer.ByteAlign();
        }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // The extension bit is set only when the holder exists and contains at least one addition.
        // Otherwise no extension section is written.
        bool _extbit = ((extElem1 != null) && (extElem1.mValue.Count > 0))  ? true : false;

        buffer.EncodeBit(_extbit, "extbit"); // write extension bit

        // write attribute presence bits
        buffer.EncodeBit(itsStationPositions != null, null);
        buffer.EncodeBit(rsuGNSSOffset != null, null);

        if (itsStationPositions != null) {
            buffer.Context.EventDispatcher.StartElement("itsStationPositions", -1);
            itsStationPositions.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("itsStationPositions", -1);
        }
        if (rsuGNSSOffset != null) {
            buffer.Context.EventDispatcher.StartElement("rsuGNSSOffset", -1);
            rsuGNSSOffset.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("rsuGNSSOffset", -1);
        }
        // Writes the addition count, then one presence bit per addition, then the additions
        // themselves. This is the layout the PER decoder expects.
        if (_extbit) {
            // Encode extension additions
            int extensionBitFieldLenth = 0;
            if (extElem1 != null) extensionBitFieldLenth += extElem1.mValue.Count;
            buffer.EncodeSmallLength(extensionBitFieldLenth);

            if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
                extElem1.EncodeExtBits(buffer);
            }
            if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
                extElem1.Encode(buffer);
            }
        }
    }

    //Decode XML document
    public void DecodeDocument(XmlReader reader) {
        // Moves to the first node, which must be a start tag. That element is then decoded as the
        // whole value.
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }

        Decode(reader, false);
    }

    // Decode XML
    public void Decode(XmlReader reader, bool asGroup) {
        Init();

        // An empty element such as <x/> has no children, so it is just skipped and all fields stay
        // null.
        if (asGroup || !reader.IsEmptyElement) {
            String xmlElemName = null;

            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();

                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement))
                    throw new XmlException("tag expected");
            }

            if (reader.NodeType == XmlNodeType.Element) {
                xmlElemName = reader.LocalName;
                // Known children are taken only in schema order: itsStationPositions, then
                // rsuGNSSOffset. After each one, xmlElemName moves to the next sibling element, if
                // there is one.
                if (xmlElemName.Equals("itsStationPositions")) {
                    itsStationPositions = new ItsStationPositionList();
                    itsStationPositions.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");

                    if (reader.NodeType == XmlNodeType.Element) {
                        xmlElemName = reader.LocalName;
                    }
                }

                if (xmlElemName.Equals("rsuGNSSOffset")) {
                    rsuGNSSOffset = new NodeOffsetPointXY();
                    rsuGNSSOffset.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");

                    if (reader.NodeType == XmlNodeType.Element) {
                        xmlElemName = reader.LocalName;
                    }
                }
            }

            int elemIndex = 0;
            // Each remaining child element is captured as raw XML text and stored as an open-type
            // extension at consecutive indexes from 0.
            while (reader.NodeType == XmlNodeType.Element) {
                Asn1OpenType openType = new Asn1OpenType();
                openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();

                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement))
                    throw new XmlException("tag expected");

                if (extElem1 == null)
                    extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType(openType, elemIndex);
                elemIndex++;
            }

            if (!asGroup) {
                // After the extensions, only the end tag may follow. It is then read past.
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }
        else {
            reader.Read();
        }
    }

    /// <summary>
    /// A null elemName falls back to the ASN.1 type name as the enclosing tag.
    /// </summary>
    public override void Encode (Asn1XerEncoder buffer, String elemName) {
        if (elemName == null)
            elemName = AsnTypeName;

        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        if (itsStationPositions != null) {
            buffer.Context.EventDispatcher.StartElement("itsStationPositions", -1);
            itsStationPositions.Encode(buffer, "itsStationPositions");
            buffer.Context.EventDispatcher.EndElement("itsStationPositions", -1);
        }
        if (rsuGNSSOffset != null) {
            buffer.Context.EventDispatcher.StartElement("rsuGNSSOffset", -1);
            rsuGNSSOffset.Encode(buffer, "rsuGNSSOffset");
            buffer.Context.EventDispatcher.EndElement("rsuGNSSOffset", -1);
        }
        // Extension additions are written after the known fields, inside the same enclosing
        // element.
        if (extElem1 != null) {
            extElem1.Encode(buffer);
        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Writes one line per level. Nested values print at _level + 1, and null fields are left out.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");

        if (itsStationPositions != null) {
            itsStationPositions.Print(_out, "itsStationPositions", _level + 1);
        }
        if (rsuGNSSOffset != null) {
            rsuGNSSOffset.Print(_out, "rsuGNSSOffset", _level + 1);
        }
        if (extElem1 != null) {
            // If the extension holder reports a non-empty type name, it is appended in parentheses
            // to the printed label.
            String arggh = extElem1.AsnTypeName;
            if (arggh != null && !arggh.Equals("")) {
               arggh = " ("+arggh+")";
            } else {
               arggh = "";
            }
            extElem1.Print(_out, "extElem1"+arggh, _level + 1);
        }

        Indent(_out, _level);
        _out.WriteLine("}");
    }
} // ConnectionManeuverAssist_addGrpC

} // braroro.elvovia.its.etsi.ts
