namespace braroro.elvovia.its.etsi.ts {
	using System;
	using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// A node of a lane path: a required offset 'delta', an optional 'attributes', and the
    /// extension values collected in extElem1.
    /// </summary>
    public class NodeXY : Asn1Seq, Asn1XerDecodeMethod {

        public braroro.elvovia.its.etsi.ts.NodeOffsetPointXY delta;
        public braroro.elvovia.its.etsi.ts.NodeAttributeSetXY attributes;
        public Asn1OpenExt extElem1;

        public string AsnTypeName { get { return "NodeXY"; } }

        /// Static constructor for this class.
        static NodeXY() {
            // Runs once per type, before the first use of NodeXY, and registers the runtime key
            // and licence location.
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        /// Default constructor for this class.
        public NodeXY () {
            // Leaves every field null, including the required 'delta', which must be set before
            // encoding.
            Init();
        }

        /// Constructor for this class.
        public NodeXY (
            braroro.elvovia.its.etsi.ts.NodeOffsetPointXY delta_,
            braroro.elvovia.its.etsi.ts.NodeAttributeSetXY attributes_)
        {
            delta = delta_;
            attributes = attributes_;
        }

        /// Constructor for this class.
        public NodeXY (
            braroro.elvovia.its.etsi.ts.NodeOffsetPointXY delta_)
        {
            delta = delta_;
        }

        public void Init()  
        {
            delta = null;
            attributes = null;
            extElem1 = null;
        }

        public override bool Equals(System.Object obj)  
        {
            // Reference equality is a shortcut. The field checks below compare values, so null
            // fields are equal only to null fields.
            if (this == obj)
              return true;

            if (!(obj is NodeXY))
              return false;

            braroro.elvovia.its.etsi.ts.NodeXY other = (braroro.elvovia.its.etsi.ts.NodeXY)obj;
            if (delta == null) {
                if (other.delta != null) return false;
            }
            else if (!delta.Equals (other.delta)) return false;

            if (attributes == null) {
                if (other.attributes != null) return false;
            }
            else if (!attributes.Equals (other.attributes)) return false;

            if (extElem1 == null) {
                if (other.extElem1 != null) return false;
            }
            else if (!extElem1.Equals (other.extElem1)) return false;


            return true;
        }

        public override int GetHashCode() 
        {
            // Uses the common 31-multiplier fold. A null field is skipped and does not multiply
            // the running result.
            int result = 1;
            if (delta != null)
                result = 31 * result + delta.GetHashCode();
            if (attributes != null)
                result = 31 * result + attributes.GetHashCode();
            if (extElem1 != null)
                result = 31 * result + extElem1.GetHashCode();


            return result;
        }

        public override int GetElementCount() 
        {
            // Counts 'delta', 'attributes' and the extension holder. Index 2 has no element name
            // because it is not a named element.
            return 3;
        }

        public override object GetElementValue(int index)
        {
            switch(index) {
            case 0: return delta;
            case 1: return attributes;
            case 2: return extElem1;
            }
            return null;
        }

        public override string GetElementName(int index)
        {
            switch(index) {
            case 0: return "delta";
            case 1: return "attributes";
            case 2: return null;
            }
            return null;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  
        {
            int totalLen = explicitTagging
                   ? MatchTag (buffer, Asn1Tag.SEQUENCE)
                   : implicitLength;

            // Init runs after the outer tag has been matched, so fields left from an earlier
            // decode never leak into this value.
            Init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totalLen);
            IntHolder lenHolder = new IntHolder();

            // Decode element 'delta' 

            if (context.MatchElemTag((short)Asn1Tag.CONTEXT, 
                      (short)Asn1Tag.CONS, 0, lenHolder, true)) {
                int elemStart_ = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("delta", -1);

                delta = new braroro.elvovia.its.etsi.ts.NodeOffsetPointXY();
                // Explicit tagging, to match Encode: the inner type's own tag follows context tag
                // [0].
                delta.Decode (buffer, true, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("delta", -1);

                // For a definite length, the element must use exactly the bytes its tag announced.
                // Using fewer or more bytes means the content is malformed.
                if (buffer.ByteCount - elemStart_ != lenHolder.mValue
                     && lenHolder.mValue != Asn1Const.__ASN1_INDEFINITE_LEN__)
                    throw new Asn1InvalidLengthException();

                // For an indefinite length, the element is closed by an end-of-contents marker,
                // which must be consumed here.
                if (lenHolder.mValue == Asn1Const.__ASN1_INDEFINITE_LEN__)
                    MatchTag (buffer, Asn1Tag.EOC); 
            }
            else
                throw new Asn1MissingRequiredException (buffer);

            // Decode element 'attributes' 

            if (context.MatchElemTag((short)Asn1Tag.CONTEXT, 
                      (short)Asn1Tag.CONS, 1, lenHolder, true)) {
                int elemStart_ = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("attributes", -1);

                attributes = new braroro.elvovia.its.etsi.ts.NodeAttributeSetXY();
                // Decoded with implicit tagging, to match Encode. Context tag [1] stands in for
                // the SEQUENCE tag of NodeAttributeSetXY.
                attributes.Decode (buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("attributes", -1);

                if (buffer.ByteCount - elemStart_ != lenHolder.mValue
                     && lenHolder.mValue != Asn1Const.__ASN1_INDEFINITE_LEN__)
                    throw new Asn1InvalidLengthException();

                if (lenHolder.mValue == Asn1Const.__ASN1_INDEFINITE_LEN__)
                    MatchTag (buffer, Asn1Tag.EOC); 
            }

            // Check for extension elements
            if (!context.Expired()) {
                extElem1 = new Asn1OpenExt();
                while (!context.Expired()) {
                   extElem1.DecodeEventComponent(buffer);
                }
            }
            else
                extElem1 = null;

            // An explicit SEQUENCE with indefinite length ends with its own end-of-contents marker
            // after all the elements.
            if (explicitTagging && totalLen == Asn1Const.__ASN1_INDEFINITE_LEN__)
                MatchTag(buffer, Asn1Tag.EOC);

        }


        /// <summary>
        /// Encode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// A buffer containing the encoding output of the ASN.1 value.  This 
        ///  buffer must be a type of Asn1BerEncodeBuffer object.
        /// </param>
        /// <param name="explicitTagging">
        /// Whether the encoding uses explicit tagging of not.  Explicit tagging
        ///  should be used if the type is the target of a context tag, or is 
        ///  used in a context list.  Otherwise implicit tagging is usually 
        ///  used.  The ASN.1 type definition will indicate whether explicit 
        ///  tagging has to be used to override the default tagging mode in 
        ///  force for the module in which the type is defined.
        /// </param>
        /// <returns>
        /// The encoded length of the ASN.1 value in bytes.
        /// </returns>
        /// <exception cref="Asn1EncodeException">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from a buffer overrun or a <tt>setCountByFixup</tt> error.
        /// </exception>

        public override int Encode(Asn1BerEncodeBuffer buffer,
                  bool explicitTagging)  
        {
            // BER is written backwards into the buffer, so elements go in reverse order:
            // extensions first, then attributes, then delta. Each context tag and length can be
            // written only after its content length is known.
            int totLen = 0, curLen = 0;
            if (extElem1 != null) {
                                buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
                curLen = extElem1.Encode (buffer, false);
                totLen += curLen;
                              buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
            }
  
            if (attributes != null) {
                                buffer.Context.EventDispatcher.StartElement ("attributes", -1);
                // Unlike 'delta', 'attributes' is encoded implicitly: its own SEQUENCE tag is
                // replaced by context tag [1], which is written just after it.
                curLen = attributes.Encode (buffer, false); 
                totLen += buffer.EncodeTagAndLength ((short)Asn1Tag.CONTEXT, (short)Asn1Tag.CONS, 1, curLen);
                totLen += curLen;
                buffer.Context.EventDispatcher.EndElement ("attributes", -1);
            }


            buffer.Context.EventDispatcher.StartElement ("delta", -1);
            // 'delta' is encoded with explicit tagging inside context tag [0]. Decode calls it
            // with explicitTagging true as well, so the two must stay in step. A null delta throws
            // NullReferenceException here, not Asn1MissingRequiredException.
            curLen = delta.Encode (buffer, true); 
            totLen += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT, 
                      (short)Asn1Tag.CONS, 0, curLen);
            totLen += curLen;
            buffer.Context.EventDispatcher.EndElement ("delta", -1);

            if (explicitTagging)
                totLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totLen);

            return totLen;
        }


        /// <summary>
        /// JSON Decode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// A buffer containing the encoding input of the ASN.1 value.  This 
        ///  buffer must be a type of Asn1JsonDecodeBuffer object.
        /// </param>
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from a buffer overrun.
        /// </exception>
        public override void Decode(Asn1JsonDecodeBuffer buffer)  
        {
            Init();

            // Index 0 tracks 'delta' and index 1 tracks 'attributes'. Each flag rejects a second
            // occurrence of its key in the same JSON object.
            bool[]         elemFlags_ = new bool[2];

            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                do {
                    String name_ = buffer.ReadString ();
                    buffer.ReadCharacter(':');

                    // Decode element 'delta'
                    if (name_.Equals("delta")) {
                        if (elemFlags_[0])
                            throw new Asn1SetDuplicateException("delta");
                        elemFlags_[0] = true;

                        this.delta = new braroro.elvovia.its.etsi.ts.NodeOffsetPointXY();
                        this.delta.Decode (buffer);
                    }

                    // Decode element 'attributes'
                    else if (name_.Equals("attributes")) {
                        if (elemFlags_[1])
                            throw new Asn1SetDuplicateException("attributes");
                        elemFlags_[1] = true;

                        // A JSON null for 'attributes' leaves the field null, the same as if the
                        // key were absent. It is still counted as seen for the duplicate check.
                        if (buffer.NextCharacterIs('n'))
                          buffer.ReadNull();
                        else {
                          this.attributes = new braroro.elvovia.its.etsi.ts.NodeAttributeSetXY();
                          this.attributes.Decode (buffer);
                        }
                    }

                    // Check for extension element
                    else {
                        // Unknown keys are collected as extensions rather than rejected, so newer
                        // encodings can still be decoded.
                        if (extElem1 == null) 
                            extElem1 = new Asn1OpenExt();
                        extElem1.DecodeExtension (buffer, name_);
                    }

                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                } while (true);
            }
            buffer.ReadCharacter('}');

            // 'delta' is checked only after the closing brace, because JSON keys can come in any
            // order.
            if (delta == null) throw new Asn1MissingRequiredException("delta");
        }

        /// <summary>
        /// JSON Encode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="outstream">
        /// A stream receiving the encoding output of the ASN.1 value.  This 
        ///  stream must be a type of Asn1JsonOutputStream object.
        /// </param>
        /// 
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from an underlying stream operation or a missing required
        ///  element.
        /// </exception>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{'); outstream.IncrLevel();
            outstream.Indent(); 

            // Checked after '{' has already been written, so a failure leaves a partly written
            // object in the stream.
            if (delta == null) throw new Asn1MissingRequiredException("delta");

            outstream.Write('\"'); outstream.Write("delta"); outstream.Write("\":");
            this.delta.Encode(outstream);
            
            if (attributes != null) {
                outstream.Write(','); outstream.Indent();

                outstream.Write('\"'); outstream.Write("attributes"); outstream.Write("\":");
                this.attributes.Encode(outstream);
            }

            if (extElem1 != null) {
                outstream.Write(','); outstream.Indent();
                extElem1.Encode(outstream, false);
            }

            outstream.DecrLevel(); outstream.Indent(); outstream.Write('}');
        }

        /// <summary>
        /// PER Decode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// A buffer containing the encoding input of the ASN.1 value.  This 
        ///  buffer must be a type of Asn1PerDecodeBuffer object.
        /// </param>
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from a buffer overrun.
        /// </exception>
        public override void Decode(Asn1PerDecodeBuffer buffer) 
        {
            Init();

            bool extbit = buffer.DecodeBit("extbit");

            bool attributesPresent = buffer.DecodeBit("attributesPresent");
 
                                buffer.Context.EventDispatcher.StartElement ("delta", -1);
            delta = new braroro.elvovia.its.etsi.ts.NodeOffsetPointXY();
            delta.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("delta", -1);

            if (attributesPresent) {
                buffer.Context.EventDispatcher.StartElement ("attributes", -1);
                attributes = new braroro.elvovia.its.etsi.ts.NodeAttributeSetXY();
                attributes.Decode (buffer);
                buffer.Context.EventDispatcher.EndElement ("attributes", -1);
            }
            else
                attributes = null;

            // Decode any extension elements.
            if (extbit) 
            {
                // The extension count is followed by one presence bit per extension. All the bits
                // are read before any open-type content, because that is how the encoder lays them
                // out.
                int elem_count_ = buffer.DecodeSmallLength();
                // bitOffset_ is captured here but is not read again in this method.
                int itemCount_ = 0, bitOffset_ = buffer.BitOffset;
                bool[] extbits_ = new bool [elem_count_];
                
                while (itemCount_ < elem_count_)
                    extbits_[itemCount_++] = buffer.DecodeBit("unknown");

                itemCount_ = 0;
                if (itemCount_ < elem_count_) {
                    extElem1 = new Asn1OpenExt();
                    int itemNum_ = 0;
                    for (; itemCount_ < elem_count_; itemCount_++) {
                        // Absent extensions still take up an index slot, as null, so positions in
                        // extElem1 line up with the extension bit positions.
                        if (extbits_[itemCount_]) {
                                                buffer.Context.EventDispatcher.StartElement ("...", -1);
                            extElem1.DecodeOpenType(buffer, true, itemNum_++);
                                              buffer.Context.EventDispatcher.EndElement ("...", -1);
                        }
                        else
                            extElem1.SetOpenType(null, itemNum_++);
                    }
                }

                // Aligns the buffer to the next byte after the extension additions.
                buffer.ByteAlign();
            }
        }

        /// <summary>
        /// PER Encode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// A buffer containing the encoding output of the ASN.1 value.  This 
        ///  buffer must be a type of Asn1PerEncodeBuffer object.
        /// </param>
        
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from a buffer overrun.
        /// </exception>
        public override void Encode(Asn1PerEncodeBuffer buffer) 
        {

            // The extension bit is set only when at least one extension value exists. An
            // Asn1OpenExt with an empty list therefore encodes exactly like no extensions.
            bool extbit = extElem1 != null && extElem1.mValue.Count > 0;

            buffer.EncodeBit(extbit, "extbit");

            // The presence bit for 'attributes' has to come after the extension bit and before any
            // element content. The PER decoder reads the bits in that same order.
            buffer.EncodeBit (attributes != null, null);
 
            if (delta != null) {
                buffer.Context.EventDispatcher.StartElement ("delta", -1);
                delta.Encode(buffer); 
                buffer.Context.EventDispatcher.EndElement ("delta", -1);
            }
            else
                throw new Asn1MissingRequiredException("delta");

            if (attributes != null) {
                buffer.Context.EventDispatcher.StartElement ("attributes", -1);
                attributes.Encode(buffer); 
                buffer.Context.EventDispatcher.EndElement ("attributes", -1);
            }

            // Encode any extension elements.
            if (extbit) 
            {
                int ext_items_ = 0;

                if (extElem1 != null)
                    ext_items_ += extElem1.mValue.Count;

                // EncodeSmallLength writes the count of extension values. The decoder reads the
                // same count with DecodeSmallLength before the presence bits.
                buffer.EncodeSmallLength(ext_items_);

                if (extElem1 != null && extElem1.mValue.Count > 0) 
                    extElem1.EncodeExtBits(buffer);

                if (extElem1 != null && extElem1.mValue.Count > 0) 
                    extElem1.Encode(buffer); 
            }
        }



        /// <summary>
        /// This method initiates the XER decoding of the 'NodeXY' 
        /// type from the specified XmlReader object.  The reader's 
        /// current position must be on the start tag for this type 
        /// (document order).
        /// </summary>
        /// 
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from an XML error in the underlying reader.
        /// </exception>
    public void DecodeDocument( System.Xml.XmlReader reader) 
    {
        // Moves the reader onto the first node, which must be the NodeXY start tag.
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");

        this.Decode(reader, false);
    }

        /// <summary>
        /// This method decodes the 'NodeXY' type from the specified 
        /// XmlReader object, either as a complete element or as a 
        /// group of elements.
        /// </summary>
    public void Decode( System.Xml.XmlReader reader,
            bool asGroup) 
    {
        Init();

        // An empty element cannot hold the required 'delta'.
        if (!asGroup && reader.IsEmptyElement)
            throw new Asn1MissingRequiredException("delta");

        String elemName_ = null;

        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element 
                && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                  throw new System.Xml.XmlException("tag expected");
        }

        // Decode element 'delta' 
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
        {
            elemName_ = reader.LocalName;

            // XER takes elements in schema order, so the first child element must be 'delta'.
            if (elemName_.Equals("delta")) {
                this.delta = new braroro.elvovia.its.etsi.ts.NodeOffsetPointXY();
                this.delta.Decode (reader, false);

                // Continue if we are doing indefinite decoding
                reader.MoveToContent();

                // Verify that end tag was actually found
                if (reader.NodeType != System.Xml.XmlNodeType.Element 
                    && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                      throw new System.Xml.XmlException("tag expected");

            }
            else 
                throw new Asn1XmlUnexpElemExc(elemName_);
        }
        else 
            throw new Asn1MissingRequiredException("delta");


        // Decode element 'attributes' 
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
        {
            elemName_ = reader.LocalName;

            if (elemName_.Equals("attributes")) {
                attributes = new braroro.elvovia.its.etsi.ts.NodeAttributeSetXY();
                attributes.Decode (reader, false);

                // Continue if we are doing indefinite decoding
                reader.MoveToContent();

                // Verify that end tag was actually found
                if (reader.NodeType != System.Xml.XmlNodeType.Element 
                    && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                      throw new System.Xml.XmlException("tag expected");

                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    elemName_ = reader.LocalName;

            }
        }


        // Check for extension elements
        int extItemNum_ = 0;
        // Every element after the known ones is stored as raw XML, in the order it appears, as an
        // extension item.
        while (reader.NodeType == System.Xml.XmlNodeType.Element)
        {
            Asn1OpenType openType = new Asn1OpenType();
            openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 
                        3);

            // Continue if we are doing indefinite decoding
            reader.MoveToContent();

            // Verify that end tag was actually found
            if (reader.NodeType != System.Xml.XmlNodeType.Element 
                && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                  throw new System.Xml.XmlException("tag expected");

            if (extElem1 == null)
                extElem1 = new Asn1OpenExt();
            extElem1.SetOpenType(openType, extItemNum_++);

        }


        if (!asGroup) {
            // An element here is one the loop above did not consume. This branch runs only when
            // asGroup is false.
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                throw new Asn1XmlUnexpElemExc (reader.LocalName);

            // Consumes the end tag of NodeXY when it is decoded as a complete element. With
            // asGroup true, the caller owns the enclosing tags.
            reader.Read();
        } 
    }



        /// <summary>
        /// Encode method for the NodeXY type.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// A buffer containing the encoding output of the ASN.1 value.  This 
        ///  buffer must be a type of Asn1XmlXerEncoder object.
        /// </param>
        /// 
        /// <exception cref="Asn1Exception">
        /// This exception is encapsulated in an Asn1Exception instance.  It may
        ///  result from an XML error in the underlying writer.
        /// </exception>
        public override void Encode (Asn1XerEncoder buffer, String elemName)
        {
            // A null element name falls back to the type name, so the root element is 'NodeXY'.
            if (elemName == null) elemName = "NodeXY";

            buffer.EncodeStartElement (elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement ("delta", -1);
            // 'delta' is not null-checked here, unlike the JSON and PER encoders.
            delta.Encode(buffer, "delta"); 
            buffer.Context.EventDispatcher.EndElement ("delta", -1);

            if (attributes != null) {
                buffer.Context.EventDispatcher.StartElement ("attributes", -1);
                attributes.Encode(buffer, "attributes"); 
                buffer.Context.EventDispatcher.EndElement ("attributes", -1);
            }


            if (extElem1 != null)
                extElem1.Encode(buffer);
  
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Method to print the type.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, String _varName,
                    int _level) 
        {
            Indent (_out, _level);
            _out.WriteLine(_varName + " {");

            if (delta != null)
                delta.Print(_out, "delta", _level + 1);

            if (attributes != null)
                attributes.Print(_out, "attributes", _level + 1);

            if (extElem1 != null) {
                // Appends the extension's type name in parentheses only when it is non-empty.
                String         openShow_ = (String) extElem1.AsnTypeName;
                if (openShow_ != null && !openShow_.Equals("")) 
                       openShow_ = " (" + openShow_ + ")";
                else   openShow_ = "";
                extElem1.Print(_out, "extElem1" + openShow_, _level + 1);
            }

            Indent (_out, _level);
            _out.WriteLine("}");
        }


    }
}
