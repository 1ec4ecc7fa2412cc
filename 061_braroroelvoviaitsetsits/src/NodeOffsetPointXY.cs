/*
 * Holds one ASN.1 CHOICE value with eight alternatives and converts it to and from BER, PER, JSON
 * and XML, and also prints it as text. Each alternative has a choice ID from 1 to 8. BER uses ID−1
 * as a context-specific constructed tag number, and PER uses ID−1 as an index over eight values.
 * JSON and XML pick the alternative by a hyphenated name such as "node-XY1". Every decoder fills
 * the base-class pair choiceID and element together, and every encoder casts element to the type
 * that its choiceID implies. The BER and PER paths in both directions, and the XML encoder, also
 * send underscore-named start and end events to the buffer context's event dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// An instance holds one alternative at a time. The choice ID and the element object must
    /// match, because all four encoders cast the element to the type tied to the ID; a mismatched
    /// pair fails at that cast.
    /// </summary>
    public class NodeOffsetPointXY : Com.Garlabex.Asn1.Runtime.Asn1Choice, Asn1XerDecodeMethod
    {
        /// <summary>ASN.1 type name of this choice type</summary>
        public string AsnTypeName
        {
            get { return "NodeOffsetPointXY"; }
        }

        /// <summary>
        /// Runs once, before the type is first used. It passes two static values taken from
        /// _DSRCValues to the base-class setters _SetKey2 and _SetLicLocation.
        /// </summary>
        static NodeOffsetPointXY() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary> Default constructor</summary>

        public NodeOffsetPointXY() {
            // Chooses no alternative. A Set_ method, the two-argument constructor or a decoder
            // must run before any encoder, because the encoders dispatch on choiceID.
            ;
        }

        /// <summary> Constructor that sets the chosen element</summary>
        /// <param name="choiceId_">Choice identifier</param>
        /// <param name="element_">Chosen element
        /// </param>

        public NodeOffsetPointXY(byte choiceId_, Asn1Type element_) {
            // No check ties choiceId_ to the type of element_. A caller must pair a constant with
            // its type, for example _NODE_XY3 with a Node_XY_24b, or the encoders' casts fail
            // later.
            SetElement(choiceId_, element_);
        }

        /// <summary>
        /// Choice IDs run from 1 to 8 in declaration order. BER tag numbers and PER indexes are
        /// these values minus one, so _NODE_LATLON (7) travels as context tag [6] in BER and as
        /// index 6 in PER.
        /// </summary>
        public const byte _NODE_XY1 = 1;
        public const byte _NODE_XY2 = 2;
        public const byte _NODE_XY3 = 3;
        public const byte _NODE_XY4 = 4;
        public const byte _NODE_XY5 = 5;
        public const byte _NODE_XY6 = 6;
        public const byte _NODE_LATLON = 7;
        public const byte _REGIONAL = 8;

        /// <summary>
        /// These match the BER identifier-octet bits for the context-specific class (0x80) and the
        /// constructed form (0x20). For tag numbers below 31 the identifier is one byte, so
        /// alternative tag [2] is the byte 0xA2, since 128 + 32 + 2 = 162.
        /// </summary>
        private const short TagClassContext = 128;
        private const short TagFormConstructed = 32;
        /// <summary>
        /// Sentinel compared with the length that DecodeTagAndLength returns. When the two match,
        /// the content is treated as indefinite-length, and an end-of-contents tag is matched after
        /// it.
        /// </summary>
        private const int IndefiniteLength = -9999;

        /// <summary>
        /// Maps choiceID to the underscore-style name that goes to the event dispatcher and to
        /// Print. Any ID outside 1–8 gives "UNDEFINED". The PER methods read this after choiceID is
        /// set, so their event name follows the decoded index.
        /// </summary>
        public override string ElemName {
            get {
                switch (choiceID) {
                    case _NODE_XY1:
                        return "node_XY1";
                    case _NODE_XY2:
                        return "node_XY2";
                    case _NODE_XY3:
                        return "node_XY3";
                    case _NODE_XY4:
                        return "node_XY4";
                    case _NODE_XY5:
                        return "node_XY5";
                    case _NODE_XY6:
                        return "node_XY6";
                    case _NODE_LATLON:
                        return "node_LatLon";
                    case _REGIONAL:
                        return "regional";
                    default:
                        return "UNDEFINED";
                }
            }
        }

        /// <summary>
        /// Each setter replaces whatever alternative was held before and stores the ID and the
        /// value together through SetElement. The parameter type fixes which element type goes with
        /// each ID.
        /// </summary>
        public void Set_node_XY1(Node_XY_20b value) {
            SetElement(_NODE_XY1, value);
        }

        public void Set_node_XY2(Node_XY_22b value) {
            SetElement(_NODE_XY2, value);
        }

        public void Set_node_XY3(Node_XY_24b value) {
            SetElement(_NODE_XY3, value);
        }

        public void Set_node_XY4(Node_XY_26b value) {
            SetElement(_NODE_XY4, value);
        }

        public void Set_node_XY5(Node_XY_28b value) {
            SetElement(_NODE_XY5, value);
        }

        public void Set_node_XY6(Node_XY_32b value) {
            SetElement(_NODE_XY6, value);
        }
        public void Set_node_LatLon(Node_LLmD_64b value) {
            SetElement(_NODE_LATLON, value);
        }
        public void Set_regional(RegionalExtension value) {
            SetElement(_REGIONAL, value);
        }
        /// <summary>
        /// Reads one tag and length and picks the alternative whose context tag number matches. It
        /// decodes that alternative's contents with msgLen as the implicit length.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer,
            bool explicitTagging,
            int implicitLength) {

            // Receives the tag decoded by DecodeTagAndLength. The if-chain compares it against
            // each alternative's class, form and number, and msgLen receives the length.
            var tlvByteCount = new Asn1Tag();
            buffer.Mark();

            // Example: an identifier byte 0xA1 with length 5 reads as class context, constructed
            // form, number 1. That selects the second branch, which decodes a Node_XY_22b with
            // msgLen 5.
            int msgLen = buffer.DecodeTagAndLength(tlvByteCount);
            // Each branch sends a start event, decodes, sends the end event and only then stores
            // the child with SetElement. If the child decode throws, the previously held choice
            // stays unchanged and no end event is sent.
            if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 0)) {
                buffer.Context.EventDispatcher.StartElement("node_XY1", -1);
                var v = new Node_XY_20b();
                // Passing false with msgLen makes the child treat the tag just read as its own, so
                // it reads only content bounded by that length.
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY1", -1);
                SetElement(_NODE_XY1, v);
                // An end-of-contents tag closes an indefinite-length value, so it is matched here
                // after the child's content. A definite length needs no terminator.
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 1)) {
                buffer.Context.EventDispatcher.StartElement("node_XY2", -1);
                var v = new Node_XY_22b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY2", -1);
                SetElement(_NODE_XY2, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 2)) {
                buffer.Context.EventDispatcher.StartElement("node_XY3", -1);
                var v = new Node_XY_24b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY3", -1);
                SetElement(_NODE_XY3, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 3)) {
                buffer.Context.EventDispatcher.StartElement("node_XY4", -1);
                var v = new Node_XY_26b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY4", -1);
                SetElement(_NODE_XY4, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 4)) {
                buffer.Context.EventDispatcher.StartElement("node_XY5", -1);
                var v = new Node_XY_28b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY5", -1);
                SetElement(_NODE_XY5, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 5)) {
                buffer.Context.EventDispatcher.StartElement("node_XY6", -1);
                var v = new Node_XY_32b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_XY6", -1);
                SetElement(_NODE_XY6, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 6)) {
                buffer.Context.EventDispatcher.StartElement("node_LatLon", -1);
                var v = new Node_LLmD_64b();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("node_LatLon", -1);
                SetElement(_NODE_LATLON, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } else if (tlvByteCount.Equals(TagClassContext, TagFormConstructed, 7)) {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                var v = new RegionalExtension();
                v.Decode(buffer, false, msgLen);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
                SetElement(_REGIONAL, v);
                if (msgLen == IndefiniteLength) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
                }
            } else {
                // Any other tag is rejected with that tag attached to the exception. This includes
                // another class, or a primitive form of tag numbers 0–7.
                throw new Asn1InvalidChoiceOptionException(buffer, tlvByteCount);
            }
        }


        /// <summary>
        /// Encodes the chosen alternative's content first, then its context tag and length, since
        /// the length is only known once the content is written. It returns the header bytes plus
        /// the content bytes. Example: 4 content bytes under tag [0] take a two-byte header (0xA0,
        /// then 4), so 6 is returned.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            var encodedByteCount = 0;
            int len;

            switch (choiceID) {
                case _NODE_XY1:
                    // The cast follows the choice ID. An element of another type stored under this
                    // ID throws here before anything is written.
                    var node_XY1 = (Node_XY_20b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY1", -1);
                    len = node_XY1.Encode(buffer, false);
                    // Tag numbers here must equal those that the BER Decode tests for the same
                    // alternative (ID minus one). Otherwise an encoded value decodes back as a
                    // different choice, or is rejected.
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 0, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY1", -1);
                    break;
                case _NODE_XY2:
                    var node_XY2 = (Node_XY_22b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY2", -1);
                    len = node_XY2.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 1, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY2", -1);
                    break;
                case _NODE_XY3:
                    var node_XY3 = (Node_XY_24b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY3", -1);
                    len = node_XY3.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 2, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY3", -1);
                    break;
                case _NODE_XY4:
                    var node_XY4 = (Node_XY_26b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY4", -1);
                    len = node_XY4.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 3, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY4", -1);
                    break;
                case _NODE_XY5:
                    var node_XY5 = (Node_XY_28b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY5", -1);
                    len = node_XY5.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 4, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY5", -1);
                    break;
                case _NODE_XY6:
                    var node_XY6 = (Node_XY_32b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY6", -1);
                    len = node_XY6.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 5, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_XY6", -1);
                    break;
                case _NODE_LATLON:
                    var node_LatLon = (Node_LLmD_64b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_LatLon", -1);
                    len = node_LatLon.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 6, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("node_LatLon", -1);
                    break;
                case _REGIONAL:
                    var regional = (RegionalExtension)GetElement();
                    buffer.Context.EventDispatcher.StartElement("regional", -1);
                    len = regional.Encode(buffer, false);
                    encodedByteCount += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 7, len);
                    encodedByteCount += len;
                    buffer.Context.EventDispatcher.EndElement("regional", -1);
                    break;
                default:
                    // Reached when choiceID is outside 1–8. Nothing has been written to the buffer
                    // for this value at that point.
                    throw new Asn1InvalidChoiceOptionException();
            }
            return encodedByteCount;
        }

        /// <summary>
        /// Expects an object with one member. It reads the member name and the colon, decodes the
        /// value with the matching alternative type, and then reads the closing brace. Example:
        /// {"node-LatLon":{…}} selects Node_LLmD_64b and choice ID 7. Names are compared exactly,
        /// so "node_LatLon" with an underscore is not accepted.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            buffer.ReadCharacter('{');
            var elemName = buffer.ReadString();
            buffer.ReadCharacter(':');

            if (elemName.Equals("node-XY1")) {
                var node_XY1 = new Node_XY_20b();
                node_XY1.Decode(buffer);
                SetElement(_NODE_XY1, node_XY1);
            } else if (elemName.Equals("node-XY2")) {
                var node_XY2 = new Node_XY_22b();
                node_XY2.Decode(buffer);
                SetElement(_NODE_XY2, node_XY2);
            } else if (elemName.Equals("node-XY3")) {
                var node_XY3 = new Node_XY_24b();
                node_XY3.Decode(buffer);
                SetElement(_NODE_XY3, node_XY3);
            } else if (elemName.Equals("node-XY4")) {
                var node_XY4 = new Node_XY_26b();
                node_XY4.Decode(buffer);
                SetElement(_NODE_XY4, node_XY4);
            } else if (elemName.Equals("node-XY5")) {
                var node_XY5 = new Node_XY_28b();
                node_XY5.Decode(buffer);
                SetElement(_NODE_XY5, node_XY5);
            } else if (elemName.Equals("node-XY6")) {
                var node_XY6 = new Node_XY_32b();
                node_XY6.Decode(buffer);
                SetElement(_NODE_XY6, node_XY6);
            } else if (elemName.Equals("node-LatLon")) {
                var node_LatLon = new Node_LLmD_64b();
                node_LatLon.Decode(buffer);
                SetElement(_NODE_LATLON, node_LatLon);
            } else if (elemName.Equals("regional")) {
                var regional = new RegionalExtension();
                regional.Decode(buffer);
                SetElement(_REGIONAL, regional);
            } else {
                // An unknown member name stops decoding with an Asn1Exception that names the
                // member. Nothing is stored.
                throw new Asn1Exception("unexpected elem: " + elemName);
            }

            buffer.ReadCharacter('}');
        }


        /// <summary>
        /// Writes the same one-member object that the JSON Decode reads, using the same hyphenated
        /// names. The level and indent calls before the member and after it place the member line
        /// one level deeper than the braces.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            switch (choiceID) {
                case _NODE_XY1:
                    outstream.Write('"');
                    outstream.Write("node-XY1");
                    outstream.Write("\":");
                    ((Node_XY_20b)this.element).Encode(outstream);
                    break;
                case _NODE_XY2:
                    outstream.Write('"');
                    outstream.Write("node-XY2");
                    outstream.Write("\":");
                    ((Node_XY_22b)this.element).Encode(outstream);
                    break;
                case _NODE_XY3:
                    outstream.Write('"');
                    outstream.Write("node-XY3");
                    outstream.Write("\":");
                    ((Node_XY_24b)this.element).Encode(outstream);
                    break;
                case _NODE_XY4:
                    outstream.Write('"');
                    outstream.Write("node-XY4");
                    outstream.Write("\":");
                    ((Node_XY_26b)this.element).Encode(outstream);
                    break;
                case _NODE_XY5:
                    outstream.Write('"');
                    outstream.Write("node-XY5");
                    outstream.Write("\":");
                    ((Node_XY_28b)this.element).Encode(outstream);
                    break;
                case _NODE_XY6:
                    outstream.Write('"');
                    outstream.Write("node-XY6");
                    outstream.Write("\":");
                    ((Node_XY_32b)this.element).Encode(outstream);
                    break;
                case _NODE_LATLON:
                    outstream.Write('"');
                    outstream.Write("node-LatLon");
                    outstream.Write("\":");
                    ((Node_LLmD_64b)this.element).Encode(outstream);
                    break;
                case _REGIONAL:
                    outstream.Write('"');
                    outstream.Write("regional");
                    outstream.Write("\":");
                    ((RegionalExtension)this.element).Encode(outstream);
                    break;
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
      
        /// <summary>
        /// Reads a constrained whole number over eight values, giving index 0–7, and sets choiceID
        /// to index + 1 before anything else. That order is what lets ElemName report the right
        /// name in the start event. Example: index 7 gives choiceID 8, the name "regional" and a
        /// RegionalExtension.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            int index = (int)buffer.DecodeConsWholeNumber(8, "index");
            choiceID = index + 1;

            buffer.Context.EventDispatcher.StartElement(this.ElemName, -1);
            
            switch (index) {
                case _NODE_XY1 - 1: {
                    var node_XY1 = new Node_XY_20b();
                    // element is assigned before the child is decoded. If the child's Decode
                    // throws, this object keeps the new choice ID and a partly filled child,
                    // unlike the BER path.
                    element = node_XY1;
                    node_XY1.Decode(buffer);
                    break;
                }
                case _NODE_XY2 - 1: {
                    var node_XY2 = new Node_XY_22b();
                    element = node_XY2;
                    node_XY2.Decode(buffer);
                    break;
                }
                case _NODE_XY3 - 1: {
                    var node_XY3 = new Node_XY_24b();
                    element = node_XY3;
                    node_XY3.Decode(buffer);
                    break;
                }
                case _NODE_XY4 - 1: {
                    var node_XY4 = new Node_XY_26b();
                    element = node_XY4;
                    node_XY4.Decode(buffer);
                    break;
                }
                case _NODE_XY5 - 1: {
                    var node_XY5 = new Node_XY_28b();
                    element = node_XY5;
                    node_XY5.Decode(buffer);
                    break;
                }
                case _NODE_XY6 - 1: {
                    var node_XY6 = new Node_XY_32b();
                    element = node_XY6;
                    node_XY6.Decode(buffer);
                    break;
                }
                case _NODE_LATLON - 1: {
                    var node_LatLon = new Node_LLmD_64b();
                    element = node_LatLon;
                    node_LatLon.Decode(buffer);
                    break;
                }
                case _REGIONAL - 1: {
                    var regional = new RegionalExtension();
                    element = regional;
                    regional.Decode(buffer);
                    break;
                }
                default:
                    // Only reached for an index outside 0–7. By then the start event has already
                    // been sent with the name "UNDEFINED".
                    throw new Asn1InvalidChoiceOptionException(buffer, index);
            }
            buffer.Context.EventDispatcher.EndElement(this.ElemName, -1);
        }

 
        /// <summary>
        /// Writes choiceID − 1 as the index over the same eight values that the PER decoder reads,
        /// then the alternative's own encoding with nothing in between. Both methods must keep the
        /// same ID-to-index mapping.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            buffer.EncodeConsWholeNumber(choiceID - 1, 8, "index");

            buffer.Context.EventDispatcher.StartElement(this.ElemName, -1);

            switch (choiceID) {
                case _NODE_XY1:
                    ((Node_XY_20b)this.element).Encode(buffer);
                    break;
                case _NODE_XY2:
                    ((Node_XY_22b)this.element).Encode(buffer);
                    break;
                case _NODE_XY3:
                    ((Node_XY_24b)this.element).Encode(buffer);
                    break;
                case _NODE_XY4:
                    ((Node_XY_26b)this.element).Encode(buffer);
                    break;
                case _NODE_XY5:
                    ((Node_XY_28b)this.element).Encode(buffer);
                    break;
                case _NODE_XY6:
                    ((Node_XY_32b)this.element).Encode(buffer);
                    break;
                case _NODE_LATLON:
                    ((Node_LLmD_64b)this.element).Encode(buffer);
                    break;
                case _REGIONAL:
                    ((RegionalExtension)this.element).Encode(buffer);
                    break;
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            buffer.Context.EventDispatcher.EndElement(this.ElemName, -1);
        }

        /// <summary>
        /// Advances the reader to its first node and requires a start element there. IsStartElement
        /// first skips whitespace, comments and processing instructions. That element becomes the
        /// wrapper passed to Decode with asGroup false.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }

            Decode(reader, false);
        }

        /// <summary>
        /// With asGroup false the reader sits on the wrapper element. An empty wrapper is rejected;
        /// otherwise the reader steps inside and expects a tag. With asGroup true the reader
        /// already sits on the alternative's element, and no wrapper is read or left. In both modes
        /// one alternative element is decoded by its local name, and an end tag in its place is
        /// rejected.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            if (asGroup || !reader.IsEmptyElement) {
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent(); // skip over any whitespace
                    if (reader.NodeType != XmlNodeType.Element
                        && reader.NodeType != XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                String choiceElemName = null;
                if (reader.NodeType == XmlNodeType.Element) {
                    // Only LocalName is compared, so a namespace prefix on the alternative element
                    // does not change which alternative is chosen.
                    choiceElemName = reader.LocalName;
                    if (choiceElemName.Equals("node-XY1")) {
                        var node_XY1 = new Node_XY_20b();
                        node_XY1.Decode(reader, false);
                        Set_node_XY1(node_XY1);
                    } else if (choiceElemName.Equals("node-XY2")) {
                        var node_XY2 = new Node_XY_22b();
                        node_XY2.Decode(reader, false);
                        Set_node_XY2(node_XY2);
                    } else if (choiceElemName.Equals("node-XY3")) {
                        var node_XY3 = new Node_XY_24b();
                        node_XY3.Decode(reader, false);
                        Set_node_XY3(node_XY3);
                    } else if (choiceElemName.Equals("node-XY4")) {
                        var node_XY4 = new Node_XY_26b();
                        node_XY4.Decode(reader, false);
                        Set_node_XY4(node_XY4);
                    } else if (choiceElemName.Equals("node-XY5")) {
                        var node_XY5 = new Node_XY_28b();
                        node_XY5.Decode(reader, false);
                        Set_node_XY5(node_XY5);
                    } else if (choiceElemName.Equals("node-XY6")) {
                        var node_XY6 = new Node_XY_32b();
                        node_XY6.Decode(reader, false);
                        Set_node_XY6(node_XY6);
                    } else if (choiceElemName.Equals("node-LatLon")) {
                        var node_LatLon = new Node_LLmD_64b();
                        node_LatLon.Decode(reader, false);
                        Set_node_LatLon(node_LatLon);
                    } else if (choiceElemName.Equals("regional")) {
                        var regional = new RegionalExtension();
                        regional.Decode(reader, false);
                        Set_regional(regional);
                    } else {
                        throw new Asn1XmlUnexpElemExc(choiceElemName);
                    }

                    // After the alternative the reader must stand on a start or end tag, normally
                    // the wrapper's end tag, before the final Read below.
                    reader.MoveToContent(); // skip over any whitespace
                    if (reader.NodeType != XmlNodeType.Element
                        && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                else {
                    // The reader stood on an end tag, so the wrapper held no alternative.
                    throw new Asn1InvalidChoiceOptionException();
                }
            }
            else {
                // Reached for an empty wrapper such as <NodeOffsetPointXY/>, which holds no
                // alternative.
                throw new Asn1InvalidChoiceOptionException();
            }

            if (!asGroup) {
                // Steps past the wrapper's end tag so the reader ends up after this value. In
                // group mode there is no wrapper to leave.
                reader.Read();
            }
        }


        /// <summary>
        /// A null elemName falls back to "NodeOffsetPointXY". An empty string writes no wrapper at
        /// all, leaving just the alternative element, which is the form Decode reads with asGroup
        /// true. Example: elemName "pt" holding node_XY2 gives &lt;pt&gt; around
        /// &lt;node-XY2&gt;…&lt;/node-XY2&gt;. The level rises and falls only when a wrapper is
        /// written.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) {
                elemName = "NodeOffsetPointXY";
            }

            if (elemName.Length > 0) {
                buffer.EncodeStartElement(elemName);
                buffer.IncrLevel();
            }

            switch (choiceID) {
                case _NODE_XY1:
                    var node_XY1 = (Node_XY_20b)GetElement();
                    // The event carries the underscore name, while the XML element uses the
                    // hyphenated name, as the XML Decode expects.
                    buffer.Context.EventDispatcher.StartElement("node_XY1", -1);
                    node_XY1.Encode(buffer, "node-XY1");
                    buffer.Context.EventDispatcher.EndElement("node_XY1", -1);
                    break;

                case _NODE_XY2:
                    var node_XY2 = (Node_XY_22b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY2", -1);
                    node_XY2.Encode(buffer, "node-XY2");
                    buffer.Context.EventDispatcher.EndElement("node_XY2", -1);
                    break;

                case _NODE_XY3:
                    var node_XY3 = (Node_XY_24b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY3", -1);
                    node_XY3.Encode(buffer, "node-XY3");
                    buffer.Context.EventDispatcher.EndElement("node_XY3", -1);
                    break;

                case _NODE_XY4:
                    var node_XY4 = (Node_XY_26b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY4", -1);
                    node_XY4.Encode(buffer, "node-XY4");
                    buffer.Context.EventDispatcher.EndElement("node_XY4", -1);
                    break;

                case _NODE_XY5:
                    var node_XY5 = (Node_XY_28b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY5", -1);
                    node_XY5.Encode(buffer, "node-XY5");
                    buffer.Context.EventDispatcher.EndElement("node_XY5", -1);
                    break;

                case _NODE_XY6:
                    var node_XY6 = (Node_XY_32b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_XY6", -1);
                    node_XY6.Encode(buffer, "node-XY6");
                    buffer.Context.EventDispatcher.EndElement("node_XY6", -1);
                    break;

                case _NODE_LATLON:
                    var node_LatLon = (Node_LLmD_64b)GetElement();
                    buffer.Context.EventDispatcher.StartElement("node_LatLon", -1);
                    node_LatLon.Encode(buffer, "node-LatLon");
                    buffer.Context.EventDispatcher.EndElement("node_LatLon", -1);
                    break;

                case _REGIONAL:
                    var regional = (RegionalExtension)GetElement();
                    buffer.Context.EventDispatcher.StartElement("regional", -1);
                    regional.Encode(buffer, "regional");
                    buffer.Context.EventDispatcher.EndElement("regional", -1);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }

            if (elemName.Length > 0) {
                buffer.DecrLevel();
                buffer.EncodeEndElement(elemName);
            }
        }


        /// <summary>
        /// Writes the variable name and an opening brace at _level, then has the held element print
        /// itself one level deeper under ElemName, then closes with a brace at _level. With no
        /// element, only the two brace lines appear, such as "pos {" and "}".
        /// </summary>
        public override void Print(System.IO.TextWriter _out, System.String _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(
                _varName + " {");

            if (this.element != null) {
                this.element.Print(_out, ElemName, _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
