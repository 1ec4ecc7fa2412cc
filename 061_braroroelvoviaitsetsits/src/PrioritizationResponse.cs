/*
 * Models a three-field ASN.1 sequence: a station ID, a PrioritizationResponseStatus value and a
 * signal group ID, plus a holder for extension content. It converts the sequence to and from BER,
 * JSON, PER and XML, and prints it as indented text. Every codec keeps the same field order:
 * stationID, priorState, signalGroup, then any extension content in extElem1. Each decoder first
 * calls Init to clear all four fields, then fills them from the input and throws when a required
 * field cannot be read. Unrecognized content is kept in extElem1 rather than rejected.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.IO;
    
    /// <summary>
    /// The four public fields are the whole state. The element-access overrides below expose them
    /// by index 0 to 3 in declaration order, and the extension holder takes the last slot.
    /// </summary>
    public class PrioritizationResponse : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
        public string AsnTypeName {
            get {
                return "PrioritizationResponse";
            }
        }
        
        // --- Static Block
        
        static PrioritizationResponse() {
            // As with any C# static constructor, this runs once before the first instance is
            // created or a static member is used. It passes _AddGrpCValues._rtkey and
            // _AddGrpCValues._licLocation to the runtime's Asn1Type setters.
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_AddGrpCValues._rtkey);
            Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
        }
        
        
        /// <summary>
        /// Required field: the BER, JSON and XML decoders throw Asn1MissingRequiredException when
        /// it is absent. The JSON and PER encoders throw the same exception when it is null. The
        /// same holds for priorState and signalGroup.
        /// </summary>
        public StationID stationID;
        
        public PrioritizationResponseStatus priorState;
        
        public SignalGroupID signalGroup;
        
        /// <summary>
        /// Holds content found after the three known fields, or under unknown JSON keys. It stays
        /// null when there is none. The PER encoder also treats a non-null holder with zero entries
        /// as no extensions.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1OpenExt extElem1;
        
        // --- Constructors
        
        public PrioritizationResponse() {
            // Starts with every field null, so a freshly constructed object fails the
            // required-field checks until the fields are assigned or decoded.
            this.Init();
        }
        
        /// <summary>
        /// Does not call Init, so extElem1 keeps its default null. The three arguments are stored
        /// as given, and null arguments are not rejected here.
        /// </summary>
        public PrioritizationResponse(StationID stationID_, PrioritizationResponseStatus priorState_, SignalGroupID signalGroup_) {
            this.stationID = stationID_;
            this.priorState = priorState_;
            this.signalGroup = signalGroup_;
        }
        
        /// <summary>
        /// Wraps the raw numbers in new StationID and SignalGroupID objects. The enumeration value
        /// is passed through unchanged.
        /// </summary>
        public PrioritizationResponse(long stationID_, PrioritizationResponseStatus priorState_, long signalGroup_) {
            this.stationID = new StationID(stationID_);
            this.priorState = priorState_;
            this.signalGroup = new SignalGroupID(signalGroup_);
        }
        
        /// <summary>
        /// Every decoder calls this first, so no field, and above all no extension entry, survives
        /// from an earlier decode into the same instance.
        /// </summary>
        public void Init() {
            this.stationID = null;
            this.priorState = null;
            this.signalGroup = null;
            this.extElem1 = null;
        }
        
        #region Equals() and GetHashCode() Methods
        
        /// <summary>
        /// Compares all four fields in order and returns false at the first mismatch. A null field
        /// matches only a null field; otherwise the field's own Equals decides. Instances of
        /// subclasses pass the type test as well.
        /// </summary>
        public override bool Equals(object obj) {
            if ((this == obj)) {
                return true;
            }
            if ((obj is PrioritizationResponse) == false) {
                return false;
            }
            // The type test above guarantees this cast succeeds.
            PrioritizationResponse lhs = ((PrioritizationResponse)(obj));
            if (this.stationID == null) {
                if (!(lhs.stationID == null)) {
                    return false;
                }
            }
            else {
                if (this.stationID.Equals(lhs.stationID) == false) {
                    return false;
                }
            }
            if (this.priorState == null) {
                if (!(lhs.priorState == null)) {
                    return false;
                }
            }
            else {
                if (this.priorState.Equals(lhs.priorState) == false) {
                    return false;
                }
            }
            if (this.signalGroup == null) {
                if (!(lhs.signalGroup == null)) {
                    return false;
                }
            }
            else {
                if (this.signalGroup.Equals(lhs.signalGroup) == false) {
                    return false;
                }
            }
            if (this.extElem1 == null) {
                if (!(lhs.extElem1 == null)) {
                    return false;
                }
            }
            else {
                if (this.extElem1.Equals(lhs.extElem1) == false) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Null fields are skipped, so objects that Equals treats as equal get the same hash. For
        /// example, with a stationID hash of 5, a null priorState and a signalGroup hash of 2, the
        /// result goes 1, then 31×1+5=36, then 31×36+2=1118. Integer overflow simply wraps.
        /// </summary>
        public override int GetHashCode() {
            int result = 1;
            if (this.stationID != null) {
                result = ((31 * result) + this.stationID.GetHashCode());
            }
            if (this.priorState != null) {
                result = ((31 * result) + this.priorState.GetHashCode());
            }
            if (this.signalGroup != null) {
                result = ((31 * result) + this.signalGroup.GetHashCode());
            }
            if (this.extElem1 != null) {
                result = ((31 * result) + this.extElem1.GetHashCode());
            }
            return result;
        }
        #endregion
        
        // --- Basic Coder Methods
        
        public override int GetElementCount() {
            // The count includes the extension holder as the fourth element.
            return 4;
        }
        
        /// <summary>
        /// Any index outside 0 to 3 yields null instead of throwing.
        /// </summary>
        public override object GetElementValue(int index) {
            switch (index) {
                case 0:
                    return this.stationID;
                case 1:
                    return this.priorState;
                case 2:
                    return this.signalGroup;
                case 3:
                    return this.extElem1;
                default:
                    return null;
            }
        }
        
        public override string GetElementName(int index) {
            switch (index) {
                case 0:
                    return "stationID";
                case 1:
                    return "priorState";
                case 2:
                    return "signalGroup";
                case 3:
                    // The extension slot has no component name, so it shares the null result of
                    // out-of-range indexes.
                    return null;
                default:
                    return null;
            }
        }
        
        // --- Complete/Partial Decoders/Encoders
        
        #region BER (Complete)
        
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // With explicit tagging, the SEQUENCE tag is matched here and its length is used.
            // Otherwise the caller has already consumed the tag and passes the length in.
            int totalLen = (explicitTagging ? Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE) : implicitLength);
            this.Init();
            // The context is bounded by totalLen. Both MatchElemTag and Expired use it to know
            // where the sequence content ends.
            Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext lcxt = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, totalLen);
            Com.Garlabex.Asn1.Runtime.IntHolder len = new Com.Garlabex.Asn1.Runtime.IntHolder();
            // Fields must appear in order with tag numbers 0, 1 and 2. A missing or out-of-order
            // tag throws at once. When the tag matches, len receives that element's length.
            if (lcxt.MatchElemTag(((short)(128)), ((short)(0)), 0, len, true)) {
                int lsaveOffset = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("stationID", -1);
                this.stationID = new StationID();
                this.stationID.Decode(buffer, false, len.mValue);
                buffer.Context.EventDispatcher.EndElement("stationID", -1);
                // The bytes consumed by the field decoder must equal the declared element length.
                // The check is skipped when the length is the -9999 marker.
                if (((buffer.ByteCount - lsaveOffset) != len.mValue) 
                            && (len.mValue != -9999)) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            if (lcxt.MatchElemTag(((short)(128)), ((short)(0)), 1, len, true)) {
                int lsaveOffset = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("priorState", -1);
                // The enumeration is decoded as a bare value under the context tag. Its index is
                // then mapped to a PrioritizationResponseStatus through ValueOf.
                int priorState_idx = buffer.DecodeEnumValue(Com.Garlabex.Asn1.Runtime.Asn1Enumerated._TAG, false, len.mValue);
                this.priorState = PrioritizationResponseStatus.ValueOf(priorState_idx);
                buffer.Context.EventDispatcher.EndElement("priorState", -1);
                if (((buffer.ByteCount - lsaveOffset) != len.mValue) 
                            && (len.mValue != -9999)) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            if (lcxt.MatchElemTag(((short)(128)), ((short)(0)), 2, len, true)) {
                int lsaveOffset = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
                this.signalGroup = new SignalGroupID();
                this.signalGroup.Decode(buffer, false, len.mValue);
                buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
                if (((buffer.ByteCount - lsaveOffset) != len.mValue) 
                            && (len.mValue != -9999)) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
                }
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            // Any bytes left inside the sequence after the three fields are read one component at
            // a time into the extension holder until the context expires. With no bytes left,
            // extElem1 is null.
            if (!lcxt.Expired()) {
                this.extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                while (!lcxt.Expired()) {
                    this.extElem1.DecodeEventComponent(buffer);
                }
            }
            else {
                this.extElem1 = null;
            }
            // For an explicitly tagged sequence whose length came back as -9999, a closing EOC tag
            // must follow and is consumed here.
            if ((explicitTagging && (totalLen == -9999))) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
        }
        
        /// <summary>
        /// Fields are encoded last to first: the extension, then signalGroup, priorState and
        /// stationID. Each tag-and-length header is written after its contents, because it needs
        /// the content size. The returned total counts every header and every content byte.
        /// </summary>
        public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int totalSize = 0;
            int size;
            if (this.extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                // Extension components are written without an added tag here. Only their encoded
                // size is added to the total.
                size = this.extElem1.Encode(buffer, false);
                totalSize = (totalSize + size);
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
            buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            size = this.signalGroup.Encode(buffer, false);
            totalSize = (totalSize + (buffer.EncodeTagAndLength(((short)(128)), ((short)(0)), 2, size)));
            totalSize = (totalSize + size);
            buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            buffer.Context.EventDispatcher.StartElement("priorState", -1);
            size = this.priorState.Encode(buffer, false);
            totalSize = (totalSize + (buffer.EncodeTagAndLength(((short)(128)), ((short)(0)), 1, size)));
            totalSize = (totalSize + size);
            buffer.Context.EventDispatcher.EndElement("priorState", -1);
            buffer.Context.EventDispatcher.StartElement("stationID", -1);
            size = this.stationID.Encode(buffer, false);
            totalSize = (totalSize + (buffer.EncodeTagAndLength(((short)(128)), ((short)(0)), 0, size)));
            totalSize = (totalSize + size);
            buffer.Context.EventDispatcher.EndElement("stationID", -1);
            if (explicitTagging) {
                // The SEQUENCE header is added only with explicit tagging, and it covers the total
                // of everything written above.
                totalSize = (totalSize + buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalSize));
            }
            return totalSize;
        }
        #endregion
        #region JSON
        
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
            // Init matters here: the null checks after the closing brace rely on fields that were
            // not in the input staying null.
            this.Init();
            // One flag per known field (stationID, priorState, signalGroup), used to reject a key
            // that appears twice.
            bool[] foundComp = new bool[3];
            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop. It then fails on the missing stationID after
            // the closing brace is read.
            if (buffer.NextCharacterIsNot('}')) {
                for (; ; ) {
                    string compName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    // Keys may come in any order, because each is matched by name.
                    if (compName.Equals("stationID")) {
                        if (foundComp[0]) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("stationID");
                        }
                        foundComp[0] = true;
                        this.stationID = new StationID();
                        this.stationID.Decode(buffer);
                    }
                    else if (compName.Equals("priorState")) {
                        if (foundComp[1]) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("priorState");
                        }
                        foundComp[1] = true;
                        // The status is read as a JSON string, turned into an index by
                        // ParseJSONValue and mapped through ValueOf.
                        this.priorState = PrioritizationResponseStatus.ValueOf(PrioritizationResponseStatus.ParseJSONValue(buffer.ReadString()));
                    }
                    else if (compName.Equals("signalGroup")) {
                        if (foundComp[2]) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("signalGroup");
                        }
                        foundComp[2] = true;
                        this.signalGroup = new SignalGroupID();
                        this.signalGroup.Decode(buffer);
                    }
                    else {
                        // Any unrecognized key is handed to the extension holder, which is created
                        // on the first such key. Repeated unknown keys are not checked for
                        // duplicates.
                        if (this.extElem1 == null) {
                            this.extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                        }
                        this.extElem1.DecodeExtension(buffer, compName);
                    }
                    // A comma means another member follows; anything else ends the member list,
                    // and the closing brace must come next.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                    }
                    else {
                        break;
                    }
                }
            }
            buffer.ReadCharacter('}');
            // Required fields are checked only after the whole object has been read. The first one
            // missing, in field order, is reported.
            if (this.stationID == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("stationID");
            }
            if (this.priorState == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("priorState");
            }
            if (this.signalGroup == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("signalGroup");
            }
        }
        
        /// <summary>
        /// Writes the members in fixed order. Each later member is preceded by a comma, since
        /// stationID is always written first. A null required field throws partway through, after
        /// the earlier members have already been written to the stream.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (this.stationID == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("stationID");
            }
            else {
                outstream.Write('"');
                outstream.Write("stationID");
                outstream.Write("\":");
                this.stationID.Encode(outstream);
            }
            if (this.priorState == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("priorState");
            }
            else {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("priorState");
                outstream.Write("\":");
                this.priorState.Encode(outstream);
            }
            if (this.signalGroup == null) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("signalGroup");
            }
            else {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("signalGroup");
                outstream.Write("\":");
                this.signalGroup.Encode(outstream);
            }
            if (this.extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                // The extension holder writes its own members after a separating comma.
                this.extElem1.Encode(outstream, false);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        #endregion
        #region PER (Complete)
        
        /// <summary>
        /// The layout read is: one extension bit, the three fields in order with no presence bits,
        /// then, if the bit is set, the extension block.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
            this.Init();
            bool extbit = buffer.DecodeBit("extbit");
            buffer.Context.EventDispatcher.StartElement("stationID", -1);
            this.stationID = new StationID();
            this.stationID.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("stationID", -1);
            buffer.Context.EventDispatcher.StartElement("priorState", -1);
            int priorState_idx = PrioritizationResponseStatus.DecodeEnumValue(buffer);
            this.priorState = PrioritizationResponseStatus.ValueOf(priorState_idx);
            buffer.Context.EventDispatcher.EndElement("priorState", -1);
            buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            this.signalGroup = new SignalGroupID();
            this.signalGroup.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            if (extbit) {
                // The extension block holds a count, then one presence bit per extension slot,
                // then the encodings of the present slots. For example, a count of 3 with bits 1,
                // 0, 1 decodes slots 0 and 2 and stores null in slot 1.
                int num1 = buffer.DecodeSmallLength();
                int idx = 0;
                int offset = buffer.BitOffset;
                bool[] opentypes = new bool[num1];
                for (; idx < num1; ) {
                    opentypes[idx++] = buffer.DecodeBit("unknown");
                }
                idx = 0;
                // With a count of zero, extElem1 stays null.
                if (idx < num1) {
                    this.extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                    int oidx = 0;
                    // idx and oidx advance together, so every slot, present or not, keeps its
                    // position in the holder.
                    for (; idx < num1; ) {
                        if (opentypes[idx]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            this.extElem1.DecodeOpenType(buffer, true, oidx++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else {
                            this.extElem1.SetOpenType(null, oidx++);
                        }
                        idx++;
                    }
                }
                // The stream is byte-aligned after the extension block, but not when there are no
                // extensions.
                buffer.ByteAlign();
            }
        }
        
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
            // The extension bit is set only when the holder exists and has entries, so an empty
            // holder encodes the same as a null one.
            bool extbit = (this.extElem1 != null && this.extElem1.mValue.Count != 0);
            // The extension bit is written before the required fields are checked. A null field
            // throws after this bit has already been written to the buffer.
            buffer.EncodeBit(extbit, "extbit");
            if (this.stationID != null) {
                buffer.Context.EventDispatcher.StartElement("stationID", -1);
                this.stationID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("stationID", -1);
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("stationID");
            }
            if (this.priorState != null) {
                buffer.Context.EventDispatcher.StartElement("priorState", -1);
                this.priorState.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("priorState", -1);
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("priorState");
            }
            if (this.signalGroup != null) {
                buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
                this.signalGroup.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("signalGroup");
            }
            if (extbit) {
                int num1 = 0;
                if (this.extElem1 != null) {
                    num1 = (num1 + this.extElem1.mValue.Count);
                }
                // The count is always at least 1 here, because extbit requires a non-empty holder.
                // The count comes first, then one bit per entry, then the entries, matching the
                // order the PER decoder reads.
                buffer.EncodeSmallLength(num1);
                if ((this.extElem1 != null && this.extElem1.mValue.Count > 0)) {
                    this.extElem1.EncodeExtBits(buffer);
                }
                if ((this.extElem1 != null && this.extElem1.mValue.Count > 0)) {
                    this.extElem1.Encode(buffer);
                }
            }
        }
        #endregion
        #region XML Encoding (Complete)
        
        /// <summary>
        /// Advances to the first node. That node must be a start element, which is then decoded as
        /// the wrapper element.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
            }
            this.Decode(reader, false);
        }
        
        /// <summary>
        /// If asGroup is false, the reader must sit on the wrapper element, and its start and end
        /// tags are consumed here. If asGroup is true, the reader is already at the first child and
        /// no wrapper is read. An empty wrapper element is reported as a missing stationID.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup) {
            this.Init();
            if ((asGroup 
                        || !reader.IsEmptyElement)) {
                string elemName = null;
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                // Children must appear in field order. Any other element name at a required
                // position throws Asn1XmlUnexpElemExc, and reaching an end tag first throws
                // missing-required.
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("stationID")) {
                        this.stationID = new StationID();
                        this.stationID.Decode(reader, false);
                        // After each child, the reader is positioned on the next element or end
                        // tag, and the next field check relies on that.
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                    && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("stationID");
                }
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    // The status is written as a single empty child element whose local name is
                    // the value's identifier, for example priorState wrapping one empty element
                    // named after that value. Text content or a second child throws.
                    if (elemName.Equals("priorState")) {
                        if (reader.IsEmptyElement) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                    && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
                        }
                        // The child's name is captured before the reader moves on. It is converted
                        // only after both the child and the priorState end tag have been consumed.
                        string temp = reader.LocalName;
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            reader.MoveToContent();
                            if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                        && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                                throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
                            }
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                    && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");
                        }
                        reader.Read();
                        // ParseValue turns the captured element name into an index, which ValueOf
                        // maps to the enumeration value.
                        int priorState_idx = PrioritizationResponseStatus.ParseValue(temp);
                        this.priorState = PrioritizationResponseStatus.ValueOf(priorState_idx);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                    && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("priorState");
                }
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("signalGroup")) {
                        this.signalGroup = new SignalGroupID();
                        this.signalGroup.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                    && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                    else {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("signalGroup");
                }
                int oidx = 0;
                // Each remaining child element after signalGroup is captured as raw markup into
                // its own open type. Captured entries are stored at consecutive indexes from 0,
                // and the holder is created on the first one.
                while ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    Com.Garlabex.Asn1.Runtime.Asn1OpenType xt = new Com.Garlabex.Asn1.Runtime.Asn1OpenType();
                    xt.SetCharData(Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) 
                                && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (this.extElem1 == null) {
                        this.extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
                    }
                    this.extElem1.SetOpenType(xt, oidx);
                    oidx++;
                }
                if (!asGroup) {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    // Consumes the wrapper's end tag, leaving the reader just past this element.
                    reader.Read();
                }
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("stationID");
            }
        }
        
        /// <summary>
        /// A null element name falls back to "PrioritizationResponse". The three fields are written
        /// as child elements under their field names, in order, and the extension holder writes its
        /// own content last.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) {
                elemName = "PrioritizationResponse";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("stationID", -1);
            this.stationID.Encode(buffer, "stationID");
            buffer.Context.EventDispatcher.EndElement("stationID", -1);
            buffer.Context.EventDispatcher.StartElement("priorState", -1);
            this.priorState.Encode(buffer, "priorState");
            buffer.Context.EventDispatcher.EndElement("priorState", -1);
            buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            this.signalGroup.Encode(buffer, "signalGroup");
            buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            if (this.extElem1 != null) {
                this.extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        #endregion
        #region RTX
        
        /// <summary>
        /// Writes the variable name and an opening brace, then each non-null field one level
        /// deeper, then the closing brace at the original level. Null fields are left out rather
        /// than printed.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level) {
            ((Com.Garlabex.Asn1.Runtime.Asn1Type)(this)).Indent(_out, _level);
            _out.WriteLine((_varName + " {"));
            if (this.stationID != null) {
                this.stationID.Print(_out, "stationID", (_level + 1));
            }
            if (this.priorState != null) {
                this.priorState.Print(_out, "priorState", (_level + 1));
            }
            if (this.signalGroup != null) {
                this.signalGroup.Print(_out, "signalGroup", (_level + 1));
            }
            if (this.extElem1 != null) {
                // A non-empty type name is appended in parentheses, so a holder whose AsnTypeName
                // is "T" prints under the label "extElem1 (T)". A null or empty name leaves just
                // "extElem1".
                string tname = this.extElem1.AsnTypeName;
                if (((tname != null) 
                            && !tname.Equals(""))) {
                    tname = (" (" + (tname + ")"));
                }
                else {
                    tname = "";
                }
                this.extElem1.Print(_out, ("extElem1" + tname), (_level + 1));
            }
            ((Com.Garlabex.Asn1.Runtime.Asn1Type)(this)).Indent(_out, _level);
            _out.WriteLine("}");
        }
        #endregion
    }
}
