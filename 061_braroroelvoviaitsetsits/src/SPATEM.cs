/*
 * Holds an ITS message made of a required ItsPduHeader and a required SPAT, and converts it to and
 * from BER, PER, JSON and XML (XER), plus a text dump. BER, PER and XML decoding expect header
 * before spat, while JSON accepts the two members in either order. Each decoder first calls Init
 * to clear both fields. It then builds fresh child objects and hands the same buffer or reader to
 * each child's own Decode, so the stream position moves through one field before the next. Most
 * codecs report each field to the buffer's event dispatcher by its element name.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// Both fields are public and may be set directly; the two-argument constructor stores the
    /// given objects as they are, with no checks.
    /// </summary>
    public class SPATEM : Asn1Seq, Asn1XerDecodeMethod {
        public ItsPduHeader header;
        public SPAT spat;

        public string AsnTypeName { get { return "SPATEM"; } }
        /// <summary>
        /// Runs once before the type is first used and registers the runtime key and license
        /// location held by _SPATEM_PDU_DescriptionsValues with Asn1Type.
        /// </summary>
        static SPATEM() {
            Asn1Type._SetKey2(_SPATEM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_SPATEM_PDU_DescriptionsValues._licLocation);
        }

        public SPATEM() {
            Init();
        }

        public SPATEM(ItsPduHeader header_, SPAT spat_) {
            header = header_;
            spat = spat_;
        }

        /// <summary>
        /// Every Decode overload calls this first, so a reused instance keeps nothing from an
        /// earlier decode.
        /// </summary>
        public void Init() {
            header = null;
            spat = null;
        }

        /// <summary>
        /// Two instances are equal when each field is null in both or equal by its own Equals; a
        /// null field never equals a set one.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            if (!(obj is SPATEM)) return false;
            SPATEM equivObj = (SPATEM) obj;
            if (header == null) {
                if (equivObj.header != null) return false;
            }
            else {
                if (!header.Equals((Asn1Type) equivObj.header)) return false;
            }
            if (spat == null) {
                if (equivObj.spat != null) return false;
            }
            else {
                if (!spat.Equals((Asn1Type) equivObj.spat)) return false;
            }
            return true;
        }

        /// <summary>
        /// Combines field hashes as 31 * previous + hash, starting from 1 and skipping null fields.
        /// With header hash 2 and spat hash 5 the result is 31*(31*1+2)+5 = 1028; with both fields
        /// null it is 1.
        /// </summary>
        public override int GetHashCode() {
            int _result = 1;
            if (header != null)
                _result = 31 * _result + header.GetHashCode();
            if (spat != null)
                _result = 31 * _result + spat.GetHashCode();
            return _result;
        }

        public override int GetElementCount() {
            return 2;
        }

        /// <summary>
        /// Index 0 is header and 1 is spat, matching GetElementName and the context tag numbers
        /// used in BER; any other index returns null.
        /// </summary>
        public override object GetElementValue(int index) {
            switch (index) {
                case 0: return this.header;
                case 1: return this.spat;
                default: return null;
            }
        }

        public override String GetElementName(int index) {
            switch (index) {
                case 0: return "header";
                case 1: return "spat";
                default: return null;
            }
        }

        /// <summary>
        /// Each field must appear at its turn with a context-specific constructed tag, [0] for
        /// header then [1] for spat (0x80 is the BER context class, 32 the constructed bit). A
        /// field whose tag does not match at its turn throws Asn1MissingRequiredException. With
        /// explicitTagging the outer SEQUENCE tag is matched first; otherwise the caller supplies
        /// the content length.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int totalLength = (explicitTagging) ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            Init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);
            IntHolder l = new IntHolder();
            //is element present?
            if (context.MatchElemTag(0x80, 32, 0, l, true)) {
                // The byte count before and after the child decode is compared with the declared
                // length, and a mismatch throws Asn1InvalidLengthException. The exception is a
                // length of -9999, where the child is instead closed by matching an EOC tag.
                int _bytesRead = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("header", -1);
                header = new ItsPduHeader();
                header.Decode(buffer, false, l.mValue);
                buffer.Context.EventDispatcher.EndElement("header", -1);
                if (buffer.ByteCount - _bytesRead != l.mValue && l.mValue != -9999) throw new Asn1InvalidLengthException();
                //matchEOC
                if (l.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
            }
            else
                throw new Asn1MissingRequiredException(buffer);
            //is element present?
            if (context.MatchElemTag(0x80, 32, 1, l, true)) {
                int _bytesRead = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("spat", -1);
                spat = new SPAT();
                spat.Decode(buffer, false, l.mValue);
                buffer.Context.EventDispatcher.EndElement("spat", -1);
                if (buffer.ByteCount - _bytesRead != l.mValue && l.mValue != -9999) throw new Asn1InvalidLengthException();
                //matchEOC
                if (l.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
            }
            else
                throw new Asn1MissingRequiredException(buffer);
            // With explicit tagging and an outer length of -9999, the SEQUENCE itself ends with an
            // EOC tag that has to be consumed here.
            if (explicitTagging && totalLength == -9999)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        /// <summary>
        /// Contents are written before their tag and length, and spat before header, which fits a
        /// buffer filled from the end: the finished bytes read [0] header, then [1] spat,
        /// optionally wrapped in a SEQUENCE tag. The returned count includes every tag and length
        /// byte written.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int encodedLength = 0;
            buffer.Context.EventDispatcher.StartElement("spat", -1);
            int _length = spat.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(0x80, 32, 1, _length);
            encodedLength += _length;
            buffer.Context.EventDispatcher.EndElement("spat", -1);
            buffer.Context.EventDispatcher.StartElement("header", -1);
            _length = header.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(0x80, 32, 0, _length);
            encodedLength += _length;
            buffer.Context.EventDispatcher.EndElement("header", -1);
            if (explicitTagging)
                encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
            return encodedLength;
        }

        /// <summary>
        /// Duplicate member names throw Asn1SetDuplicateException and unknown names throw
        /// Asn1Exception. Presence is checked only after the closing brace, so {} fails with a
        /// missing header.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            Boolean[] _eleFlags = new Boolean[2];
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                while (true) {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("header")) {
                        if (_eleFlags[0]) throw new Asn1SetDuplicateException("header");
                        _eleFlags[0] = true;
                        header = new ItsPduHeader();
                        header.Decode(buffer);
                    }
                    else if (elemName.Equals("spat")) {
                        if (_eleFlags[1]) throw new Asn1SetDuplicateException("spat");
                        _eleFlags[1] = true;
                        spat = new SPAT();
                        spat.Decode(buffer);
                    }
                    else throw new Asn1Exception("unexpected elem: "+elemName);
                    // A comma means another member follows; anything else ends the loop, and the
                    // closing brace must come next.
                    if (!buffer.NextCharacterIs(',')) break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');
            if (header == null) throw new Asn1MissingRequiredException("header");
            if (spat == null) throw new Asn1MissingRequiredException("spat");
        }

        /// <summary>
        /// Writes {"header":...,"spat":...} with the indent level raised inside the braces. Header
        /// is checked for null before its name is written, and spat before its comma.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (header == null) throw new Asn1MissingRequiredException("header");
            outstream.Write('\"');
            outstream.Write("header");
            outstream.Write("\":");
            header.Encode(outstream);
            if (spat == null) throw new Asn1MissingRequiredException("spat");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("spat");
            outstream.Write("\":");
            spat.Encode(outstream);
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// PER carries no tags or presence bits for this type, so the two fields are read back to
        /// back in fixed order.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            buffer.Context.EventDispatcher.StartElement("header", -1);
            header = new ItsPduHeader();
            header.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("header", -1);
            buffer.Context.EventDispatcher.StartElement("spat", -1);
            spat = new SPAT();
            spat.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("spat", -1);
        }

        /// <summary>
        /// Writes header then spat in the order the PER decoder reads them; either one being null
        /// throws before that field is written.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            if (header != null) {
                buffer.Context.EventDispatcher.StartElement("header", -1);
                header.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("header", -1);
            }
            else
                throw new Asn1MissingRequiredException("header");
            if (spat != null) {
                buffer.Context.EventDispatcher.StartElement("spat", -1);
                spat.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("spat", -1);
            }
            else
                throw new Asn1MissingRequiredException("spat");
        }

        /// <summary>
        /// Advances the reader once, requires a start element there, and decodes it as a standalone
        /// SPATEM element.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// With asGroup false, the reader must sit on the enclosing start tag: it steps inside,
        /// reads a header element then a spat element, rejects any further child element and
        /// consumes the end tag. With asGroup true, children are read from the current position and
        /// the enclosing tags are left to the caller. An empty element or a missing child throws
        /// Asn1MissingRequiredException; a child with another name throws Asn1XmlUnexpElemExc.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            Init();
            if (!asGroup && reader.IsEmptyElement)
                throw new Asn1MissingRequiredException("header");
            String _tag = null;
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
            }
            if (reader.NodeType == XmlNodeType.Element) {
                _tag = reader.LocalName;
                if (_tag.Equals("header")) {
                    header = new ItsPduHeader();
                    header.Decode(reader, false);
                    // After each child the reader skips whitespace and must stand on the next
                    // element or an end tag.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                }
                else
                    throw new Asn1XmlUnexpElemExc(_tag);
            }
            else
                throw new Asn1MissingRequiredException("header");
            if (reader.NodeType == XmlNodeType.Element) {
                _tag = reader.LocalName;
                if (_tag.Equals("spat")) {
                    spat = new SPAT();
                    spat.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                }
                else
                    throw new Asn1XmlUnexpElemExc(_tag);
            }
            else
                throw new Asn1MissingRequiredException("spat");
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }

        /// <summary>
        /// A null elemName falls back to SPATEM as the outer tag; the children are written as
        /// header and spat, in that order.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) elemName = "SPATEM";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("header", -1);
            header.Encode(buffer, "header");
            buffer.Context.EventDispatcher.EndElement("header", -1);
            buffer.Context.EventDispatcher.StartElement("spat", -1);
            spat.Encode(buffer, "spat");
            buffer.Context.EventDispatcher.EndElement("spat", -1);
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints the name and an opening brace at the given level, each non-null field one level
        /// deeper, then the closing brace; null fields are left out.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            {
                if (header != null) {
                    header.Print(_out, "header", _level + 1);
                }
                if (spat != null) {
                    spat.Print(_out, "spat", _level + 1);
                }
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
