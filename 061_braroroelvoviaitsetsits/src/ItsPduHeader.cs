/*
 * Holds the three-part header (protocolVersion, messageID, stationID) and converts it to and from
 * BER, JSON, PER and XER, with value equality, hashing, indexed element access and a text dump.
 * Each decoder calls Init before reading any field, so a field stays null until its own value has
 * been read. The binary and XML paths use the fixed order protocolVersion, messageID, stationID,
 * while JSON accepts the fields in any order and checks afterwards for duplicates and missing
 * ones. Every codec checks protocolVersion against 0..255 itself and reports each field's start
 * and end to buffer.Context.EventDispatcher around the nested call.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.IO;
    using System.Xml;

    using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// Asn1XerDecodeMethod is met by DecodeDocument and Decode(XmlReader, bool); the other codec
    /// methods override Asn1Seq members.
    /// </summary>
    public class ItsPduHeader : Asn1Seq, Asn1XerDecodeMethod {
        public string AsnTypeName {
            get {
                return "ItsPduHeader";
            }
        }

        /// <summary>
        /// Runs once per type before first use, passing two values from _ITS_ContainerValues to the
        /// runtime's Asn1Type setup calls.
        /// </summary>
        static ItsPduHeader() {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        /// <summary>
        /// Must lie in 0..255 when encoded. BER, JSON and XER throw Asn1ConsVioException for values
        /// such as 256 or -1, while PER passes those bounds to Asn1Integer.
        /// </summary>
        public Asn1Integer protocolVersion;

        public ItsPduHeader_messageID messageID;

        public StationID stationID;

        /// <summary>
        /// All three fields start null, so they must be assigned before any encoder except Print
        /// can run.
        /// </summary>
        public ItsPduHeader() {
            Init();
        }

        public ItsPduHeader(Asn1Integer protocolVersion_, ItsPduHeader_messageID messageID_, StationID stationID_) {
            protocolVersion = protocolVersion_;
            messageID = messageID_;
            stationID = stationID_;
        }

        /// <summary>
        /// Wraps each number without a range check, so a protocolVersion of 300 is accepted here
        /// and only rejected when encoded.
        /// </summary>
        public ItsPduHeader(long protocolVersion_, long messageID_, long stationID_) {
            protocolVersion = new Asn1Integer(protocolVersion_);
            messageID = new ItsPduHeader_messageID(messageID_);
            stationID = new StationID(stationID_);
        }

        /// <summary>
        /// Decoders call this first so that values left over from an earlier decode cannot survive
        /// a partial read. JSON decoding depends on it, because it tests the fields for null to
        /// find missing ones.
        /// </summary>
        public void Init() {
            protocolVersion = null;
            messageID = null;
            stationID = null;
        }

        /// <summary>
        /// Compares field by field and treats two nulls as equal. The type test also accepts
        /// subclasses of ItsPduHeader.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) {
                return true;
            }

            if (!(obj is ItsPduHeader)) {
                return false;
            }

            ItsPduHeader o = (ItsPduHeader)obj;

            if (protocolVersion == null) {
                if (o.protocolVersion != null) {
                    return false;
                }
            }
            else if (! protocolVersion.Equals(o.protocolVersion)) {
                return false;
            }
            if (messageID == null) {
                if (o.messageID != null) {
                    return false;
                }
            }
            else if (! messageID.Equals(o.messageID)) {
                return false;
            }
            if (stationID == null) {
                if (o.stationID != null) {
                    return false;
                }
            }
            else if (! stationID.Equals(o.stationID)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null fields are skipped rather than counted as zero. With hash codes 1, 2 and 3, the
        /// result is 31*1+1=32, then 31*32+2=994, then 31*994+3=30817.
        /// </summary>
        public override int GetHashCode() {
            int result = 1;

            if (protocolVersion != null) {
                result = 31 * result + protocolVersion.GetHashCode();
            }
            if (messageID != null)
            {
                result = 31 * result + messageID.GetHashCode();
            }
            if (stationID != null)
            {
                result = 31 * result + stationID.GetHashCode();
            }

            return result;
        }

        /// <summary>
        /// Indexes 0..2 follow declaration order, and GetElementValue and GetElementName use the
        /// same mapping. Any other index yields null.
        /// </summary>
        public override Int32 GetElementCount() {
            return 3;
        }

        public override System.Object GetElementValue(Int32 index) {
            switch (index) {
                case 0:
                    return protocolVersion;
                case 1:
                    return messageID;
                case 2:
                    return stationID;
                default:
                    return null;
            }
        }

        public override String GetElementName(Int32 index) {
            switch (index) {
                case 0:
                    return "protocolVersion";
                case 1:
                    return "messageID";
                case 2:
                    return "stationID";
                default:
                    return null;
            }
        }

        /// <summary>
        /// With explicitTagging the outer SEQUENCE tag is matched here and its length read.
        /// Otherwise the caller has already consumed the tag and supplies implicitLength.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int data_length;
            data_length = explicitTagging ?
                Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

            // Called after the outer tag so that the fields are cleared even when this instance is
            // reused.
            Init();

            // The context limits tag matching to data_length bytes. Each field must then appear
            // under the next application-class tag number, 0, 1 and 2 in turn, or
            // Asn1MissingRequiredException is raised.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, data_length);
            IntHolder elemLen = new IntHolder();

            // decode protocolVersion
            if (context.MatchElemTag (Asn1Tag.APPLICATION,
                0,
                0,
                elemLen,
                true) == true) {
                // startIndex lets the code compare the bytes consumed with the element's declared
                // length. For elemLen 1 and a ByteCount moving from 10 to 11, the check passes. If
                // the count ends at 12, Asn1InvalidLengthException is thrown.
                int startIndex = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("protocolVersion", -1);
                protocolVersion = new Asn1Integer ();
                protocolVersion.Decode (buffer, false, elemLen.mValue);
                // Applies the 0..255 range after the raw integer is read.
                if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                    throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
                buffer.Context.EventDispatcher.EndElement ("protocolVersion", -1);
                // The length value -9999 turns this check off. It is the same value that makes the
                // sequence end with an EOC tag below.
                if (buffer.ByteCount - startIndex != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException ();
            } else throw new Asn1MissingRequiredException (buffer);

            // decode messageID
            if (context.MatchElemTag (Asn1Tag.APPLICATION,
                0,
                1,
                elemLen,
                true) == true) {
                int startIndex = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("messageID", -1);
                messageID = new ItsPduHeader_messageID ();
                messageID.Decode (buffer, false, elemLen.mValue);

                buffer.Context.EventDispatcher.EndElement ("messageID", -1);
                if (buffer.ByteCount - startIndex != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException ();
            } else throw new Asn1MissingRequiredException (buffer);

            // decode stationID
            if (context.MatchElemTag (Asn1Tag.APPLICATION,
                0,
                2,
                elemLen,
                true) == true) {
                int startIndex = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("stationID", -1);
                stationID = new StationID ();
                stationID.Decode (buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement ("stationID", -1);
                if (buffer.ByteCount - startIndex != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException ();
            } else throw new Asn1MissingRequiredException (buffer);

            // When the outer length was -9999, the sequence is closed by an end-of-contents tag
            // that must be consumed here.
            if (explicitTagging && data_length == -9999)
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
        }
        
        /// <summary>
        /// Writes fields from last to first, and writes each value before its tag and length, which
        /// need the content length xvtls. The bytes therefore read protocolVersion, messageID,
        /// stationID from front to back, matching Decode.
        /// </summary>
        public override Int32 Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int totalLength = 0;
            Int32 xvtls = 0;

            // encode stationID

            buffer.Context.EventDispatcher.StartElement ("stationID", -1);
            // totalLength adds both the tag-and-length bytes and the content. For example, a
            // 4-byte stationID plus a one-byte tag and a one-byte length adds 6.
            xvtls = stationID.Encode (buffer, false);
            totalLength += buffer.EncodeTagAndLength (Asn1Tag.APPLICATION,
                0,
                2,
                xvtls);
            totalLength += xvtls;
            buffer.Context.EventDispatcher.EndElement ("stationID", -1);

            // encode messageID

            buffer.Context.EventDispatcher.StartElement ("messageID", -1);
            xvtls = messageID.Encode (buffer, false);
            totalLength += buffer.EncodeTagAndLength (Asn1Tag.APPLICATION,
                0,
                1,
                xvtls);
            totalLength += xvtls;
            buffer.Context.EventDispatcher.EndElement ("messageID", -1);

            // encode protocolVersion

            buffer.Context.EventDispatcher.StartElement ("protocolVersion", -1);
               // The range is checked before any bytes for this field are written.
               if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                   throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
            xvtls = protocolVersion.Encode (buffer, false);
            totalLength += buffer.EncodeTagAndLength (Asn1Tag.APPLICATION,
                0,
                0,
                xvtls);
            totalLength += xvtls;
            buffer.Context.EventDispatcher.EndElement ("protocolVersion", -1);

            // The outer SEQUENCE tag and length are added only with explicit tagging. Under
            // implicit tagging the caller writes its own tag around totalLength.
            if (explicitTagging)
                totalLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLength);

            return totalLength;
        }
        
        
        /// <summary>
        /// foundDefinedField marks which of the three names have been seen, in the order
        /// protocolVersion, messageID, stationID.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {

            bool[] foundDefinedField = new bool[3];
            Init();

            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop and then fails the protocolVersion presence
            // check.
            if (buffer.NextCharacterIsNot('}')) {
                for (;;) {
                    string tmpname = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (tmpname.Equals("protocolVersion")) {
                        // A name that appears twice throws instead of overwriting the earlier
                        // value.
                        if (foundDefinedField[0])
                            throw new Asn1SetDuplicateException("protocolVersion");
                        foundDefinedField[0] = true;
                        protocolVersion = new Asn1Integer ();
                        protocolVersion.Decode (buffer);
                        if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                            throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
                    } else if (tmpname.Equals("messageID")) {
                        if (foundDefinedField[1])
                            throw new Asn1SetDuplicateException("messageID");
                        foundDefinedField[1] = true;
                        messageID = new ItsPduHeader_messageID ();
                        messageID.Decode (buffer);

                    } else if (tmpname.Equals("stationID")) {
                        if (foundDefinedField[2])
                            throw new Asn1SetDuplicateException("stationID");
                        foundDefinedField[2] = true;
                        stationID = new StationID ();
                        stationID.Decode (buffer);
                    } else {
                        // Any member name outside the three is rejected, so there is no extension
                        // handling.
                        throw new Asn1Exception("unexpected elem: " + tmpname);
                    }

                    // The loop ends at the first member that is not followed by a comma, and the
                    // closing brace is then required.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');

            // Presence is checked only after the closing brace, because members may arrive in any
            // order.
            if (protocolVersion == null) throw new Asn1MissingRequiredException("protocolVersion");

            if (messageID == null) throw new Asn1MissingRequiredException("messageID");

            if (stationID == null) throw new Asn1MissingRequiredException("stationID");
        }

        /// <summary>
        /// Members are written in fixed order, with a comma before the second and third, and a null
        /// field throws Asn1MissingRequiredException.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (protocolVersion != null) {
                outstream.Write('\"');
                outstream.Write("protocolVersion");
                outstream.Write("\":");
                if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                    throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
                protocolVersion.Encode (outstream);
            } else throw new Asn1MissingRequiredException("protocolVersion");
            if (messageID != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("messageID");
                outstream.Write("\":");
                messageID.Encode (outstream);

            } else throw new Asn1MissingRequiredException("messageID");
            if (stationID != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("stationID");
                outstream.Write("\":");
                stationID.Encode (outstream);
            } else throw new Asn1MissingRequiredException("stationID");
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }


        /// <summary>
        /// Reads no tags, lengths or presence bits: the three values follow one another in declared
        /// order. Encode must therefore write exactly the same sequence.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            buffer.Context.EventDispatcher.StartElement ("protocolVersion", -1);
            protocolVersion = new Asn1Integer ();
            // The bounds make this a constrained whole number covering 256 values, and the decoded
            // value is already in range.
            protocolVersion.Decode (buffer, (long)0, (long)255);
            buffer.Context.EventDispatcher.EndElement ("protocolVersion", -1);
            buffer.Context.EventDispatcher.StartElement ("messageID", -1);
            messageID = new ItsPduHeader_messageID ();
            messageID.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("messageID", -1);
            buffer.Context.EventDispatcher.StartElement ("stationID", -1);
            stationID = new StationID ();
            stationID.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("stationID", -1);
        }

        /// <summary>
        /// Mirrors Decode field by field. Since there is no presence information, any null field
        /// throws instead of being skipped.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            if (protocolVersion != null) {
                buffer.Context.EventDispatcher.StartElement ("protocolVersion", -1);
                protocolVersion.Encode (buffer, (long)0, (long)255);
                buffer.Context.EventDispatcher.EndElement ("protocolVersion", -1);
            } else throw new Asn1MissingRequiredException("protocolVersion");
            if (messageID != null) {
                buffer.Context.EventDispatcher.StartElement ("messageID", -1);
                messageID.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("messageID", -1);
            } else throw new Asn1MissingRequiredException("messageID");
            if (stationID != null) {
                buffer.Context.EventDispatcher.StartElement ("stationID", -1);
                stationID.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("stationID", -1);
            } else throw new Asn1MissingRequiredException("stationID");
        }

        /// <summary>
        /// Moves the reader to the first node, which must be a start tag, and decodes from there
        /// with asGroup false.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            this.Decode(reader, false);
        }

        /// <summary>
        /// With asGroup false the reader sits on this type's own element: it steps into the
        /// children and reads past the end tag at the end. With asGroup true it is already on the
        /// first child and leaves the end tag to the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            Init();
            // An empty element such as <ItsPduHeader/> has no children, so it is reported as
            // missing protocolVersion.
            if (asGroup || !reader.IsEmptyElement) {
                string tmpname = null;
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element
                      && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                // Children must come in the order protocolVersion, messageID, stationID. A
                // different name at any position throws Asn1XmlUnexpElemExc.
                if (reader.NodeType == XmlNodeType.Element) {
                    tmpname = reader.LocalName;
                    if (tmpname.Equals("protocolVersion")) {
                        protocolVersion = new Asn1Integer();
                        string lexvalue = reader.ReadElementContentAsString();
                        protocolVersion.DecodeXER (lexvalue, null);
                        if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                            throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element
                          && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else throw new Asn1XmlUnexpElemExc(tmpname);
                } else throw new Asn1MissingRequiredException ("protocolVersion");
                    // After each child the reader must rest on an element or an end tag, so stray
                    // text between children raises XmlException.
                    if (reader.NodeType == XmlNodeType.Element) {
                    tmpname = reader.LocalName;
                    if (tmpname.Equals("messageID")) {
                        messageID = new ItsPduHeader_messageID ();
                        messageID.Decode (reader, false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element
                          && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else throw new Asn1XmlUnexpElemExc(tmpname);
                } else throw new Asn1MissingRequiredException ("messageID");
                    if (reader.NodeType == XmlNodeType.Element) {
                    tmpname = reader.LocalName;
                    if (tmpname.Equals("stationID")) {
                        stationID = new StationID ();
                        stationID.Decode (reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element
                          && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else throw new Asn1XmlUnexpElemExc(tmpname);
                } else throw new Asn1MissingRequiredException ("stationID");
                    // A fourth child element is rejected. Otherwise the closing tag of this
                    // element is consumed.
                    if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            } else {
                throw new Asn1MissingRequiredException ("protocolVersion");
            }
        }

        /// <summary>
        /// Without elemName the wrapper is named "ItsPduHeader", and the children are written in
        /// decode order under their field names.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) {
                elemName = "ItsPduHeader";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement ("protocolVersion", -1);
                if (protocolVersion.mValue < 0 || protocolVersion.mValue > 255)
                    throw new Asn1ConsVioException("protocolVersion.mValue", (long)(protocolVersion.mValue));
            protocolVersion.Encode (buffer, "protocolVersion");
            buffer.Context.EventDispatcher.EndElement ("protocolVersion", -1);
            buffer.Context.EventDispatcher.StartElement ("messageID", -1);
            messageID.Encode (buffer, "messageID");

            buffer.Context.EventDispatcher.EndElement ("messageID", -1);
            buffer.Context.EventDispatcher.StartElement ("stationID", -1);
            stationID.Encode (buffer, "stationID");
            buffer.Context.EventDispatcher.EndElement ("stationID", -1);
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        
        /// <summary>
        /// Unlike the encoders, this skips null fields instead of throwing, so it can print a
        /// header that is only partly filled.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, Int32 _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (protocolVersion != null) {
                protocolVersion.Print(_out, "protocolVersion", _level + 1);
            }
            if (messageID != null) {
                messageID.Print(_out, "messageID", _level + 1);
            }
            if (stationID != null) {
                stationID.Print(_out, "stationID", _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
} // name space
