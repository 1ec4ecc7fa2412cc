/*
 * Represents a CHOICE between a NodeSetXY ('nodes'), a ComputedLane ('computed') and an unknown
 * extension alternative, and converts it to and from BER, JSON, PER and XML. The constants 1, 2
 * and 3 are choiceID values, and each encoder switches on choiceID and casts the stored element to
 * the matching type, so the two must always be set together. Each decoder first finds which
 * alternative is present, from a context tag, a JSON key, a PER index or an XML element name, then
 * creates that type, decodes it and stores it. Input naming neither known alternative is kept as
 * opaque extension data under _EXTELEM1.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts {
    public class NodeListXY : Asn1Choice, Asn1XerDecodeMethod {
    /// <summary>
    /// The PER root index is choiceID - 1, so nodes is 0 and computed is 1, while the extension
    /// number is choiceID - _EXTELEM1.
    /// </summary>
    public const byte _NODES = 1;
    public const byte _COMPUTED = 2;
    public const byte _EXTELEM1 = 3;

        static NodeListXY() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }
    
        public string AsnTypeName {
            get {
                return "NodeListXY";
            }
        }
    
        public NodeListXY() {}
        
        /// <summary>
        /// choiceId_ should be one of the constants, with element_ of the matching type, because
        /// the encoders cast by choiceID.
        /// </summary>
        public NodeListXY(byte choiceId_, Asn1Type element_) {
            SetElement (choiceId_, element_);
        }
    
        /// <summary>
        /// Gives the name used in dispatcher events and by Print: "..." for the extension and
        /// "UNDEFINED" when no known choice is set.
        /// </summary>
        public override string ElemName {
            get {
                String strVal;
                switch (choiceID) {
                
                    case _NODES:
                        strVal = "nodes";
                        break;
                
                    case _COMPUTED:
                        strVal = "computed";
                        break;
                
                    case _EXTELEM1:
                        strVal = "...";
                        break;
                
                    default:
                        strVal = "UNDEFINED";
                        break;
                }
            return strVal;
            }
        }
    
      /**
       * Sets NodeListXY 'nodes' value.  The CHOICE being set is:
       * 
       * <pre>
       * (new) NodeListXY::= CHOICE {
       *     nodes                 NodeSetXY,
       *         -- THE OFFSET NODES TO DESCRIBE THE PATH
       *     computed          ComputedLane,
       *         -- Provide a name, an AreaWidth, and an offset for one lane
       *         -- The points are computed by using the offset value to
       *         --  adjust the supplies reference path
       *     ...
       * }
       * </pre>
       * @param value
       */
        public void Set_nodes (NodeSetXY value) {
            SetElement (_NODES, value);
        }
    
        /**
         * Sets NodeListXY 'computed' value.  The CHOICE being set is:
         * 
         * <pre>
         * (new) NodeListXY::= CHOICE {
         *     nodes                 NodeSetXY,
         *         -- THE OFFSET NODES TO DESCRIBE THE PATH
         *     computed          ComputedLane,
         *         -- Provide a name, an AreaWidth, and an offset for one lane
         *         -- The points are computed by using the offset value to
         *         --  adjust the supplies reference path
         *     ...
         * }
         * </pre>
         * @param value
         */
    
    public void Set_computed (ComputedLane value) {
      SetElement (_COMPUTED, value);
    }
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        Asn1Tag tag = new Asn1Tag();
        // Marks the position so the extension branch can rewind to before the tag.
        buffer.Mark ();
        int bytes = buffer.DecodeTagAndLength (tag);
    
        // Context tag [0] constructed selects nodes; the tag and length are already consumed, so
        // the element decodes with explicitTagging false and bytes as its length.
        if (tag.Equals (Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_CONSTRUCTED, 0)) {
            buffer.Context.EventDispatcher.StartElement ("nodes", -1);
            NodeSetXY element = new NodeSetXY();
            element.Decode (buffer, false, bytes);
            buffer.Context.EventDispatcher.EndElement ("nodes", -1);
            SetElement (_NODES, element);
            // -9999 means indefinite length, so the end-of-contents tag after the element must be
            // consumed.
            if (bytes == -9999) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals (Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_CONSTRUCTED, 1)) {
            buffer.Context.EventDispatcher.StartElement ("computed", -1);
            ComputedLane element = new ComputedLane();
            element.Decode (buffer, false, bytes);
            buffer.Context.EventDispatcher.EndElement ("computed", -1);
            SetElement (_COMPUTED, element);
            if (bytes == -9999) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
            return;
        }
        else {
            // Rewinds so the open type captures the whole unknown element, its tag and length
            // included.
            buffer.Reset ();
            // decoding extension element "extElem1"
            buffer.Context.EventDispatcher.StartElement ("...", -1);
            SetElement (_EXTELEM1, new Asn1OpenType());
            element.Decode (buffer, true, 0);
            buffer.Context.EventDispatcher.EndElement ("...", -1);
            return;
        }
    }
    
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int total_length = 0;
        int length;
        switch (choiceID) {
        
            case _NODES:
                // The content is encoded first and then given the [0] tag, since its length is
                // only known afterwards.
                NodeSetXY elem_nodes = (NodeSetXY)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("nodes", -1);
                length = elem_nodes.Encode (buffer, false);
                total_length += buffer.EncodeTagAndLength (Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_CONSTRUCTED, 0, length);
                total_length += length;
                buffer.Context.EventDispatcher.EndElement ("nodes", -1);
                break;
        
            case _COMPUTED:
                ComputedLane elem_computed = (ComputedLane)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("computed", -1);
                length = elem_computed.Encode (buffer, false);
                // Computed is tagged [1] constructed, matching the tag tested in the BER decoder.
                total_length += buffer.EncodeTagAndLength (Asn1Tag.CLASS_CONTEXT, Asn1Tag.FORM_CONSTRUCTED, 1, length);
                total_length += length;
                buffer.Context.EventDispatcher.EndElement ("computed", -1);
                break;
        
            case _EXTELEM1:
                Asn1OpenType openType = (Asn1OpenType)GetElement();
                buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
                // The open type is written as stored, with no added context tag.
                total_length += openType.Encode(buffer, false);
                buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
                break;
        
            default:
                // Reached when no alternative has been set.
                throw new Asn1InvalidChoiceOptionException();
        }
        return total_length;
    }
    
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        buffer.ReadCharacter('{');  // get the character and do not advance
        // The alternative is a one-key JSON object, for example {"nodes": ...}, and the key
        // chooses the type.
        String val = buffer.ReadString();
        buffer.ReadCharacter(':');  // get the character and do not advance
        if (val.Equals("nodes")) {
            NodeSetXY element = new NodeSetXY();
            element.Decode(buffer);  // decode using defaults
            SetElement(_NODES, element);
            
        }
        else
        if (val.Equals("computed")) {
            ComputedLane element = new ComputedLane();
            element.Decode(buffer);  // decode using defaults
            SetElement(_COMPUTED, element);
            
        }
        else {
            // Any other key is kept as an extension, and the key is passed along with it.
            Asn1OpenType element = new Asn1OpenType();
            element.DecodeExtension(buffer, val);
            SetElement(_EXTELEM1, element);
            
        }
        buffer.ReadCharacter('}');  // get the character and do not advance
        return;
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        switch (choiceID) {
        
            case _NODES:
                outstream.Write('\"');
                outstream.Write("nodes");
                // Writes the key and colon, so the element's own JSON follows directly as the
                // value.
                outstream.Write("\":");   // end of element tag
                ((NodeSetXY)element).Encode(outstream);
                break;
        
            case _COMPUTED:
                outstream.Write('\"');
                outstream.Write("computed");
                outstream.Write("\":");   // end of element tag
                ((ComputedLane)element).Encode(outstream);
                break;
        
            case _EXTELEM1:
                ((Asn1OpenType)element).EncodeAsExtension(outstream);
                break;
        
            default:
                throw new Asn1InvalidChoiceOptionException();
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
        return;
    }
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        Asn1PerDecodeBuffer ctxBuff = null;
        // A set bit means the alternative lies outside the root, so an extension number follows
        // instead of an index.
        if (!buffer.DecodeBit ("extbit")) {
            // The index ranges over two values; for example, index 1 gives choiceID 2, computed.
            int index = (int) buffer.DecodeConsWholeNumber (2, "index");
            choiceID = index + 1;
            // choiceID is set before StartElement so ElemName returns the matching name.
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
            switch ((int)(index)) {
            
                case 0:
                    NodeSetXY nodes;
                    element = (nodes = new NodeSetXY());
                    nodes.Decode (buffer);
                    break;
            
                case 1:
                    ComputedLane computed;
                    element = (computed = new ComputedLane());
                    computed.Decode (buffer);
                    break;
            
                default:
                    throw new Asn1InvalidChoiceOptionException (buffer, index);
            }
        }
        else {
            // Extension number 0 gives choiceID 3, the only extension ID ElemName names.
            int extensionId = buffer.DecodeSmallNonNegWholeNumber ();
            choiceID = extensionId + _EXTELEM1;
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
            // The open type starts on a byte boundary, matching the ByteAlign call in the encoder.
            buffer.ByteAlign ();
        
            // decoding extension element "extElem1"
            Asn1OpenType element = new Asn1OpenType();
            element.Decode (buffer);
            SetElement (_EXTELEM1, element);
        
        }
        buffer.Context.EventDispatcher.EndElement (ElemName, -1);
        if(ctxBuff != null) {
            buffer = ctxBuff;
        }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // Only choiceID 3 and above take the extension path; 1 and 2 are root alternatives.
        bool extbit = choiceID > _COMPUTED;
        buffer.EncodeBit (extbit, "extbit");
        if (!extbit) {
            // Example: computed, choiceID 2, is sent as index 1 of range 2.
            buffer.EncodeConsWholeNumber (choiceID - 1, 2, "index");
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
            switch (choiceID) {
            
                case _NODES:
                    ((NodeSetXY)element).Encode (buffer);
                    break;
            
                case _COMPUTED:
                    ((ComputedLane)element).Encode (buffer);
                    break;
            
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
        }
        else {
            // Example: choiceID 3 is sent as extension number 0.
            buffer.EncodeSmallNonNegWholeNumber (choiceID - _EXTELEM1);
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
            Asn1OpenType val = (Asn1OpenType)element;
            buffer.ByteAlign();
            val.Encode (buffer);  // encode extension element "extElem1"
        
        }
        buffer.Context.EventDispatcher.EndElement (ElemName, -1);
    }
    public void DecodeDocument(XmlReader reader) {
    // Moves to the root node and requires a start tag before decoding.
    reader.Read ();
    if (!reader.IsStartElement ()) {
    throw new Asn1Exception ("start tag expected");
    }
    Decode (reader, false);
    }
    
    public void Decode (XmlReader reader, bool asGroup) {
    // With asGroup the reader is already on the alternative's element and no wrapper element is
    // read or closed; otherwise the wrapper must be non-empty.
    if (asGroup || !reader.IsEmptyElement) {
        if (!asGroup) {
        reader.Read ();
        reader.MoveToContent ();        
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { 
        throw new XmlException ("tag expected");
        }
        }
        String name = null;
        
        if (reader.NodeType == XmlNodeType.Element) {
            name = reader.LocalName;
            // The child element's name chooses the alternative, and that element is handed to the
            // alternative's decoder.
            if (name.Equals ("nodes")) {
                NodeSetXY val = new NodeSetXY();
                val.Decode (reader, false);
                Set_nodes (val);
            }
            else if (name.Equals ("computed")) {
                ComputedLane val = new ComputedLane();
                val.Decode (reader, false);
                Set_computed (val);
            }
            else {
                // An unknown element is captured as raw text and stored as the extension.
                Asn1ChoiceExt val = new Asn1ChoiceExt ();
                val.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), _EXTELEM1);
                SetElement (_EXTELEM1, val);
            }
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
        }
        else {
            // The wrapper closed without any child element, so no alternative was given.
            throw new Asn1InvalidChoiceOptionException ();
        }
    }
    else {
        // An empty wrapper element holds no alternative.
        throw new Asn1InvalidChoiceOptionException();
    }
    if (!asGroup) {
        // Consumes the wrapper's end tag, which asGroup callers handle themselves.
        reader.Read ();
    }
    }
        
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) elemName = "NodeListXY";
            // An empty name writes the alternative with no wrapper element, which is the form the
            // asGroup decoder reads.
            if (elemName.Length > 0) {
                buffer.EncodeStartElement(elemName);
                ((Asn1XmlXerEncoder)buffer).IncrLevel();
            }
            switch (choiceID) {
            
                case _NODES:
                    NodeSetXY nodes = (NodeSetXY)GetElement();
                    buffer.Context.EventDispatcher.StartElement ("nodes" , -1);
                    nodes.Encode (buffer, "nodes");
                    buffer.Context.EventDispatcher.EndElement ("nodes" , -1);
                    break;
            
                case _COMPUTED:
                    ComputedLane computed = (ComputedLane)GetElement();
                    buffer.Context.EventDispatcher.StartElement ("computed" , -1);
                    computed.Encode (buffer, "computed");
                    buffer.Context.EventDispatcher.EndElement ("computed" , -1);
                    break;
            
                case NodeListXY._EXTELEM1:
                    Asn1OpenType val = (Asn1OpenType)GetElement();
                    // The extension is written as its own content, with no element name from this
                    // type.
                    val.EncodeAsExtension (buffer);  // encode extension element "extElem1"
                    break;
            
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
            if (elemName.Length > 0) {
                ((Asn1XmlXerEncoder)buffer).DecrLevel();
                buffer.EncodeEndElement(elemName);
            }
        }
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            // Prints "name {", then the chosen element under its ElemName one level deeper, then
            // "}".
            this.Indent(_out, _level);
            _out.WriteLine(_varName+" {");
            if (this.element!=null)
                this.element.Print(_out, ElemName, _level+1);
            this.Indent(_out, _level);
            _out.WriteLine("}");
        }
    
    }
}
