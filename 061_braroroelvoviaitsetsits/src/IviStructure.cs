/*
 * Holds a sequence of two components, a required IVIManagementContainer and an optional
 * IviStructure_optional list, and converts it to and from BER, JSON, PER and XML, and also prints
 * it as indented text. Every Decode calls Init first, so no value from an earlier decode survives.
 * It then fills the fields in wire order, mandatory before optional, and fails with
 * Asn1MissingRequiredException when the required part is absent. Every Encode hands the nested
 * content to the component types' own Encode methods. Around each component, the BER, PER and XML
 * paths send start and end notifications to the buffer context's EventDispatcher. The BER encoder
 * writes content before its tag and length, so the buffer fills from the end, and optional is
 * written before mandatory so that mandatory comes first in the output.
 */
namespace braroro.elvovia.its.etsi.ts {
    using Asn1Exception = Com.Garlabex.Asn1.Runtime.Asn1Exception;
    using Asn1BerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer;
    using Asn1BerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer;
    using Asn1ConsVioException = Com.Garlabex.Asn1.Runtime.Asn1ConsVioException;
    using Asn1PerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer;
    using Asn1PerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer;
    using Asn1XerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeBuffer;
    using Asn1XerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerEncodeBuffer;
    using Asn1LinkedList = Com.Garlabex.Asn1.Runtime.Asn1LinkedList;
    using Asn1BerDecodeContext = Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext;
    using Asn1InvalidLengthException = Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException;
    using Asn1MissingRequiredException = Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException;
    using Asn1Seq = Com.Garlabex.Asn1.Runtime.Asn1Seq;
    using Asn1Tag = Com.Garlabex.Asn1.Runtime.Asn1Tag;
    using Asn1Type = Com.Garlabex.Asn1.Runtime.Asn1Type;
    using Asn1XerDecodeMethod = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod;
    using Asn1JsonDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer;
    using Asn1JsonEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonEncodeBuffer;
    using Asn1JsonDecodeStream = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeStream;
    using Asn1JsonOutputStream = Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream;
    using Asn1CharOutputStream = Com.Garlabex.Asn1.Runtime.Asn1CharOutputStream;
    using Asn1Length = Com.Garlabex.Asn1.Runtime.Asn1Length;
    using Asn1MessageBufferBase = Com.Garlabex.Asn1.Runtime.Asn1MessageBufferBase;
    using Asn1SetDuplicateException = Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException;
    using Asn1XerEncoder = Com.Garlabex.Asn1.Runtime.Asn1XerEncoder;
    using Asn1XmlXerEncoder = Com.Garlabex.Asn1.Runtime.Asn1XmlXerEncoder;
    using Asn1XmlUnexpElemExc = Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc;
    using XmlReader = System.Xml.XmlReader;
    using XmlNode = System.Xml.XmlNode;
    using XmlNodeType = System.Xml.XmlNodeType;
    using XmlException = System.Xml.XmlException;
    using ArrayList = System.Collections.ArrayList;
    using IntHolder = Com.Garlabex.Asn1.Runtime.IntHolder;
    using String = System.String;

    
    public class IviStructure : Asn1Seq, Asn1XerDecodeMethod {
        
        public System.String AsnTypeName {
            get { return "IviStructure";}
        }
        
        
        /// <summary>
        /// Required component. Every decode path either sets it or throws, and the JSON and PER
        /// encoders throw Asn1MissingRequiredException when it is null.
        /// </summary>
        public IVIManagementContainer mandatory;

        /// <summary>
        /// Optional component. Null means absent: the encoders then omit it, and JSON, BER and PER
        /// decoding leave it null when the input does not carry it.
        /// </summary>
        public IviStructure_optional optional;


        /// <summary>
        /// Runs once for the type, before its first use, and passes two values from _IVIValues to
        /// the runtime's Asn1Type.
        /// </summary>
        static IviStructure()
        {
                Asn1Type._SetKey2(_IVIValues._rtkey);
                Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }


        /// <summary>
        /// Starts with both components null, so mandatory must be set before the PER or JSON
        /// encoders are called.
        /// </summary>
        public IviStructure() {
            Init();
        }
        
        public IviStructure(IVIManagementContainer mandatory_, IviStructure_optional optional_) {
            this.mandatory = mandatory_;
            this.optional = optional_;
        }

        /// <summary>
        /// Leaves optional null, which every encoder treats as absent.
        /// </summary>
        public IviStructure(IVIManagementContainer mandatory_) {
            this.mandatory = mandatory_;
        }
        
        /// <summary>
        /// Resets both fields so that a reused instance does not keep components from a previous
        /// decode.
        /// </summary>
        public void Init() {
            mandatory = null;
            optional = null;
        }
        
        
        /// <summary>
        /// Compares both fields with null awareness: two null fields match, and a null field never
        /// matches a non-null one. Non-null fields are compared through their own Equals.
        /// </summary>
        public override System.Boolean Equals(System.Object obj) {
            if (this == obj) {
                return true;
            }
            
            if (!(obj is IviStructure)) {
                return false;
            }
                
            IviStructure temp = (IviStructure)obj;
            if (this.mandatory == null) {
                if (temp.mandatory != null) {
                    return false;
                }
            }
            else if (!this.mandatory.Equals(temp.mandatory)) {
                return false;
            }
            
            if (this.optional == null) {
                if (temp.optional != null) {
                    return false;
                }
            }
            else if (!this.optional.Equals(temp.optional)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null fields are skipped rather than hashed as zero. For example, with both null the
        /// result is 1, and with only mandatory set to hash h the result is 31 + h. This stays
        /// consistent with Equals, which treats null fields as equal.
        /// </summary>
        public override System.Int32 GetHashCode() {
            int result = 1;
            
            if (mandatory != null) {
                result = 31 * result + mandatory.GetHashCode();
            }
            
            if (optional != null) {
                result = 31 * result + optional.GetHashCode();
            }
            
            return result;
        }
        
        /// <summary>
        /// Fixed count that GetElementValue and GetElementName rely on; indexes 0 and 1 map to
        /// mandatory and optional.
        /// </summary>
        public override System.Int32 GetElementCount() { return 2; }

        /// <summary>
        /// Any index other than 0 or 1 yields null instead of throwing.
        /// </summary>
        public override System.Object GetElementValue(System.Int32 index) {
            switch (index) {
                case 0: return mandatory;
                case 1: return optional;
                default: return null;
            }
        }

        public override System.String GetElementName(System.Int32 index) {
            switch (index) {
                case 0: return "mandatory";
                case 1: return "optional";
                default: return null;
            }
        }

        /// <summary>
        /// With explicitTagging, MatchTag consumes the universal SEQUENCE tag and returns its
        /// content length. Otherwise the caller has already read the tag and passes the length in
        /// implicitLength.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, System.Boolean explicitTagging, System.Int32 implicitLength) {
            int msglen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            Init();

            // The context limits the tag matching below to the msglen bytes of this sequence.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, msglen);
            IntHolder lenHolder = new IntHolder();
    
            // 0x80 selects the context-specific class and 0x20 the constructed form, so this
            // expects tag [0]. lenHolder receives the length of that element.
            if (context.MatchElemTag(0x80, 0x20, 0, lenHolder, true)) {
                // Byte position at the start of the content, used afterwards to check that the
                // component consumed exactly its declared length.
                int elemStart = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("mandatory", -1);
                mandatory = new IVIManagementContainer();
            
                // Passes false and the length read with the [0] tag, because that tag replaces the
                // component's own SEQUENCE tag.
                mandatory.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("mandatory", -1);
                    // With a definite length, the bytes consumed must equal the declared length.
                    // For example, a length of 12 that leaves the buffer 10 bytes further on
                    // throws Asn1InvalidLengthException.
                    if ( ((buffer.ByteCount - elemStart) != lenHolder.mValue) &&
         (lenHolder.mValue != Asn1Length.INDEFINITE)) {
        throw new Asn1InvalidLengthException();
    }
    
// With an indefinite length, the content ends at an end-of-contents marker, which has to be
// consumed here before the next tag is read.
if (lenHolder.mValue == Asn1Length.INDEFINITE) {
    MatchTag(buffer, Asn1Tag.EOC);
}
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            // Looks for tag [1]. If that tag is not present, no exception is thrown and optional
            // stays null from Init.
            if (context.MatchElemTag(0x80, 0x20, 1, lenHolder, true)) {
                int elemStart = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("optional", -1);
                optional = new IviStructure_optional();
            
                optional.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("optional", -1);
                    if ( ((buffer.ByteCount - elemStart) != lenHolder.mValue) &&
         (lenHolder.mValue != Asn1Length.INDEFINITE)) {
        throw new Asn1InvalidLengthException();
    }
    
if (lenHolder.mValue == Asn1Length.INDEFINITE) {
    MatchTag(buffer, Asn1Tag.EOC);
}
            }
            // Only an explicitly tagged sequence with indefinite length has its own closing
            // end-of-contents marker.
            if (explicitTagging && (msglen == Asn1Length.INDEFINITE)) {
                MatchTag(buffer, Asn1Tag.EOC);
            }

        }
        
        /// <summary>
        /// Returns the number of bytes written. Each component's size is measured first so that its
        /// [0] or [1] tag and length can be written in front of it.
        /// </summary>
        public override System.Int32 Encode(Asn1BerEncodeBuffer buffer, System.Boolean explicitTagging) {
            int totlen = 0;
            int size;
                
            // Written first because the buffer fills backwards, which places optional after
            // mandatory in the final output.
            if (optional != null) {
                buffer.Context.EventDispatcher.StartElement("optional", -1);
                size = optional.Encode(buffer, false);
                totlen += buffer.EncodeTagAndLength(0x80, 0x20, 1, size);
                totlen += size;
                buffer.Context.EventDispatcher.EndElement("optional", -1);
            }
                
            buffer.Context.EventDispatcher.StartElement("mandatory", -1);
            size = mandatory.Encode(buffer, false);
            totlen += buffer.EncodeTagAndLength(0x80, 0x20, 0, size);
            totlen += size;
            buffer.Context.EventDispatcher.EndElement("mandatory", -1);
            // For example, an optional part of 10 content bytes plus 2 header bytes and a
            // mandatory part of 20 plus 2 give 34, and the SEQUENCE header is added on top of
            // that.
            if (explicitTagging) {
                totlen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totlen);
            }
            return totlen;
        }
        
         
        
        /// <summary>
        /// Accepts the two members in any order. elemFlags tracks which members have been seen, so
        /// a repeated member throws Asn1SetDuplicateException and an unknown name throws
        /// Asn1Exception.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            bool[] elemFlags = new bool[2];
            buffer.ReadCharacter('{');
            // An empty object skips the loop, and the mandatory check below then rejects it.
            if (buffer.NextCharacterIsNot('}')) {
                do {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("mandatory")) {
                        if (elemFlags[0]) {
                            throw new Asn1SetDuplicateException("mandatory");
                        }
                        else {
                            elemFlags[0] = true;
                        }
                        mandatory = new IVIManagementContainer();
                        mandatory.Decode(buffer);
                    }
                    
                    else if (elemName.Equals("optional")) {
                        if (elemFlags[1]) {
                            throw new Asn1SetDuplicateException("optional");
                        }
                        else {
                            elemFlags[1] = true;
                        }
                        // A value starting with 'n' is read as JSON null, which leaves optional
                        // null just as if the member were missing.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            optional = new IviStructure_optional();
                            optional.Decode(buffer);
                        }
                    }
                    
                    else throw new Asn1Exception("unexpected elem: " + elemName);
                    
                    // Members are separated by commas; the loop stops at the first value that is
                    // not followed by one.
                    if (!buffer.NextCharacterIs(',')) break;
                    buffer.ReadCharacter(',');
                } while (true);
            }
        
            buffer.ReadCharacter('}');
            // The check comes after the closing brace, because members may arrive in any order.
            if (mandatory == null) {
                throw new Asn1MissingRequiredException("mandatory");
            }
    
        }

        /// <summary>
        /// Writes mandatory first and adds optional only when it is non-null. An absent optional is
        /// left out entirely rather than written as null.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
    
            if (mandatory == null) {
                throw new Asn1MissingRequiredException("mandatory");
            }
            outstream.Write('"');
            outstream.Write("mandatory");
            outstream.Write("\":");
            mandatory.Encode(outstream);
            if (optional != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("optional");
                outstream.Write("\":");
                optional.Encode(outstream);
            }

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        
        
        /// <summary>
        /// The PER layout is one presence bit for optional, then mandatory, then optional if the
        /// bit was set.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();

            // This bit tells whether optional follows mandatory; it is read before either
            // component.
            bool ext_bit_map = buffer.DecodeBit("optionalPresent");
            buffer.Context.EventDispatcher.StartElement("mandatory", -1);
            mandatory = new IVIManagementContainer();
            mandatory.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("mandatory", -1);
                
            if (ext_bit_map) {
                buffer.Context.EventDispatcher.StartElement("optional", -1);
                optional = new IviStructure_optional();
                optional.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("optional", -1);
            }
            else {
                optional = null;
            }

        }
        
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // The presence bit has to come first to match the decode order. It is written before
            // the mandatory check, so the bit is already in the buffer when that check throws.
            buffer.EncodeBit(optional != null, null);
    
            if (mandatory != null) {
                buffer.Context.EventDispatcher.StartElement("mandatory", -1);
                mandatory.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("mandatory", -1);
            }
            else {
                throw new Asn1MissingRequiredException("mandatory");
            }
            if (optional != null) {
                buffer.Context.EventDispatcher.StartElement("optional", -1);
                optional.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("optional", -1);
            }
        }
        
    /// <summary>
    /// Moves the reader onto the document's root element and then decodes that element as a
    /// complete IviStructure.
    /// </summary>
    public void DecodeDocument(XmlReader reader)  {
        reader.Read();  // move to first element
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// When asGroup is false, the reader sits on the IviStructure element itself, and this method
    /// steps into it and consumes its end tag at the end. When asGroup is true, the reader is
    /// already on the first child.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)  {
        Init();

        // An empty IviStructure element cannot contain the required mandatory child, so it is
        // rejected straight away.
        if(!asGroup && reader.IsEmptyElement) {
            throw new Asn1MissingRequiredException("mandatory");
        }
        
        String elemName = null;

        if (!asGroup) {
            reader.Read(); // move to first element
            // MoveToContent skips whitespace and comments so that the check below sees a real tag.
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) &&
                (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
        }

        if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
            // mandatory must be the first child; any other first element throws
            // Asn1XmlUnexpElemExc.
            if (elemName.Equals("mandatory")) {
                mandatory = new IVIManagementContainer();
                mandatory.Decode(reader, false);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
            }
            else throw new Asn1XmlUnexpElemExc(elemName);
        }
        else {
            throw new Asn1MissingRequiredException("mandatory");
        }

        // After mandatory, only an optional element is consumed here. Any other element is left
        // for the check below.
        if (reader.NodeType == XmlNodeType.Element) {
                elemName = reader.LocalName;
            if (elemName.Equals("optional")) {
                optional = new IviStructure_optional();
                optional.Decode(reader, false);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
                if (reader.NodeType == XmlNodeType.Element) {
                        elemName = reader.LocalName;
                }
            }
        }

        if (!asGroup) {
            // Outside group mode, an element still pending at this point is unexpected. Otherwise
            // the reader is on the end tag, and Read consumes it.
            if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }
            reader.Read();
        }

    }
        
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        // A null element name falls back to the type name as the wrapper tag.
        if (elemName == null) elemName = "IviStructure";
        buffer.EncodeStartElement(elemName);
        ((Asn1XmlXerEncoder)buffer).IncrLevel();
            
        buffer.Context.EventDispatcher.StartElement("mandatory", -1);
        // Unlike the PER and JSON paths, there is no null check on mandatory before it is used
        // here.
        mandatory.Encode(buffer, "mandatory");
        buffer.Context.EventDispatcher.EndElement("mandatory", -1);
            
        if (optional != null) {
            buffer.Context.EventDispatcher.StartElement("optional", -1);
            optional.Encode(buffer, "optional");
            buffer.Context.EventDispatcher.EndElement("optional", -1);
        }

        ((Asn1XmlXerEncoder)buffer).DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Writes the name and an opening brace at _level, nests the non-null components at _level + 1,
    /// and closes the brace at the original level.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, System.String _varName, System.Int32 _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
            
        if (mandatory != null) {
            mandatory.Print(_out, "mandatory", _level + 1);
        }
        if (optional != null) {
            optional.Print(_out, "optional", _level + 1);
        }

        Indent(_out, _level);
        _out.WriteLine("}");
    }

    }
}
