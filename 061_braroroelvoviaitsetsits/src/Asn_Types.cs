/*
 * Defines ASN.1 value classes: two unsigned integers limited to 0..255 and 0..65535, and a choice
 * of three lane, approach or connection identifiers with an extension slot. Each class encodes and
 * decodes itself as BER, JSON, PER and XER by overriding runtime base methods and delegating the
 * actual wire work to them. The integer classes check the range in BER, JSON and XER, after
 * decoding and before encoding, while PER passes the bounds to the base codec instead. The choice
 * keeps the inherited choiceID and element together and picks the alternative's type from a tag,
 * key, index or element name. XML input enters through DecodeDocument, which moves the reader to
 * the first start tag and then calls Decode(reader, asGroup).
 */
using System;
using System.IO;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// Unsigned integer limited to 0..255; the bound is repeated in every codec override rather
    /// than held in a field, so a change must touch all of them.
    /// </summary>
    public class Int1 : Asn1Integer, Asn1XerDecodeMethod
    {
        public String AsnTypeName { get { return "Int1"; } }

        // Static Constructor
        static Int1()
        {
            // Runs once before Int1 is first used and hands two values from
            // _EfcDsrcApplicationValues to Asn1Type.
            Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
            Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
        }

        public Int1() : base() { }
        public Int1(long value_) : base(value_) { }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // The base decoder stores the value in mValue first, so when 256 or -1 arrives the
            // exception is thrown with mValue already holding that value.
            base.Decode(buffer, explicitTagging, implicitLength);
            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checked before writing, so nothing outside 0..255 reaches the buffer; the base call
            // returns the number of bytes it wrote.
            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // Same order as BER: decode fully, then reject a value such as 300 that parsed as a
            // valid JSON number.
            base.Decode(buffer);
            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // No separate check here: the bounds 0 and 255 go to the base constrained decoder, so
            // they shape the bit layout of the value on the wire.
            base.Decode(buffer, 0, 255);
        }
        
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Encoder and decoder must use the same bounds, 0 and 255, or the two sides would read
            // different bit widths.
            base.Encode(buffer, 0, 255);
        }
        
        public void DecodeDocument(XmlReader reader)
        {
            // Read moves to the first node; a document whose first node is not a start tag is
            // rejected before any content is parsed.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString consumes the whole element, end tag included, and returns
            // its text, so "<Int1>200</Int1>" yields "200" for DecodeXER; asGroup is not used.
            String str = reader.ReadElementContentAsString();
            DecodeXER(str, (String)null);

            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // Rejects out-of-range values before the base encoder writes any element.
            if (mValue < 0L || mValue > 255L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }
        
    } // End of Int1 class definition

    /// <summary>
    /// Same pattern as Int1 with the upper bound 65535; every override repeats that bound.
    /// </summary>
    public class Int2 : Asn1Integer, Asn1XerDecodeMethod
    {
        public String AsnTypeName { get { return "Int2"; } }

        // Static Constructor
        static Int2()
        {
            // Runs once before Int2 is first used and hands two values from
            // _EfcDsrcApplicationValues to Asn1Type.
            Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
            Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
        }

        public Int2() : base() { }
        public Int2(long value_) : base(value_) { }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
            // 65535 passes and 65536 throws, with mValue already set by the base decode.
            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The bounds 0 and 65535 go to the base constrained decoder instead of a check after
            // it.
            base.Decode(buffer, 0, 65535);
        }
        
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 65535);
        }
        
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup)
        {
            String str = reader.ReadElementContentAsString();
            // Parses the element text, then applies the same range check as the other decoders.
            DecodeXER(str, (String)null);

            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (mValue < 0L || mValue > 65535L)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }
        
    } // End of Int2 class definition

    /// <summary>
    /// Choice with alternative ids 1 to 3 for lane, approach and connection, and id 4 for content
    /// of an alternative it does not know, kept so it can be passed on.
    /// </summary>
    public class IntersectionAccessPoint : Asn1Choice, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Ids start at 1; the PER index is the id minus 1, and anything above 3 counts as an
        /// extension.
        /// </summary>
        public const byte _LANE = 1;
        public const byte _APPROACH = 2;
        public const byte _CONNECTION = 3;
        public const byte _EXTELEM1 = 4;

        public String AsnTypeName { get { return "IntersectionAccessPoint"; } }

        // Static Constructor
        static IntersectionAccessPoint()
        {
            // Runs once before the class is first used and hands two values from _DSRCValues to
            // Asn1Type.
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public IntersectionAccessPoint() : base() { }
        /// <summary>
        /// Sets the id and the element in one step; the element's type must match the id because
        /// every encoder casts by id.
        /// </summary>
        public IntersectionAccessPoint(byte choiceId_, Asn1Type element_)
        {
            SetElement((int)choiceId_, element_);
        }

        /// <summary>
        /// Maps the current id to the name used in events and in Print; an extension gives "..."
        /// and any id outside 1 to 4 gives "UNDEFINED".
        /// </summary>
        public override String ElemName
        {
            get
            {
                switch (choiceID)
                {
                    case _LANE: return "lane";
                    case _APPROACH: return "approach";
                    case _CONNECTION: return "connection";
                    case _EXTELEM1: return "...";
                    default: return "UNDEFINED";
                }
            }
        }

        /// <summary>
        /// The setters pair each alternative's type with its id, which the casts in the encoders
        /// depend on.
        /// </summary>
        /// <summary>The lane alternative as a property (null while another is held).</summary>
        public LaneID lane
        {
            get { return choiceID == _LANE ? (LaneID)element : null; }
            set { Set_lane(value); }
        }

        public void Set_lane(LaneID value)
        {
            SetElement(_LANE, value);
        }

        public void Set_approach(ApproachID value)
        {
            SetElement(_APPROACH, value);
        }

        public void Set_connection(LaneConnectionID value)
        {
            SetElement(_CONNECTION, value);
        }
        
        
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // Mark records the position before the tag is read, so the extension branch can rewind
            // and give the open type the whole tag, length and content.
            Asn1Tag oldtag = new Asn1Tag();
            buffer.Mark();
            int oldllen = buffer.DecodeTagAndLength(oldtag);
            if (oldtag.Equals(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0))   //check for right tag
            {
                buffer.Context.EventDispatcher.StartElement("lane", -1);
                LaneID varlane = new LaneID();
                // The tag and length are already consumed, so the alternative decodes only its
                // content, with explicit tagging off and oldllen as the content length.
                varlane.Decode(buffer, false, oldllen);
                buffer.Context.EventDispatcher.EndElement("lane", -1);
                SetElement(_LANE, varlane);
            }
            else if (oldtag.Equals(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1))   //check for right tag
            {
                // Context tag [1] selects approach, decoded the same way from its content only.
                buffer.Context.EventDispatcher.StartElement("approach", -1);
                ApproachID varapproach = new ApproachID();
                varapproach.Decode(buffer, false, oldllen);
                buffer.Context.EventDispatcher.EndElement("approach", -1);
                SetElement(_APPROACH, varapproach);
            }
            else if (oldtag.Equals(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2))   //check for right tag
            {
                // Context tag [2] selects connection, decoded the same way from its content only.
                buffer.Context.EventDispatcher.StartElement("connection", -1);
                LaneConnectionID varconnection = new LaneConnectionID();
                varconnection.Decode(buffer, false, oldllen);
                buffer.Context.EventDispatcher.EndElement("connection", -1);
                SetElement(_CONNECTION, varconnection);
            }
            else
            {
                // Any other tag is treated as an extension: Reset rewinds to the Mark so the tag
                // just read is decoded again by the open type.
                buffer.Reset();
                buffer.Context.EventDispatcher.StartElement("...", -1);
                // SetElement comes first so that element refers to the new open type when Decode
                // is called on it.
                SetElement(_EXTELEM1, new Asn1OpenType());
                // Explicit tagging on and length 0 make the open type read its own tag and length
                // from the rewound position.
                element.Decode(buffer, true, 0);
                buffer.Context.EventDispatcher.EndElement("...", -1);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // lenlen receives the content length from the alternative; bytes adds the header size
            // to it to give the total returned to the caller.
            int bytes = 0, lenlen = 0;

            switch (choiceID)
            {
                case _LANE:
                    LaneID lane = (LaneID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("lane", -1);
                    // The content is encoded before its tag and length because the header needs
                    // the content length; if the content takes 1 byte, the [0] primitive header
                    // adds 2 more bytes and bytes becomes 3.
                    lenlen = lane.Encode(buffer, false);
                    bytes += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0, lenlen);
                    bytes += lenlen;
                    buffer.Context.EventDispatcher.EndElement("lane", -1);
                    break;
                    
                case _APPROACH:
                    ApproachID approach = (ApproachID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("approach", -1);
                    lenlen = approach.Encode(buffer, false);
                    bytes += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, lenlen);
                    bytes += lenlen;
                    buffer.Context.EventDispatcher.EndElement("approach", -1);
                    break;
                    
                case _CONNECTION:
                    LaneConnectionID connection = (LaneConnectionID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("connection", -1);
                    lenlen = connection.Encode(buffer, false);
                    bytes += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, lenlen);
                    bytes += lenlen;
                    buffer.Context.EventDispatcher.EndElement("connection", -1);
                    break;
                    
                case _EXTELEM1:
                    // The open type is written without an added tag, matching the decode path that
                    // captured the whole tag, length and content.
                    Asn1OpenType extElem1 = (Asn1OpenType)GetElement();
                    buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                    lenlen = extElem1.Encode(buffer, false);
                    bytes += lenlen;
                    buffer.Context.EventDispatcher.EndElement("extElem1", -1);
                    break;
                    
                default:
                    // Thrown when no alternative has been chosen, so nothing is written for an
                    // empty choice.
                    throw new Asn1InvalidChoiceOptionException();
            }
            return bytes;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // Expects a one-key object such as {"lane":5}: the key names the alternative and the
            // value is decoded by that alternative's own JSON decoder.
            buffer.ReadCharacter('{');
            String tag = buffer.ReadString();
            buffer.ReadCharacter(':');
            if (tag.Equals("lane"))
            {
                LaneID temp = new LaneID();
                temp.Decode(buffer);
                SetElement(_LANE, temp);
            }
            else if (tag.Equals("approach"))
            {
                ApproachID temp = new ApproachID();
                temp.Decode(buffer);
                SetElement(_APPROACH, temp);
            }
            else if (tag.Equals("connection"))
            {
                LaneConnectionID temp = new LaneConnectionID();
                temp.Decode(buffer);
                SetElement(_CONNECTION, temp);
            }
            else
            {
                // An unknown key is kept in an open type; DecodeExtension receives the key that
                // was already read, because the buffer has moved past it.
                Asn1OpenType temp = new Asn1OpenType();
                temp.DecodeExtension(buffer, tag);
                SetElement(_EXTELEM1, temp);
            }
            buffer.ReadCharacter('}');
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // The object is opened and indented here; each known branch writes its quoted key and
            // colon, while the extension writes its own key and value.
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            switch (choiceID)
            {
                case _LANE:
                    LaneID temp = (LaneID)element;
                    outstream.Write('\"');
                    outstream.Write("lane");
                    outstream.Write("\":");
                    temp.Encode(outstream);
                    break;
                case _APPROACH:
                    ApproachID temp1 = (ApproachID)element;
                    outstream.Write('\"');
                    outstream.Write("approach");
                    outstream.Write("\":");
                    temp1.Encode(outstream);
                    break;
                case _CONNECTION:
                    LaneConnectionID temp2 = (LaneConnectionID)element;
                    outstream.Write('\"');
                    outstream.Write("connection");
                    outstream.Write("\":");
                    temp2.Encode(outstream);
                    break;
                case _EXTELEM1:
                    Asn1OpenType temp3 = (Asn1OpenType)element;
                    temp3.EncodeAsExtension(outstream);
                    break;
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');

        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Asn1PerDecodeBuffer octetBuf = null;

            // A set leading bit marks an extension alternative; otherwise a constrained index
            // follows and choiceID is that index plus 1, so bit 0 with index 2 gives 3,
            // connection.
            if (!buffer.DecodeBit("extbit"))
            {
                int index = (int)buffer.DecodeConsWholeNumber(3, "index");
                choiceID = index + 1;
                // choiceID is set before this call, so ElemName already gives the chosen
                // alternative's name for the event.
                buffer.Context.EventDispatcher.StartElement(ElemName, -1);
                switch (index)
                {
                    case 0:
                        LaneID temp = new LaneID();
                        // element is assigned directly instead of through SetElement, since
                        // choiceID was set above.
                        element = temp;
                        temp.Decode(buffer);
                        break;
                    case 1:
                        ApproachID temp1 = new ApproachID();
                        element = temp1;
                        temp1.Decode(buffer);
                        break;
                    case 2:
                        LaneConnectionID temp2 = new LaneConnectionID();
                        element = temp2;
                        temp2.Decode(buffer);
                        break;
                    default:
                        // Any index other than 0, 1 or 2 is rejected, together with the buffer and
                        // the index.
                        throw new Asn1InvalidChoiceOptionException(buffer, index);
                }
                buffer.Context.EventDispatcher.EndElement(ElemName, -1);
            }
            else
            {
                // The extension index is a small non-negative number and choiceID is that index
                // plus 4, so index 0 gives 4, _EXTELEM1.
                int index = buffer.DecodeSmallNonNegWholeNumber();
                choiceID = index + 4;
                buffer.Context.EventDispatcher.StartElement(ElemName, -1);

                // The buffer is aligned to a byte boundary before the open type's content,
                // matching the alignment the encoder writes.
                buffer.ByteAlign();
                Asn1OpenType ext = new Asn1OpenType();
                ext.Decode(buffer);
                SetElement(_EXTELEM1, ext);

                buffer.Context.EventDispatcher.EndElement(ElemName, -1);
            }

            if (octetBuf != null)
            {
                buffer = octetBuf;
            }

        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Ids above 3 are encoded as extensions; approach, id 2, writes bit 0 and then index
            // 1.
            bool extbit = choiceID > 3;
            buffer.EncodeBit(extbit, "extbit");

            if (!extbit)
            {
                buffer.EncodeConsWholeNumber(choiceID - 1, 3, "index");
                buffer.Context.EventDispatcher.StartElement("ElemName", -1);
                switch (choiceID)
                {
                    case _LANE:
                        LaneID temp = (LaneID)element;
                        temp.Encode(buffer);
                        break;
                    case _APPROACH:
                        ApproachID temp1 = (ApproachID)element;
                        temp1.Encode(buffer);
                        break;
                    case _CONNECTION:
                        LaneConnectionID temp2 = (LaneConnectionID)element;
                        temp2.Encode(buffer);
                        break;
                    default:
                        throw new Asn1InvalidChoiceOptionException();
                }
            }
            else
            {
                // The extension index is choiceID minus 4, so _EXTELEM1 writes 0, followed by byte
                // alignment and then the open type, mirroring the decoder.
                buffer.EncodeSmallNonNegWholeNumber(choiceID - 4);
                buffer.Context.EventDispatcher.StartElement("ElemName", -1);
                Asn1OpenType temp = (Asn1OpenType)element;
                buffer.ByteAlign();
                temp.Encode(buffer);
            }

            buffer.Context.EventDispatcher.StartElement("ElemName", -1);
        }

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup)
        {
            // When not decoded as a group, the reader is on the wrapper element; an empty wrapper
            // cannot hold an alternative and is rejected.
            if (asGroup == false && reader.IsEmptyElement)
            {
                throw new Asn1InvalidChoiceOptionException();
            }
            if (!asGroup)
            {
                // Steps into the wrapper and skips whitespace and comments, so the reader is on
                // the child element or on the wrapper's end tag.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
            }
            String id = null;
            if (reader.NodeType == XmlNodeType.Element)
            {
                // The child's local name selects the alternative, and that alternative's decoder
                // consumes the child element.
                id = reader.LocalName;
                if (id.Equals("lane"))
                {
                    LaneID temp = new LaneID();
                    temp.Decode(reader, false);
                    Set_lane(temp);
                }
                else if (id.Equals("approach"))
                {
                    ApproachID temp = new ApproachID();
                    temp.Decode(reader, false);
                    Set_approach(temp);
                }
                else if (id.Equals("connection"))
                {
                    LaneConnectionID temp = new LaneConnectionID();
                    temp.Decode(reader, false);
                    Set_connection(temp);
                }
                else
                {
                    // An unrecognised child element is captured as raw XML and stored in the
                    // extension slot, not rejected.
                    Asn1ChoiceExt val = new Asn1ChoiceExt();
                    val.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    SetElement(_EXTELEM1, val);
                }
                // After the child the reader must be on a tag, normally the wrapper's end tag.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
            }
            else
            {
                // Reached when the wrapper contains no child element, so no alternative can be
                // chosen.
                throw new Asn1InvalidChoiceOptionException();
            }
            if (!asGroup)
            {
                // Consumes the wrapper's end tag, which leaves the reader after this value for the
                // caller.
                reader.Read();
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null name falls back to the type name, while an empty name writes the alternative
            // with no wrapper element around it.
            if (elemName == null)
            {
                elemName = "IntersectionAccessPoint";
            }
            if (elemName.Length > 0)
            {
                buffer.EncodeStartElement(elemName);
                ((Asn1XmlXerEncoder)buffer).IncrLevel();
            }
            switch (choiceID)
            {
                case _LANE:
                    LaneID temp = (LaneID)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("lane", -1);
                    temp.Encode(buffer, "lane");
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("lane", -1);
                    break;
                case _APPROACH:
                    ApproachID temp1 = (ApproachID)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("approach", -1);
                    temp1.Encode(buffer, "approach");
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("approach", -1);
                    break;
                case _CONNECTION:
                    LaneConnectionID temp2 = (LaneConnectionID)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("connection", -1);
                    temp2.Encode(buffer, "connection");
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("connection", -1);
                    break;
                case _EXTELEM1:
                    Asn1OpenType temp3 = (Asn1OpenType)GetElement();
                    // The extension writes its own element, without the start and end events used
                    // by the other branches.
                    temp3.EncodeAsExtension(buffer);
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

        /// <summary>
        /// Writes the variable name and a brace, then the held alternative one level deeper under
        /// its ElemName; when element is null only the braces are printed.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level)
        {
            this.Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (element != null)
            {
                element.Print(_out, ElemName, _level+1);
            }
            this.Indent(_out, _level);
            _out.WriteLine("}");
        }
    } // End of IntersectionAccessPoint class definition
    
} // End of braroro.elvovia.its.etsi.ts namespace definition
