/*
 * Models a two-field ASN.1 SEQUENCE that pairs a RegionId with an open-type value, and encodes and
 * decodes it under BER, JSON, PER and XER. Every codec handles regionId before regExtValue except
 * BER encoding, which writes them in reverse because tags and lengths are emitted after their
 * content. Both fields are mandatory: all decoders reject input that lacks either one, and PER and
 * JSON encoding check for null before writing. Each decoder calls Init first, so no field from an
 * earlier decode carries over. The BER and PER codecs, and XER encoding, also report field
 * boundaries to the buffer context's event dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.Xml;
    using System.IO;
    using Com.Garlabex.Asn1.Runtime;
    using static _DSRCValues;

    public  class RegionalExtension : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Decoded under the context tag [0] in BER; must be non-null before any encode.
        /// </summary>
        public RegionId regionId;
        /// <summary>
        /// Kept as an undecoded open type; in XER its raw element text is captured rather than
        /// parsed.
        /// </summary>
        public Asn1OpenType regExtValue;

        static RegionalExtension()
        {
            Asn1Type._SetKey2(_rtkey);
            Asn1Type._SetLicLocation(_licLocation);
        }

        /// <summary>
        /// Leaves both fields null through Init, so the object cannot be encoded until both are
        /// assigned.
        /// </summary>
        public RegionalExtension ()
        {
            this.Init();
        }

        public RegionalExtension(RegionId regionId_, Asn1OpenType regExtValue_)
        {
            this.regionId = regionId_;
            this.regExtValue = regExtValue_;
        }

        public RegionalExtension (long regionId_, Asn1OpenType regExtValue_)
        {
            // Wraps the number in a RegionId; its 0 to 255 range is not checked until the value is
            // encoded.
            this.regionId = new RegionId(regionId_);
            this.regExtValue = regExtValue_;
        }

        public void Init() 
        {
            this.regionId = null;
            this.regExtValue = null;
        } // RegionalExtension.Init


        /// <summary>
        /// Compares field by field: two null fields count as equal, and a null against a non-null
        /// counts as different; otherwise each field's own Equals decides.
        /// </summary>
        public override bool Equals(Object obj) 
        {
            if(this == obj) 
            {
                return true;
            }
            if(obj is RegionalExtension == false) 
            {
                return false;
            }
            RegionalExtension o = (RegionalExtension)obj;
            if(this.regionId == null) 
            {
                if(o.regionId != null) 
                {
                    return false;
                }
            } 
            else if(this.regionId.Equals(o.regionId) == false) 
            {
                return false;
            }
            if(this.regExtValue == null) 
            {
                if(o.regExtValue != null) 
                {
                    return false;
                }
            } 
            else if(this.regExtValue.Equals(o.regExtValue) == false) 
            {
                return false;
            }
            return (true);
        } // RegionalExtension.Equals


        public override int GetHashCode() 
        {
            // Starts at 1 and folds in each non-null field with multiplier 31. A null field is
            // skipped, so any two instances with both fields null hash to 1, which matches Equals.
            int h = 1;
            if(this.regionId != null) 
            {
                h = 31 * h + this.regionId.GetHashCode();
            }
            if(this.regExtValue != null) 
            {
                h = 31 * h + this.regExtValue.GetHashCode();
            }
            return (h);
        } // RegionalExtension.GetHashCode

        public override int GetElementCount()
        {
            return (2);
        }

        public override Object GetElementValue(int index)
        {
            // Index 0 is regionId and 1 is regExtValue, the same order GetElementName uses; any
            // other index yields null rather than an exception.
            switch(index)
            {
                case 0: 
                    return (this.regionId);
                case 1: 
                    return (this.regExtValue);
                default: 
                    return (null);
            } // switch
        } // RegionalExtension.GetElementValue

        public override String GetElementName(int index)
        {
            switch(index)
            {
                case 0: 
                    return ("regionId");
                case 1: 
                    return ("regExtValue");
                default: 
                    return (null);
            } // switch
        } // RegionalExtension.GetElementName


// (Decode with length determinant)
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the SEQUENCE tag is matched here and its length read;
            // otherwise the caller has already consumed the tag and supplies the length.
            int totalLen = explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) :
implicitLength;

            Init();
            Asn1BerDecodeContext mycontext = new Asn1BerDecodeContext(buffer, totalLen);
            IntHolder l3 = new IntHolder();
            // Expects context-specific primitive tag [0] (class 0x80, no constructed bit);
            // regionId is implicitly tagged, so it is decoded with explicitTagging false and the
            // length carried by that tag.
            if(mycontext.MatchElemTag(0x80, 0, 0, l3, true) == true) 
            {
                int before = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("regionId", -1);
                this.regionId = new RegionId();
                this.regionId.Decode(buffer, false, l3.mValue);
                buffer.Context.EventDispatcher.EndElement("regionId", -1);
                // Verifies that the integer used exactly the bytes its length announced; a length
                // of 2 with only 1 byte consumed fails, while an indefinite length skips the
                // check.
                if(buffer.ByteCount - before != l3.mValue && l3.mValue != Asn1Type.INDEFINITE_LENGTH)
                    throw new Asn1InvalidLengthException();
            } 
            else 
            {
                throw new Asn1MissingRequiredException(buffer);
            }

            // Field [1] must be constructed (0x20) because it wraps the open type explicitly; the
            // open type carries its own tag, hence explicitTagging true and length 0.
            if(mycontext.MatchElemTag(0x80, 0x20, 1, l3, true) == true) 
            {
                buffer.Context.EventDispatcher.StartElement("regExtValue", -1);
                this.regExtValue = new Asn1OpenType();
                this.regExtValue.Decode(buffer, true, 0);
                buffer.Context.EventDispatcher.EndElement("regExtValue", -1);
                // An indefinite-length [1] wrapper ends with its own end-of-contents octets, which
                // must be consumed before those of the outer sequence.
                if (l3.mValue == Asn1Type.INDEFINITE_LENGTH) {
                     Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } 
            else 
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            // Only an explicitly tagged, indefinite-length SEQUENCE has end-of-contents of its own
            // to consume.
            if(explicitTagging && totalLen == Asn1Type.INDEFINITE_LENGTH) {
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
        } // RegionalExtension.Decode


// (Encode with length determinant)
        public override int Encode(Asn1BerEncodeBuffer buffer, bool  explicitTagging)
        {
            // The buffer is filled backwards: regExtValue is written first, then regionId, and the
            // SEQUENCE header last, once totalLen is known; each field's tag and length likewise
            // follow its content.
            int totalLen = 0;

            buffer.Context.EventDispatcher.StartElement("regExtValue", -1);
            int regExtValueLen = this.regExtValue.Encode(buffer, true); 
            totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 1, regExtValueLen);
            totalLen += regExtValueLen;
            buffer.Context.EventDispatcher.EndElement("regExtValue", -1);
            buffer.Context.EventDispatcher.StartElement("regionId", -1);
            // regionId is written without its own tag and then given tag [0]; for the value 5 that
            // is one content byte plus two header bytes, adding 3 to totalLen. Neither field is
            // checked for null here.
            int regionIdLen = this.regionId.Encode(buffer, false); 
            totalLen += buffer.EncodeTagAndLength(0x80, 0, 0, regionIdLen);
            totalLen += regionIdLen;
            buffer.Context.EventDispatcher.EndElement("regionId", -1);

            if(explicitTagging == true) {
                totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }

            return totalLen;
        } // RegionalExtension.Encode


// (Decode with JSON encoding rules)
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            bool[] set = new bool[2];

            // Members may appear in any order; set records which ones were seen, so a repeated key
            // throws Asn1SetDuplicateException and an unknown key throws Asn1Exception.
            buffer.ReadCharacter('{');
            // For an empty object {} the loop is skipped, and the required-field check below
            // reports regionId as missing.
            if (buffer.NextCharacterIsNot('}')) {
                String tag;
                while (true) {
                    tag = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (tag.Equals("regionId")) {
                        if (set[0]) {
                            throw new Asn1SetDuplicateException
                            ("regionId");
                        }
                        set[0] = true;
                        this.regionId = new RegionId();
                        this.regionId.Decode(buffer);
                    }
                    else if (tag.Equals("regExtValue")) {
                        if (set[1]) {
                            throw new Asn1SetDuplicateException
                            ("regExtValue");
                        }
                        set[1] = true;
                        this.regExtValue = new Asn1OpenType();
                        this.regExtValue.Decode(buffer);
                    }
                    else {
                        throw new Asn1Exception(
                                "unexpected elem: " + tag);
                    }
                    // A comma continues with the next key; anything else ends the member list, and
                    // the closing brace must follow.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                    }
                    else {
                        break;
                    }
                }
            }
            buffer.ReadCharacter('}');
            // Presence is checked only after the whole object has been read, so either missing
            // field is reported whatever order the other arrived in.
            if (this.regionId == null) {
                throw new Asn1MissingRequiredException("regionId");
            }
            if (this.regExtValue == null) {
                throw new Asn1MissingRequiredException("regExtValue");
            }
        } // RegionalExtension.Decode

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Writes regionId and then regExtValue on indented lines; a null field throws after
            // the opening brace has already been written to the stream.
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            if(this.regionId == null) { 
                throw new Asn1MissingRequiredException("regionId");
            }
            outstream.Write('\"');
            outstream.Write("regionId");
            outstream.Write("\":");
            this.regionId.Encode(outstream);

            if(this.regExtValue == null) { 
                throw new Asn1MissingRequiredException("regExtValue");
            }
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("regExtValue");
            outstream.Write("\":");
            this.regExtValue.Encode(outstream);

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        } // RegionalExtension.Encode

// (Decode with PER (packed or unaligned))
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // Fields are read in declaration order with no presence bits, since neither is
            // optional; Encode must write them in the same order.
            Init();

            buffer.Context.EventDispatcher.StartElement("regionId", -1);
            this.regionId = new RegionId();
            this.regionId.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("regionId", -1);

            buffer.Context.EventDispatcher.StartElement("regExtValue", -1);
            this.regExtValue = new Asn1OpenType();
            this.regExtValue.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("regExtValue", -1);

        } // RegionalExtension.Decode


// (Encode with PER (packed or unaligned))
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Each field is checked for null just before it is written, so a missing regExtValue
            // still leaves regionId already in the buffer.
            if(this.regionId != null) {
                buffer.Context.EventDispatcher.StartElement("regionId", -1);
                this.regionId.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("regionId", -1);
            } else {
                throw new Asn1MissingRequiredException("regionId");
            }

            if(this.regExtValue != null) {
                buffer.Context.EventDispatcher.StartElement("regExtValue", -1);
                this.regExtValue.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("regExtValue", -1);
            } else {
                throw new Asn1MissingRequiredException("regExtValue");
            }

        } // RegionalExtension.Encode

// (Decode with XER encoding rules)
        public void DecodeDocument(XmlReader reader)
        {
           // Advances from the document start to the first node, which must be the enclosing start
           // tag.
           reader.Read();
        if(reader.IsStartElement() == false) {
            throw new Asn1Exception("start tag expected");
        }
        this.Decode(reader, false);
        } // RegionalExtension.DecodeDocument

        public void Decode(XmlReader reader, bool asGroup)
        {
            this.Init();
            // When asGroup is false the reader sits on the enclosing element, and an empty one
            // such as <RegionalExtension/> has no children, so regionId is reported missing. When
            // asGroup is true the reader is already on the first child.
            if (asGroup == false && reader.IsEmptyElement == true) {
                throw new Asn1MissingRequiredException("regionId");
            }
            String name = null;
            if (asGroup == false) {
                reader.Read();
                reader.MoveToContent();
                if(reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            // Children must come in fixed order, regionId then regExtValue; any other name throws
            // Asn1XmlUnexpElemExc, and an end tag where a field is expected counts as missing.
            if(reader.NodeType == XmlNodeType.Element) {
                name = reader.LocalName;
                if(name.Equals("regionId") == true) {
                    this.regionId = new RegionId();
                    this.regionId.Decode(reader, false);
                    // After each field, MoveToContent skips whitespace and comments so that the
                    // next check sees the following tag.
                    reader.MoveToContent();
                    if(reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(name);
                }
            }
            else {
                throw new Asn1MissingRequiredException("regionId");
            }
            if(reader.NodeType == XmlNodeType.Element) {
                name = reader.LocalName;
                if(name.Equals("regExtValue") == true) {
                    this.regExtValue = new Asn1OpenType();
                    // The regExtValue element is captured as text and stored without being parsed
                    // into a concrete type.
                    this.regExtValue.SetCharData(Asn1XmlUtil.CaptureElement(reader,
                     true, true), 3);
                    reader.MoveToContent();
                    if(reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(name);
                }
            }
            else {
                throw new Asn1MissingRequiredException("regExtValue");
            }
            // For a standalone element any extra child is rejected, and Read consumes the
            // enclosing end tag, leaving the reader past this value.
            if(asGroup == false) {
                if(reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        } // RegionalExtension.Decode

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null elemName falls back to the type name for the outer tag; the child tags are
            // always regionId and regExtValue, and both fields must be non-null.
            if (elemName == null) {
                elemName = "RegionalExtension";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("regionId", -1);
            this.regionId.Encode(buffer, "regionId");
            buffer.Context.EventDispatcher.EndElement("regionId", -1);

            buffer.Context.EventDispatcher.StartElement("regExtValue", -1);
            this.regExtValue.Encode(buffer, "regExtValue");
            buffer.Context.EventDispatcher.EndElement("regExtValue", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        } // RegionalExtension.Encode

        public override void Print(TextWriter _out, string _varName, int _level)
        {
            this.Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if(this.regionId != null) {
              this.regionId.Print(_out, "regionId" , _level + 1);
            }

            if(this.regExtValue != null) {
              // The open type's own type name, when non-empty, is appended in parentheses to its
              // label; null fields are left out of the printout.
              string s = this.regExtValue.AsnTypeName;
              if (s != null && s.Equals("") == false) {
                s = " (" + s + ")";
              }
              else {
                s = "";
              }
              this.regExtValue.Print(_out, "regExtValue" + s, _level  + 1);
            }

            this.Indent(_out, _level);
            _out.WriteLine("}");
        } // RegionalExtension.Print

        public string AsnTypeName
        {
            get{ return "RegionalExtension"; }
        }

    }
}
