namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.Linq;
    using Com.Garlabex.Asn1.Runtime;
    
    
    /// <summary>
    /// CHOICE between a TemporaryID ("entityID") and a StationID ("stationID"), with BER, JSON,
    /// aligned PER and XML codecs and a text printer. The selected alternative is held in choiceID,
    /// and its value in element. Each codec must keep the same pairing: _ENTITYID with context tag
    /// 0, PER index 0 and the name "entityID"; _STATIONID with context tag 1, PER index 1 and the
    /// name "stationID".
    /// </summary>
    public class VehicleID : Asn1Choice, Asn1XerDecodeMethod {
        
        public const byte _ENTITYID = 1;
        
        public const byte _STATIONID = 2;
        
        public string AsnTypeName {
            get {
                return "VehicleID";
            }
        }

        /// <summary>
        /// This runs once per AppDomain before the first use of the type. It sets the runtime key
        /// and licence location before any codec call.
        /// </summary>
        static VehicleID() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public VehicleID() {
        }
        
        /// <summary>
        /// choiceId_ must be _ENTITYID or _STATIONID and must match the runtime type of element_.
        /// Every encoder casts element by choiceID and throws on any other id.
        /// </summary>
        public VehicleID(byte choiceId_, Asn1Type element_) {
            SetElement(choiceId_, element_);
        }
        
        /// <summary>
        /// Get the CHOICE item identifier for the currently selected CHOICE item
        /// </summary>
        public override string ElemName {
            get {
                // "UNDEFINED" is returned whenever choiceID holds neither constant. The PER codecs
                // pass this name to the event dispatcher.
                switch (choiceID) {
                    case _ENTITYID:
                        return "entityID";
                    case _STATIONID:
                        return "stationID";
                    default:
                        return "UNDEFINED";
                }
            }
        }
        
        /// <summary>
        /// Convenience function for encoding the CHOICE element entityID without the need to create
        /// a new instance of VehicleID.
        /// </summary>
        /// <param name="value">
        /// The new value to set
        /// </param>
        public void Set_entityID(TemporaryID value) {
            SetElement(_ENTITYID, value);
        }
        
        /// <summary>
        /// Convenience function for encoding the CHOICE element stationID without the need to create
        /// a new instance of VehicleID.
        /// </summary>
        /// <param name="value">
        /// The new value to set
        /// </param>
        /// <summary>The stationID alternative as a property (null while another is held).</summary>
        public StationID stationID {
            get { return choiceID == _STATIONID ? (StationID)element : null; }
            set { Set_stationID(value); }
        }

        public void Set_stationID(StationID value) {
            SetElement(_STATIONID, value);
        }
        
        /// <summary>
        /// Decode VehicleID value from the provided BER encoded buffer using Basic Encoding Rules (BER).<br/>
        /// The value to decode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Input buffer containing BER encoded value to be decoded.
        /// </param>
        /// <param name="explicitTagging">
        /// Indicates whether encoding is explicitly tagged or not. Tagging is only to be specified
        /// explicitly for environments that do not normally (i.e. per ASN.1) support implicit tags such
        /// as Java.
        /// </param>
        /// <param name="implicitLength">
        /// Contains implicit length determined during prior decoding. Should be 0 if no prior tag/length
        /// decoding was performed.
        /// </param>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            Com.Garlabex.Asn1.Runtime.Asn1Tag choiceId = new Com.Garlabex.Asn1.Runtime.Asn1Tag();
            buffer.Mark();
            int decLength = buffer.DecodeTagAndLength(choiceId);
            
            // The alternatives are told apart only by their implicit context tag: primitive [0]
            // selects entityID and primitive [1] selects stationID. Any other tag throws.
            if (choiceId.Equals(Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_PRIM, 0)) {
                // entityID
                buffer.Context.EventDispatcher.StartElement("entityID", -1);

                TemporaryID temp_TemporaryID = new TemporaryID();
                // explicitTagging is false and decLength is passed because the tag and length were
                // already consumed above. The element decodes only its content.
                temp_TemporaryID.Decode(buffer, false, decLength);
                
                buffer.Context.EventDispatcher.EndElement("entityID", -1);

                SetElement(_ENTITYID, temp_TemporaryID);
            }
            else if (choiceId.Equals(Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_PRIM, 1)) {
                // stationID
                buffer.Context.EventDispatcher.StartElement("stationID", -1);

                StationID temp_StationID = new StationID();
                temp_StationID.Decode(buffer, false, decLength);
                
                buffer.Context.EventDispatcher.EndElement("stationID", -1);

                SetElement(_STATIONID, temp_StationID);
            }
            else
                throw new Asn1InvalidChoiceOptionException(buffer, choiceId);
        }
        
        /// <summary>
        /// Encode values in this instance of CHOICE type VehicleID using Basic Encoding Rules (BER).<br/>
        /// The value to encode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Buffer where the BER encoded value is to be written.
        /// </param>
        /// <param name="explicitTagging">
        /// Indicates whether encoding is to be explicitly tagged or not. Tagging is only to be specified
        /// explicitly for environments that do not normally (i.e. per ASN.1) support explicit tags such
        /// as Java.
        /// </param>
        /// <returns>
        /// Length of the encoded data.
        /// </returns>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int encodedLength = 0;
            switch (choiceID) {
                case _ENTITYID:
                    // The cast assumes element was stored with a TemporaryID when choiceID is
                    // _ENTITYID. A mismatched pair set through the two-argument constructor fails
                    // here with an InvalidCastException.
                    TemporaryID _TemporaryID = (TemporaryID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("entityID", -1);
                    // The element body is encoded before its tag and length, because the length
                    // field written next needs len_TemporaryID. The returned total is tag/length
                    // bytes plus content bytes.
                    int len_TemporaryID = _TemporaryID.Encode(buffer, false);
					encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_PRIM, 0, len_TemporaryID);
                    encodedLength += len_TemporaryID;
                    buffer.Context.EventDispatcher.EndElement("entityID", -1);
                    break;

                case _STATIONID:
                    StationID _StationID = (StationID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("stationID", -1);
                    // As with entityID, the content length must be known before the [1] tag and
                    // length can be written.
                    int len_StationID = _StationID.Encode(buffer, false);
					encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_PRIM, 1, len_StationID);
                    encodedLength += len_StationID;
                    buffer.Context.EventDispatcher.EndElement("stationID", -1);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            return encodedLength;
        }
        
        /// <summary>
        /// Decode VehicleID value from the provided character stream containing JSON encoded data.<br/>
        /// The value to decode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Reference to input character buffer containing JSON encoded value to be decoded.
        /// </param>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            // The JSON form is an object with exactly one member, whose name selects the
            // alternative. For example: {"stationID": ...}.
            buffer.ReadCharacter('{');
            string elemName;

            elemName = buffer.ReadString();
            buffer.ReadCharacter(':');

            // Names are matched with an ordinal, case-sensitive Equals. Any other member name
            // throws an Asn1Exception.
            if (elemName.Equals("entityID")) {
                TemporaryID temp_entityID = new TemporaryID();
                temp_entityID.Decode(buffer);
                SetElement(_ENTITYID, temp_entityID);
            }
            else if (elemName.Equals("stationID")) {
                StationID temp_stationID = new StationID();
                temp_stationID.Decode(buffer);
                SetElement(_STATIONID, temp_stationID);
            }
            else
                throw new Asn1Exception("unexpected elem: " + elemName);

            // Only one member is read, so a second member makes this call fail, because the next
            // character is not '}'.
            buffer.ReadCharacter('}');
        }
        
        /// <summary>
        /// Encode value of this type into the provided JSON output character stream.<br/>
        /// The value to encode follows the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="outstream">
        /// Reference to input ASN.1 JSON output character stream where encoded data is to be written.
        /// </param>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            // The level is raised before Indent so that the member line sits one level deeper than
            // the braces.
            outstream.IncrLevel();
            outstream.Indent();
            switch (choiceID) {
                case _ENTITYID:
                    outstream.Write('\"');
                    outstream.Write("entityID");
                    outstream.Write("\":");
                    ((TemporaryID)element).Encode(outstream);
                    break;

                case _STATIONID:
                    outstream.Write('\"');
                    outstream.Write("stationID");
                    outstream.Write("\":");
                    ((StationID)element).Encode(outstream);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            // The level is lowered before the closing brace is indented, so '}' lines up with '{'.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        
        /// <summary>
        /// Decode VehicleID value using the Packed Encoding Rules (PER) aligned variant.<br/>
        /// The value to decode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Input per decode buffer containing PER encoded value to be decoded.
        /// </param>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The PER index is a constrained whole number over 2 values, so it must be 0 or 1. The
            // choice constants start at 1, so the index is shifted up by one. For example, index 1
            // gives choiceID 2, which is _STATIONID.
            int idx = (int)buffer.DecodeConsWholeNumber(2L, "index");
            // choiceID is set before StartElement so that ElemName already reports the alternative
            // being decoded.
            choiceID = idx + 1;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);

            switch (idx) {
                case 0:
                    TemporaryID _entityID;
                    element = _entityID = new TemporaryID();
                    _entityID.Decode(buffer);
                    break;

                case 1:
                    StationID _stationID;
                    element = _stationID = new StationID();
                    _stationID.Decode(buffer);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException(buffer, idx);
            }
            buffer.Context.EventDispatcher.EndElement(ElemName, -1);
        }
        
        /// <summary>
        /// Encode value of this type into the provided per encode buffer using the Packed Encoding Rules
        /// (PER) aligned variant.<br/>
        /// The value to encode follows the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Input per encode buffer containing reset encode output buffer.
        /// </param>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // This is the inverse of the decode shift. choiceID 1 (_ENTITYID) is written as index
            // 0, and choiceID 2 as index 1. Any other choiceID is passed here before the default
            // case below throws.
            buffer.EncodeConsWholeNumber((long)(choiceID - 1), 2L, "index");
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            switch (choiceID) {
                case _ENTITYID:
                    ((TemporaryID)element).Encode(buffer);
                    break;

                case _STATIONID:
                    ((StationID)element).Encode(buffer);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
            buffer.Context.EventDispatcher.EndElement(ElemName, -1);
        }
        
        /// <summary>
        /// Decode an XML encoded document into the current type instance using this method.
        /// </summary>
        /// <param name="reader">
        /// Stream containing XML document data.
        /// </param>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            // The first Read positions the reader on the first node. IsStartElement then skips
            // non-content nodes such as the declaration, and requires the root element.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
            
            // The root element is treated as the VehicleID wrapper, so asGroup is false.
            Decode(reader, false);
        }
        
        /// <summary>
        /// Decode the current type from the specified XML stream.<br/>
        /// The value to decode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="reader">
        /// Stream containing XML encoded document data to be decoded.
        /// </param>
        /// <param name="asGroup">
        /// Indicates whether data should be decoded as an XML group (without element tags).
        /// </param>
        public void Decode(System.Xml.XmlReader reader, bool asGroup) {
            // When asGroup is false, the reader is on the wrapper element. When it is true, the
            // reader is already on the alternative's own element.
            if (!asGroup) {
                // An empty wrapper element cannot carry an alternative, so it is rejected as an
                // invalid choice.
                if (reader.IsEmptyElement)
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException("tag expected");
            }
            string elemName = null;
            
            // Only a child element selects an alternative. Reaching the wrapper's end tag means no
            // alternative was given, which also throws.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                elemName = reader.LocalName;
                if (elemName.Equals("entityID")) {
                    TemporaryID _TemporaryID = new TemporaryID();
                    _TemporaryID.Decode(reader, false);
                    Set_entityID(_TemporaryID);
                }
                else if (elemName.Equals("stationID")) {
                    StationID _StationID = new StationID();
                    _StationID.Decode(reader, false);
                    Set_stationID(_StationID);
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);

                // After the child is decoded, the reader must sit on the next tag, which is
                // normally the wrapper's end tag.
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException("tag expected");
            }
            else
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();

            // This consumes the wrapper's end tag, so the caller resumes after this value. In
            // group mode there is no wrapper to consume.
            if (!asGroup)
                reader.Read();
        }
        
        /// <summary>
        /// Encode type instance using the XML encoding rules.
        /// The value to encode is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="buffer">
        /// Buffer where encoded data is to be written.
        /// </param>
        /// <param name="elemName">
        /// If this argument is not null and is longer than 0, it is used as the element tag; if it is
        /// null, the typename is used.
        /// </param>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // A null name falls back to the type name. An empty string writes no wrapper at all,
            // so only the alternative's own element appears (group form).
            if (elemName == null) elemName = "VehicleID";
            if (elemName.Length > 0) {
                buffer.EncodeStartElement(elemName);
                buffer.IncrLevel();
            }
            switch (choiceID) {
                case _ENTITYID:
                    TemporaryID _TemporaryID = (TemporaryID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("entityID", -1);
                    _TemporaryID.Encode(buffer, "entityID");
                    buffer.Context.EventDispatcher.EndElement("entityID", -1);
                    break;

                case _STATIONID:
                    StationID _StationID = (StationID)GetElement();
                    buffer.Context.EventDispatcher.StartElement("stationID", -1);
                    _StationID.Encode(buffer, "stationID");
                    buffer.Context.EventDispatcher.EndElement("stationID", -1);
                    break;

                default:
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
            }
            // The end tag and level change mirror the start exactly, so they are skipped for an
            // empty name.
            if (elemName.Length > 0) {
                buffer.DecrLevel();
                buffer.EncodeEndElement(elemName);
            }
        }
        
        /// <summary>
        /// Pretty print Asn1Type instance in text to specified output stream.<br/>
        /// The output is expected to follow the following ASN.1 definition:<br/>
        /// 	VehicleID ::= CHOICE {<br/>
        /// 	      entityID TemporaryID,<br/>
        /// 	      stationID StationID<br/>
        /// 	   }<br/>
        /// </summary>
        /// <param name="_out">
        /// Contains output steam where text is to be written.
        /// </param>
        /// <param name="_varName">
        /// Contains name of variable whose value is to be printed.
        /// </param>
        /// <param name="_level">
        /// Contains number of levels that text should be indented.
        /// </param>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            // With no element set, this prints only the variable name and an empty pair of braces.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (element != null)
                element.Print(_out, ElemName, _level + 1);

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
