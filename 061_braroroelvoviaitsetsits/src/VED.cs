/*
 * Holds a sequence of four optional values, the Distance fields hei, wid and vln and the Weight
 * field wei, and converts them to and from the runtime's BER, JSON, aligned PER and XER encodings;
 * it also provides equality, hashing and a text dump. Every decoder starts with Init, so fields
 * missing from the input stay null and nothing from an earlier decode is left behind. Every
 * encoder skips null fields. All formats use the same field order hei, wid, vln, wei, which is
 * also the BER context tag number 0 to 3 and the PER presence-bit order. Each nested value is
 * decoded or encoded by its own Distance or Weight object. StartElement and EndElement events go
 * to the buffer's dispatcher around each field in the BER, PER and XER encoders and in the BER and
 * PER decoders.
 */
#pragma warning disable CS1591

namespace braroro.elvovia.its.etsi.ts {
    
    using Com.Garlabex.Asn1.Runtime;
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// Definition for the DE_VehicleEventDescription (DE). Vehicle Event Description related data Set:
    /// hei: heigth of the vehicle in dm,
    /// wid: width of the vehicle in dm,
    /// vln: length of the vehicle in dm,
    /// wei: weight of the vehicle in kg
    /// Source location: ts-2019-071-v08_Container_0.yang, ASN.1 type name VED
    /// </summary>
    public class VED : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Each field is optional: null means absent. The encoders write nothing for a null field,
        /// except PER, which writes a 0 presence bit for it.
        /// </summary>
        public Distance hei;
        public Distance wid;
        public Distance vln;
        public Weight wei;
        
        /// <summary>
        /// Gets the ASN.1 type name.
        /// </summary>
        /// <value>The ASN.1 type name.</value>
        public String AsnTypeName {
            get {
                return "VED";
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, and passes
        /// the two values from _IVIValues to Asn1Type's setters.
        /// </summary>
        static VED() {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VED"/> class.
        /// </summary>
        public VED()  {
            // Leaves all four fields null, an empty sequence that encodes to no elements at all.
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VED"/> class.
        /// </summary>
        public VED(
            Distance hei_
            , Distance wid_
            , Distance vln_
            , Weight wei_
        ) {
            // Stores the given references without cloning them, so changes made later through the
            // caller's objects show up here. A null argument is allowed and marks that field
            // absent.
            this.hei = hei_;
            this.wid = wid_;
            this.vln = vln_;
            this.wei = wei_;
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void Init() {
            // Every decoder calls this first, which is why a field that the input does not mention
            // ends up null rather than keeping an old value.
            hei = null;
            wid = null;
            vln = null;
            wei = null;
        }

        public override bool Equals(object obj) {
            // Returns true at once for the same instance. Otherwise obj must be a VED or a type
            // derived from it, and the four fields are compared pairwise.
            if (this == obj) {
                return true;
            }
            if (!(obj is VED)) {
                return false;
            }
            VED o = (VED)obj;
            // A null field matches only a null field. A non-null field uses its own Equals, and
            // the same pattern repeats for wid, vln and wei.
            if (hei == null) {
                if (o.hei != null) {
                    return false;
                }
            } else if (!hei.Equals(o.hei)) {
                return false;
            }
            if (wid == null) {
                if (o.wid != null) {
                    return false;
                }
            } else if (!wid.Equals(o.wid)) {
                return false;
            }
            if (vln == null) {
                if (o.vln != null) {
                    return false;
                }
            } else if (!vln.Equals(o.vln)) {
                return false;
            }
            if (wei == null) {
                if (o.wei != null) {
                    return false;
                }
            } else if (!wei.Equals(o.wei)) {
                return false;
            }
            return true;
        }

        public override int GetHashCode() {
            // Starts at 1 and folds in each non-null field as result*31+hash, in field order. Null
            // fields add nothing, so hei=a with wid null and hei null with wid=a both hash to
            // 31+a.GetHashCode(). Equals still tells the two apart.
            int result = 1;
            if (hei != null) {
                result = 31 * result + hei.GetHashCode();
            }
            if (wid != null) {
                result = 31 * result + wid.GetHashCode();
            }
            if (vln != null) {
                result = 31 * result + vln.GetHashCode();
            }
            if (wei != null) {
                result = 31 * result + wei.GetHashCode();
            }
            return result;
        }

        public override int GetElementCount() {
            // The count 4 matches the indices 0 to 3 that GetElementValue and GetElementName
            // accept.
            return 4;
        }

        public override Object GetElementValue(int index) {
            switch (index) {
            case 0:
                return hei;
            case 1:
                return wid;
            case 2:
                return vln;
            case 3:
                return wei;
            }
            // An index outside 0 to 3 returns null, and so does a valid index whose field is null,
            // so null alone does not show which case occurred.
            return null;
        }

        public override String GetElementName(int index) {
            switch (index) {
            case 0:
                return "hei";
            case 1:
                return "wid";
            case 2:
                return "vln";
            case 3:
                return "wei";
            }
            // These names match the JSON keys and XER element names used by the codecs below.
            return null;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // With explicit tagging, the outer SEQUENCE tag must match here and its length comes
            // from the input. Otherwise the caller has already read the tag and passes the length
            // in.
            int tlvLength = explicitTagging ?
                MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            // Clears the fields so that elements absent from the bytes remain null.
            Init();

            // The context limits the element scan to the tlvLength bytes of this sequence.
            Asn1BerDecodeContext context =
               new Asn1BerDecodeContext(buffer, tlvLength);

            IntHolder elemLen = new IntHolder();

            // Expects class bits 128 (context-specific) with 32 (constructed) and tag number 0,
            // the byte 0xA0. If the next tag is different, hei stays null and the next field's tag
            // is checked.
            if (context.MatchElemTag(128, 32, 0, elemLen, true)) {
                /* decode element hei */
                int elemStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("hei");
                hei = new Distance();
                // The inner value is decoded with explicitTagging false and the element's length,
                // so Distance reads only its content.
                hei.Decode(buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement("hei");
                // A definite-length element must be consumed exactly. If the header said 5 bytes
                // but Distance read 4, ByteCount moved by only 4 and Asn1InvalidLengthException is
                // thrown.
                if (buffer.ByteCount - elemStart != elemLen.mValue &&
                    elemLen.mValue != Asn1Tag.INDEFINITE_LENGTH) {
                    throw new Asn1InvalidLengthException();
                }
                if (elemLen.mValue == Asn1Tag.INDEFINITE_LENGTH) {
                    // An indefinite-length element has no byte count to check, so its
                    // end-of-contents marker must follow and is consumed here.
                    MatchTag(buffer, Asn1Tag.EOC);
                }

            }

            // Same steps as for hei, with tag number 1 (byte 0xA1).
            if (context.MatchElemTag(128, 32, 1, elemLen, true)) {
                /* decode element wid */
                int elemStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("wid");
                wid = new Distance();
                wid.Decode(buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement("wid");
                if (buffer.ByteCount - elemStart != elemLen.mValue &&
                    elemLen.mValue != Asn1Tag.INDEFINITE_LENGTH) {
                    throw new Asn1InvalidLengthException();
                }
                if (elemLen.mValue == Asn1Tag.INDEFINITE_LENGTH) {
                    MatchTag(buffer, Asn1Tag.EOC);
                }

            }

            // Same steps, with tag number 2 (byte 0xA2).
            if (context.MatchElemTag(128, 32, 2, elemLen, true)) {
                /* decode element vln */
                int elemStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("vln");
                vln = new Distance();
                vln.Decode(buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement("vln");
                if (buffer.ByteCount - elemStart != elemLen.mValue &&
                    elemLen.mValue != Asn1Tag.INDEFINITE_LENGTH) {
                    throw new Asn1InvalidLengthException();
                }
                if (elemLen.mValue == Asn1Tag.INDEFINITE_LENGTH) {
                    MatchTag(buffer, Asn1Tag.EOC);
                }

            }

            // Same steps, with tag number 3 (byte 0xA3) and a Weight instead of a Distance.
            if (context.MatchElemTag(128, 32, 3, elemLen, true)) {
                /* decode element wei */
                int elemStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("wei");
                wei = new Weight();
                wei.Decode(buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement("wei");
                if (buffer.ByteCount - elemStart != elemLen.mValue &&
                    elemLen.mValue != Asn1Tag.INDEFINITE_LENGTH) {
                    throw new Asn1InvalidLengthException();
                }
                if (elemLen.mValue == Asn1Tag.INDEFINITE_LENGTH) {
                    MatchTag(buffer, Asn1Tag.EOC);
                }

            }

            // The outer end-of-contents marker is read only when this method matched the outer tag
            // itself and its length was indefinite.
            if (explicitTagging && tlvLength == Asn1Tag.INDEFINITE_LENGTH) {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            // Sums the bytes written for every element and, if the outer tag is written, for that
            // tag as well.
            int encodedLength = 0;
            int totalElemLen;

            // Writes wei first and hei last, and writes each tag and length after its content. The
            // bytes come out as hei, wid, vln, wei, each as tag, length and content, only because
            // this buffer is filled from its end; that is the order Decode expects.
            if (wei != null) {
                /* encoding sequence element wei */
                buffer.Context.EventDispatcher.StartElement("wei");
                totalElemLen = wei.Encode(buffer, false);
                // The tag and length bytes add to the total. A 2-byte content with tag number 3
                // becomes 0xA3, 0x02 and the content, 4 bytes in all.
                encodedLength += buffer.EncodeTagAndLength(128, 32, 3, totalElemLen);
                encodedLength += totalElemLen;
                buffer.Context.EventDispatcher.EndElement("wei");
            }

            if (vln != null) {
                /* encoding sequence element vln */
                buffer.Context.EventDispatcher.StartElement("vln");
                totalElemLen = vln.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength(128, 32, 2, totalElemLen);
                encodedLength += totalElemLen;
                buffer.Context.EventDispatcher.EndElement("vln");
            }

            if (wid != null) {
                /* encoding sequence element wid */
                buffer.Context.EventDispatcher.StartElement("wid");
                totalElemLen = wid.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength(128, 32, 1, totalElemLen);
                encodedLength += totalElemLen;
                buffer.Context.EventDispatcher.EndElement("wid");
            }

            if (hei != null) {
                /* encoding sequence element hei */
                buffer.Context.EventDispatcher.StartElement("hei");
                totalElemLen = hei.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength(128, 32, 0, totalElemLen);
                encodedLength += totalElemLen;
                buffer.Context.EventDispatcher.EndElement("hei");
            }

            if (explicitTagging) {
                // The SEQUENCE header wraps every element byte counted so far. With
                // explicitTagging false, the caller writes its own tag instead.
                encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
            }
            return encodedLength;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            // One flag per field, in field order, recording which keys have already appeared.
            bool[] seqflags = new bool[4];

            // Clears the fields so that keys that are missing, or given as JSON null, leave the
            // field null.
            Init();
            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop and yields all fields null.
            if (buffer.NextCharacterIsNot('}')) {
                for (; ; ) {
                    String name = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    // Keys may come in any order. The four branches differ only in key, flag index
                    // and field type.
                    if (name.Equals("hei")) {
                        // A second occurrence of a key throws, even when its first value was null.
                        if (seqflags[0]) {
                            throw new Asn1SetDuplicateException("hei");
                        }
                        seqflags[0] = true;
                        // A value starting with 'n' is read as JSON null. The field stays null,
                        // but the key still counts as seen.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            hei = new Distance();
                            hei.Decode(buffer);
                        }
                    }
                    else if (name.Equals("wid")) {
                        if (seqflags[1]) {
                            throw new Asn1SetDuplicateException("wid");
                        }
                        seqflags[1] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            wid = new Distance();
                            wid.Decode(buffer);
                        }
                    }
                    else if (name.Equals("vln")) {
                        if (seqflags[2]) {
                            throw new Asn1SetDuplicateException("vln");
                        }
                        seqflags[2] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            vln = new Distance();
                            vln.Decode(buffer);
                        }
                    }
                    else if (name.Equals("wei")) {
                        if (seqflags[3]) {
                            throw new Asn1SetDuplicateException("wei");
                        }
                        seqflags[3] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            wei = new Weight();
                            wei.Decode(buffer);
                        }
                    }
                    else {
                        // An unknown key throws rather than being skipped.
                        throw new Asn1Exception("unexpected elem: " + name);
                    }
                    // Without a comma the loop ends, and the closing brace must follow.
                    if (!buffer.NextCharacterIs(',')) {
                        break;
                    }
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Makes sure a comma goes only between written members and never before the first one.
            bool sawElem = false;
            outstream.Write('{');

            outstream.IncrLevel();

            outstream.Indent();

            // If only wid and wei are set, the output is {"wid":…,"wei":…} with no leading comma.
            // If all fields are null, only the braces and indents are written.
            if (hei != null) {
                outstream.Write('"'); outstream.Write("hei"); outstream.Write("\":");
                hei.Encode(outstream);
                sawElem = true;
            }
            if (wid != null) {
                if (sawElem) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                outstream.Write('"'); outstream.Write("wid"); outstream.Write("\":");
                wid.Encode(outstream);
                sawElem = true;
            }
            if (vln != null) {
                if (sawElem) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                outstream.Write('"'); outstream.Write("vln"); outstream.Write("\":");
                vln.Encode(outstream);
                sawElem = true;
            }
            if (wei != null) {
                if (sawElem) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                outstream.Write('"'); outstream.Write("wei"); outstream.Write("\":");
                wei.Encode(outstream);
                sawElem = true;
            }
            // Lowers the level before the last Indent, so the closing brace lines up with the
            // opening one.
            outstream.DecrLevel();

            outstream.Indent();

            outstream.Write('}');
        }

        /* ------------------------ ALIGNED PER --------------------------- */

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // Clears the fields. The else branches below set null again, to the same effect.
            Init();

            // All four presence bits are read before any field content, in field order, matching
            // Encode. Bits 1, 0, 0, 1 mean hei's content then wei's content follow, and wid and
            // vln stay null.
            Boolean heiPresent = buffer.DecodeBit("heiPresent");
            Boolean widPresent = buffer.DecodeBit("widPresent");
            Boolean vlnPresent = buffer.DecodeBit("vlnPresent");
            Boolean weiPresent = buffer.DecodeBit("weiPresent");

            if (heiPresent) {
                buffer.Context.EventDispatcher.StartElement("hei");
                hei = new Distance();
                hei.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("hei");
            }
            else {
                hei = null;
            }

            if (widPresent) {
                buffer.Context.EventDispatcher.StartElement("wid");
                wid = new Distance();
                wid.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("wid");
            }
            else {
                wid = null;
            }

            if (vlnPresent) {
                buffer.Context.EventDispatcher.StartElement("vln");
                vln = new Distance();
                vln.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("vln");
            }
            else {
                vln = null;
            }

            if (weiPresent) {
                buffer.Context.EventDispatcher.StartElement("wei");
                wei = new Weight();
                wei.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("wei");
            }
            else {
                wei = null;
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // Writes the presence bits in the same order Decode reads them. Any change to this
            // order or to the field set must be made on both sides.
            buffer.EncodeBit(hei != null);
            buffer.EncodeBit(wid != null);
            buffer.EncodeBit(vln != null);
            buffer.EncodeBit(wei != null);

            if (hei != null) {
                buffer.Context.EventDispatcher.StartElement("hei");
                hei.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("hei");
            }
            if (wid != null) {
                buffer.Context.EventDispatcher.StartElement("wid");
                wid.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("wid");
            }
            if (vln != null) {
                buffer.Context.EventDispatcher.StartElement("vln");
                vln.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("vln");
            }
            if (wei != null) {
                buffer.Context.EventDispatcher.StartElement("wei");
                wei.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("wei");
            }
        }

        /* --------------------------- XER ---------------------------------- */

        public void DecodeDocument(XmlReader reader) {
            // Moves the reader to the first node, which must be a start element or an exception is
            // thrown.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        /// <summary>
        /// With asGroup true, the reader is taken to be already on the first field element, and no
        /// wrapping start or end tag is read or skipped.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            Init();
            // An empty element such as <VED/> goes to the else branch: all fields stay null and
            // the reader steps past it.
            if (asGroup || !reader.IsEmptyElement) {
                String elemName = null;
                if (!asGroup) {
                    // Steps from the start tag to the first child. A node that is neither an
                    // element nor an end tag, such as text, throws.
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                /* parse the elements */

                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("hei")) {
                        hei = new Distance();
                        hei.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        // elemName changes only if the reader is on another element. On the end
                        // tag it keeps the old name, which none of the later checks match.
                        if (reader.NodeType == XmlNodeType.Element)
                            elemName = reader.LocalName;
                    }
                    // Checked even when hei was absent, since elemName then still holds the first
                    // child's name.
                    if (elemName.Equals("wid")) {
                        wid = new Distance();
                        wid.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                            elemName = reader.LocalName;
                    }
                    if (elemName.Equals("vln")) {
                        vln = new Distance();
                        vln.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                            elemName = reader.LocalName;
                    }
                    if (elemName.Equals("wei")) {
                        wei = new Weight();
                        wei.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                            elemName = reader.LocalName;
                    }
                }
                if (!asGroup) {
                    // An element left here was out of order or unknown. For example,
                    // <VED><wid>…</wid><hei>…</hei></VED> decodes wid, then finds hei unmatched
                    // and throws Asn1XmlUnexpElemExc.
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }

                    // Steps past this sequence's own end tag.
                    reader.Read();
                }
            }
            else {
                // Steps past the empty element.
                reader.Read();
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            // Uses the type name as the element name when the caller gives none.
            if (elemName == null)
                elemName = "VED";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            // Null fields produce no element. The order hei, wid, vln, wei is the one XER Decode
            // requires.
            if (hei != null) {
                buffer.Context.EventDispatcher.StartElement("hei");
                hei.Encode(buffer, "hei");
                buffer.Context.EventDispatcher.EndElement("hei");
            }
            if (wid != null) {
                buffer.Context.EventDispatcher.StartElement("wid");
                wid.Encode(buffer, "wid");
                buffer.Context.EventDispatcher.EndElement("wid");
            }
            if (vln != null) {
                buffer.Context.EventDispatcher.StartElement("vln");
                vln.Encode(buffer, "vln");
                buffer.Context.EventDispatcher.EndElement("vln");
            }
            if (wei != null) {
                buffer.Context.EventDispatcher.StartElement("wei");
                wei.Encode(buffer, "wei");
                buffer.Context.EventDispatcher.EndElement("wei");
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes the variable name and an opening brace, each non-null field one level deeper
        /// under its own name, and then the closing brace at the starting level.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (hei != null) {
                hei.Print(_out, "hei", _level + 1);
            }
            if (wid != null) {
                wid.Print(_out, "wid", _level + 1);
            }
            if (vln != null) {
                vln.Print(_out, "vln", _level + 1);
            }
            if (wei != null) {
                wei.Print(_out, "wei", _level + 1);
            }
            Indent(_out, _level); _out.WriteLine("}");
        }
    }
}
#pragma warning restore CS1591
