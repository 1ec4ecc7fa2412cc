/*
 * Holds a required PolygonalLine and an optional IVILaneWidth and converts them to and from BER,
 * JSON, PER and XML through the Asn1Seq runtime, with field-wise equality, hashing and printing.
 * The two public fields are the only state. Every decoder calls Init first and then fills them, so
 * values from an earlier decode never survive. Each codec keeps line ahead of laneWidth on the
 * wire and brackets each field with dispatcher start and end events. DecodeDocument only positions
 * the reader and hands off to Decode(reader, false).
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class Segment : Asn1Seq, Asn1XerDecodeMethod {

    public String AsnTypeName {
        get { return "Segment"; }
    }

    /// <summary>
    /// Two Segments are equal when each field is null on both sides or equal by the field type's
    /// own Equals; reference identity short-circuits to true.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) {
            return true;
        }
        if (!(obj is Segment)) {
            return false;
        }
        Segment rhs = (Segment)obj;
        if (this.line == null) {
            if (rhs.line != null) {
                return false;
            }
        }
        else if (!this.line.Equals(rhs.line)) {
            return false;
        }
        if (this.laneWidth == null) {
            if (rhs.laneWidth != null) {
                return false;
            }
        }
        else if (!this.laneWidth.Equals(rhs.laneWidth)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Null fields are skipped rather than hashed as zero, so with laneWidth null the result is 31
    /// * 1 + line.GetHashCode(), and with both set it is 31 * (31 + h(line)) + h(laneWidth).
    /// </summary>
    public override int GetHashCode() {
        int hash = 1;
        if (this.line != null) {
            hash = 31 * hash + this.line.GetHashCode();
        }
        if (this.laneWidth != null) {
            hash = 31 * hash + this.laneWidth.GetHashCode();
        }
        return hash;
    }

    public override int GetElementCount() {
        return 2;
    }

    /// <summary>
    /// Index 0 is line and index 1 is laneWidth, matching GetElementName; any other index yields
    /// null.
    /// </summary>
    public override Object GetElementValue(int index) {
        Object value_ = null;
        switch(index) {
        case 0:  value_ = this.line; break;
        case 1:  value_ = this.laneWidth; break;
        default: value_ = null; break;
        } //switch
        return value_;
    }

    public override String GetElementName(int index) {
        String name = null;
        switch(index) {
        case 0:  name = "line"; break;
        case 1:  name = "laneWidth"; break;
        } //switch
        return name;
    }

   /**
    * 
    * This static initializer initializes the key and license 
    * data to be passed to the runtime along with all imports.
    * 
    */ 
    static Segment () {
        _SetKey2(braroro.elvovia.its.etsi.ts._IVIValues._rtkey);
        _SetLicLocation(braroro.elvovia.its.etsi.ts._IVIValues._licLocation);
    } // static init

    /// <summary>
    /// Decoders call this before reading so that an optional laneWidth absent from the input stays
    /// null instead of keeping an old value.
    /// </summary>
    public void Init() {
        line = null;
        laneWidth = null;
    } // Init

    public PolygonalLine line;
    public IVILaneWidth laneWidth;

    public Segment() {
        Init();
    }

    public Segment(PolygonalLine line_, IVILaneWidth laneWidth_) {
        line = line_;
        laneWidth = laneWidth_;
    }

    /// <summary>
    /// laneWidth is left at its default null, so the optional field is treated as absent by every
    /// encoder.
    /// </summary>
    public Segment(PolygonalLine line_) {
        line = line_;
    }

    /// <summary>
    /// Wraps the raw number in a new IVILaneWidth; any range checking happens only when that value
    /// is encoded or decoded.
    /// </summary>
    public Segment(PolygonalLine line_, long laneWidth_) {
        line = line_;
        laneWidth = new IVILaneWidth(laneWidth_);
    }


    public override void Decode(Asn1BerDecodeBuffer buffer, 
        bool explicitTagging, int implicitLength) {
        // With explicit tagging, the outer SEQUENCE tag is consumed here and its length replaces
        // implicitLength for the field scan below.
        if (explicitTagging) {
            implicitLength = MatchTag(buffer, Asn1Tag.SEQUENCE);
        }

        Init();

        // The context limits tag matching to the bytes of this sequence, so fields are looked for
        // only inside it.
        Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, implicitLength);
        Com.Garlabex.Asn1.Runtime.IntHolder lenHolder = new Com.Garlabex.Asn1.Runtime.IntHolder();

        // Decode Sequence fields
        if (ctxt.MatchElemTag((short)0x80, (short)0x20, 0, lenHolder, true)) {
            // line sits under context tag [0] with the constructed bit (0x20) and is decoded with
            // explicit tagging, so PolygonalLine reads its own inner tag as well.
            int startingCount = (int)buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("line", -1);
            line = new PolygonalLine();
            line.Decode(buffer, true, lenHolder.mValue);
            buffer.Context.EventDispatcher.EndElement("line", -1);
            // The bytes consumed must equal the declared length; -9999 marks indefinite length,
            // which has no count to check and instead must end with an end-of-contents marker.
            if (((int)buffer.ByteCount - startingCount != lenHolder.mValue) 
                && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
            if (lenHolder.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
        }
        else throw new Asn1MissingRequiredException(buffer);
        // laneWidth uses primitive context tag [1] and is decoded implicitly, so its value bytes
        // follow that tag directly; when the tag is absent the field stays null from Init.
        if (ctxt.MatchElemTag((short)0x80, (short)0x000, 1, lenHolder, true)) {
            int startingCount = (int)buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
            laneWidth = new IVILaneWidth();
            laneWidth.Decode(buffer, false, lenHolder.mValue);
            buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
            if (((int)buffer.ByteCount - startingCount != lenHolder.mValue) 
                && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        }


        // An indefinite-length outer SEQUENCE needs its own end-of-contents marker after the last
        // field.
        if (explicitTagging && (implicitLength == -9999)) {
            MatchTag(buffer, Asn1Tag.EOC);
        } // if explicit and indefinite
    } // Decode

    /// <summary>
    /// Fields are emitted last-to-first and the SEQUENCE header last, once totalLength is known.
    /// Example: a 10-byte line gives 2 + 10 = 12 under [0], a 1-byte laneWidth gives 2 + 1 = 3, and
    /// the explicit header adds 2, returning 17.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int totalLength = 0, length;

        if (laneWidth != null) {
        buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
        length = laneWidth.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x000, 1, length) 
            + length;
        buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

        }

        buffer.Context.EventDispatcher.StartElement("line", -1);
        length = line.Encode(buffer, true);
        totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x20, 0, length) 
            + length;
        buffer.Context.EventDispatcher.EndElement("line", -1);


        // Only explicit tagging adds the SEQUENCE header; with implicit tagging the caller writes
        // the tag and length around the returned content length.
        if (explicitTagging) {
            totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,
                                 totalLength);
        }

        return totalLength;
    } // Encode

    public override void Decode(Asn1JsonDecodeBuffer buffer) {

        Init();

        /* presence bits used to detect duplicate fields */
        bool[] presenceBits = new bool[2];


        buffer.ReadCharacter('{');
        // An empty object skips the loop entirely and then fails the required-line check below.
        if (buffer.NextCharacterIsNot('}')) {
        for (;;) {
            String elemName = buffer.ReadString();
            buffer.ReadCharacter(':');

            if (elemName.Equals("line")) {
                if (presenceBits[0]) {
                    throw new Asn1SetDuplicateException("line");
                }
                presenceBits[0] = true;
                line = new PolygonalLine();
                line.Decode(buffer);
            }
            else if (elemName.Equals("laneWidth")) {
                if (presenceBits[1]) {
                    throw new Asn1SetDuplicateException("laneWidth");
                }
                presenceBits[1] = true;
                // A literal null for laneWidth is consumed and leaves the field null, the same as
                // omitting it.
                if (buffer.NextCharacterIs('n')) {
                    buffer.ReadNull();
                }
                else {
                    laneWidth = new IVILaneWidth();
                    laneWidth.Decode(buffer);
                }
            }
            else {
                throw new Asn1Exception("unexpected elem: " + elemName);
            }

            // Members are read until no comma follows, and then the closing brace must come next.
            if (!buffer.NextCharacterIs(',')) break;
            buffer.ReadCharacter(',');
        }
        }

        buffer.ReadCharacter('}');

        if (this.line == null) {
            throw new Asn1MissingRequiredException("line");
        }
    } // Decode

    public override void Encode(Asn1JsonOutputStream outstream) {

        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        // line is required in JSON output; laneWidth is written only when set and is never emitted
        // as null.
        if (this.line == null) {
            throw new Asn1MissingRequiredException("line");
        }
        outstream.Write('"');
        outstream.Write("line");
        outstream.Write("\":");
        this.line.Encode(outstream);

        if (laneWidth != null) {
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("laneWidth");
        outstream.Write("\":");
        laneWidth.Encode(outstream);

        }

        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    } // Encode

    public override void Decode(Asn1PerDecodeBuffer buffer) {

        Init();

        // The PER preamble is a single presence bit for the one optional field, read before line
        // so the order matches Encode.
        bool laneWidthPresent = buffer.DecodeBit("laneWidthPresent");
        buffer.Context.EventDispatcher.StartElement("line", -1);
        line = new PolygonalLine();
        line.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("line", -1);
        if (laneWidthPresent) {
        buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
        laneWidth = new IVILaneWidth();
        laneWidth.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("laneWidth", -1);
        }
        else {
            laneWidth = null;
        }
    } // Decode

    public override void Encode(Asn1PerEncodeBuffer buffer) {

        // The presence bit must precede line, because the decoder reads it first to know whether
        // laneWidth follows.
        buffer.EncodeBit(laneWidth != null, null);
        if (line != null) {
        buffer.Context.EventDispatcher.StartElement("line", -1);
        line.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("line", -1);

        }
        else {
            throw new Asn1MissingRequiredException("line");
        }

        if (laneWidth != null) {
        buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
        laneWidth.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

        }
    } // Encode

    public void DecodeDocument(XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
        this.Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup) {
        Init();
        // When not decoding as a group, the reader sits on the Segment start tag, and an empty
        // element cannot contain the required line.
        if (!asGroup
            && reader.IsEmptyElement
            )
            throw new Asn1MissingRequiredException("line");
        String elemName = null;
        // Steps inside the wrapper element and skips whitespace; the next node must be a child
        // start tag or the closing tag.
        if (!asGroup) { 
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
        }

        // Children must come in schema order: line first and required, then an optional laneWidth;
        // any other first child is rejected.
        if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
            if (elemName.Equals("line")) {
                line = new PolygonalLine();
                this.line.Decode(reader, false);
                // After each child, MoveToContent skips whitespace so the node type test sees the
                // next tag.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
            }
            else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        }
        else {
            throw new Asn1MissingRequiredException("line");
        }

        if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
            if (elemName.Equals("laneWidth")) {
                laneWidth = new IVILaneWidth();
                this.laneWidth.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                }
            }
        }



        // Any element still left after laneWidth is unexpected; otherwise the wrapper's end tag is
        // consumed so the reader moves past this Segment.
        if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }
            reader.Read();
        }
        return;
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        // A null element name falls back to the type name so that a top-level value still gets a
        // wrapping tag.
        if (elemName == null) {
            elemName = "Segment";
        }
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        buffer.Context.EventDispatcher.StartElement("line", -1);
        line.Encode(buffer, "line");
        buffer.Context.EventDispatcher.EndElement("line", -1);

        if (laneWidth != null) {
        buffer.Context.EventDispatcher.StartElement("laneWidth", -1);
        laneWidth.Encode(buffer, "laneWidth");
        buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    } // encode 


    /// <summary>
    /// Children print one indent level deeper under their field names, and null fields are left
    /// out.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        if (line != null) {
            line.Print(_out, "line", _level + 1);
        }
        if (laneWidth != null) {
            laneWidth.Print(_out, "laneWidth", _level + 1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }

} // Class Segment
} // Package

//end of file
