/*
 * Defines two ASN.1 types as runtime classes that encode and decode themselves in JSON, PER and
 * XER, and print themselves as indented text. SituationContainer is a sequence with two required
 * members (informationQuality, eventType), two optional members (linkedCause, eventHistory) and an
 * extension holder, extElem1. Its encoders write the members in that fixed order, treat a null
 * optional member as absent, and throw when a required member is null. Its decoders call Init
 * first, then fill the fields and send unrecognised or extension content into extElem1.
 * SlowVehicleSubCauseCode is an integer limited to 0..255; it checks that range itself on the JSON
 * and XER paths and passes the bounds to the base methods for PER.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
    namespace Braroro.Ccam.Etsi.Ts103
    {
    // ---------------------------------------------------------
    //
    // SituationContainer
    //
    // ---------------------------------------------------------
    public class SituationContainer : Asn1Seq, Asn1XerDecodeMethod
    {
        // **** local variables and class data ****
        public InformationQuality informationQuality;
        /// <summary>
        /// Required like informationQuality: every encoder and decoder throws
        /// Asn1MissingRequiredException when it is absent, except the XER encoder, which
        /// dereferences it directly and so needs it set beforehand.
        /// </summary>
        public CauseCode eventType;
        /// <summary>
        /// Optional: null means absent, so encoders skip it and the PER preamble writes its
        /// presence bit as false.
        /// </summary>
        public CauseCode linkedCause;
        /// <summary>
        /// Optional in the same way as linkedCause; its PER presence bit is the third bit of the
        /// preamble.
        /// </summary>
        public EventHistory eventHistory;
        /// <summary>
        /// Holds extension additions and, for JSON, members with unknown names. The PER encoder
        /// treats a null holder and an empty one alike, as no extensions.
        /// </summary>
        public Asn1OpenExt extElem1;

        public string AsnTypeName
        {
            get	{ return "SituationContainer"; }
        }
        
        /// <summary>
        /// Runs once, before the type is first used, and passes the two values from
        /// _DENM_PDU_DescriptionsValues to _SetKey2 and _SetLicLocation.
        /// </summary>
        static SituationContainer() {
            _SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
        }

        // **** Constructor ****
        
        public SituationContainer() { 
            // All five fields start as null, so a default instance cannot be encoded until both
            // required members are set.
            Init();
        }

        // ********** Init **********

        public SituationContainer(
              InformationQuality informationQuality_
            , CauseCode eventType_
            , CauseCode linkedCause_
            , EventHistory eventHistory_
        ) {
            // Stores the given references without null checks, and extElem1 keeps its default of
            // null; a null required argument only surfaces as an exception at encode time.
            this.informationQuality = informationQuality_;
            this.eventType = eventType_;
            this.linkedCause = linkedCause_;
            this.eventHistory = eventHistory_;
        }

        // ********** Init **********

        public SituationContainer(
              InformationQuality informationQuality_
            , CauseCode eventType_
        ) {
            // Leaves linkedCause and eventHistory null, so encoders omit both and the PER presence
            // bits are written as false.
            this.informationQuality = informationQuality_;
            this.eventType = eventType_;
        }

        // ********** Init **********

        public SituationContainer(
              long informationQuality_
            , CauseCode eventType_
            , CauseCode linkedCause_
            , EventHistory eventHistory_
        ) {
            // Wraps the raw number in a new InformationQuality; any range check is left to that
            // type's own encode and decode methods.
            this.informationQuality = new InformationQuality(informationQuality_);
            this.eventType = eventType_;
            this.linkedCause = linkedCause_;
            this.eventHistory = eventHistory_;
        }

        // ********** Init **********

        public SituationContainer(
              long informationQuality_
            , CauseCode eventType_
        ) {
            this.informationQuality = new InformationQuality(informationQuality_);
            this.eventType = eventType_;
        }


        // ********** Init **********

        public void Init() {

            // Every decoder calls this first, so a reused instance never keeps members, extensions
            // included, from earlier contents.
            this.informationQuality = null;
            this.eventType = null;
            this.linkedCause = null;
            this.eventHistory = null;
            this.extElem1 = null;
        }

        // ********** GetElementCount **********

        public override int GetElementCount() {
         // Five slots: the four named members plus the extension holder at index 4, matching the
         // indexes used by GetElementValue and GetElementName.
         return 5;
        }

        public override object GetElementValue(int index) {
            switch(index) {
            case 0: return informationQuality;
            case 1: return eventType;
            case 2: return linkedCause;
            case 3: return eventHistory;
            case 4: return extElem1;
            default: return null;
            }
        }

        public override string GetElementName(int index) {
            switch(index) {
            case 0: return "informationQuality";
            case 1: return "eventType";
            case 2: return "linkedCause";
            case 3: return "eventHistory";
            // The extension slot has no member name, so index 4 returns null just as an index out
            // of range does.
            case 4: return null;
            default: return null;
            }
        }

        // ********** Decode **********

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            // flag records which of the four known members have been read, in declaration order;
            // unknown names are not tracked, so they may repeat and all go to extElem1.
            string varname;
            Init();
            bool[] flag = new bool[4];

            // For an empty object "{}" the loop is skipped, the closing brace is read, and the
            // required check then throws for informationQuality.
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                while (true) {
                    varname = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (varname.Equals("informationQuality")) {
                        if (flag[0]) {
                            throw new Asn1SetDuplicateException("informationQuality");
                        }
                        flag[0] = true;
                        informationQuality = new InformationQuality();
                        informationQuality.Decode(buffer);
                    }
                    else if (varname.Equals("eventType")) {
                        if (flag[1]) {
                            throw new Asn1SetDuplicateException("eventType");
                        }
                        flag[1] = true;
                        eventType = new CauseCode();
                        eventType.Decode(buffer);
                    }
                    else if (varname.Equals("linkedCause")) {
                    if (flag[2]) {
                       throw new Asn1SetDuplicateException("linkedCause");
                    }
                    flag[2] = true;
                    // A JSON null for this optional member is consumed and leaves the field null.
                    // The flag is still set, so a second "linkedCause" key throws as a duplicate.
                    if( buffer.NextCharacterIs('n') ) {
                     buffer.ReadNull();
                    }
                    else {
                    linkedCause = new CauseCode();
                    linkedCause.Decode(buffer);
                    }

                    }
                    else if (varname.Equals("eventHistory")) {
                    if (flag[3]) {
                       throw new Asn1SetDuplicateException("eventHistory");
                    }
                    flag[3] = true;
                    // Same null handling as linkedCause: for example, "eventHistory": null leaves
                    // eventHistory null, and the encoder later omits it.
                    if( buffer.NextCharacterIs('n') ) {
                     buffer.ReadNull();
                    }
                    else {
                    eventHistory = new EventHistory();
                    eventHistory.Decode(buffer);
                    }

                    }
                    else {
                        // Created on the first unknown name only; DecodeExtension receives the
                        // name so the member can be kept under it.
                        if (extElem1 == null) {
                            extElem1 = new Asn1OpenExt();
                        }
                        extElem1.DecodeExtension(buffer, varname);
                    }
                    // The loop goes on only while a comma follows a value; any other character
                    // ends it, and the closing brace must come next.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                    } else break;
                }
            }
            buffer.ReadCharacter('}');

            // The required checks run after the whole object has been read, so members may arrive
            // in any order but must all be present.
            if (informationQuality == null) {
                throw new Asn1MissingRequiredException("informationQuality");
            }
            if (eventType == null) {
                throw new Asn1MissingRequiredException("eventType");
            }
        }

        // ********** Encode **********

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Required members are checked while writing, so an exception leaves a partly written
            // object in the stream.
            outstream.Write('{');
            outstream.IncrLevel();

            outstream.Indent();
         if (informationQuality == null) {
            throw new Asn1MissingRequiredException("informationQuality");
         }
         outstream.Write('"');
            outstream.Write("informationQuality");
            outstream.Write("\":");
            informationQuality.Encode(outstream);

         if (eventType == null) {
            throw new Asn1MissingRequiredException("eventType");
         }
         // informationQuality is always written first, so every later member is preceded by a
         // comma and never by a leading one.
         outstream.Write(',');

            outstream.Indent();
         outstream.Write('"');
            outstream.Write("eventType");
            outstream.Write("\":");
            eventType.Encode(outstream);

         // An absent optional member writes neither its key nor its comma.
         if( linkedCause != null ) {
            outstream.Write(',');

            outstream.Indent();
         outstream.Write('"');
            outstream.Write("linkedCause");
            outstream.Write("\":");
            linkedCause.Encode(outstream);
         }
         if( eventHistory != null ) {
            outstream.Write(',');

            outstream.Indent();
         outstream.Write('"');
            outstream.Write("eventHistory");
            outstream.Write("\":");
            eventHistory.Encode(outstream);
         }
            // The extension holder is written whenever it is non-null, after a comma like the
            // named members.
            if (extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }

            // The level goes down before the final indent so that the closing brace lines up with
            // the line of the opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        // ********** Decode **********

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The preamble is three bits: the extension flag, then presence of linkedCause, then
            // presence of eventHistory. This order must match the three EncodeBit calls in the PER
            // encoder.
            Init();
            bool extbit = buffer.DecodeBit("extbit");
            bool linkedCausePresent = buffer.DecodeBit("linkedCausePresent");
            bool eventHistoryPresent = buffer.DecodeBit("eventHistoryPresent");

            // Required members carry no presence bit and are decoded unconditionally, in
            // declaration order.
            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            informationQuality = new InformationQuality();
            informationQuality.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);

            buffer.Context.EventDispatcher.StartElement("eventType", -1);
            eventType = new CauseCode();
            eventType.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventType", -1);

            // When the presence bit is false the field is set to null and nothing is read for it.
            if (linkedCausePresent) {
            buffer.Context.EventDispatcher.StartElement("linkedCause", -1);
            linkedCause = new CauseCode();
            linkedCause.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("linkedCause", -1);
            } else linkedCause = null;

            if (eventHistoryPresent) {
            buffer.Context.EventDispatcher.StartElement("eventHistory", -1);
            eventHistory = new EventHistory();
            eventHistory.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventHistory", -1);
            } else eventHistory = null;

            // The extension part is a count, then one presence bit per addition, then each present
            // addition as an open type. For example, count 3 with bits 1,0,1 decodes slots 0 and
            // 2, while slot 1 is stored as null, keeping the positions.
            if (extbit) {
                int extbitcount = buffer.DecodeSmallLength();
                int extbitindex = 0;
                int extbitstart = buffer.BitOffset;
                // Decode extension flag array
                bool[] extbit1 = new bool[extbitcount];
                while (extbitindex < extbitcount) {
                    extbit1[extbitindex++] = buffer.DecodeBit("unknown");
                }
                extbitindex = 0;
            // extbitindex was just reset to zero, so this holds whenever the count is positive.
            if (extbitindex < extbitcount) {
                extElem1 = new Asn1OpenExt();
                int unknownextbitindex = 0;
                while (extbitindex < extbitcount) {
                    if (extbit1[extbitindex]) {
                        buffer.Context.EventDispatcher.StartElement("...", -1);
                        extElem1.DecodeOpenType(buffer, true, unknownextbitindex++);
                        buffer.Context.EventDispatcher.EndElement("...", -1);
                    }
                    else extElem1.SetOpenType(null, unknownextbitindex++);
                    extbitindex++;
                }
            }
            // Alignment happens only when the extension flag was set, after the last extension
            // value has been read.
            buffer.ByteAlign();
            }
        }

        // ********** Encode **********

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // The flag is true only when extElem1 holds at least one entry, so a non-null empty
            // holder encodes as having no extensions.
            bool extbit = extElem1 != null && extElem1.mValue.Count != 0;
            buffer.EncodeBit(extbit, "extbit");
            // The presence bits are written before any member value; the decoder depends on this
            // layout.
            buffer.EncodeBit(linkedCause != null, null);
            buffer.EncodeBit(eventHistory != null, null);

            // A missing required member throws after the preamble bits have already been written
            // to the buffer.
            if (informationQuality != null) {
            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            informationQuality.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
            } else {
                throw new Asn1MissingRequiredException("informationQuality");
            }

            if (eventType != null) {
            buffer.Context.EventDispatcher.StartElement("eventType", -1);
            eventType.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventType", -1);
            } else {
                throw new Asn1MissingRequiredException("eventType");
            }
            if (linkedCause != null) {
            buffer.Context.EventDispatcher.StartElement("linkedCause", -1);
            linkedCause.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("linkedCause", -1);
            }
            if (eventHistory != null) {
            buffer.Context.EventDispatcher.StartElement("eventHistory", -1);
            eventHistory.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventHistory", -1);
            }
            // Mirrors the decoder: the count of entries, then one presence bit per entry via
            // EncodeExtBits, then the entries themselves.
            if ( extbit == true ) {
                int extbitcount = 0;
            if (extElem1 != null) {
                extbitcount += extElem1.mValue.Count;
            }
            buffer.EncodeSmallLength(extbitcount);
            // Encode extension bits
            if (extElem1 != null && extElem1.mValue.Count > 0) {
                extElem1.EncodeExtBits(buffer);
            }

            if (extElem1 != null && extElem1.mValue.Count > 0) {
                extElem1.Encode(buffer);
            }

            }
        }

        // ********** Decode **********

        public void DecodeDocument(XmlReader reader)
        {
         // IsStartElement moves past whitespace and declarations to the first content node before
         // testing it; the root element is then decoded as a non-group, so its own tags are
         // consumed.
         reader.Read();
         if (!reader.IsStartElement()) {
       throw new Asn1Exception("start tag expected");
         }
         Decode(reader, false);
        }


        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();

            // An empty wrapper such as an element with no children cannot contain the first
            // required member, so it is rejected at once.
            if (!asGroup && reader.IsEmptyElement) {
               throw new Asn1MissingRequiredException("informationQuality");
            }

            String localName = null;
            // With asGroup false the reader sits on the wrapper's start tag and steps inside; with
            // asGroup true it is already on the first member.
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            // Members must come in schema order: any element other than informationQuality in
            // first place throws as unexpected.
            if (reader.NodeType == XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("informationQuality")) {
                    informationQuality = new InformationQuality();
                    informationQuality.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                } else {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            } else {
                throw new Asn1MissingRequiredException("informationQuality");
            }
            if (reader.NodeType == XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("eventType")) {
                    eventType = new CauseCode();
                    eventType.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                } else {
                    throw new Asn1XmlUnexpElemExc(localName);
                }
            } else {
                throw new Asn1MissingRequiredException("eventType");
            }
            // Both optional members are looked for in order. localName is refreshed only when the
            // next node is an element, so after linkedCause followed by an end tag the name stays
            // "linkedCause" and the eventHistory test fails.
            if (reader.NodeType == XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("linkedCause")) {
                linkedCause = new CauseCode();
                linkedCause.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (reader.NodeType == XmlNodeType.Element) {
                    localName = reader.LocalName;
                }
                }
            // When linkedCause is absent, localName still holds the current element's name from
            // the check above, so eventHistory can come right after eventType.
            if (localName.Equals("eventHistory")) {
                eventHistory = new EventHistory();
                eventHistory.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (reader.NodeType == XmlNodeType.Element) {
                    localName = reader.LocalName;
                }
                }
            }
            /* peek ahead to look for extension additions */
            int extindex = 0;
            // Each remaining child element is captured whole as character data into its own open
            // type and stored at increasing indexes 0, 1, 2 in extElem1.
            while (reader.NodeType == XmlNodeType.Element) {
                Asn1OpenType etmpelem = new Asn1OpenType();
                etmpelem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (extElem1 == null) {
                    extElem1 = new Asn1OpenExt();
                }
                extElem1.SetOpenType(etmpelem, extindex);
                extindex++;
            } /* while */

            // For a non-group decode the loop above has stopped on a non-element node, and Read
            // consumes the wrapper's end tag.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
            return;
        }


        // ********** Encode **********

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // A null element name falls back to the type name, so a top-level encode still gets a
            // tag.
            if (elemName == null) {
                elemName = "SituationContainer";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            // Both required members are dereferenced without checks, so they must be set before
            // this is called.
            informationQuality.Encode(buffer, "informationQuality");
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
            buffer.Context.EventDispatcher.StartElement("eventType", -1);
            eventType.Encode(buffer, "eventType");
            buffer.Context.EventDispatcher.EndElement("eventType", -1);
            if (linkedCause != null) {
            buffer.Context.EventDispatcher.StartElement("linkedCause", -1);
            linkedCause.Encode(buffer, "linkedCause");
            buffer.Context.EventDispatcher.EndElement("linkedCause", -1);
            }
            if (eventHistory != null) {
            buffer.Context.EventDispatcher.StartElement("eventHistory", -1);
            eventHistory.Encode(buffer, "eventHistory");
            buffer.Context.EventDispatcher.EndElement("eventHistory", -1);
            }
            // Unlike the PER encoder, this writes extensions for any non-null holder, even an
            // empty one.
            if (extElem1 != null) {
                extElem1.Encode(buffer);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        // ********** Print **********

        public override void Print(TextWriter _out, string _varName, int _level) {
            // Writes one line for the opening brace, then each present member one level deeper;
            // absent members are skipped rather than printed as null.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (informationQuality != null) {
            informationQuality.Print(_out, "informationQuality", _level +1);
            }
            if (eventType != null) {
            eventType.Print(_out, "eventType", _level +1);
            }
            if (linkedCause != null) {
            linkedCause.Print(_out, "linkedCause", _level +1);
            }
            if (eventHistory != null) {
            eventHistory.Print(_out, "eventHistory", _level +1);
            }
            if (extElem1 != null) {
                // The extension label carries its type name in parentheses when there is one, e.g.
                // a type name Foo gives "extElem1 (Foo)"; otherwise the label is just "extElem1".
                string typeName = extElem1.AsnTypeName;
                if (typeName != null && !typeName.Equals("")) {
                    typeName = " (" + typeName + ")";
                } else {
                    typeName = "";
                }
                extElem1.Print(_out, "extElem1" + typeName, _level + 1);
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
    // ************** End SituationContainer **************


    // ---------------------------------------------------------
    // * SlowVehicleSubCauseCode
    //
    //  * * * * * * * * * * * * * * * * * * * * * * * * * * * * 
    // Permissible SlowVehicleSubCauseCode enumerated value names
    // * * * * * * * * * * * * * * * * * * * * * * * * * * * * 
    //          unavailable
    //          maintenanceVehicle
    //          vehiclesSlowingToLookAtAccident
    //          abnormalLoad
    //          abnormalWideLoad
    //          convoy
    //          snowplough
    //          deicing
    //          saltingVehicles
    //
    // ---------------------------------------------------------
    public class SlowVehicleSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
        // **** local variables and class data ****

        public const int unavailable = 0;
        /// <summary>
        /// The named values run from 0 to 8, but the accepted range is 0..255, so unnamed values
        /// above 8 are still valid.
        /// </summary>
        public const int maintenanceVehicle = 1;
        public const int vehiclesSlowingToLookAtAccident = 2;
        public const int abnormalLoad = 3;
        public const int abnormalWideLoad = 4;
        public const int convoy = 5;
        public const int snowplough = 6;
        public const int deicing = 7;
        public const int saltingVehicles = 8;

        public string AsnTypeName
        {
            get	{ return "SlowVehicleSubCauseCode"; }
        }
        
        /// <summary>
        /// Runs once before first use; unlike SituationContainer it takes its two values from
        /// _ITS_ContainerValues.
        /// </summary>
        static SlowVehicleSubCauseCode() {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        // **** Constructors ****
        
        public SlowVehicleSubCauseCode() { }
        public SlowVehicleSubCauseCode(long value_) : base (value_) {}


        // ********** Decode **********

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            // The base class reads the number, and the range is checked afterwards: for example,
            // 300 throws Asn1ConsVioException, while 8 is accepted.
            base.Decode(buffer);
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        // ********** Encode **********

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Checking before the base writes means nothing reaches the stream for a value out of
            // range.
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }

        // ********** Decode **********

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The bounds are passed to the base decoder, which reads the value as a constrained
            // whole number in 0..255.
            base.Decode(buffer,0,255);
        }

        // ********** Encode **********

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // Same bounds as the decoder, so values written here read back unchanged.
            base.Encode(buffer,0,255);
        }

        // ********** Decode **********

        public void DecodeDocument(XmlReader reader)
        {
         reader.Read();
         if (!reader.IsStartElement()) {
       throw new Asn1Exception("start tag expected");
         }
         Decode(reader, false);
        }


        public void Decode(XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString consumes the whole element, end tag included, and returns
            // its text; DecodeXER parses that text before the range check.
            String strval = reader.ReadElementContentAsString();
            DecodeXER(strval,null);
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }


        // ********** Encode **********

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // Validated before the base writes the element, so a value out of range leaves the
            // encoder untouched.
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer,elemName);
        }
    }
    // ************** End SlowVehicleSubCauseCode **************


} // namespace Braroro.Ccam.Etsi.Ts103
