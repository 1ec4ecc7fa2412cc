/*
 * Holds an optional stateChangeReason enumerated value plus any extension additions kept as opaque
 * values in extElem1, and converts them to and from JSON, PER and XML, with a text dump as well.
 * Every decoder starts from Init, so a field not found in the input stays null, and every encoder
 * skips null fields. Unrecognized input is not rejected: unknown JSON keys, PER extension
 * additions and XML elements after stateChangeReason are stored in extElem1 and written back out
 * by the encoders. GetElementCount, GetElementValue and GetElementName expose the two fields by
 * index 0 and 1 to generic code.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
//------------------------------------
//Class to represent ASN.1 group MovementEvent-addGrpC
//------------------------------------

//----------------------------------------
//Class declaration for: MovementEvent-addGrpC
//----------------------------------------
    public class MovementEvent_addGrpC : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Optional; null means absent. The encoders use null to decide whether to write the field
        /// and, for PER, which presence bit to write.
        /// </summary>
        public ExceptionalCondition stateChangeReason;
        /// <summary>
        /// Extension additions whose content this type does not interpret. The decoders create it
        /// only when the input carries some, and PER encoding ignores it when it holds no entries.
        /// </summary>
        public Asn1OpenExt extElem1;

        override public string AsnTypeName {
            get {
                return "MovementEvent-addGrpC";
            }
        }
        /// <summary>
        /// Runs once, before first use of the type, and hands the _AddGrpCValues fields to
        /// Asn1Type's static setters.
        /// </summary>
        static MovementEvent_addGrpC()
        {
            Asn1Type._SetKey2(_AddGrpCValues._rtkey);
            Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
        }
        public MovementEvent_addGrpC()
        {
            Init();
        }
        /// <summary>
        /// Sets only stateChangeReason; extElem1 keeps the field default of null, the same state
        /// Init would give.
        /// </summary>
        public MovementEvent_addGrpC(ExceptionalCondition stateChangeReason_)
        {
            stateChangeReason = stateChangeReason_;
        }
        public void Init()
        {
            stateChangeReason = null;
            extElem1 = null;
        }

        /// <summary>
        /// Two slots: 0 is stateChangeReason and 1 is extElem1. Any other index makes
        /// GetElementValue and GetElementName return null.
        /// </summary>
        public override int GetElementCount()
        {
            return 2;
        }

        public override Object GetElementValue(int index)
        {
            Object value_Renamed = null;
            switch (index) {
            case 0:  value_Renamed = stateChangeReason;  break;
            case 1:  value_Renamed = extElem1;  break;
            default: break;
            }
            return value_Renamed;
        }

        public override String GetElementName(int index)
        {
            String name = null;
            switch (index) {
            case 0:  name = "stateChangeReason";  break;
            // The extension slot has no field name.
            case 1:  name = null;  break;
            default: break;
            }
            return name;
        }
//description = SEQUENCE Encoders and Decoders
//description = Decoders and Encoders

////////////////////////////////////// JSON Decode and Encode methods /////////////////

/// JSON DECODE method.

        public override void Decode(Asn1JsonDecodeBuffer buffer) 
        {
            // Init clears both fields so a reused object keeps nothing from an earlier decode;
            // "{}" leaves both null.
            Init();
            // There is one flag, for stateChangeReason only, so a repeated stateChangeReason key
            // throws while repeated unknown keys all go to extElem1.
            Boolean[] elemFlags = new Boolean[1];
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                while (true) {
                    String elemName;
                    elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("stateChangeReason")) {
                        if (elemFlags[0] == true) {
                            throw new Asn1SetDuplicateException("stateChangeReason");
                        }
                        elemFlags[0] = true;
                        // A value starting with 'n' is read as JSON null and treated as absent.
                        // Any other value is a string, parsed to the enum's integer and then to
                        // its ExceptionalCondition instance.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                            stateChangeReason = null;
                        }
                        else {
                            stateChangeReason = ExceptionalCondition.ValueOf(ExceptionalCondition.ParseJSONValue
                                (buffer.ReadString()));
                        }
                    }
                    else {
                        // Any other key becomes an extension addition, handed to extElem1 together
                        // with the key name.
                        if (extElem1 == null) {
                            extElem1 = new Asn1OpenExt();
                        }
                        extElem1.DecodeExtension(buffer, elemName);
                    }
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                        continue;
                    }
                    break;
                }
            }
            buffer.ReadCharacter('}');
        }

/// JSON ENCODE method.

        public override void Encode(Asn1JsonOutputStream outstream) 
        {
            // joinNeeded is set once a member has been written, so a comma comes before the second
            // member only; an object with both fields null becomes just the braces.
            Boolean joinNeeded = false;
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (stateChangeReason != null) {
                outstream.Write('\"');
                outstream.Write("stateChangeReason");
                outstream.Write("\":");
                stateChangeReason.Encode(outstream);
                joinNeeded = true;
            }
            if (extElem1 != null) {
                if (joinNeeded == true) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                extElem1.Encode(outstream, false);
                joinNeeded = true;
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

//////////////////////////////////////// PER Decode and Encode methods ////////////////

/// PER DECODE method.

        public override void Decode(Asn1PerDecodeBuffer buffer) 
        {
            int _xc0_ = 0;
            int preambleItemCount = 0;
            int itemCount = 0;
            bool[] extBits = null;
            bool[] preamble = new bool[1];
            bool bit;
            int i;
            Init();
            // PER layout read here: the extension bit, one presence bit for stateChangeReason, the
            // enum value if present, and then the additions, but only if the extension bit was
            // set.
            bit = buffer.DecodeBit("extbit");
            itemCount = 0;
            // preamble and _xc0_ index the presence bits; with one optional field, both only ever
            // reach index 0.
            preamble[itemCount++] = buffer.DecodeBit("stateChangeReasonPresent");
            if (preamble[_xc0_++] == true) {
                buffer.Context.EventDispatcher.StartElement("stateChangeReason", -1);
                int _xi0_ = ExceptionalCondition.DecodeEnumValue(buffer);
                stateChangeReason = ExceptionalCondition.ValueOf(_xi0_);
                buffer.Context.EventDispatcher.EndElement("stateChangeReason", -1);
            }
            else {
                stateChangeReason = null;
            }
            if (bit == true) {
                // The additions begin with a count and one presence bit per addition, all read
                // before any addition's content. For example, count 2 with bits 1,0 decodes slot 0
                // as an open type and stores null in slot 1.
                int _xlen_ = buffer.DecodeSmallLength();
                extBits = new bool[_xlen_];
                for (i = 0; i < _xlen_; i++) {
                    extBits[i] = buffer.DecodeBit("unknown");
                }
                i = 0;
                // Guards a zero count, in which case extElem1 stays null.
                if (i < _xlen_) /* decode unknown data */ {
                    extElem1 = new Asn1OpenExt();
                    preambleItemCount = 0;
                    do {
                        if (extBits[i]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, preambleItemCount++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else {
                            // Absent additions still take an index, so later present ones keep
                            // their positions.
                            extElem1.SetOpenType(null, preambleItemCount++);
                        }
                    } while (++i < _xlen_);
                } // _xlen_
                // After the additions, the buffer is moved to the next byte boundary.
                buffer.ByteAlign();
            }
        }

/// PER ENCODE method.

        public override void Encode(Asn1PerEncodeBuffer buffer) 
        {
            // The extension bit is set only when extElem1 holds at least one entry; null and empty
            // both encode as no additions.
            Boolean extBit;
            if (extElem1 != null && extElem1.mValue.Count != 0)
                extBit = true;
            else
                extBit = false;
            buffer.EncodeBit(extBit, "extbit");
            // The presence bit is written before the value, matching the order in which Decode
            // reads them.
            buffer.EncodeBit(stateChangeReason != null, null); // preamble stateChangeReason
            if (stateChangeReason != null) {
                buffer.Context.EventDispatcher.StartElement("stateChangeReason", -1);
                stateChangeReason.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("stateChangeReason", -1);
            }
            if (extBit == true) {
                int len_ = 0;
                if (extElem1 != null)
                    len_ += extElem1.mValue.Count;
                // Writes the count of additions, then their presence bits, then their contents,
                // the same sequence Decode reads back.
                buffer.EncodeSmallLength(len_);
                if (extElem1 != null && extElem1.mValue.Count > 0) {
                    extElem1.EncodeExtBits(buffer);
                }
                if (extElem1 != null && extElem1.mValue.Count > 0) {
                    extElem1.Encode(buffer);
                }
            }
        }

//description = SEQUENCE Encoders and Decoders
//description = Decoders and Encoders

/////////////////////////////////////// XML Decode method ///////////////////////////////

/// XML Document-level DECODE method for the XML codec.
        
        public void DecodeDocument(XmlReader reader)
        {
            
            // Moves to the first content node and requires it to be a start tag, which Decode then
            // treats as this value's own element.
            reader.Read();
            if (reader.IsStartElement() == false) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

/// XML DECODE method for the XML codec.

        public void Decode(XmlReader reader, bool asGroup)
        {
            // Cleared first so fields missing from the XML end up null. An empty element such as
            // <MovementEvent-addGrpC/> takes the else branch and is read past.
            Init();
            if ((asGroup == true || (reader.IsEmptyElement == false))) {
                // Outside group mode the reader steps off this value's start tag onto its first
                // child or its end tag.
                if (asGroup == false) {
                    reader.Read();
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                // stateChangeReason is recognized only as the first child. If another element
                // comes first, stateChangeReason stays null, and that element and every sibling
                // after it, a later stateChangeReason included, go to extElem1.
                if ((reader.NodeType == XmlNodeType.Element) && (reader.LocalName.Equals("stateChangeReason"))) {
                    // The field must wrap exactly one child element whose local name is the
                    // enumerated token. A self-closing stateChangeReason, one with no child, or
                    // one holding text each throws.
                    if (reader.IsEmptyElement == true) {
                        throw new Asn1Exception("unexpected empty element");
                    }
                    else {
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            String _token_;
                            _token_ = reader.LocalName;
                            // The token element may be self-closing or an open and close pair with
                            // nothing between; any nested element throws.
                            if (reader.IsEmptyElement == false) {
                                reader.Read();
                                reader.MoveToContent();
                                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                                    throw new System.Xml.XmlException("tag expected");
                                }
                                if (reader.NodeType != XmlNodeType.EndElement) {
                                    throw new Asn1Exception("non-empty element content");
                                }
                            }
                            // Steps past the token element. The next tag must be the end of
                            // stateChangeReason, so a second token throws.
                            reader.Read();
                            reader.MoveToContent();
                            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType != XmlNodeType.EndElement) {
                                throw new Asn1Exception("end of element content expected");
                            }
                            reader.Read();
                            int _enumv_;
                            // The token is looked up only after the XML around it has been checked
                            // and consumed.
                            _enumv_ = ExceptionalCondition.ParseValue(_token_);
                            stateChangeReason = ExceptionalCondition.ValueOf(_enumv_);
                            reader.MoveToContent();
                            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                                throw new System.Xml.XmlException("tag expected");
                            }
                        }
                        else {
                            throw new Asn1Exception("empty element content");
                        }
                    }
                }
                // Every remaining child element is captured whole as raw XML into an open type and
                // stored at the next index of extElem1, which is created on first use.
                int extElem1Count = 0;
                while (reader.NodeType == XmlNodeType.Element) {
                    Asn1OpenType _xx_ = new Asn1OpenType();
                    _xx_.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (extElem1 == null) {
                        extElem1 = new Asn1OpenExt();
                    }
                    extElem1.SetOpenType(_xx_, extElem1Count++);
                }
                // Outside group mode this value's end tag is consumed; in group mode the reader
                // stays on the end tag that stopped the loop.
                if (asGroup == false) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                    return ;
                }
            }
            else {
                reader.Read();
                return ;
            }
        }

/// XML ENCODE method.

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null name falls back to the group name. stateChangeReason is written first and the
            // extension additions after it, the order Decode expects.
            if (elemName == null) {
                elemName = "MovementEvent-addGrpC";
            }
            buffer.EncodeStartElement(elemName);
            (((Asn1XmlXerEncoder)buffer)).IncrLevel();
            if (stateChangeReason != null) {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("stateChangeReason", -1);
                stateChangeReason.Encode(buffer, "stateChangeReason");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("stateChangeReason", -1);
            }
            if (extElem1 != null) {
                extElem1.Encode(buffer);
            }
            (((Asn1XmlXerEncoder)buffer)).DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

////////////////////////////////////// print methods /////////////////////

/// PRINT methods.

        public override void Print(TextWriter _out, String _varName, int _level)
        {
            // Prints a braced block: the header and closing brace at _level, the fields one level
            // deeper, with null fields left out.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (stateChangeReason != null) {
                stateChangeReason.Print(_out, "stateChangeReason", _level + 1);
            }
            if (extElem1 != null) {
                // The label gets the extension's type name in parentheses when it has one, e.g.
                // "extElem1 (T)" for a type name T. It stays "extElem1" when the name is null or
                // empty.
                String _converterName_ = extElem1.AsnTypeName;
                if (_converterName_ == null || _converterName_.Equals(""))
                    _converterName_ = "";
                else
                    _converterName_ = " (" + _converterName_ + ")";
                extElem1.Print(_out, "extElem1" + _converterName_, _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
