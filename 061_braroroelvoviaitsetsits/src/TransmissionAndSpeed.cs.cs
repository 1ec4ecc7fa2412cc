/*
 * Holds an ASN.1 SEQUENCE of two required components, a TransmissionState enumeration and a
 * Velocity, and converts it to and from BER, JSON, PER and XML text. The decoders first call Init
 * to null both fields, read transmisson and then speed, and throw a missing-required exception
 * when either one is absent. BER encoding writes speed before transmisson and writes each tag and
 * length after its content, which is the reverse of the order the BER decoder reads. The element
 * names passed to the event dispatcher, the JSON keys and the XML tags all spell the field names
 * exactly as declared.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    public class TransmissionAndSpeed : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Component 0 of the sequence, carried under context tag [0] in BER; it stays null until
        /// it is set or decoded.
        /// </summary>
        public TransmissionState transmisson;
        /// <summary>
        /// Component 1 of the sequence, carried under context tag [1] in BER; it stays null until
        /// it is set or decoded.
        /// </summary>
        public Velocity         speed;

        public string  AsnTypeName  { get { return "TransmissionAndSpeed"; } }

        /*
         * Initialize static stuff
         */
        static TransmissionAndSpeed()
        {
            // Runs once per type, before the type is first used, and hands the runtime the two
            // values held in _DSRCValues.
            _SetKey2 (_DSRCValues._rtkey);
            _SetLicLocation (_DSRCValues._licLocation);
        }

        /*
         * constructor method
         */
        public TransmissionAndSpeed () {
            // Leaves both components null, so the caller must set both before using an encoder
            // that requires them.
            Init ();
        }

        public TransmissionAndSpeed (TransmissionState transmisson_, Velocity speed_)
        {
            // Stores the given references as they are, so both objects are shared with the caller;
            // null is accepted here and is only rejected later by the encoders.
            transmisson = transmisson_;
            speed = speed_;
        }
        public TransmissionAndSpeed (TransmissionState transmisson_, long speed_)
        {
            transmisson = transmisson_;
            // Wraps the raw number in a new Velocity; for example, passing 500 stores new
            // Velocity(500).
            speed = new Velocity(speed_);
        }
        public void Init ()
        {
            transmisson = null;
            speed = null;
        }

        /**
	 * Compare two ASN.1 Sequence values for equality.
	 *
	 * @param   obj - the Sequence value to compare against this value.
	 *
	 * @return  True if the specified values are equal, false if not
	 *          equal.
	 */
       	public override bool Equals (object obj)
        {
            // Reference equality is a shortcut; the `is` test below also returns false for a null
            // argument.
            if (this == obj)
                return true;

            if (!(obj is TransmissionAndSpeed))
                return false;

            TransmissionAndSpeed other = (TransmissionAndSpeed)obj;

            // Two null components count as equal, while a null on only one side makes the values
            // unequal.
            if (transmisson == null) {
                if (other.transmisson != null)
                    return false;
            } else if (!transmisson.Equals(other.transmisson))
                return false;
            if (speed == null) {
                if (other.speed != null)
                    return false;
            } else if (!speed.Equals(other.speed))
                return false;

            return true;
        } // Equals

	/**
	 * Get the hash code for this value.
	 *
	 * @return  The Sequence value's hash code.
	 */
        public override int GetHashCode ()
        {
            // Null components are skipped rather than counted as zero. For example, with both
            // components null the result is 1, and with both set it is 31*(31 + h(transmisson)) +
            // h(speed).
            int result = 1;
            if (transmisson != null)
                result = 31 * result + transmisson.GetHashCode();
            if (speed != null)
                result = 31 * result + speed.GetHashCode();

            return result;
        } // hashCode

	/**
	 * Get the number of elements in this ASN.1 Sequence.
	 *
	 * @return  The number of elements.
	 */
        public override int GetElementCount () {
            // The count matches the indices 0 and 1 that GetElementValue and GetElementName
            // answer.
            return 2;
        }

	/**
	 * Get the value of the specified element.
	 *
	 * @param   index - zero-based index of element to get
	 *
	 * @return  The specified element's value.
	 */
        public override object GetElementValue (int index) {
            // An index outside 0..1 yields null rather than an exception.
            switch (index) {
                case 0: return transmisson;
                case 1: return speed;
                default: return null;
            }
        }

	/**
	 * Get name of the specified element.
	 *
	 * @param   index - zero-based index of element to get
	 *
	 * @return  The specified element's name (null if not found).
	 */
         public override string GetElementName (int index) {
            switch (index) {
                case 0: return "transmisson";
                case 1: return "speed";
                default: return null;
            }
        }

        /*
         * BER decode method.
         */
         public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag is matched here and its length is used;
            // otherwise the caller supplies the length of the contents.
            int implicitLength_ = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE): implicitLength;
            Init ();
            // The context limits the element matching that follows to the contents of this
            // sequence.
            Asn1BerDecodeContext content = new Asn1BerDecodeContext(buffer, implicitLength_);
            IntHolder elemLen = new IntHolder ();
            // Expects context-specific tag [0] (class 0x80, number 0) and stores that element's
            // length in elemLen; if the tag is absent, a missing-required exception is thrown.
            if (content.MatchElemTag (0x80, 0, 0, elemLen, true))
            {
                // Records the byte position so the check below can confirm that the enumeration
                // used exactly its declared length.
                long encBytesAtStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("transmisson", -1);
                // Decodes the enumerated value with implicit tagging over elemLen bytes, and
                // ValueOf then maps that integer to a TransmissionState.
                int val = buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, elemLen.mValue);
                transmisson = TransmissionState.ValueOf (val);
                buffer.Context.EventDispatcher.EndElement ("transmisson", -1);
                // A length mismatch throws, except when elemLen holds -9999, in which case the
                // check is skipped.
                if (buffer.ByteCount -  encBytesAtStart != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            }
            else
                throw new Asn1MissingRequiredException(buffer);

            // Tag [1] must follow tag [0]; components that appear in the opposite order fail the
            // match and throw as missing.
            if (content.MatchElemTag (0x80, 0, 1, elemLen, true))
            {
                long encBytesAtStart = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("speed", -1);
                speed = new Velocity ();
                speed.Decode (buffer, false, elemLen.mValue);
                buffer.Context.EventDispatcher.EndElement ("speed", -1);
                if (buffer.ByteCount -  encBytesAtStart != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            }
            else
                throw new Asn1MissingRequiredException(buffer);

            // The closing EOC tag is read only under explicit tagging and only when the sequence
            // length was the -9999 value.
            if (explicitTagging)
                if (implicitLength_ == -9999)
                    MatchTag (buffer, Asn1Tag.EOC);
        }

        /*
         * BER encode method.
         */
        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
   
            // Accumulates the content bytes plus each header. For example, if speed encodes in 2
            // bytes, its one-byte tag [1] and one-byte length bring that component to 4.
            int totalLen = 0;
            // Speed is written first, and its tag and length are added after its content is
            // already in the buffer.
            buffer.Context.EventDispatcher.StartElement ("speed", -1);
                int len_ = speed.Encode (buffer, false);
                totalLen += buffer.EncodeTagAndLength (0x80, 0, 1, len_);
                totalLen += len_;
            buffer.Context.EventDispatcher.EndElement ("speed", -1);

            buffer.Context.EventDispatcher.StartElement ("transmisson", -1);
                len_ = transmisson.Encode (buffer, false);
                totalLen += buffer.EncodeTagAndLength (0x80, 0, 0, len_);
                totalLen += len_;
            buffer.Context.EventDispatcher.EndElement ("transmisson", -1);

            // The outer SEQUENCE header is added only under explicit tagging, and the returned
            // total includes it.
            if (explicitTagging)
            {
                 totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
            } // explicitTagging

            return totalLen;
        } // Encode


         /*
         * JSON Decode method
         */
        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            Init ();
            // Duplicate-key flags, with index 0 for transmisson and index 1 for speed.
            bool[] seen = new bool[2];

            buffer.ReadCharacter ('{');

            // For an empty object the loop is skipped and the required-component checks after the
            // closing brace throw.
            if (buffer.NextCharacterIsNot ('}'))
            {
                // Keys may appear in either order; the loop ends at the first member that is not
                // followed by a comma.
                for (;;)
                {
                    string elemName = buffer.ReadString ();
                    buffer.ReadCharacter (':');

                    if (elemName.Equals ("transmisson"))
                    {
                        if (seen[0] == true) throw new Asn1SetDuplicateException("transmisson");
                        seen[0] = true;
                        // The enumeration arrives as a JSON string, which ParseJSONValue turns
                        // into an integer and ValueOf maps to TransmissionState.
                        transmisson = TransmissionState.ValueOf (TransmissionState.ParseJSONValue (buffer.ReadString ()));
                    }
                    else if (elemName.Equals ("speed"))
                    {
                        if (seen[1] == true) throw new Asn1SetDuplicateException("speed");
                        seen[1] = true;
                        speed = new Velocity ();
                        speed.Decode (buffer);
                    }
                    else
                        throw new Asn1Exception("unexpected elem: " + elemName);

                    if (buffer.NextCharacterIs (','))
                    {
                        buffer.ReadCharacter (',');
                        continue;
                    }
                    break;
                }
            }

            buffer.ReadCharacter ('}');

            // Required components are checked only after the whole object has been read.
            if (transmisson == null)
                throw new Asn1MissingRequiredException("transmisson");
            if (speed == null)
                throw new Asn1MissingRequiredException("speed");
        }

        /*
         * JSON Encode method
         */
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            // Writes an object shaped like {"transmisson":…,"speed":…}, with indentation driven by
            // IncrLevel and DecrLevel.
            outstream.Write ('{');
            outstream.IncrLevel ();

            outstream.Indent ();
            // If a component is null this throws after '{' has already been written, leaving
            // partial output in the stream.
            if (transmisson == null) {
                throw new Asn1MissingRequiredException("transmisson");
            }
            outstream.Write ('\"');
            outstream.Write ("transmisson");
            outstream.Write ("\":");
            transmisson.Encode (outstream);
            if (speed == null) {
                throw new Asn1MissingRequiredException("speed");
            }
            // Separates the second member from the first.
            outstream.Write (',');
            outstream.Indent ();
            outstream.Write ('\"');
            outstream.Write ("speed");
            outstream.Write ("\":");
            speed.Encode (outstream);

            outstream.DecrLevel ();
            outstream.Indent ();
            outstream.Write ('}');
        }

        /*
         * PER Decode method.
         */
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // PER carries no tags or lengths, so the components are read in fixed order and that
            // order must match the PER encoder below.
            Init ();
            buffer.Context.EventDispatcher.StartElement ("transmisson", -1);
                int val = TransmissionState.DecodeEnumValue(buffer);
                transmisson = TransmissionState.ValueOf (val);
            buffer.Context.EventDispatcher.EndElement ("transmisson", -1);


            buffer.Context.EventDispatcher.StartElement ("speed", -1);
                speed = new Velocity ();
                speed.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("speed", -1);
        }

        /*
         * PER Encode method.
         */
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            // Each component is checked just before it is written, so a null speed throws after
            // transmisson has already been encoded.
            if (transmisson != null) {
                buffer.Context.EventDispatcher.StartElement ("transmisson", -1);
        		transmisson.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("transmisson", -1);
            }
            else {
                throw new Asn1MissingRequiredException("transmisson");
            }
            if (speed != null) {
                buffer.Context.EventDispatcher.StartElement ("speed", -1);
        		speed.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("speed", -1);
            }
            else {
                throw new Asn1MissingRequiredException("speed");
            }
        }

       	public  void DecodeDocument (System.Xml.XmlReader reader)
        {
            // Moves onto the first node, which must be a start element, then decodes it as a
            // wrapper element rather than as a group.
            reader.Read ();
            if (!reader.IsStartElement ())
                throw new Asn1Exception ("start tag expected");
            Decode (reader, false);
        }

        /// <summary>
        /// With asGroup the reader is already on the first child; otherwise it sits on the wrapper
        /// element, which must not be empty.
        /// </summary>
        public  void Decode (System.Xml.XmlReader reader, bool asGroup)
        {
            Init ();

            if (asGroup || !reader.IsEmptyElement)
            {
                string elemName = null;
                if (!asGroup)
                {
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element
                            && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException ("tag expected");
                    }
                }
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    // The enumeration is written as an empty child element whose local name is the
                    // identifier, for example <transmisson><name/></transmisson>.
                    if (elemName.Equals ("transmisson"))
                    {
                        if (reader.IsEmptyElement)
                            throw new Asn1Exception("unexpected empty element");
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element
                            && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.Element)
                            throw new Asn1Exception("empty element content");
                        string value_ = reader.LocalName;
                        // The child may also be a start and end tag pair, but nothing may appear
                        // between them.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read ();
                            reader.MoveToContent ();
                            if (reader.NodeType != System.Xml.XmlNodeType.Element
                                && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                                throw new System.Xml.XmlException ("tag expected");
                            }
                            if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                                throw new Asn1Exception("non-empty element content");
                        }
                        // The closing transmisson tag must follow, and it is consumed before the
                        // value is parsed.
                        reader.Read ();
                        reader.MoveToContent ();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element
                            && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new Asn1Exception("end of element content expected");
                        reader.Read ();
                        // ParseValue turns the identifier into an integer, which ValueOf maps to
                        // TransmissionState.
                        int val = TransmissionState.ParseValue (value_);
                        transmisson = TransmissionState.ValueOf(val);

                        // After transmisson the reader must be on the next element or on the
                        // wrapper's end tag.
                        reader.MoveToContent ();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element
                            && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                    }
                    else
                        throw new Asn1XmlUnexpElemExc(elemName);
                }
                else
                    throw new Asn1MissingRequiredException("transmisson");
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    // Speed must come second, and Velocity reads its own element.
                    if (elemName.Equals ("speed"))
                    {
                        speed = new Velocity ();
                        speed.Decode (reader, false);
                        reader.MoveToContent ();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element
                            && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new System.Xml.XmlException ("tag expected");
                        }
                    }
                    else
                        throw new Asn1XmlUnexpElemExc(elemName);
                }
                else
                    throw new Asn1MissingRequiredException("speed");
                // Outside group mode, any element that remains is unexpected; otherwise the
                // wrapper's end tag is consumed.
                if (!asGroup)
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read ();
                }
            }
            else
                throw new Asn1MissingRequiredException("transmisson");
        }

       	public  override void Encode (Asn1XerEncoder buffer, string elemName)
        {
           // A null name falls back to the type name, and both children are written one level
           // deeper.
           if (elemName == null)
                elemName = "TransmissionAndSpeed"; 
            buffer.EncodeStartElement (elemName);
            buffer.IncrLevel ();

            buffer.Context.EventDispatcher.StartElement ("transmisson", -1);
                transmisson.Encode (buffer, "transmisson");
            buffer.Context.EventDispatcher.EndElement ("transmisson", -1);
            buffer.Context.EventDispatcher.StartElement ("speed", -1);
                speed.Encode (buffer, "speed");
            buffer.Context.EventDispatcher.EndElement ("speed", -1);
            buffer.DecrLevel ();
            buffer.EncodeEndElement (elemName);
        }

        /// <summary>
        /// Prints a braced block and nests each non-null component at _level + 1; null components
        /// are left out.
        /// </summary>
        public override void Print (System.IO.TextWriter _out, string _varName, int _level)
        {
            Indent (_out, _level);
            _out.WriteLine (_varName + " {");
            if (transmisson != null) {
                transmisson.Print (_out, "transmisson", _level + 1);
            }
            if (speed != null) {
                speed.Print (_out, "speed", _level + 1);
            }

            Indent (_out, _level);
            _out.WriteLine ("}");
        }

    } // class TransmissionAndSpeed
} // namespace braroro.elvovia.its.etsi.ts
