/*
 * Holds one location container record and converts it to and from JSON, PER bit buffers and XML,
 * and can also print it as text. The record has three optional members (eventSpeed,
 * eventPositionHeading, roadType), a required traces member and an open extension slot. Every
 * Decode calls Init first, so fields left from an earlier decode are cleared before new input is
 * read. Each codec keeps the same member order: eventSpeed, eventPositionHeading, traces,
 * roadType, then extensions. All decoders, and the JSON and PER encoders, throw
 * Asn1MissingRequiredException when traces is absent or null. GetElementCount, GetElementValue and
 * GetElementName expose the same members by index 0 to 4, so generic runtime code can walk them.
 */
namespace Braroro.Ccam.Etsi.Ts103
{

    using System;
    using System.IO;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    
    /// <summary>
    /// A sequence type whose members can be reached both as public fields and by index; indices 0
    /// to 4 follow the field order below.
    /// </summary>
    public class LocationContainer : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Optional member; null means absent. A null value is left out of JSON and XML output and
        /// clears its PER presence bit.
        /// </summary>
        public Speed eventSpeed;
        public braroro.elvovia.its.etsi.ts.Heading
               eventPositionHeading;
        /// <summary>
        /// Required member. The decoders, and the JSON and PER encoders, throw
        /// Asn1MissingRequiredException when it is missing or null.
        /// </summary>
        public Traces traces;
        public RoadType roadType;
        /// <summary>
        /// Holds whatever the decoders do not match to a named member: unknown JSON members, PER
        /// extension additions and extra XML elements. Each encoder writes it back out, and it
        /// stays null when nothing of this kind was read.
        /// </summary>
        public Asn1OpenExt extElem1;

        public  string AsnTypeName
        {
            get { return "LocationContainer"; }
        }

        /// <summary>
        /// Runs once, before the type is first used, and hands _DENM_PDU_DescriptionsValues._rtkey
        /// and ._licLocation to _SetKey2 and _SetLicLocation.
        /// </summary>
        static LocationContainer()
        {
            _SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Leaves every member null through Init, so the object cannot be encoded until traces is
        /// set.
        /// </summary>
        public  LocationContainer()
        {
            Init();
        }

        /// <summary>
        /// extElem1 is not touched here and stays at its default null.
        /// </summary>
        public  LocationContainer(Speed eventSpeed_,
                                         braroro.elvovia.its.etsi.ts.Heading eventPositionHeading_,
                                         Traces traces_,
                                         RoadType roadType_)
        {
            this.eventSpeed = eventSpeed_;
            this.eventPositionHeading = eventPositionHeading_;
            this.traces = traces_;
            this.roadType = roadType_;
        }

        /// <summary>
        /// Sets only the required member; the optional members stay null and are treated as absent
        /// by every encoder.
        /// </summary>
        public  LocationContainer(Traces traces_)
        {
            this.traces = traces_;
        }

        /// <summary>
        /// Clears all five members. Each Decode calls this first, so a reused instance never keeps
        /// values from an earlier message.
        /// </summary>
        public  void Init()
        {
            eventSpeed = null;
            eventPositionHeading = null;
            traces = null;
            roadType = null;
            extElem1 = null;
        }

        /// <summary>
        /// Five counts the extension slot along with the four named members.
        /// </summary>
        public override int GetElementCount()
        {
            return 5;
        }

        public override Object GetElementValue(int index)
        {
            switch (index)
            {
                case 0:
                    return eventSpeed;
                case 1:
                    return eventPositionHeading;
                case 2:
                    return traces;
                case 3:
                    return roadType;
                case 4:
                    return extElem1;
            }
            // An index outside 0 to 4 yields null rather than an exception.
            return null;
        }

        public override string GetElementName(int index)
        {
            switch (index)
            {
                case 0:
                    return "eventSpeed";
                case 1:
                    return "eventPositionHeading";
                case 2:
                    return "traces";
                case 3:
                    return "roadType";
                case 4:
                    // The extension slot has no member name, so index 4 returns null, the same as
                    // an out-of-range index.
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Reads a JSON object whose members may come in any order. For input
        /// {"traces":...,"roadType":"..."}, the loop reads each name and colon, dispatches on the
        /// name, and stops when no comma follows.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();

            // One flag per named member, indexed 0 to 3 as in GetElementValue. A repeated name
            // raises Asn1SetDuplicateException instead of overwriting the earlier value.
            bool[] seenComponent = new bool[4];

            buffer.ReadCharacter('{');

            // An empty object {} skips the loop, then fails the traces check after the closing
            // brace.
            if (buffer.NextCharacterIsNot('}'))
            {
                for ( ; ; )
                {
                    string elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');

                    if (elemName.Equals("eventSpeed"))
                    {
                        if (seenComponent[0])
                        {
                            throw new Asn1SetDuplicateException("eventSpeed");
                        }
                        seenComponent[0] = true;
                        // A JSON null literal is accepted for an optional member and leaves the
                        // field null, the same as leaving the member out.
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            eventSpeed = new Speed();
                            eventSpeed.Decode(buffer);
                        }
                    
                    }
                    else if (elemName.Equals("eventPositionHeading"))
                    {
                        if (seenComponent[1])
                        {
                            throw new Asn1SetDuplicateException("eventPositionHeading");
                        }
                        seenComponent[1] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            eventPositionHeading = new braroro.elvovia.its.etsi.ts.Heading();
                            eventPositionHeading.Decode(buffer);
                        }
                    
                    }
                    else if (elemName.Equals("traces"))
                    {
                        if (seenComponent[2])
                        {
                            throw new Asn1SetDuplicateException("traces");
                        }
                        seenComponent[2] = true;
                        // Unlike the optional members, traces has no null branch, so whatever
                        // value follows is handed straight to Traces.Decode.
                        traces = new Traces();
                        traces.Decode(buffer);
                    
                    }
                    else if (elemName.Equals("roadType"))
                    {
                        if (seenComponent[3])
                        {
                            throw new Asn1SetDuplicateException("roadType");
                        }
                        seenComponent[3] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            // roadType arrives as a JSON string. ParseJSONValue maps it to an
                            // integer, and ValueOf maps that integer to the RoadType instance.
                            roadType = RoadType.ValueOf(RoadType.ParseJSONValue(buffer.ReadString()));
                        }
                    
                    }
                    else
                    {
                        // Any other member name is treated as an extension. The first one creates
                        // extElem1, and every later one is added to the same object by
                        // DecodeExtension under its own name.
                        if (extElem1 == null)
                        {
                            extElem1 = new Asn1OpenExt();
                        }
                        extElem1.DecodeExtension(buffer, elemName);
                    }
                    // A comma means another member follows. Anything else ends the loop, and
                    // ReadCharacter then demands the closing brace.
                    if (buffer.NextCharacterIs(','))
                    {
                        buffer.ReadCharacter(',');
                    }
                    else
                    {
                        break;
                    }
                }
            }

            buffer.ReadCharacter('}');

            // Checked only after the whole object is read, so traces may sit at any position but
            // must appear.
            if (traces == null)
            {
                throw new Asn1MissingRequiredException("traces");
            }
        }  // decode

        /// <summary>
        /// Writes members in declaration order and skips null optional members. emitComma records
        /// whether something has been written yet, so the first member gets no leading comma.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            bool emitComma = false;

            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (eventSpeed != null)
            {
                outstream.Write('\"');
                outstream.Write("eventSpeed");
                outstream.Write("\":");
                eventSpeed.Encode(outstream);
                emitComma = true;
            }
            if (eventPositionHeading != null)
            {
                if (emitComma)
                {
                    outstream.Write(',');
                    outstream.Indent();
                }
                outstream.Write('\"');
                outstream.Write("eventPositionHeading");
                outstream.Write("\":");
                eventPositionHeading.Encode(outstream);
                emitComma = true;
            }
            // The check comes after the opening brace and any optional members are already in the
            // stream, so a failure leaves partial output behind.
            if (traces == null)
            {
                throw new Asn1MissingRequiredException("traces");
            }
           if (emitComma)
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('\"');
            outstream.Write("traces");
            outstream.Write("\":");
            traces.Encode(outstream);
            emitComma = true;
            // No emitComma test is needed from here on, because traces is always written before
            // roadType and the extension.
            if (roadType != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("roadType");
                outstream.Write("\":");
                roadType.Encode(outstream);
            }
            if (extElem1 != null)
            {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }

            // DecrLevel before the final Indent puts the closing brace back at the outer level,
            // matching the IncrLevel after the opening brace.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }  // encode

        /// <summary>
        /// Reads the PER preamble first: one extension bit, then one presence bit per optional
        /// member. It then decodes the members that are present, always decodes traces, and finally
        /// decodes the extension additions if the extension bit was set.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();

            // This bit order must match Encode(Asn1PerEncodeBuffer): extbit, eventSpeed,
            // eventPositionHeading, roadType. traces is required and so has no presence bit.
            bool extbit = buffer.DecodeBit("extbit");
            bool eventSpeedPresent = buffer.DecodeBit("eventSpeedPresent");
            bool eventPositionHeadingPresent = buffer.DecodeBit("eventPositionHeadingPresent");
            bool roadTypePresent = buffer.DecodeBit("roadTypePresent");

            if (eventSpeedPresent)
            {
                // StartElement and EndElement bracket each member, so listeners on the context's
                // event dispatcher see where each element begins and ends; -1 is passed as the
                // index in every call.
                buffer.Context.EventDispatcher.StartElement("eventSpeed", -1);
                eventSpeed = new Speed();
                eventSpeed.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventSpeed", -1);
            }
            else
            {
                eventSpeed = null;
            }
            if (eventPositionHeadingPresent)
            {
                buffer.Context.EventDispatcher.StartElement("eventPositionHeading", -1);
                eventPositionHeading = new braroro.elvovia.its.etsi.ts.Heading();
                eventPositionHeading.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventPositionHeading", -1);
            }
            else
            {
                eventPositionHeading = null;
            }

            buffer.Context.EventDispatcher.StartElement("traces", -1);
            traces = new Traces();
            traces.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("traces", -1);

            if (roadTypePresent)
            {
                buffer.Context.EventDispatcher.StartElement("roadType", -1);
                // The enumeration is read as an integer by DecodeEnumValue and turned into a
                // RoadType instance by ValueOf.
                int enumVal = (int)RoadType.DecodeEnumValue(buffer);
                roadType = RoadType.ValueOf(enumVal);
                buffer.Context.EventDispatcher.EndElement("roadType", -1);
            }
            else
            {
                roadType = null;
            }
            if (extbit == true)
            {
                // The number of extension additions comes first, followed by one presence bit per
                // addition. For a count of 3 with bits 1, 0, 1, the loop below decodes open types
                // at indices 0 and 2 and stores null at index 1.
                int numExtAdditionGroups = buffer.DecodeSmallLength();
                int extIndex = 0;
                int extBitOffset = buffer.BitOffset;
                bool[] extBits = new bool[numExtAdditionGroups];
                while (extIndex < numExtAdditionGroups)
                {
                    extBits[extIndex++] = buffer.DecodeBit("unknown"); ;
                }

                extIndex = 0;
                // extIndex was just reset to 0, so extElem1 is created whenever at least one
                // addition is announced.
                if (extIndex < numExtAdditionGroups)
                {
                    extElem1 = new Asn1OpenExt();
                    
                    // baseIndex advances for present and absent additions alike, so each addition
                    // keeps its position inside extElem1.
                    int baseIndex=0;
                    while (extIndex < numExtAdditionGroups)
                    {
                        if (extBits[extIndex] == true)
                        {
                        buffer.Context.EventDispatcher.StartElement("...", -1);
                        extElem1.DecodeOpenType(buffer, true, baseIndex++);
                         buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else
                        {
                            extElem1.SetOpenType(null, baseIndex++);
                        }
                        extIndex++;
                    }
                } /* end if extensions present */

                buffer.ByteAlign(); /* resynch after available extended group bits */
            }  
        }  // decode

        /// <summary>
        /// Mirrors the PER decoder: it writes the extension bit and three presence bits, then the
        /// present optional members, the required traces, and finally the extension additions.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // The extension bit is set only when extElem1 holds at least one value, so an empty
            // extElem1 encodes exactly like a null one.
            bool extbit = extElem1 != null &&
                          extElem1.mValue.Count != 0;
            buffer.EncodeBit(extbit, "extbit");
            // Presence bits come straight from null checks, so setting a field to null is how a
            // member is marked absent.
            buffer.EncodeBit(this.eventSpeed != null, null);
            buffer.EncodeBit(this.eventPositionHeading != null, null);
            buffer.EncodeBit(this.roadType != null, null);

            if (this.eventSpeed != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventSpeed", -1);
                this.eventSpeed.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventSpeed", -1);
            }

            if (this.eventPositionHeading != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventPositionHeading", -1);
                this.eventPositionHeading.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventPositionHeading", -1);
            }

            if (this.traces != null)
            {
                buffer.Context.EventDispatcher.StartElement("traces", -1);
                this.traces.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("traces", -1);
            }
            else
            {
                // Thrown only after the preamble and any earlier members have already gone into
                // the buffer.
                throw new Asn1MissingRequiredException("traces");
            }

            if (this.roadType != null)
            {
                buffer.Context.EventDispatcher.StartElement("roadType", -1);
                this.roadType.Encode(buffer);
               buffer.Context.EventDispatcher.EndElement("roadType", -1);
            }
            if (extbit == true)
            {
                int numExtAdditionGroups = 0;
                // Count Ext-Additiongroup(s)
                if (extElem1 != null)
                {
                    numExtAdditionGroups += extElem1.mValue.Count;
                }

                // The count written is extElem1.mValue.Count, which the decoder reads back as
                // numExtAdditionGroups before reading its presence bits.
                buffer.EncodeSmallLength(numExtAdditionGroups);
                /* write extension group presence bits */
                if (extElem1 != null &&
                    extElem1.mValue.Count > 0)
                {
                    // All presence bits go out before any addition value. This matches the
                    // decoder, which reads every bit before decoding the first open type.
                    extElem1.EncodeExtBits(buffer);
                }
                /* write extension group values */
                if (extElem1 != null &&
                    extElem1.mValue.Count > 0)
                {
                    extElem1.Encode(buffer);
                }
            }
        }  // encode

        /// <summary>
        /// Entry point for a whole XML document. It moves the reader to the first node, requires
        /// that node to be a start tag, and decodes it as a standalone element rather than as a
        /// group.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }  // decodeDocument

        /// <summary>
        /// Reads child elements in the fixed order eventSpeed, eventPositionHeading, traces,
        /// roadType, then treats every remaining element as an extension. Unlike the JSON decoder,
        /// an out-of-order or unknown element before traces is rejected. With asGroup false, the
        /// reader starts on the container's own start tag, steps past it here and consumes the end
        /// tag at the end; with asGroup true, it starts on the first child.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();

            // An empty container such as <LocationContainer/> cannot hold the required traces, so
            // it goes straight to the exception in the final else.
            if (asGroup || !reader.IsEmptyElement) {
                String elemName = null;

                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType !=
                            XmlNodeType.Element &&
                        reader.NodeType !=
                            XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }

                // Optional members are matched by local name. The nesting lets
                // eventPositionHeading follow eventSpeed or appear without it, and leaves elemName
                // naming the first element not yet consumed.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    if (elemName.Equals("eventSpeed"))
                    {
                        eventSpeed = new Speed();
                        eventSpeed.Decode(reader, false);
                        // MoveToContent skips whitespace and comments between siblings. The check
                        // that follows allows only another child start tag or the container's end
                        // tag.
                        reader.MoveToContent();
                        if (reader.NodeType !=
                                XmlNodeType.Element &&
                            reader.NodeType !=
                                XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            elemName = reader.LocalName;
                            if (elemName.Equals("eventPositionHeading"))
                            {
                                eventPositionHeading = new braroro.elvovia.its.etsi.ts.Heading();
                                eventPositionHeading.Decode(reader, false);
                                reader.MoveToContent();
                                if (reader.NodeType !=
                                        XmlNodeType.Element &&
                                    reader.NodeType !=
                                        XmlNodeType.EndElement)
                                {
                                    throw new System.Xml.XmlException("tag expected");
                                }
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    elemName = reader.LocalName;
                                }
                            }
                        }
                    }
                    else  // something other than eventSpeed (or nothing)
                    {
                        // If the first child is neither optional member, nothing is consumed and
                        // elemName still names it for the traces check.
                        if (elemName.Equals("eventPositionHeading"))
                        {
                            eventPositionHeading = new braroro.elvovia.its.etsi.ts.Heading();
                            eventPositionHeading.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType !=
                                    XmlNodeType.Element &&
                                reader.NodeType !=
                                    XmlNodeType.EndElement)
                            {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                elemName = reader.LocalName;
                            }
                        }
                    }
                }

                // Landing on an end tag here means traces never appeared. Any element name other
                // than traces at this point is unexpected.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (elemName.Equals("traces"))
                    {
                        traces = new Traces();
                        traces.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType !=
                                XmlNodeType.Element &&
                            reader.NodeType !=
                                XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                {
                    throw new Asn1MissingRequiredException("traces");
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    if (elemName.Equals("roadType"))
                    {
                        // roadType is written as a child element whose local name is the
                        // enumeration identifier, for example <roadType><X/></roadType>. An empty
                        // <roadType/> has no identifier and is rejected.
                        if (reader.IsEmptyElement)
                        {
                            throw new Asn1Exception("unexpected empty element");
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType !=
                                XmlNodeType.Element &&
                            reader.NodeType !=
                                XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            throw new Asn1Exception("empty element content");
                        }
                        String tmpValue1 = reader.LocalName;
                        // The identifier element may be written as <X/> or as <X></X>, but the
                        // second form must contain nothing before its end tag.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            reader.MoveToContent();
                            if (reader.NodeType !=
                                    XmlNodeType.Element &&
                                reader.NodeType !=
                                    XmlNodeType.EndElement)
                            {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new Asn1Exception("non-empty element content");
                            }
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType !=
                                XmlNodeType.Element &&
                            reader.NodeType !=
                                XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new Asn1Exception("end of element content expected");
                        }
                        // Steps past </roadType> before ParseValue converts the identifier, so the
                        // reader then rests on the next sibling or on the container's end tag.
                        reader.Read();
                        int tmpVal96 = RoadType.ParseValue(tmpValue1);
                        roadType = RoadType.ValueOf(tmpVal96);
                        reader.MoveToContent();
                        if (reader.NodeType !=
                                XmlNodeType.Element &&
                            reader.NodeType !=
                                XmlNodeType.EndElement)
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            elemName = reader.LocalName;
                        }
                    }
                }
                // Every element still left before the container's end tag is captured as raw
                // character data and stored in extElem1 at consecutive indices starting from 0.
                int baseIndex=0;

                for ( ; reader.NodeType == XmlNodeType.Element ; )
                {
                    Asn1OpenType tmpExt0 = new Asn1OpenType();
                    tmpExt0.SetCharData(
                        Asn1XmlUtil.CaptureElement(reader,
                            false, false), 3);
                    reader.MoveToContent();
                    if (reader.NodeType !=
                            XmlNodeType.Element &&
                        reader.NodeType !=
                            XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (extElem1 == null)
                    {
                        extElem1 = new Asn1OpenExt();
                    }
                    extElem1.SetOpenType(tmpExt0, baseIndex);
                    baseIndex++;
                }

                // Only the standalone form owns the container's end tag, so only it reads past
                // that tag; in group form the caller does.
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        throw new Asn1XmlUnexpElemExc(
                            reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else
            { 
                throw new Asn1MissingRequiredException("traces");
            }
        }  // Decode

        /// <summary>
        /// Writes the container element with each non-null member as a child in declaration order
        /// and any extension content last. The element is named LocationContainer unless the caller
        /// supplies elemName.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
            {
                elemName = "LocationContainer";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            if (this.eventSpeed != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventSpeed", -1);
                this.eventSpeed.Encode(buffer, "eventSpeed");
                buffer.Context.EventDispatcher.EndElement("eventSpeed", -1);
            }

            if (this.eventPositionHeading != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventPositionHeading", -1);
                this.eventPositionHeading.Encode(buffer, "eventPositionHeading");
                buffer.Context.EventDispatcher.EndElement("eventPositionHeading", -1);
            }

            buffer.Context.EventDispatcher.StartElement("traces", -1);
            this.traces.Encode(buffer, "traces");
            buffer.Context.EventDispatcher.EndElement("traces", -1);

            if (this.roadType != null)
            {
                buffer.Context.EventDispatcher.StartElement("roadType", -1);
                this.roadType.Encode(buffer, "roadType");
                buffer.Context.EventDispatcher.EndElement("roadType", -1);
            }
            // Encode Ext-Additiongroups
            if (extElem1 != null)
            {
                this.extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }  // encode

        /// <summary>
        /// Writes a readable tree: the variable name and an opening brace at _level, each non-null
        /// member one level deeper through its own Print, and a closing brace back at _level.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (this.eventSpeed != null)
            {
                this.eventSpeed.Print(_out, "eventSpeed", _level+1);
            }
            if (this.eventPositionHeading != null)
            {
                this.eventPositionHeading.Print(_out, "eventPositionHeading", _level+1);
            }
            if (this.traces != null)
            {
                this.traces.Print(_out, "traces", _level+1);
            }
            if (this.roadType != null)
            {
                this.roadType.Print(_out, "roadType", _level+1);
            }
            if (this.extElem1 != null)
            {
                String tmpTypeName = this.extElem1.AsnTypeName;
                // A non-empty extension type name is appended in parentheses, giving a label such
                // as extElem1 (Name); otherwise the label is just extElem1.
                if (tmpTypeName != null && !tmpTypeName.Equals(""))
                {
                    tmpTypeName = " (" + tmpTypeName + ")";
                }
                else
                {
                    tmpTypeName = "";
                }
                this.extElem1.Print(_out, "extElem1" + tmpTypeName, _level+1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }  // Print

    }  // LocationContainer

}  // Braroro.Ccam.Etsi.Ts103
