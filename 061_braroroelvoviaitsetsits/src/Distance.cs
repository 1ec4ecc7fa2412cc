/*
 * Holds a two-part distance record, an integer limited to 1..16384 and an RSCUnit limited to 2, 3,
 * 4, 6, 7 or 8, and converts it to and from BER, JSON, PER and XML, and can also print it as text.
 * Each decoder first calls Init to clear both fields, then fills value_ before unit and checks
 * each against its range. Missing, repeated, unexpected or out-of-range elements raise Asn1
 * exceptions. Every encoder makes the same range checks before writing. The BER encoder writes
 * unit before value_ and writes the SEQUENCE header last, the reverse of the order the BER decoder
 * reads them in.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using Com.Garlabex.Asn1.Runtime;

 
    public class Distance : Asn1Seq,  Asn1XerDecodeMethod {
        

        //
        // Sequence Definition
        //
        // Distance ::= SEQUENCE {
        //    value Integer(1..16384),
        //    unit RSCUnit }
        //
        public Asn1Integer value_; //1..16384
        /// <summary>
        /// Required unit field. Every codec applies the test "below 2, or above 4 and below 6, or
        /// above 8", and &amp;&amp; binds tighter than ||, so only 5 and values outside 2..8 fail:
        /// 5 gives 5 &gt; 4 &amp;&amp; 5 &lt; 6, which is true, so it throws, while 6 passes.
        /// </summary>
        public RSCUnit unit;

        public string AsnTypeName {
            get { return "Distance" ; }
        }

        //
        // Cache the runtime key and license location
        //
        static Distance() {
            // A static constructor runs once, before the first instance or static member is used,
            // so these runtime settings from _IVIValues reach Asn1Type before any encode or
            // decode.
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        public Distance () {
            // Starts with both fields null, so an object built this way fails every encoder until
            // both fields are set.
            Init();
        }

        //
        // Common extended constructor 
        //
        public Distance(Asn1Integer value__,  RSCUnit unit_) {
            // Stores the given references as they are, with no range check; the checks happen only
            // when encoding.
            value_ = value__;
            unit = unit_;
        }

        //
        // Common extended constructor 
        //
        public Distance(long value__,  long unit_) {
            value_ = new Asn1Integer(value__);
            unit = new RSCUnit(unit_);
        }

        public void Init()
        {
            
            // Decoders call this first so that a field is never left over from an earlier decode;
            // the JSON and XML decoders then detect a missing element as a field that is still
            // null.
            value_ = null;
            unit = null;
        }

        public override bool Equals(Object obj) {
            if (obj == this) return true;
            if (!(obj is Distance))
                return false;

            Distance other = (Distance)obj;
            
            // Two null fields count as equal; a null field never equals a non-null one.
            if (value_ == null) {
                if (other.value_ != null)
                    return false;
            }
            else if (!value_.Equals(other.value_))
                return false;
            
            if (unit == null) {
                if (other.unit != null)
                    return false;
            }
            else if (!unit.Equals(other.unit))
                return false;

            return true;
        }

        public override int GetHashCode() {
            // Combines the field hashes with a factor of 31 and skips null fields, so it agrees
            // with Equals. For example, with both fields null it returns 1, and with only value_
            // set to hash h it returns 31 + h.
            int result = 1;
            
            if (value_ != null)
                result = 31 * result + value_.GetHashCode();
            
            if (unit != null)
                result = 31 * result + unit.GetHashCode();
            
            return result;
        }

        public override int GetElementCount() {
            // The element accessors below use index 0 for value_ and index 1 for unit; any other
            // index returns null.
            return 2;
        }

        public override Object GetElementValue(int index) {
            switch (index) {
                case 0: return value_;
                case 1: return unit;
                default: return null;
            }
        }

        public override String GetElementName(int index) {
            switch (index) {
                case 0: return "value";
                case 1: return "unit";
                default: return null;
            }
        }

public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                                    int implicitLength)
{
    // With explicit tagging the SEQUENCE tag is read here and its length is used. Otherwise the
    // caller supplies the length, and -9999 marks an indefinite length.
    int totalLength = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE)
                                      : implicitLength;

    Init();
    
    Asn1BerDecodeContext context;
    IntHolder bitsRead = new IntHolder();
    // The context limits element matching to the totalLength bytes of this sequence.
    context = new Asn1BerDecodeContext (buffer, totalLength);
    
    // value_ must arrive first, as primitive context-specific tag number 0, and bitsRead receives
    // its declared content length.
    if (context.MatchElemTag((short)Asn1Tag.CONTEXT|0,
                             (short)Asn1Tag.PRIMITIVE, 0, bitsRead, true)) {
        
        int startIndex0 = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement("value_");
        value_ = new Asn1Integer();
        value_.Decode(buffer, false, bitsRead.mValue);
        if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
        buffer.Context.EventDispatcher.EndElement("value_");


        // The bytes consumed must equal the declared length. The check is skipped when the length
        // is -9999 (indefinite).
        if ((buffer.ByteCount - startIndex0 != bitsRead.mValue) &&
            (bitsRead.mValue != -9999))
            throw new Asn1InvalidLengthException();
    } else { // required element missing
        // The element is required, so when its tag does not appear, decoding stops here instead of
        // leaving value_ null.
        throw new Asn1MissingRequiredException(buffer);
    }
    
    
    // unit must come second, with context-specific tag number 1; if the order is reversed, the
    // first match fails and decoding throws.
    if (context.MatchElemTag((short)Asn1Tag.CONTEXT|0,
                             (short)Asn1Tag.PRIMITIVE, 1, bitsRead, true)) {
        
        int startIndex0 = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement("unit");
        unit = new RSCUnit();
        unit.Decode(buffer, false, bitsRead.mValue);
        if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
        buffer.Context.EventDispatcher.EndElement("unit");


        if ((buffer.ByteCount - startIndex0 != bitsRead.mValue) &&
            (bitsRead.mValue != -9999))
            throw new Asn1InvalidLengthException();
    } else { // required element missing
        throw new Asn1MissingRequiredException(buffer);
    }
    
                    

    // An explicitly tagged, indefinite-length sequence ends with an end-of-contents marker, which
    // must be consumed here.
    if (explicitTagging && (totalLength == -9999))
        MatchTag(buffer, Asn1Tag.EOC);
}

public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
{
    // totalLength adds up each element's tag, length and content so that the SEQUENCE header
    // written at the end can state the full length.
    int totalLength = 0, encodedLength = 0;
    
    buffer.Context.EventDispatcher.StartElement("unit");
    // The range check comes before any bytes are written, so a bad unit aborts encoding before it
    // adds to the buffer.
    if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
    encodedLength = unit.Encode(buffer, false);
     
    // The tag and length are written after the content has been encoded, because the content's
    // length is known only at that point.
    totalLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT|0,
                                  (short)Asn1Tag.PRIMITIVE, 1, encodedLength);
    
    totalLength += encodedLength;

    buffer.Context.EventDispatcher.EndElement("unit");
    
    buffer.Context.EventDispatcher.StartElement("value_");
    if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
    encodedLength = value_.Encode(buffer, false);
     
    totalLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT|0,
                                  (short)Asn1Tag.PRIMITIVE, 0, encodedLength);
    
    totalLength += encodedLength;

    buffer.Context.EventDispatcher.EndElement("value_");
    
    // The SEQUENCE tag covers the length of both elements and is itself counted in the returned
    // total; with implicit tagging the caller writes the outer tag.
    if (explicitTagging)
        totalLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLength);

    return totalLength;
}

 
        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            Init();

            // Tracks which keys have been seen: index 0 is "value" and index 1 is "unit". A
            // repeated key throws instead of overwriting the earlier value.
            bool[] foundElems = new bool[2];
            

            buffer.ReadCharacter('{');

            // Keys may come in either order. For an empty object "{}" the loop is skipped, and the
            // required-field checks below then throw for "value".
            if (buffer.NextCharacterIsNot('}')) {
                for (;;) {
                    string elemName = buffer.ReadString();

                    buffer.ReadCharacter(':');

                       if (elemName.Equals("value")) {
                           if (foundElems[0])
                               throw new Asn1SetDuplicateException("value");
                           foundElems[0] = true;

                        value_ = new Asn1Integer();
                        value_.Decode(buffer);
                        if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
                       }
                       else     if (elemName.Equals("unit")) {
                           if (foundElems[1])
                               throw new Asn1SetDuplicateException("unit");
                           foundElems[1] = true;

                        unit = new RSCUnit();
                        unit.Decode(buffer);
                        if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
                       }
                       else {
                           // Any key other than "value" or "unit" stops decoding.
                           throw new Asn1Exception ("unexpected elem: " + elemName);
                       }
                    
                    // A comma means another key follows; anything else ends the loop, and the
                    // closing brace must come next.
                    if (!buffer.NextCharacterIs(','))
                        break;

                    buffer.ReadCharacter(',');
                }
            }

            buffer.ReadCharacter('}');
            
            // Checked only after the closing brace, so a field that is absent anywhere in the
            // object is reported here.
            if (value_ == null) throw new Asn1MissingRequiredException("value");
            if (unit == null) throw new Asn1MissingRequiredException("unit");
        }
    
       
        public override void Encode (Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            // Raises the indent level so each key goes on its own indented line; DecrLevel before
            // the closing brace puts it back.
            outstream.IncrLevel();

            outstream.Indent();
            if (value_ == null) throw new Asn1MissingRequiredException("value");
            outstream.Write('"');
            outstream.Write("value");
            outstream.Write("\":");
            // value_ is written before unit, with a comma only between them, so the output is
            // always exactly these two keys in this order.
            if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
            value_.Encode(outstream);
            
            if (unit == null) throw new Asn1MissingRequiredException("unit");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("unit");
            outstream.Write("\":");
            if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
            unit.Encode(outstream);
            
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
    
       
        /***********************************************************************
         * PER decode/encode                                                   *
         ***********************************************************************/
       
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            Init();
            
            buffer.Context.EventDispatcher.StartElement("value_");
            
            
            value_ = new Asn1Integer();
              // PER reads value_ as a whole number bounded by 1..16384, and these bounds must be
              // the same as the ones the encoder uses, or the bit stream is misread.
              value_.Decode(buffer, 1, 16384);

            buffer.Context.EventDispatcher.EndElement("value_");
            
            buffer.Context.EventDispatcher.StartElement("unit");
            
            
            unit = new RSCUnit();
              // The bounds 2..8 still allow 5, so the check on the next line rejects 5 after
              // decoding.
              unit.Decode(buffer, 2, 8);
            if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);

            buffer.Context.EventDispatcher.EndElement("unit");
        }

        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            // Fields are written in the same order the PER decoder reads them, value_ then unit,
            // because PER output contains no tags to identify elements.
            if (value_ != null) {
                buffer.Context.EventDispatcher.StartElement("value_");
                value_.Encode(buffer, 1, 16384);
                buffer.Context.EventDispatcher.EndElement("value_");
            }
            else throw new Asn1MissingRequiredException("value_");
            
            if (unit != null) {
                buffer.Context.EventDispatcher.StartElement("unit");
                if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
                unit.Encode(buffer, 2, 8);
                buffer.Context.EventDispatcher.EndElement("unit");
            }
            else throw new Asn1MissingRequiredException("unit");
        }
   
        /*/////////////////////////////////////////////////////////////////////
         * XER (XML) decode/encode
         */////////////////////////////////////////////////////////////////////

        public void DecodeDocument (System.Xml.XmlReader reader)
        {
            // Moves to the first node, which must be the start tag of the outer element, and then
            // decodes that element including its end tag.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }
        
        /// <summary>
        /// When asGroup is true the reader is already on the first child and the caller owns the
        /// enclosing tags; otherwise this method reads past the outer start and end tags itself.
        /// </summary>
        public void Decode (System.Xml.XmlReader reader, bool asGroup)
        {
            Init();
            
            // An empty outer element such as <Distance/> has no children, so the first required
            // child, "value", is reported as missing.
            if (!asGroup && reader.IsEmptyElement)
                throw new Asn1MissingRequiredException("value");

            string elemName = null;

            if (!asGroup) {
                reader.Read();    // read element start tag
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException("tag expected");
            }
            
           
            // Children are matched in fixed order, "value" and then "unit"; unlike the JSON
            // decoder, a reversed order throws Asn1XmlUnexpElemExc.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("value")) {
                    value_ = new Asn1Integer();
                    string rawValue = reader.ReadElementContentAsString();
                    value_.DecodeXER(rawValue, null);
                    if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
    
                    // Moves past whitespace so that the next check sees either the next child or
                    // the parent's end tag.
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                }
                else throw new Asn1XmlUnexpElemExc (elemName);
            }
            else throw new Asn1MissingRequiredException("value");
        
           
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("unit")) {
                    unit = new RSCUnit();
                    unit.Decode(reader, false);
                    if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
    
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                }
                else throw new Asn1XmlUnexpElemExc (elemName);
            }
            else throw new Asn1MissingRequiredException("unit");
            
            
            // Any further child element after unit is rejected before the end tag is read.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();    // read element end tag
            }
        }
        
        public override void Encode (Asn1XerEncoder buffer, string elemName)
        {
            // A null name falls back to "Distance". The children are always named "value" and
            // "unit", while the event names use "value_".
            if (elemName == null)
                elemName = "Distance";

            buffer.EncodeStartElement(elemName);

            buffer.IncrLevel();


            buffer.Context.EventDispatcher.StartElement("value_");
            // As in the other encoders, the range is checked before the field is written.
            if (value_.mValue < 1 || value_.mValue > 16384) throw new Asn1ConsVioException ("value_.mValue", value_.mValue);
            value_.Encode(buffer, "value");
            buffer.Context.EventDispatcher.EndElement("value_");
            
            buffer.Context.EventDispatcher.StartElement("unit");
            if (unit.mValue < 2 || unit.mValue > 4 && unit.mValue < 6 || unit.mValue > 8) throw new Asn1ConsVioException ("unit.mValue", unit.mValue);
            unit.Encode(buffer, "unit");
            buffer.Context.EventDispatcher.EndElement("unit");
            

            buffer.DecrLevel();

            buffer.EncodeEndElement(elemName);
        }
        
        public override void Print (System.IO.TextWriter _out, string _varName, int _level)
 {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
                        
            // Null fields are left out of the printout instead of failing, so a partly built
            // object can still be printed, with its fields indented one level deeper.
            if (value_ != null) {
                value_.Print(_out, "value_", _level + 1);
            }

            if (unit != null) {
                unit.Print(_out, "unit", _level + 1);
            }
            
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
} // End namespace
