/*
 * Defines two records whose fields are all required: one pairs a POI header with PAM data, the
 * other pairs a road segment of parking lanes with an entrance lane ID and an exit lane ID. Each
 * record converts to and from JSON, PER buffers and XML, and prints as indented text. Every codec
 * method first clears the fields through Init, then handles each element in the order it is
 * declared, handing it to that element type's own Decode or Encode on the same buffer or reader.
 * The JSON decoder is the exception to that order and accepts the members in any order. Decoders
 * throw Asn1MissingRequiredException when an element is still null after reading, and the JSON and
 * PER encoders throw it when they reach a null field. The static constructors pass two values from
 * _PAM_PDU_DescriptionsValues to Asn1Type before either type is first used.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using Com.Garlabex.Asn1.Runtime;
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Parking Availability POI Message
    /// </summary>
    public class ParkingAvailabilityPOIMessage : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// POI Header
        /// </summary>
        public ItsPOIHeader poiHeader;

        /// <summary>
        /// Parking Availability Message (PAM)
        /// </summary>
        public PAMData pamData;

        /// <summary>
        /// Fixed ASN.1 type name, independent of the element names used when encoding.
        /// </summary>
        public string AsnTypeName => "ParkingAvailabilityPOIMessage";

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, and hands
        /// the _rtkey and _licLocation values of _PAM_PDU_DescriptionsValues to Asn1Type.
        /// </summary>
        static ParkingAvailabilityPOIMessage()
        {
            Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Constructor.
        /// Initializes the 2 element(s) to a state of not being present.
        /// </summary>
        public ParkingAvailabilityPOIMessage() { this.Init(); }

        /// <summary>
        /// Constructor.
        /// Initializes the 2 element(s) with user supplied values.
        /// </summary>
        public ParkingAvailabilityPOIMessage(
            ItsPOIHeader poiHeader_,
            PAMData pamData_
        )
        {
            // Stores the given references as they are, without checking them, so a null argument
            // only surfaces later as a missing-required exception from an encoder.
            this.poiHeader = poiHeader_;
            this.pamData = pamData_;
        }

        /// <summary>
        /// Resets both elements to null, which is the "not present" state the decoders test for
        /// after reading; every Decode calls this first, so a reused instance keeps no stale
        /// values.
        /// </summary>
        public void Init() {
            this.poiHeader = null;
            this.pamData = null;
        }

        /// <summary>
        /// Must match the number of cases handled in GetElementValue and GetElementName, because
        /// indexes 0..1 address the elements in declaration order.
        /// </summary>
        public override int GetElementCount() { return 2; }

        /// <summary>
        /// Returns the element at the given position (0 is poiHeader, 1 is pamData); any other
        /// index yields null instead of throwing.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index)
            {
            case 0:
                return this.poiHeader;
            case 1:
                return this.pamData;
            default:
                return null;
            }
        }

        /// <summary>
        /// Gives the name used as the JSON member key and the XML element name for the same index
        /// as GetElementValue.
        /// </summary>
        public override string GetElementName(int index)
        {
            switch (index)
            {
            case 0:
                return "poiHeader";
            case 1:
                return "pamData";
            default:
                return null;
            }
        }

        /// <summary>
        /// Parses a JSON object whose members may come in any order. For example,
        /// {"pamData":…,"poiHeader":…} decodes the same as the reverse order, because each key is
        /// matched by name rather than by position.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // One flag per element, indexed like GetElementValue, which records that a key has
            // already been seen.
            bool[] flags = new bool[2] { false,false };
            string elemName;

            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop, reaches the closing brace and then fails the
            // required check for poiHeader.
            if (buffer.NextCharacterIsNot('}')) {
            for (;;) {
                elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (elemName.Equals("poiHeader")) {
                    // A repeated key, such as a second "poiHeader", throws instead of silently
                    // replacing the first value.
                    if (flags[0]) throw new Asn1SetDuplicateException(elemName);
                    flags[0] = true;
                    poiHeader = new ItsPOIHeader();
                    poiHeader.Decode (buffer);
                }
                else if (elemName.Equals("pamData")) {
                    if (flags[1]) throw new Asn1SetDuplicateException(elemName);
                    flags[1] = true;
                    pamData = new PAMData();
                    pamData.Decode (buffer);
                }
                else throw new Asn1Exception("unexpected elem: " + elemName);
                // A comma means another member follows. Anything else ends the loop, and the
                // closing brace is then required.
                if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
                else break;
            } // for
            }
            buffer.ReadCharacter('}');

            // Presence is checked only after the whole object has been read, so a missing member
            // is reported even when every key present was valid.
            if (this.poiHeader == null)
                throw new Asn1MissingRequiredException("poiHeader");
            if (this.pamData == null)
                throw new Asn1MissingRequiredException("pamData");
        }

        /// <summary>
        /// Writes the members in fixed order, with indentation raised for the body. Each null check
        /// comes after earlier output, so a failure can leave a partly written object in the
        /// stream.
        /// </summary>
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            // Places the first member on a new indented line, and no comma is written before it.
            outstream.Indent();
            if (this.poiHeader == null)
                throw new Asn1MissingRequiredException("poiHeader");
            outstream.Write('"');
            outstream.Write("poiHeader");
            outstream.Write("\":");
            this.poiHeader.Encode (outstream);
            // The comma is written only after this check passes, so a separator is never left
            // dangling in front of a missing member.
            if (this.pamData == null)
                throw new Asn1MissingRequiredException("pamData");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("pamData");
            outstream.Write("\":");
            this.pamData.Encode (outstream);
            // Lowers the level before the final Indent so the closing brace lines up with the
            // opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reads the elements strictly in declaration order with no key or tag to match, so the bit
        /// stream must have been written by an encoder that uses the same order.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            Init();
            // Each nested decode is bracketed by StartElement and EndElement on the buffer's event
            // dispatcher, so listeners see the element boundaries as they are read.
            buffer.Context.EventDispatcher.StartElement("poiHeader", -1);
            this.poiHeader = new ItsPOIHeader();
            this.poiHeader.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement("poiHeader", -1);

            buffer.Context.EventDispatcher.StartElement("pamData", -1);
            this.pamData = new PAMData();
            this.pamData.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement("pamData", -1);
        }

        /// <summary>
        /// Mirrors the PER Decode order exactly. Swapping the two blocks would make streams written
        /// here unreadable by that Decode.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            if (this.poiHeader != null) {
                buffer.Context.EventDispatcher.StartElement("poiHeader", -1);
                this.poiHeader.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("poiHeader", -1);
            }
            else
                throw new Asn1MissingRequiredException("poiHeader");

            if (this.pamData != null) {
                buffer.Context.EventDispatcher.StartElement("pamData", -1);
                this.pamData.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("pamData", -1);
            }
            else
                throw new Asn1MissingRequiredException("pamData");
        }

        /// <summary>
        /// Entry point for a whole XML document. Read advances to the first node and IsStartElement
        /// moves past any non-content nodes, so a document with no root element throws before
        /// decoding starts.
        /// </summary>
        public void DecodeDocument (System.Xml.XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode (reader, false);
        }

        /// <summary>
        /// With asGroup false, the reader must be on this record's own start tag, and the method
        /// consumes everything up to and including the matching end tag. With asGroup true, the
        /// reader must already be on the first child, and the caller handles the enclosing tags.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup
        )
        {
            Init();
            // A self-closing tag such as <ParkingAvailabilityPOIMessage/> has no children, so it
            // is reported as missing the first required element.
            if (!asGroup && reader.IsEmptyElement)
                throw new Asn1MissingRequiredException("poiHeader");

            string elemName = null;

            // move to content or element
            if (!asGroup) {
                // Steps past the start tag, and MoveToContent skips whitespace and comments, so
                // the reader rests on the first child element or on the end tag.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }

            // poiHeader
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Only the local name is compared, so a namespace prefix on the child element does
                // not affect matching.
                elemName = reader.LocalName;
                if (elemName.Equals("poiHeader")) {
                    poiHeader = new ItsPOIHeader();
                    poiHeader.Decode (reader, false);
                    // The child decoder leaves the reader just after its end tag, and this
                    // re-skips whitespace so the next check sees the following element or the
                    // parent's end tag.
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else
                    throw new Asn1XmlUnexpElemExc(elemName);
            }
            else
                throw new Asn1MissingRequiredException("poiHeader");


            // pamData
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                elemName = reader.LocalName;
                if (elemName.Equals("pamData")) {
                    pamData = new PAMData();
                    pamData.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else
                    throw new Asn1XmlUnexpElemExc(elemName);
            }
            else
                throw new Asn1MissingRequiredException("pamData");

            // After both required children, any further element is an extra element and is
            // rejected rather than ignored.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }

                // Consumes this record's end tag, so the caller's reader rests on the node that
                // follows it.
                reader.Read();
            }
        }

        /// <summary>
        /// Writes the record as an XML element named by elemName, or by the type name when elemName
        /// is null. Each child is written as an element named after its field, in declaration
        /// order.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (elemName == null) elemName = "ParkingAvailabilityPOIMessage";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("poiHeader", -1);
            this.poiHeader.Encode(buffer, "poiHeader");
            buffer.Context.EventDispatcher.EndElement("poiHeader", -1);

            buffer.Context.EventDispatcher.StartElement("pamData", -1);
            this.pamData.Encode(buffer, "pamData");
            buffer.Context.EventDispatcher.EndElement("pamData", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints the record as a named, brace-delimited block. Children are indented one level
        /// deeper, and null elements are skipped rather than reported.
        /// </summary>
        public override void Print (TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            // The null checks let a partly built or freshly initialized instance print without
            // throwing, so an empty record prints as only its braces.
            if (this.poiHeader != null)
                this.poiHeader.Print (_out, "poiHeader", _level+1);
            if (this.pamData != null)
                this.pamData.Print (_out, "pamData", _level+1);
            Indent (_out, _level);
            _out.WriteLine("}");
        }
    }

    /// <summary>
    /// POI Digital Map data
    /// </summary>
    public class ParkingDigitalMap : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Digital Map of Parking Lanes
        /// </summary>
        public RoadSegment parkingLanes;

        /// <summary>
        /// Fixed ASN.1 type name, also used as the default XML element name when Encode receives a
        /// null elemName.
        /// </summary>
        public string AsnTypeName => "ParkingDigitalMap";

        /// <summary>
        /// Parking lane to enter parking
        /// </summary>
        public LaneID parkingEntranceLane;

        /// <summary>
        /// Parking lane to exit parking
        /// </summary>
        public LaneID parkingExitLane;

        /// <summary>
        /// Same one-time setup as in the message type, using the same two values of
        /// _PAM_PDU_DescriptionsValues, so either type can be used first.
        /// </summary>
        static ParkingDigitalMap()
        {
            Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Constructor.
        /// Initializes the 3 element(s) to a state of not being present.
        /// </summary>
        public ParkingDigitalMap() { this.Init(); }

        /// <summary>
        /// Constructor.
        /// Initializes the 3 element(s) with user supplied values.
        /// </summary>
        public ParkingDigitalMap(
            braroro.elvovia.its.etsi.ts.RoadSegment parkingLanes_,
            braroro.elvovia.its.etsi.ts.LaneID parkingEntranceLane_,
            braroro.elvovia.its.etsi.ts.LaneID parkingExitLane_
        )
        {
            // Stores the three given references as they are, and a null one is only caught later
            // by the encoders or decoders.
            this.parkingLanes = parkingLanes_;
            this.parkingEntranceLane = parkingEntranceLane_;
            this.parkingExitLane = parkingExitLane_;
        }

        /// <summary>
        /// Constructor.
        /// Initializes the 3 element(s) with user supplied basic subtype values.
        /// </summary>
        public ParkingDigitalMap(
            braroro.elvovia.its.etsi.ts.RoadSegment parkingLanes_,
            long parkingEntranceLane_,
            long parkingExitLane_
        )
        {
            // Convenience form that wraps raw numbers in new LaneID instances. For example, new
            // ParkingDigitalMap(seg, 1, 2) holds LaneID(1) as the entrance and LaneID(2) as the
            // exit, and no range is checked here.
            this.parkingLanes = parkingLanes_;
            this.parkingEntranceLane = new braroro.elvovia.its.etsi.ts.LaneID(parkingEntranceLane_);
            this.parkingExitLane = new braroro.elvovia.its.etsi.ts.LaneID(parkingExitLane_);
        }

        /// <summary>
        /// Clears all three elements so the post-decode presence checks can tell that a value was
        /// actually read.
        /// </summary>
        public void Init() {
            this.parkingLanes = null;
            this.parkingEntranceLane = null;
            this.parkingExitLane = null;
        }

        /// <summary>
        /// Three elements, addressed by indexes 0..2 in GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount() { return 3; }

        public override Object GetElementValue(int index)
        {
            switch (index)
            {
            case 0:
                return this.parkingLanes;
            case 1:
                return this.parkingEntranceLane;
            case 2:
                return this.parkingExitLane;
            default:
                return null;
            }
        }

        public override string GetElementName(int index)
        {
            switch (index)
            {
            case 0:
                return "parkingLanes";
            case 1:
                return "parkingEntranceLane";
            case 2:
                return "parkingExitLane";
            default:
                return null;
            }
        }

        /// <summary>
        /// Same name-matched JSON parsing as the message type, but over three keys. An unknown key
        /// throws, and the members may arrive in any order.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // Flags 0, 1 and 2 track parkingLanes, parkingEntranceLane and parkingExitLane, in
            // that order.
            bool[] flags = new bool[3] { false,false,false };
            string elemName;

            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
            for (;;) {
                elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (elemName.Equals("parkingLanes")) {
                    if (flags[0]) throw new Asn1SetDuplicateException(elemName);
                    flags[0] = true;
                    this.parkingLanes = new RoadSegment();
                    parkingLanes.Decode (buffer);
                }
                else if (elemName.Equals("parkingEntranceLane")) {
                    if (flags[1]) throw new Asn1SetDuplicateException(elemName);
                    flags[1] = true;
                    this.parkingEntranceLane = new LaneID();
                    parkingEntranceLane.Decode (buffer);
                }
                else if (elemName.Equals("parkingExitLane")) {
                    if (flags[2]) throw new Asn1SetDuplicateException(elemName);
                    flags[2] = true;
                    this.parkingExitLane = new LaneID();
                    parkingExitLane.Decode (buffer);
                }
                else throw new Asn1Exception("unexpected elem: " + elemName);
                if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
                else break;
            } // for
            }
            // The closing brace must follow the last member. Only after it is read are the three
            // required checks made, in declaration order, so with several members absent the first
            // absent one in that order is named.
            buffer.ReadCharacter('}');

            if (this.parkingLanes == null)
                throw new Asn1MissingRequiredException("parkingLanes");
            if (this.parkingEntranceLane == null)
                throw new Asn1MissingRequiredException("parkingEntranceLane");
            if (this.parkingExitLane == null)
                throw new Asn1MissingRequiredException("parkingExitLane");
        }

        /// <summary>
        /// Writes the three members in declaration order, with commas before the second and third.
        /// A null field throws after the earlier members have already been written to the stream.
        /// </summary>
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (this.parkingLanes == null)
                throw new Asn1MissingRequiredException("parkingLanes");
            outstream.Write('"');
            outstream.Write("parkingLanes");
            outstream.Write("\":");
            this.parkingLanes.Encode (outstream);
            if (this.parkingEntranceLane == null)
                throw new Asn1MissingRequiredException("parkingEntranceLane");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("parkingEntranceLane");
            outstream.Write("\":");
            this.parkingEntranceLane.Encode (outstream);
            if (this.parkingExitLane == null)
                throw new Asn1MissingRequiredException("parkingExitLane");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("parkingExitLane");
            outstream.Write("\":");
            this.parkingExitLane.Encode (outstream);
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Decodes the lane map, then the entrance lane ID, then the exit lane ID. The two LaneID
        /// values are told apart only by their position in the stream.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            Init();
            buffer.Context.EventDispatcher.StartElement("parkingLanes", -1);
            this.parkingLanes = new RoadSegment();
            this.parkingLanes.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement("parkingLanes", -1);

            buffer.Context.EventDispatcher.StartElement("parkingEntranceLane", -1);
            this.parkingEntranceLane = new LaneID();
            this.parkingEntranceLane.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement("parkingEntranceLane", -1);

            buffer.Context.EventDispatcher.StartElement("parkingExitLane", -1);
            this.parkingExitLane = new LaneID();
            this.parkingExitLane.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement("parkingExitLane", -1);
        }

        /// <summary>
        /// Each element is checked and encoded in turn, so a null exit lane throws only after the
        /// first two elements have already been written to the buffer.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            if (this.parkingLanes != null) {
                buffer.Context.EventDispatcher.StartElement("parkingLanes", -1);
                this.parkingLanes.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("parkingLanes", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingLanes");

            if (this.parkingEntranceLane != null) {
                buffer.Context.EventDispatcher.StartElement("parkingEntranceLane", -1);
                this.parkingEntranceLane.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("parkingEntranceLane", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingEntranceLane");

            if (this.parkingExitLane != null) {
                buffer.Context.EventDispatcher.StartElement("parkingExitLane", -1);
                this.parkingExitLane.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement("parkingExitLane", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingExitLane");
        }

        /// <summary>
        /// Same document entry logic as the message type: reach the root start tag, then decode it
        /// as a standalone element.
        /// </summary>
        public void DecodeDocument (System.Xml.XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode (reader, false);
        }

        /// <summary>
        /// Expects the child elements in exactly the declared order. An out-of-order child, such as
        /// parkingExitLane appearing before parkingEntranceLane, throws an unexpected-element
        /// exception instead of being matched by name.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup
        )
        {
            Init();
            // An empty root element means no children at all, so it is reported as missing
            // parkingLanes, the first required element.
            if (!asGroup && reader.IsEmptyElement)
                throw new Asn1MissingRequiredException("parkingLanes");

            string elemName = null;

            // move to content or element
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }

            // parkingLanes
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                elemName = reader.LocalName;
                if (elemName.Equals("parkingLanes")) {
                    parkingLanes = new RoadSegment();
                    parkingLanes.Decode (reader, false);
                    // Positions the reader on the next tag so the entrance-lane check can test its
                    // name.
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else
                    throw new Asn1XmlUnexpElemExc(elemName);
            }
            else
                throw new Asn1MissingRequiredException("parkingLanes");


            // parkingEntranceLane
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                elemName = reader.LocalName;
                if (elemName.Equals("parkingEntranceLane")) {
                    parkingEntranceLane = new LaneID();
                    parkingEntranceLane.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else
                    throw new Asn1XmlUnexpElemExc(elemName);
            }
            else
                throw new Asn1MissingRequiredException("parkingEntranceLane");


            // parkingExitLane
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                elemName = reader.LocalName;
                if (elemName.Equals("parkingExitLane")) {
                    parkingExitLane = new LaneID();
                    parkingExitLane.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else
                    throw new Asn1XmlUnexpElemExc(elemName);
            }
            else
                throw new Asn1MissingRequiredException("parkingExitLane");

            // Rejects a fourth child element, then consumes the record's end tag when this record
            // owns its tags.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }

                // Leaves the reader after the end tag, matching how the parent's own child
                // decoders expect to find it.
                reader.Read();
            }
        }

        /// <summary>
        /// Writes the three fields as child elements under elemName. The surrounding StartElement
        /// and EndElement calls report each child to the dispatcher, as the PER encoder does.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (elemName == null) elemName = "ParkingDigitalMap";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("parkingLanes", -1);
            this.parkingLanes.Encode(buffer, "parkingLanes");
            buffer.Context.EventDispatcher.EndElement("parkingLanes", -1);

            buffer.Context.EventDispatcher.StartElement("parkingEntranceLane", -1);
            this.parkingEntranceLane.Encode(buffer, "parkingEntranceLane");
            buffer.Context.EventDispatcher.EndElement("parkingEntranceLane", -1);

            buffer.Context.EventDispatcher.StartElement("parkingExitLane", -1);
            this.parkingExitLane.Encode(buffer, "parkingExitLane");
            buffer.Context.EventDispatcher.EndElement("parkingExitLane", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints each present element under the variable name, with one extra indent level, in
        /// declaration order.
        /// </summary>
        public override void Print (TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (this.parkingLanes != null)
                this.parkingLanes.Print (_out, "parkingLanes", _level+1);
            if (this.parkingEntranceLane != null)
                this.parkingEntranceLane.Print (_out, "parkingEntranceLane", _level+1);
            if (this.parkingExitLane != null)
                this.parkingExitLane.Print (_out, "parkingExitLane", _level+1);
            Indent (_out, _level);
            _out.WriteLine("}");
        }
    }
}
