/*
 * Holds one ASN.1 sequence value with a required integer id, three optional typed members and an
 * open extension slot, and converts it to and from JSON, PER and XER, plus an indented text dump.
 * Every decoder first calls Init to clear all five fields, then fills them in declaration order:
 * id, lane, connectionID, intersectionID, then extensions. Encoders walk the same order and skip
 * null optional members, so null means absent throughout. Members the schema does not name are
 * kept as open types in extElem1 and written back after the known members. The element count,
 * value and name accessors expose the same five slots by position 0 to 4.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using Com.Garlabex.Asn1.Runtime;
    using System;
    using System.Xml;

    public class Node : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// The only required member. JSON and PER encoding throw Asn1MissingRequiredException when
        /// it is null, and every decoder either reads it unconditionally or throws when it is
        /// missing.
        /// </summary>
        public Asn1Integer id;
        /// <summary>
        /// Optional: null means absent. The PER encoder turns that into a cleared presence bit, and
        /// the JSON and XER encoders into an omitted member; the same holds for connectionID and
        /// intersectionID.
        /// </summary>
        public LaneID lane;
        public LaneConnectionID connectionID;
        public IntersectionID intersectionID;
        /// <summary>
        ///  optional
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Fixed type name; Print reads the same property on extElem1 to label the extension block.
        /// </summary>
        public string AsnTypeName
        {
            get { return "Node"; }
        }


        /// <summary>
        /// Runs once before the type is first used and passes two values from _AddGrpCValues to
        /// Asn1Type's static setters, before any encode or decode of this type.
        /// </summary>
        static Node()
        {
            Asn1Type._SetKey2(_AddGrpCValues._rtkey);
            Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
        }

        /// <summary>
        /// Leaves all five fields null via Init, so id must be assigned before a JSON or PER
        /// encode, which otherwise throws.
        /// </summary>
        public Node()
        {
            Init();
        }


        /// <summary>
        /// Stores the given references as they are; extElem1 keeps its default null, so the value
        /// carries no extensions.
        /// </summary>
        public Node(Asn1Integer id_, LaneID lane_, LaneConnectionID connectionID_, IntersectionID intersectionID_)
        {
            id = id_;
            lane = lane_;
            connectionID = connectionID_;
            intersectionID = intersectionID_;
        }
        /// <summary>
        /// Sets only the required member; the optional members and extElem1 keep their default null
        /// and are treated as absent by every encoder.
        /// </summary>
        public Node(Asn1Integer id_)
        {
            id = id_;
        }

        /// <summary>
        /// Wraps each long in its own ASN.1 type. For example, Node(7, 2, 1, 30) yields id 7, lane
        /// 2, connectionID 1 and intersectionID 30, all present, with no extensions.
        /// </summary>
        public Node(long id_, long lane_, long connectionID_, long intersectionID_)
        {
            id = new Asn1Integer(id_);
            lane = new LaneID(lane_);
            connectionID = new LaneConnectionID(connectionID_);
            intersectionID = new IntersectionID(intersectionID_);
        }
        public Node(long id_)
        {
            id = new Asn1Integer(id_);
        }

        /// <summary>
        /// Called at the start of each decoder, so members absent from the input end up null
        /// instead of keeping values from an earlier decode on the same instance.
        /// </summary>
        public void Init()
        {
            id = null;
            lane = null;
            connectionID = null;
            intersectionID = null;
            extElem1 = null;
        }

        /// <summary>
        /// Counts the extension slot as a fifth element, so positions run 0 to 4 in GetElementValue
        /// and GetElementName.
        /// </summary>
        public override int GetElementCount()
        {
            return 5;
        }

        /// <summary>
        /// Position follows declaration order; any index outside 0..4 gives null rather than an
        /// error.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index)
            {
            case 0:
                return id;
            case 1:
                return lane;
            case 2:
                return connectionID;
            case 3:
                return intersectionID;
            case 4:
                return extElem1;
            default:
                return null;
            }
        } // end GetElementValue

        /// <summary>
        /// The extension slot at position 4 has no member name, so it returns null just like an
        /// out-of-range index.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index)
            {
            case 0:
                return "id";
            case 1:
                return "lane";
            case 2:
                return "connectionID";
            case 3:
                return "intersectionID";
            case 4:
                return null;
            default:
                return null;
            }
        } // end GetElementName

        /// <summary>
        /// Reads a JSON object whose keys may come in any order. set[] records which of the four
        /// known keys were seen, so a repeated key throws Asn1SetDuplicateException; unknown keys
        /// go to extElem1 and are not checked for repeats.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            bool[] set = new bool[4] {false ,false ,false ,false };
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop and then fails the id check below.
            if (buffer.NextCharacterIsNot('}'))
            {
                do
                {
                    String jsonTag;

                    jsonTag = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (jsonTag.Equals("id"))
                    {
                        if (set[0])
                            throw new Asn1SetDuplicateException("id");
                        else
                            set[0] = true;
                        id = new Asn1Integer();
                        id.Decode(buffer);
                    }
                    else if (jsonTag.Equals("lane"))
                    {
                        if (set[1])
                            throw new Asn1SetDuplicateException("lane");
                        else
                            set[1] = true;
                        // A value starting with 'n' is read as JSON null and the member stays null
                        // from Init. It still counts as seen, so {"lane":null,"lane":3} throws a
                        // duplicate error.
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            lane = new LaneID();
                            lane.Decode(buffer);
                        }
                    }
                    else if (jsonTag.Equals("connectionID"))
                    {
                        if (set[2])
                            throw new Asn1SetDuplicateException("connectionID");
                        else
                            set[2] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            connectionID = new LaneConnectionID();
                            connectionID.Decode(buffer);
                        }
                    }
                    else if (jsonTag.Equals("intersectionID"))
                    {
                        if (set[3])
                            throw new Asn1SetDuplicateException("intersectionID");
                        else
                            set[3] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            intersectionID = new IntersectionID();
                            intersectionID.Decode(buffer);
                        }
                    }
                    else
                    {
                        // Created lazily on the first unknown key, so extElem1 stays null when the
                        // input has only known keys.
                        if (extElem1 == null)
                            extElem1 = new Asn1OpenExt();
                        extElem1.DecodeExtension(buffer, jsonTag);
                    }
                    // A comma means another member follows; anything else ends the loop, and the
                    // closing brace must come next.
                    if (buffer.NextCharacterIs(','))
                        buffer.ReadCharacter(',');
                    else
                        break;
                } while (true);
            }
            buffer.ReadCharacter('}');
            // Checked only after the whole object has been consumed, so a missing id is reported
            // with the buffer already past the closing brace.
            if (id == null)
                throw new Asn1MissingRequiredException("id");
        } // end Decode


        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // id is always written first with no leading comma, and each later member is prefixed
            // with a comma; this layout depends on id being present.
            if (id != null)     // 0
            {
            }
            else
            {
                throw new Asn1MissingRequiredException("id");
            }
            outstream.Write('"');
            outstream.Write("id");
            outstream.Write("\":");
            id.Encode(outstream);
            if (lane != null)     // 1
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("lane");
                outstream.Write("\":");
                lane.Encode(outstream);
            }
            if (connectionID != null)     // 2
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("connectionID");
                outstream.Write("\":");
                connectionID.Encode(outstream);
            }
            if (intersectionID != null)     // 3
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("intersectionID");
                outstream.Write("\":");
                intersectionID.Encode(outstream);
            }
            // extElem1 writes its own keys after the known members, since it has no member name
            // here.
            if (extElem1 != null)     // 4
            {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }
            // Undoes the level raised after the opening brace, so the closing brace lines up with
            // it.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        } // end Encode

        /// <summary>
        /// Reads the preamble in a fixed order: the extension bit, then one presence bit for each
        /// optional member in declaration order. The PER encoder below writes them in the same
        /// order, and changing either side alone misaligns every field that follows.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            bool bit;
            Init ();
            bit = buffer.DecodeBit("extbit"); // ext bit
            bool lanePresent = buffer.DecodeBit("lanePresent");
            bool connectionIDPresent = buffer.DecodeBit("connectionIDPresent");
            bool intersectionIDPresent = buffer.DecodeBit("intersectionIDPresent");
            // id has no presence bit and is always read. Each member is bracketed by start and end
            // events, named after it, on the buffer context's dispatcher.
            buffer.Context.EventDispatcher.StartElement ("id", -1);
            id = new Asn1Integer();
            id.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("id", -1);
            if (lanePresent)
            {
                buffer.Context.EventDispatcher.StartElement ("lane", -1);
                lane = new LaneID();
                lane.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement ("lane", -1);
            }
            else {lane = null;}
            if (connectionIDPresent)
            {
                buffer.Context.EventDispatcher.StartElement ("connectionID", -1);
                connectionID = new LaneConnectionID();
                connectionID.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement ("connectionID", -1);
            }
            else {connectionID = null;}
            if (intersectionIDPresent)
            {
                buffer.Context.EventDispatcher.StartElement ("intersectionID", -1);
                intersectionID = new IntersectionID();
                intersectionID.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement ("intersectionID", -1);
            }
            else {intersectionID = null;}
            // When the extension bit is set, a small length gives the number of extension
            // additions, followed by one bit per addition saying whether it is present.
            if (bit)
            {
                int extbitmaplen = buffer.DecodeSmallLength( );
                int i = 0;
                int startbit = buffer.BitOffset;
                bool [] extbitmap = new bool [extbitmaplen];
                while (i < extbitmaplen)
                {
                    extbitmap [i++] = buffer.DecodeBit( "unknown" );
                }
                i = 0;
                // True only when the bitmap is non-empty, so a zero length leaves extElem1 null.
                if (i < extbitmaplen)
                {
                    extElem1 = new Asn1OpenExt();
                    int oc = 0;
                    // Each bitmap slot gets an entry in extElem1 at the same index oc: present
                    // slots are decoded as open types and absent ones stored as null. For example,
                    // bitmap 1,0,1 gives slot 0 decoded, slot 1 null and slot 2 decoded.
                    while (i < extbitmaplen)
                    {
                        if (extbitmap [i])
                        {
                            buffer.Context.EventDispatcher.StartElement ("...", -1);
                            extElem1.DecodeOpenType(buffer, true, oc++);
                            buffer.Context.EventDispatcher.EndElement ("...", -1);
                        }
                        else
                        {
                            extElem1.SetOpenType(null, oc++);
                        }
                        i++;
                    } // end while
                }
                // Aligns the buffer to the next byte boundary once the extension additions have
                // been read.
                buffer.ByteAlign( );
            }
        } // end Decode Per

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // The extension bit is set only when extElem1 holds at least one entry, so an empty
            // Asn1OpenExt encodes the same as null.
            bool ext = extElem1 != null && extElem1.mValue.Count > 0;
            buffer.EncodeBit(ext, "extbit");
            // Presence bits in the order the decoder reads them; unlike the decoder, no label is
            // passed.
            buffer.EncodeBit(lane != null, null);
            buffer.EncodeBit(connectionID != null, null);
            buffer.EncodeBit(intersectionID != null, null);
            if (id != null)
            {
                buffer.Context.EventDispatcher.StartElement ("id", -1);
                id.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("id", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("id");
            }
            if (lane != null)
            {
                buffer.Context.EventDispatcher.StartElement ("lane", -1);
                lane.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("lane", -1);
            }
            if (connectionID != null)
            {
                buffer.Context.EventDispatcher.StartElement ("connectionID", -1);
                connectionID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("connectionID", -1);
            }
            if (intersectionID != null)
            {
                buffer.Context.EventDispatcher.StartElement ("intersectionID", -1);
                intersectionID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("intersectionID", -1);
            }
            if (ext)
            {
                // The length equals the entry count of extElem1.mValue, which the decoder reads
                // back as the bitmap size. EncodeExtBits and then Encode follow, matching the
                // decoder's bitmap-then-values order.
                int extLen = 0;
                if (extElem1 != null) { extLen += extElem1.mValue.Count; }
                buffer.EncodeSmallLength(extLen);
                // Both guards repeat the ext condition, so the bits and the values are always
                // written together.
                if (extElem1 != null && extElem1.mValue.Count > 0)
                {
                    extElem1.EncodeExtBits(buffer);
                }
                if (extElem1 != null && extElem1.mValue.Count > 0)
                {
                    extElem1.Encode(buffer);
                }
            }
        } // end Encode Per

        /// <summary>
        /// Decodes from the specified XML reader.
        /// </summary>
        /// <paramref name="reader">The input XML reader.
        /// </paramref>
        public void DecodeDocument(XmlReader reader)
        {
            // IsStartElement moves to content first, so a leading declaration or whitespace is
            // passed over; any other first content throws.
            reader.Read();  // position on first element
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        /// <summary>
        /// Decodes from the specified XML reader for XER.
        /// </summary>
        /// <paramref name="reader">The input XML reader.
        /// </paramref>
        /// <paramref name="asGroup">True if input is to be limited to group.
        /// </paramref>
        public void Decode(XmlReader reader, bool asGroup)
        {
            // With asGroup false, the reader must sit on this type's own start tag; the method
            // steps into it and later consumes its end tag. With asGroup true, the reader already
            // sits on the first member, and the enclosing end tag is left to the caller.
            Init();
            if (!asGroup) {
              // An empty element such as <Node/> cannot contain the required id, so it is rejected
              // at once.
              if (reader.IsEmptyElement)
              {
                throw new Asn1MissingRequiredException("id");
              }
            }
            String tagName = null;
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
                // Members must appear in schema order: id first and required, then each optional
                // member only if it is the next element.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    tagName = reader.LocalName;
                    if (tagName.Equals("id"))
                    {
                        id = new Asn1Integer();
                        // ReadElementContentAsString consumes the whole id element and leaves the
                        // reader on the node after its end tag.
                        string xmlValue = reader.ReadElementContentAsString();
                        id.DecodeXER(xmlValue, null);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(tagName);
                    }
                }
                else
                {
                    throw new Asn1MissingRequiredException("id");
                }
                // tagName carries forward: after a member it is refreshed only when another
                // element follows. With <id>1</id><connectionID/><lane/>, connectionID is decoded
                // and lane falls through to the extension loop below.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    tagName = reader.LocalName;
                    if (tagName.Equals("lane"))
                    {
                        lane = new LaneID();
                        lane.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            tagName = reader.LocalName;
                        }
                    }
                    if (tagName.Equals("connectionID"))
                    {
                        connectionID = new LaneConnectionID();
                        connectionID.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            tagName = reader.LocalName;
                        }
                    }
                    if (tagName.Equals("intersectionID"))
                    {
                        intersectionID = new IntersectionID();
                        intersectionID.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            tagName = reader.LocalName;
                        }
                    }
                }

            int oc = 0;
            // Each remaining child element is captured as raw text into its own open type and
            // stored in extElem1 at consecutive indexes 0, 1, 2 and so on. The loop ends at the
            // first non-element, normally the closing tag.
            while (reader.NodeType == XmlNodeType.Element )
            {
                Asn1OpenType oe = new Asn1OpenType();
                oe.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new System.Xml.XmlException("tag expected");
                }
                if (extElem1 == null)
                    extElem1 = new Asn1OpenExt();
                extElem1.SetOpenType(oe, oc);
                oc++;
            }
            // Outside group mode, the closing tag of this element is consumed, so the caller's
            // reader resumes after it.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                else
                {
                    reader.Read();
                }
            }
        } // end Decode

        /// <summary>
        /// Encodes the content for XER
        /// </summary>
        /// <paramref name="buffer">A buffer to contain the encoded content.
        /// </paramref>
        /// <paramref name="elemName">Element name (null for default)
        /// </paramref>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // Falls back to the type name when the caller gives none, so a top-level value is
            // written as a Node element.
            if (elemName == null) { elemName = "Node";}
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement ("id", -1);
            id.Encode(buffer, "id");
            buffer.Context.EventDispatcher.EndElement ("id", -1);
            if (lane != null)
            {
                buffer.Context.EventDispatcher.StartElement ("lane", -1);
                lane.Encode(buffer, "lane");
                buffer.Context.EventDispatcher.EndElement ("lane", -1);
            }
            if (connectionID != null)
            {
                buffer.Context.EventDispatcher.StartElement ("connectionID", -1);
                connectionID.Encode(buffer, "connectionID");
                buffer.Context.EventDispatcher.EndElement ("connectionID", -1);
            }
            if (intersectionID != null)
            {
                buffer.Context.EventDispatcher.StartElement ("intersectionID", -1);
                intersectionID.Encode(buffer, "intersectionID");
                buffer.Context.EventDispatcher.EndElement ("intersectionID", -1);
            }
            // Extension entries follow the known members and are written by Asn1OpenExt itself.
            if (extElem1 != null)
            {
                extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        } // end Encode

        public override void Print(System.IO.TextWriter _out, String _varName, int _level)
        {
            // Writes the name and opening brace at _level, each non-null member one level deeper,
            // and the closing brace back at _level; null members are left out.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (id != null)
            {
                id.Print(_out, "id", _level + 1); }
            if (lane != null)
            {
                lane.Print(_out, "lane", _level + 1); }
            if (connectionID != null)
            {
                connectionID.Print(_out, "connectionID", _level + 1); }
            if (intersectionID != null)
            {
                intersectionID.Print(_out, "intersectionID", _level + 1); }
            if (extElem1 != null) {
                    // Adds the extension's type name in parentheses when there is one. A name X
                    // prints as "extElem1 (X)", while an empty or null name prints as just
                    // "extElem1".
                    String oitypename = extElem1.AsnTypeName;
                    if (oitypename != null && !oitypename.Equals(""))
                    {
                        oitypename = " (" + oitypename + ")";
                    }
                    else { oitypename = ""; }
                    extElem1.Print(_out, "extElem1" + oitypename, _level + 1); }
            Indent(_out, _level);
            _out.WriteLine("}");
        } // end Print
    } // end class Node
} // end namespace Braroro.Ccam.Etsi.Ts103
