/*
 * Models one SEQUENCE with three required components (zoneIds, roadType and laneConfiguration)
 * plus an open extension slot, extElem1, and converts it between objects and BER, PER, JSON and
 * XML forms using the runtime's base types. Each decoder first calls Init to clear every field,
 * then fills the three components and collects any leftover content into extElem1. Each encoder
 * writes the same three components and then adds extElem1 when it is set. The component types do
 * their own coding, so this class only frames them with tags, names, separators and presence
 * checks, and most coders raise start and end events on the buffer's event dispatcher around each
 * component.
 */
namespace braroro.elvovia.its.etsi.ts {
    /// <summary> RccPart asn1 BER Encoding/Decoding perfomer class. </summary>
    ///
    
    using System;
    using System.IO;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;
    
    
    /// <summary>
    /// Fields are public and mutable, so a caller can set them directly; the encoders expect
    /// zoneIds, roadType and laneConfiguration to be non-null before they run.
    /// </summary>
    public class RccPart : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// The first required component; every decoder treats its absence as an error and reads it
        /// before the other two.
        /// </summary>
        public RccPart_zoneIds zoneIds;
        public RoadType roadType;
        public RccPart_laneConfiguration laneConfiguration;
        /// <summary>
        /// Holds extension content that no named field matches: trailing BER components, PER
        /// extension additions, unknown JSON members and trailing XML elements. It stays null when
        /// a decode finds none.
        /// </summary>
        public Asn1OpenExt extElem1;
        
        public String AsnTypeName {
            get {
                return "RccPart";
            }
        }
        
        /// <summary>
        /// Runs once before the type is first used and passes two values from _IVIValues to
        /// Asn1Type's static setters, so every coder on this type sees them already set.
        /// </summary>
        static RccPart() {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }
        
        /// <summary>
        /// Starts with every field null through Init, the same state each decoder starts from.
        /// </summary>
        public RccPart() {
            this.Init();
        }
        
        /// <summary>
        /// Sets only the three named components; extElem1 keeps its default of null, so encoders
        /// made from this object write no extension.
        /// </summary>
        public RccPart(RccPart_zoneIds zoneIds_, RoadType roadType_, RccPart_laneConfiguration laneConfiguration_) {
            this.zoneIds = zoneIds_;
            this.roadType = roadType_;
            this.laneConfiguration = laneConfiguration_;
        }
        
        /// <summary>Initializes a RccPart structure</summary>
        public void Init() {
            // Every decoder calls this first, so a reused instance carries no field or extension
            // content from an earlier decode into the new result.
            this.zoneIds = null;
            this.roadType = null;
            this.laneConfiguration = null;
            this.extElem1 = null;
        }
        
        /// <summary> Compares the specified object to this object for equality.</summary>
        ///
        /// <param name="obj">the Object to compare.</param>
        ///
        /// <returns> True if objects match, false if they do not.</returns>
        ///
        public override bool Equals(Object obj) {
            // Compares the four fields one by one, treating two nulls as equal and otherwise
            // deferring to each field's own Equals; the first mismatch returns false, so later
            // fields are not examined.
            if ((this == obj)) {
                return true;
            }
            if ((obj is RccPart) == false) {
                return false;
            }
            RccPart thisObj = ((RccPart)(obj));
            if ((this.zoneIds == null)) {
                if ((thisObj.zoneIds != null)) {
                    return false;
                }
            }
            else {
                if ((this.zoneIds.Equals(thisObj.zoneIds) == false)) {
                    return false;
                }
            }
            if ((this.roadType == null)) {
                if ((thisObj.roadType != null)) {
                    return false;
                }
            }
            else {
                if ((this.roadType.Equals(thisObj.roadType) == false)) {
                    return false;
                }
            }
            if ((this.laneConfiguration == null)) {
                if ((thisObj.laneConfiguration != null)) {
                    return false;
                }
            }
            else {
                if ((this.laneConfiguration.Equals(thisObj.laneConfiguration) == false)) {
                    return false;
                }
            }
            if ((this.extElem1 == null)) {
                if ((thisObj.extElem1 != null)) {
                    return false;
                }
            }
            else {
                if ((this.extElem1.Equals(thisObj.extElem1) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary> Returns a hash code value for this object.</summary>
        ///
        /// <returns> A hash code value for this object.</returns>
        ///
        public override int GetHashCode() {
            // Mixes each non-null field into a running value with multiplier 31, in the same order
            // Equals checks them. With all fields null the result is 1; with only zoneIds set and
            // its hash h, it is 31 + h.
            int intHash = 1;
            if ((this.zoneIds != null)) {
                intHash = ((31 * intHash) 
                            + this.zoneIds.GetHashCode());
            }
            if ((this.roadType != null)) {
                intHash = ((31 * intHash) 
                            + this.roadType.GetHashCode());
            }
            if ((this.laneConfiguration != null)) {
                intHash = ((31 * intHash) 
                            + this.laneConfiguration.GetHashCode());
            }
            if ((this.extElem1 != null)) {
                intHash = ((31 * intHash) 
                            + this.extElem1.GetHashCode());
            }
            return intHash;
        }
        
        /// <summary>
        /// The count includes extElem1, so indexes 0 to 3 map to zoneIds, roadType,
        /// laneConfiguration and extElem1, in the order GetElementValue uses.
        /// </summary>
        public override int GetElementCount() {
            return 4;
        }
        
        /// <summary>
        /// Returns the field at the given position and returns null for any index outside 0 to 3.
        /// </summary>
        public override Object GetElementValue(int index) {
            switch (index) {
                case 0:
                {
                    return (this.zoneIds);
                    break;
                }
                case 1:
                {
                    return (this.roadType);
                    break;
                }
                case 2:
                {
                    return (this.laneConfiguration);
                    break;
                }
                case 3:
                {
                    return (this.extElem1);
                    break;
                }
            }
            return (null);
        }
        
        /// <summary>
        /// Gives the three component names for indexes 0 to 2; index 3 (extElem1) and any other
        /// index return null.
        /// </summary>
        public override string GetElementName(int index) {
            switch (index) {
                case 0:
                {
                    return "zoneIds";
                    break;
                }
                case 1:
                {
                    return "roadType";
                    break;
                }
                case 2:
                {
                    return "laneConfiguration";
                    break;
                }
                case 3:
                {
                    return null;
                    break;
                }
            }
            return (null);
        }
        
        /// <summary>BER Decode method</summary>
        ///
        /// <param name="buffer">A <c>Asn1BerDecodeBuffer</c> to decode from</param>
        ///
        /// <param name="explicitTagging">BER tagging of class instance</param>
        ///
        /// <param name="implicitLength">length when implicit tagging is used</param>
        ///
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int llen;
            // With explicit tagging the outer SEQUENCE tag is matched here and its length taken
            // from the data; otherwise the caller has already read the tag and passes the length
            // in. Either value can be the sentinel -9999, which the last step checks.
            llen = (explicitTagging 
                        ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE)
                        : implicitLength);
            this.Init();
            // The context is limited to llen bytes, so each MatchElemTag below and the Expired
            // checks later only see content inside this SEQUENCE.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, llen);
            IntHolder lenHolder = new IntHolder();
            // Components must arrive in order with element indexes 0, 1 and 2, and each is
            // required, so a missing or out-of-order tag throws Asn1MissingRequiredException.
            // lenHolder receives the declared content length of the matched element.
            if (context.MatchElemTag((short)(128), (short)(32), 0, lenHolder, true)) {
                int begin = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("zoneIds", -1);
                this.zoneIds = new RccPart_zoneIds();
                this.zoneIds.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("zoneIds", -1);
                // Checks that the nested decode consumed exactly the declared length. For example,
                // a declared length of 6 with 5 bytes consumed throws. The check is skipped when
                // the length is the -9999 sentinel, and in that case an EOC tag is matched next.
                if (((buffer.ByteCount - begin) 
                            != lenHolder.mValue) 
                            && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
                if ((lenHolder.mValue == -9999)) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            // roadType is matched with a different form value from the two nested components and
            // is decoded as a plain enumerated value, not by a nested Decode call. For that reason
            // no EOC tag is matched after it.
            if (context.MatchElemTag((short)(128), (short)(0), 1, lenHolder, true)) {
                int begin = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("roadType", -1);
                int val_ = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, lenHolder.mValue);
                // ValueOf turns the decoded integer into a RoadType instance, so later code
                // compares and encodes that object rather than the raw number.
                this.roadType = RoadType.ValueOf(val_);
                buffer.Context.EventDispatcher.EndElement("roadType", -1);
                if (((buffer.ByteCount - begin) 
                            != lenHolder.mValue) 
                            && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            if (context.MatchElemTag((short)(128), (short)(32), 2, lenHolder, true)) {
                int begin = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("laneConfiguration", -1);
                this.laneConfiguration = new RccPart_laneConfiguration();
                this.laneConfiguration.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("laneConfiguration", -1);
                if (((buffer.ByteCount - begin) 
                            != lenHolder.mValue) 
                            && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
                if ((lenHolder.mValue == -9999)) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            // Any bytes still left in the SEQUENCE after the three known components are passed,
            // one component at a time, to extElem1 until the context is used up. When nothing
            // remains, extElem1 stays null.
            if (context.Expired() != true) {
                this.extElem1 = new Asn1OpenExt();
                {
                    while((context.Expired() != true)) {
                        extElem1.DecodeEventComponent(buffer);
                    }
                }
            }
            else {
                this.extElem1 = null;
            }
            // Only an explicitly tagged SEQUENCE whose length was the -9999 sentinel has a closing
            // EOC tag to read here; when tagging is implicit, the caller matches the closing tag.
            if (explicitTagging && (llen == -9999)) {
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
        }
        
        /// <summary>BER Encode method</summary>
        ///
        /// <param name="buffer">buffer to encode into</param>
        ///
        /// <param name="explicitTagging"> explicit tagging of class instance</param>
        ///
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            // llen adds up the bytes written for the content, so the outer SEQUENCE header added
            // at the end can state the total length.
            int llen = 0;
            int seqlen;
            // Components are handled in the reverse of decode order, extension first and zoneIds
            // last. Each tag-and-length call follows the content it belongs to, because it needs
            // seqlen, that content's size.
            if ((this.extElem1 != null)) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                seqlen = this.extElem1.Encode(buffer, false);
                llen = (llen + seqlen);
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
            buffer.Context.EventDispatcher.StartElement("laneConfiguration", -1);
            seqlen = this.laneConfiguration.Encode(buffer, false);
            // Adds the element's header size and its content size. For example, content of 5 bytes
            // under a 2-byte tag and length adds 7 to llen. The index and form values match what
            // Decode expects for element 2.
            llen = (llen + (buffer.EncodeTagAndLength(((short)(128)), ((short)(32)), 2, seqlen) + seqlen));
            buffer.Context.EventDispatcher.EndElement("laneConfiguration", -1);
            buffer.Context.EventDispatcher.StartElement("roadType", -1);
            seqlen = this.roadType.Encode(buffer, false);
            // roadType is framed with element index 1 and the same form value the decoder matches
            // for it.
            llen = (llen + (buffer.EncodeTagAndLength(((short)(128)), ((short)(0)), 1, seqlen) + seqlen));
            buffer.Context.EventDispatcher.EndElement("roadType", -1);
            buffer.Context.EventDispatcher.StartElement("zoneIds", -1);
            seqlen = this.zoneIds.Encode(buffer, false);
            // zoneIds is written last, as element index 0.
            llen = (llen + (buffer.EncodeTagAndLength(((short)(128)), ((short)(32)), 0, seqlen) + seqlen));
            buffer.Context.EventDispatcher.EndElement("zoneIds", -1);
            // The SEQUENCE header is added only for explicit tagging, and its size is included in
            // the returned count. With implicit tagging the caller supplies its own tag around
            // llen bytes.
            if (explicitTagging) {
                llen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, llen);
            }
            return llen;
        }
        
        /// <summary>JSON decode function.</summary>
        ///
        /// <param name="buffer">a <c>Asn1JsonDecodeBuffer</c>.</param>
        ///
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            this.Init();
            // One flag per named component records whether it has been read, so members may arrive
            // in any order but none may appear twice.
            bool[] seqOpts = new bool[3];
            buffer.ReadCharacter('{');
            // An empty object skips the loop, and the required-field checks after the closing
            // brace then throw for zoneIds.
            if (buffer.NextCharacterIsNot('}')) {
                {
                    while (true) {
                        string fieldName = buffer.ReadString();
                        buffer.ReadCharacter(':');
                        // Each member name is read and followed by a colon before its value. The
                        // value is then read by the matching component's decoder, or by RoadType's
                        // string parsing for roadType.
                        if (fieldName.Equals("zoneIds")) {
                            if (seqOpts[0]) {
                                throw new Asn1SetDuplicateException("zoneIds");
                            }
                            seqOpts[0] = true;
                            this.zoneIds = new RccPart_zoneIds();
                            this.zoneIds.Decode(buffer);
                        }
                        else {
                            if (fieldName.Equals("roadType")) {
                                if (seqOpts[1]) {
                                    throw new Asn1SetDuplicateException("roadType");
                                }
                                seqOpts[1] = true;
                                this.roadType = RoadType.ValueOf(RoadType.ParseJSONValue(buffer.ReadString()));
                            }
                            else {
                                if (fieldName.Equals("laneConfiguration")) {
                                    if (seqOpts[2]) {
                                        throw new Asn1SetDuplicateException("laneConfiguration");
                                    }
                                    seqOpts[2] = true;
                                    this.laneConfiguration = new RccPart_laneConfiguration();
                                    this.laneConfiguration.Decode(buffer);
                                }
                                else {
                                    // Any other member name is passed to extElem1 along with its
                                    // name, so unknown members are kept rather than rejected.
                                    // extElem1 is created on the first such member and reused for
                                    // later ones.
                                    if ((extElem1 == null)) {
                                        extElem1 = new Asn1OpenExt();
                                    }
                                    extElem1.DecodeExtension(buffer, fieldName);
                                }
                            }
                        }
                        // The loop continues only while a comma follows the last value; anything
                        // else ends the member list, and the closing brace must then be next.
                        if ((buffer.NextCharacterIs(',') != true)) {
                            break;
                        }
                        buffer.ReadCharacter(',');
                    }
                }
            }
            buffer.ReadCharacter('}');
            // These checks run only after the whole object has been read, so a missing field is
            // reported even when the input is otherwise well formed.
            if ((this.zoneIds == null)) {
                throw new Asn1MissingRequiredException("zoneIds");
            }
            if ((this.roadType == null)) {
                throw new Asn1MissingRequiredException("roadType");
            }
            if ((this.laneConfiguration == null)) {
                throw new Asn1MissingRequiredException("laneConfiguration");
            }
        }
        
        /// <summary>JSON encode function.</summary>
        ///
        /// <param name="outstream">a <c>Asn1JsonOutputStream</c>.</param>
        ///
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // Each required field is checked just before it is written. If a later field is null,
            // the output stream already holds the opening brace and the earlier members when the
            // exception is thrown.
            if ((this.zoneIds == null)) {
                throw new Asn1MissingRequiredException("zoneIds");
            }
            outstream.Write('\"');
            outstream.Write("zoneIds");
            outstream.Write("\":");
            this.zoneIds.Encode(outstream);
            if ((this.roadType == null)) {
                throw new Asn1MissingRequiredException("roadType");
            }
            // A comma and a new indented line come before every member after the first, so the
            // output never has a leading or trailing comma.
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("roadType");
            outstream.Write("\":");
            this.roadType.Encode(outstream);
            if ((this.laneConfiguration == null)) {
                throw new Asn1MissingRequiredException("laneConfiguration");
            }
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("laneConfiguration");
            outstream.Write("\":");
            this.laneConfiguration.Encode(outstream);
            // extElem1 writes its own member names and values; this method adds only the
            // separating comma and indentation before it.
            if ((this.extElem1 != null)) {
                outstream.Write(',');
                outstream.Indent();
                this.extElem1.Encode(outstream, false);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        
        /// <summary>PER decode method</summary>
        ///
        /// <param name="buffer">a <c>Asn1PerDecodeBuffer</c> to decode from</param>
        ///
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            bool optbit_extbit;
            // The first bit says whether extension additions follow the root components. The three
            // root components are all required, so no presence bits are read for them.
            optbit_extbit = buffer.DecodeBit("extbit");
            // The root components are read in fixed order, with no length or tag between them, so
            // this order must match the PER encoder exactly.
            buffer.Context.EventDispatcher.StartElement("zoneIds", -1);
            this.zoneIds = new RccPart_zoneIds();
            this.zoneIds.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("zoneIds", -1);
            buffer.Context.EventDispatcher.StartElement("roadType", -1);
            int val_ = RoadType.DecodeEnumValue(buffer);
            this.roadType = RoadType.ValueOf(val_);
            buffer.Context.EventDispatcher.EndElement("roadType", -1);
            buffer.Context.EventDispatcher.StartElement("laneConfiguration", -1);
            this.laneConfiguration = new RccPart_laneConfiguration();
            this.laneConfiguration.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("laneConfiguration", -1);
            if (optbit_extbit) {
                // The count of extension additions comes first, then one presence bit for each.
                // For example, count 3 with bits 1, 0, 1 means additions 0 and 2 are decoded and
                // addition 1 is not.
                int nBytes = buffer.DecodeSmallLength();
                int i = 0;
                int optionBitOffset = buffer.BitOffset;
                // All presence bits are read before any addition is decoded, since they sit
                // together in the data ahead of the open types.
                bool[] abUnknown = new bool[nBytes];
                while((i < nBytes)) {
                    abUnknown[i] = buffer.DecodeBit("unknown");
                    i = i + 1;
                }
                i = 0;
                if ((i < nBytes)) {
                    this.extElem1 = new Asn1OpenExt();
                    int j = 0;
                    // i walks the presence bits and j the extElem1 slots. They advance together,
                    // so slot positions match addition positions even for absent ones.
                    for (         ; (i < nBytes); i = (i + 1)) {
                        if (abUnknown[i]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, j++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else {
                            // An absent addition still takes a slot, set to null, so later
                            // additions keep their original index.
                            extElem1.SetOpenType(null, j++);
                        }
                    }
                }
                // The PER encoding is aligned to a byte boundary after the extension block; this
                // step runs only when the extension bit was set.
                buffer.ByteAlign();
            }
        }
        
        /// <summary>PER Encode method</summary>
        ///
        /// <param name="buffer">buffer to encode into</param>
        ///
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // The extension bit is set only when extElem1 exists and holds at least one entry; an
            // empty extElem1 is encoded as if it were null.
            bool bExtBit = (((this.extElem1 != null)) 
                        && (this.extElem1.mValue.Count != 0));
            buffer.EncodeBit(bExtBit, "extbit");
            // Each required component is written in the same fixed order the PER decoder reads. A
            // null one throws, and by then the extension bit and any earlier components are
            // already in the buffer.
            if ((this.zoneIds != null)) {
                buffer.Context.EventDispatcher.StartElement("zoneIds", -1);
                this.zoneIds.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("zoneIds", -1);
            }
            else {
                throw new Asn1MissingRequiredException("zoneIds");
            }
            if ((this.roadType != null)) {
                buffer.Context.EventDispatcher.StartElement("roadType", -1);
                this.roadType.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("roadType", -1);
            }
            else {
                throw new Asn1MissingRequiredException("roadType");
            }
            if ((this.laneConfiguration != null)) {
                buffer.Context.EventDispatcher.StartElement("laneConfiguration", -1);
                this.laneConfiguration.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("laneConfiguration", -1);
            }
            else {
                throw new Asn1MissingRequiredException("laneConfiguration");
            }
            if (bExtBit) {
                // The length written is the number of entries in extElem1, which the decoder reads
                // back as the count of presence bits.
                int nLengthvalue = 0;
                if ((this.extElem1 != null)) {
                    nLengthvalue = (nLengthvalue 
                                + extElem1.mValue.Count);
                }
                buffer.EncodeSmallLength(nLengthvalue);
                if ((((this.extElem1 != null) 
                            && (extElem1.mValue.Count > 0)) 
                            && (extElem1.mValue.Count > 0))) {
                    // The presence bits are written as one block, and the open-type contents
                    // follow them, matching the order the decoder reads.
                    extElem1.EncodeExtBits(buffer);
                }
                if ((((this.extElem1 != null) 
                            && (extElem1.mValue.Count > 0)) 
                            && (extElem1.mValue.Count > 0))) {
                    extElem1.Encode(buffer);
                }
            }
        }
        
        public void DecodeDocument(XmlReader reader) {
            // Moves to the first node and requires it to be a start element, the element that
            // wraps this value. Decode then reads it as a complete element (asGroup false).
            reader.Read();
            if (reader.IsStartElement() != true) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup) {
            Init();
            // An empty element is accepted only in group mode; otherwise an element with no
            // content throws, naming zoneIds as missing.
            if ((asGroup 
                        || (reader.IsEmptyElement != true))) {
                String localName;
                // Outside group mode the reader starts on this value's own start tag, so it first
                // steps inside to the first child.
                if ((asGroup != true)) {
                    reader.Read();
                    reader.MoveToContent();
                    if (((reader.NodeType != XmlNodeType.Element) 
                                && (reader.NodeType != XmlNodeType.EndElement))) {
                        throw new XmlException("tag expected");
                    }
                }
                // After each step the reader must rest on a start or end tag. An end tag where a
                // component is expected means that component is missing, and any other element
                // name throws Asn1XmlUnexpElemExc, so order is fixed.
                if ((reader.NodeType == XmlNodeType.Element)) {
                    localName = reader.LocalName;
                    if (localName.Equals("zoneIds")) {
                        this.zoneIds = new RccPart_zoneIds();
                        this.zoneIds.Decode(reader, false);
                        reader.MoveToContent();
                        if (((reader.NodeType != XmlNodeType.Element) 
                                    && (reader.NodeType != XmlNodeType.EndElement))) {
                            throw new XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(localName);
                    }
                }
                else {
                    throw new Asn1MissingRequiredException("zoneIds");
                }
                if ((reader.NodeType == XmlNodeType.Element)) {
                    localName = reader.LocalName;
                    if (localName.Equals("roadType")) {
                        // roadType must wrap one child element whose local name is the enumerated
                        // value, as in <roadType><X/></roadType>. Text content or an empty
                        // roadType element is rejected.
                        if ((reader.IsEmptyElement != false)) {
                            throw new Asn1Exception("unexpected empty element");
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if (((reader.NodeType != XmlNodeType.Element) 
                                    && (reader.NodeType != XmlNodeType.EndElement))) {
                            throw new XmlException("tag expected");
                        }
                        if ((reader.NodeType != XmlNodeType.Element)) {
                            throw new Asn1Exception("empty element content");
                        }
                        String enumValue = reader.LocalName;
                        // The value element may be self-closing or have an end tag, but it must
                        // contain nothing; for example, <X></X> is accepted and <X>1</X> throws.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            reader.MoveToContent();
                            if (((reader.NodeType != XmlNodeType.Element) 
                                        && (reader.NodeType != XmlNodeType.EndElement))) {
                                throw new XmlException("tag expected");
                            }
                            if ((reader.NodeType != XmlNodeType.EndElement)) {
                                throw new Asn1Exception("non-empty element content");
                            }
                        }
                        // Steps past the value element and then requires the closing roadType tag.
                        // Any extra element inside roadType throws here.
                        reader.Read();
                        reader.MoveToContent();
                        if (((reader.NodeType != XmlNodeType.Element) 
                                    && (reader.NodeType != XmlNodeType.EndElement))) {
                            throw new XmlException("tag expected");
                        }
                        if ((reader.NodeType != XmlNodeType.EndElement)) {
                            throw new Asn1Exception("end of element content expected");
                        }
                        reader.Read();
                        // The enumerated name is converted only after the roadType element has
                        // been fully consumed, so the reader is already positioned on the next
                        // component.
                        int val_ = RoadType.ParseValue(enumValue);
                        this.roadType = RoadType.ValueOf(val_);
                        reader.MoveToContent();
                        if (((reader.NodeType != XmlNodeType.Element) 
                                    && (reader.NodeType != XmlNodeType.EndElement))) {
                            throw new XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(localName);
                    }
                }
                else {
                    throw new Asn1MissingRequiredException("roadType");
                }
                if ((reader.NodeType == XmlNodeType.Element)) {
                    localName = reader.LocalName;
                    if (localName.Equals("laneConfiguration")) {
                        this.laneConfiguration = new RccPart_laneConfiguration();
                        this.laneConfiguration.Decode(reader, false);
                        reader.MoveToContent();
                        if (((reader.NodeType != XmlNodeType.Element) 
                                    && (reader.NodeType != XmlNodeType.EndElement))) {
                            throw new XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(localName);
                    }
                }
                else {
                    throw new Asn1MissingRequiredException("laneConfiguration");
                }
                // Every element left after laneConfiguration is captured whole as character data
                // into a new open type and stored in successive extElem1 slots from index 0.
                // extElem1 is created only if at least one such element exists.
                int idx = 0;
                while ((reader.NodeType == XmlNodeType.Element)) {
                    Asn1OpenType ot = new Asn1OpenType();
                    ot.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    reader.MoveToContent();
                    if (((reader.NodeType != XmlNodeType.Element) 
                                && (reader.NodeType != XmlNodeType.EndElement))) {
                        throw new XmlException("tag expected");
                    }
                    if ((this.extElem1 == null)) {
                        extElem1 = new Asn1OpenExt();
                    }
                    this.extElem1.SetOpenType(ot, idx++);
                }
                // Outside group mode, the next node must be this value's end tag, which is
                // consumed here; in group mode the caller owns the enclosing end tag.
                if ((asGroup != true)) {
                    if ((reader.NodeType == XmlNodeType.Element)) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else {
                throw new Asn1MissingRequiredException("zoneIds");
            }
        }
        
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            // With no element name given, the value is wrapped in an element named after the type.
            if ((elemName == null)) {
                elemName = "RccPart";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            // Components are written unconditionally in the same order the XML decoder requires,
            // so all three must be set before calling this.
            buffer.Context.EventDispatcher.StartElement("zoneIds", -1);
            zoneIds.Encode(buffer, "zoneIds");
            buffer.Context.EventDispatcher.EndElement("zoneIds", -1);
            buffer.Context.EventDispatcher.StartElement("roadType", -1);
            roadType.Encode(buffer, "roadType");
            buffer.Context.EventDispatcher.EndElement("roadType", -1);
            buffer.Context.EventDispatcher.StartElement("laneConfiguration", -1);
            laneConfiguration.Encode(buffer, "laneConfiguration");
            buffer.Context.EventDispatcher.EndElement("laneConfiguration", -1);
            // Extension content is written after the named components, where the decoder collects
            // trailing elements into extElem1.
            if ((extElem1 != null)) {
                extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        
        /// <summary> Print all field names and values in structure.</summary>
        ///
        /// <param name="out">the <c>System.IO.TextWriter</c> to print to.</param>
        ///
        /// <param name="varName">the name of the instance of this class.</param>
        ///
        /// <param name="level">the level/depth of this structure being printed.</param>
        ///
        public override void Print(TextWriter out_Renamed, System.String varName, int level) {
            // Writes the variable name and an opening brace at the given depth. Each field that is
            // set is printed one level deeper, and null fields are left out.
            Indent(out_Renamed, level);
            out_Renamed.WriteLine((varName + " {"));
            if ((this.zoneIds != null)) {
                this.zoneIds.Print(out_Renamed, "zoneIds", (level + 1));
            }
            if ((this.roadType != null)) {
                this.roadType.Print(out_Renamed, "roadType", (level + 1));
            }
            if ((this.laneConfiguration != null)) {
                this.laneConfiguration.Print(out_Renamed, "laneConfiguration", (level + 1));
            }
            // The extension label carries the type name in parentheses when one is known. For
            // example, a type name of T prints as "extElem1 (T)", while a null or empty name
            // prints just "extElem1".
            if ((this.extElem1 != null)) {
                String typeName = this.extElem1.AsnTypeName;
                if (((typeName != null) 
                            && (typeName.Equals("") != true))) {
                    typeName = (" (" 
                                + (typeName + ")"));
                }
                else {
                    typeName = "";
                }
                this.extElem1.Print(out_Renamed, ("extElem1" + typeName), level+1);
            }
            Indent(out_Renamed, level);
            out_Renamed.WriteLine("}");
        }
    }
}
