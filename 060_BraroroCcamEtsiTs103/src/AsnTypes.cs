/*
 * Defines two ASN.1 sequences: PAM, with a header and a pam message, and PAMData, with facility
 * information, a digital map and parking slots. Each type can encode and decode itself as JSON,
 * PER and XML/XER, and can print itself as indented text. Every component of both sequences is
 * mandatory, so decoding fails with Asn1MissingRequiredException when one is absent. Each Decode
 * first calls Init to clear the fields, then creates a fresh child object for each component and
 * hands it the same buffer or reader, so the shared input position moves through the children in
 * declaration order. Encoders write components in the same fixed order their decoders read them.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 
{

    /// <summary>
    /// A sequence of two required components that generic runtime code reaches through the index
    /// accessors, where index 0 is header and index 1 is pam.
    /// </summary>
    public class PAM :  Asn1Seq, Asn1XerDecodeMethod {

        /* Sequence elements */

        public ItsPduHeader header;

        /// <summary>
        /// Stays null until it is assigned or decoded; Print skips it when null, but encoding needs
        /// it set.
        /// </summary>
        public ParkingAvailabilityPOIMessage pam;
        /// <summary>
        /// Returns the same literal that Encode(Asn1XerEncoder, string) uses as the default element
        /// name.
        /// </summary>
        public string AsnTypeName { get { return "PAM"; } }

        /// <summary>
        /// Runs once, before the first instance is built or a static member is used. It passes the
        /// _rtkey and _licLocation values of _PAM_PDU_DescriptionsValues to Asn1Type; PAMData's
        /// static constructor passes the same two values.
        /// </summary>
        static PAM() {
            Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Leaves both components null, so a caller must fill them, or run a Decode, before any
        /// encode succeeds.
        /// </summary>
        public PAM()  {
            Init();
        }

        /// <summary>
        /// Stores the given references as they are, with no null check; a null argument only
        /// surfaces later, when the object is encoded.
        /// </summary>
        public PAM(ItsPduHeader header_, ParkingAvailabilityPOIMessage pam_)  {
            header = header_;
            pam = pam_;
        }

        /// <summary>
        /// Every Decode overload calls this first, so an instance reused for a second decode never
        /// keeps a component left over from the previous input.
        /// </summary>
        public void Init() {
            header = null;
            pam = null;
        }

        public override int GetElementCount() { return 2; }

        /// <summary>
        /// Any index outside 0 and 1, including a negative one, returns null rather than throwing;
        /// GetElementName follows the same mapping.
        /// </summary>
        public override Object GetElementValue(int index) {
            switch (index) {
            case 0: return header;
            case 1: return pam;
            default: return null;
            }
        }

        public override String GetElementName(int index) {
            switch (index) {
            case 0: return "header";
            case 1: return "pam";
            default: return null;
            }
        }

        /// <summary>
        /// Reads a JSON object whose members may appear in any order. For example,
        /// {"pam":{…},"header":{…}} decodes pam first and then header, and is accepted.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)  {
            Init();
            // Slot i becomes true once member i has been read (0 for header, 1 for pam), which is
            // how a repeated member name is detected.
            bool[] root_opts = new bool[2];

            buffer.ReadCharacter('{');

            // An empty object {} skips the loop, reaches the closing brace and then fails the
            // header requirement check.
            if (buffer.NextCharacterIsNot('}')) {
                do {
                    string nm = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (nm.Equals("header")) {
                        // A second "header" key in the same object throws here instead of silently
                        // replacing the first value.
                        if (root_opts[0])
                            throw new Asn1SetDuplicateException(nm);
                        root_opts[0] = true;
                        header = new ItsPduHeader();
                        ((Asn1Type)header).Decode(buffer);
                    }
                    else if (nm.Equals("pam")) {
                        if (root_opts[1])
                            throw new Asn1SetDuplicateException(nm);
                        root_opts[1] = true;
                        pam = new ParkingAvailabilityPOIMessage();
                        ((Asn1Type)pam).Decode(buffer);
                    }
                    else {
                        // Unknown member names are rejected rather than skipped, so extra JSON
                        // properties make the whole decode fail.
                        throw new Asn1Exception("unexpected elem: " + nm);
                    }

                    // The loop ends at the first value not followed by a comma; the next character
                    // must then be the closing brace read after the loop.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                } while (true);
            }

            buffer.ReadCharacter('}');

            // The presence checks run only after the whole object has been consumed, so a missing
            // member is reported even if the other was decoded correctly.
            if (header == null) throw new Asn1MissingRequiredException("header"); 
            if (pam == null) throw new Asn1MissingRequiredException("pam"); 
        }

        /// <summary>
        /// Writes header and then pam as a JSON object, using IncrLevel and DecrLevel around the
        /// members to control indentation.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {

            outstream.Write('{');
            outstream.IncrLevel();

            outstream.Indent();
            // Each null check sits just before its member is written. A null pam therefore throws
            // after the opening brace and the full header member are already in the stream.
            if (header == null) throw new Asn1MissingRequiredException("header"); 
            outstream.Write('\"');
            outstream.Write("header");
            outstream.Write("\":");
            ((Asn1Type)header).Encode(outstream);

            if (pam == null) throw new Asn1MissingRequiredException("pam"); 
            // The comma is written only before the second member, so the output never has a
            // trailing comma.
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("pam");
            outstream.Write("\":");
            ((Asn1Type)pam).Encode(outstream);

            // DecrLevel comes before the final Indent so that the closing brace lines up with the
            // level of the opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// PER output for this sequence holds no member names and no presence bits, because both
        /// components are required. The components are read strictly as header then pam, an order
        /// that must match Encode(Asn1PerEncodeBuffer).
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)  {
            Init();

            /* decode element header */
            {
                // Listeners registered on the buffer's context dispatcher get StartElement and
                // EndElement notifications around each child decode.
                buffer.Context.EventDispatcher.StartElement("header", -1);

                header = new ItsPduHeader();
                ((Asn1Type)header).Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("header", -1);
            }

            /* decode element pam */
            {
                buffer.Context.EventDispatcher.StartElement("pam", -1);

                pam = new ParkingAvailabilityPOIMessage();
                ((Asn1Type)pam).Decode(buffer);

                buffer.Context.EventDispatcher.EndElement("pam", -1);
            }
        }

        /// <summary>
        /// Writes header then pam, matching the read order of the PER Decode. A null component
        /// throws before anything is written for it, but earlier components are already encoded by
        /// then.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)  {

            /* encode element header */
            if (header != null) {
                buffer.Context.EventDispatcher.StartElement("header", -1);
                ((Asn1Type)header).Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("header", -1);
            }
            else
                throw new Asn1MissingRequiredException("header");

            /* encode element pam */
            if (pam != null) {
                buffer.Context.EventDispatcher.StartElement("pam", -1);
                ((Asn1Type)pam).Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("pam", -1);
            }
            else
                throw new Asn1MissingRequiredException("pam");
        }

        /// <summary>
        /// Reader.Read moves onto the first node, and IsStartElement then requires the document to
        /// open with an element. The reader is left on that start tag, which is the position
        /// Decode(reader, false) expects.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            /* decode as element */
            Decode(reader, false);
        }

        /// <summary>
        /// Expects the reader to be on the PAM start tag when asGroup is false. Children must
        /// appear in the order header then pam, each with exactly that local name; any other order
        /// or name throws.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup)  {
            Init();
            // A self-closing element such as <PAM/> has no children, so with asGroup false it
            // falls through to the missing-header error.
            bool skipChildValidation = reader.IsEmptyElement;
            string elemName;

            // When asGroup is true, the reader is already on the first child rather than on a PAM
            // start tag. In that case no start tag is consumed here and no end tag is consumed at
            // the end.
            if (asGroup || !skipChildValidation) {
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                }

                /* decode element header */
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the local name is compared, so a namespace prefix on the child tag does
                    // not affect the match.
                    elemName = reader.LocalName;
                    if (elemName.Equals("header")) {
                        header = new ItsPduHeader();
                        header.Decode(reader, false);

                        // After a child decodes, MoveToContent skips whitespace and comments so
                        // that the next check sees the following tag, either the next component or
                        // the closing PAM tag.
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                    throw new Asn1MissingRequiredException("header");

                /* decode element pam */
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("pam")) {
                        pam = new ParkingAvailabilityPOIMessage();
                        pam.Decode(reader, false);

                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                    throw new Asn1MissingRequiredException("pam");

                // Any further element after pam is rejected. Otherwise Read consumes the closing
                // PAM tag so the caller continues after this element.
                if (!asGroup) {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read();
                }
            }
            else
                throw new Asn1MissingRequiredException("header");
        }

        /// <summary>
        /// Writes a start tag named elemName, or "PAM" when elemName is null, and then header and
        /// pam as child elements named after the fields. The fields are used without a null check,
        /// so both must be set first.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) elemName = "PAM";
            buffer.EncodeStartElement(elemName);
            ((Asn1XmlXerEncoder)buffer).IncrLevel();

            /* encode element header */
            {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("header", -1);
                ((Asn1Type)header).Encode(buffer, "header");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("header", -1);
            }

            /* encode element pam */
            {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("pam", -1);
                ((Asn1Type)pam).Encode(buffer, "pam");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("pam", -1);
            }

            ((Asn1XmlXerEncoder)buffer).DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints the value as a name followed by a brace block. Nested components are printed one
        /// level deeper, and null components are left out instead of raising an error, unlike the
        /// encoders.
        /// </summary>
        public override void Print(System.IO.TextWriter _out,
                                   string _varName, int _level)  {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            /* print element header */
            if (header != null)
                ((Asn1Type)header).Print(_out, "header", _level + 1);

            /* print element pam */
            if (pam != null)
                ((Asn1Type)pam).Print(_out, "pam", _level + 1);

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }

    /// <summary>
    /// A sequence of three required components, with index 0 for parkingFacilityInformation, 1 for
    /// parkingDigitalMap and 2 for parkingSlots. It follows the same coding rules as PAM, extended
    /// to a third member.
    /// </summary>
    public class PAMData :  Asn1Seq, Asn1XerDecodeMethod {

        public ParkingFacilityInformationData parkingFacilityInformation;

        public ParkingDigitalMap parkingDigitalMap;

        /// <summary>
        /// Last component in every coding order; the JSON, PER and XML decoders all require it to
        /// be present.
        /// </summary>
        public ParkingSlots parkingSlots;
        public string AsnTypeName { get { return "PAMData"; } }

        /// <summary>
        /// Registers the same two _PAM_PDU_DescriptionsValues values as PAM's static constructor,
        /// so whichever type is touched first performs the setup.
        /// </summary>
        static PAMData() {
            Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }

        public PAMData()  {
            Init();
        }

        /// <summary>
        /// Keeps the given references without checking or copying them, so later changes to those
        /// objects show through this instance.
        /// </summary>
        public PAMData(ParkingFacilityInformationData parkingFacilityInformation_, 
                       ParkingDigitalMap parkingDigitalMap_, ParkingSlots parkingSlots_)  {
            parkingFacilityInformation  = parkingFacilityInformation_;
            parkingDigitalMap  = parkingDigitalMap_;
            parkingSlots  = parkingSlots_;
        }

        /// <summary>
        /// Clears all three components, which gives decoders a known empty starting state.
        /// </summary>
        public void Init() {
            parkingFacilityInformation = null;
            parkingDigitalMap = null;
            parkingSlots = null;
        }

        public override int GetElementCount() { return 3; }

        /// <summary>
        /// Returns the components in declaration order; indexes past 2 yield null, the same
        /// convention PAM uses.
        /// </summary>
        public override Object GetElementValue(int index) {
            switch (index) {
            case 0: return parkingFacilityInformation;
            case 1: return parkingDigitalMap;
            case 2: return parkingSlots;
            default: return null;
            }
        }

        public override String GetElementName(int index) {
            switch (index) {
            case 0: return "parkingFacilityInformation";
            case 1: return "parkingDigitalMap";
            case 2: return "parkingSlots";
            default: return null;
            }
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)  {
            Init();
            // Each of the three slots marks whether that member has already been read in the
            // current object.
            bool[] root_opts = new bool[3];

            buffer.ReadCharacter('{');

            if (buffer.NextCharacterIsNot('}')) {
                do {
                    string nm = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    // Dispatch is by exact, case-sensitive string match, so "ParkingSlots" with a
                    // capital P falls to the unexpected-element branch.
                    if (nm.Equals("parkingFacilityInformation")) {
                        if (root_opts[0])
                            throw new Asn1SetDuplicateException(nm);
                        root_opts[0] = true;
                        parkingFacilityInformation = new ParkingFacilityInformationData();
                        ((Asn1Type)parkingFacilityInformation).Decode(buffer);
                    }
                    else if (nm.Equals("parkingDigitalMap")) {
                        if (root_opts[1])
                            throw new Asn1SetDuplicateException(nm);
                        root_opts[1] = true;
                        parkingDigitalMap = new ParkingDigitalMap();
                        ((Asn1Type)parkingDigitalMap).Decode(buffer);
                    }
                    else if (nm.Equals("parkingSlots")) {
                        if (root_opts[2])
                            throw new Asn1SetDuplicateException(nm);
                        root_opts[2] = true;
                        parkingSlots = new ParkingSlots();
                        ((Asn1Type)parkingSlots).Decode(buffer);
                    }
                    else {
                        // The exception message includes the offending name, for example
                        // "unexpected elem: foo" for a member named foo.
                        throw new Asn1Exception("unexpected elem: " + nm);
                    }

                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                } while (true);
            }

            // The closing brace is required even after a valid final member; a trailing comma
            // leads into ReadString instead of reaching this read.
            buffer.ReadCharacter('}');

            // The checks run in declaration order, so an input missing both the map and the slots
            // reports parkingDigitalMap first.
            if (parkingFacilityInformation == null) throw new Asn1MissingRequiredException("parkingFacilityInformation"); 
            if (parkingDigitalMap == null) throw new Asn1MissingRequiredException("parkingDigitalMap"); 
            if (parkingSlots == null) throw new Asn1MissingRequiredException("parkingSlots"); 
        }

        /// <summary>
        /// Emits the members in the fixed order facility information, map, slots, with a comma and
        /// a new indent before each member after the first.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {

            outstream.Write('{');
            outstream.IncrLevel();

            outstream.Indent();
            if (parkingFacilityInformation == null) throw new Asn1MissingRequiredException("parkingFacilityInformation"); 
            outstream.Write('\"');
            outstream.Write("parkingFacilityInformation");
            outstream.Write("\":");
            ((Asn1Type)parkingFacilityInformation).Encode(outstream);

            if (parkingDigitalMap == null) throw new Asn1MissingRequiredException("parkingDigitalMap"); 
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("parkingDigitalMap");
            outstream.Write("\":");
            ((Asn1Type)parkingDigitalMap).Encode(outstream);

            // This check only runs after the first two members have been written, so a null
            // parkingSlots leaves a partial object in the output.
            if (parkingSlots == null) throw new Asn1MissingRequiredException("parkingSlots"); 
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("parkingSlots");
            outstream.Write("\":");
            ((Asn1Type)parkingSlots).Encode(outstream);

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reads the three components back to back with no length or presence prefix at this level.
        /// Each child's own Decode has to consume exactly its own bits for the next one to start at
        /// the right place.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)  {
            Init();

            /* decode element parkingFacilityInformation */
            {
                buffer.Context.EventDispatcher.StartElement("parkingFacilityInformation", -1);

                parkingFacilityInformation = new ParkingFacilityInformationData();
                ((Asn1Type)parkingFacilityInformation).Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingFacilityInformation", -1);
            }

            /* decode element parkingDigitalMap */
            {
                buffer.Context.EventDispatcher.StartElement("parkingDigitalMap", -1);

                parkingDigitalMap = new ParkingDigitalMap();
                ((Asn1Type)parkingDigitalMap).Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingDigitalMap", -1);
            }

            /* decode element parkingSlots */
            {
                buffer.Context.EventDispatcher.StartElement("parkingSlots", -1);

                parkingSlots = new ParkingSlots();
                ((Asn1Type)parkingSlots).Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingSlots", -1);
            }
        }

        /// <summary>
        /// The encode order must mirror the decode order above; swapping any two blocks would make
        /// data written by one side unreadable by the other.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)  {

            /* encode element parkingFacilityInformation */
            if (parkingFacilityInformation != null) {
                buffer.Context.EventDispatcher.StartElement("parkingFacilityInformation", -1);
                ((Asn1Type)parkingFacilityInformation).Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingFacilityInformation", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingFacilityInformation");

            /* encode element parkingDigitalMap */
            if (parkingDigitalMap != null) {
                buffer.Context.EventDispatcher.StartElement("parkingDigitalMap", -1);
                ((Asn1Type)parkingDigitalMap).Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingDigitalMap", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingDigitalMap");

            /* encode element parkingSlots */
            if (parkingSlots != null) {
                buffer.Context.EventDispatcher.StartElement("parkingSlots", -1);
                ((Asn1Type)parkingSlots).Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingSlots", -1);
            }
            else
                throw new Asn1MissingRequiredException("parkingSlots");
        }

        /// <summary>
        /// Used for a whole document: it moves onto the root and checks that it is an element
        /// before delegating with asGroup false.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            /* decode as element */
            Decode(reader, false);
        }

        /// <summary>
        /// Same structure as PAM's XML decode, extended to three children that must appear in order
        /// and each be matched by local name.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup)  {
            Init();
            bool skipChildValidation = reader.IsEmptyElement;
            string elemName;

            // With asGroup false, an empty <PAMData/> element reports parkingFacilityInformation
            // as missing, since that is the first required child.
            if (asGroup || !skipChildValidation) {
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                }

                /* decode element parkingFacilityInformation */
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    // A child present but out of order, such as parkingSlots first, throws the
                    // unexpected-element exception rather than a missing-element one.
                    if (elemName.Equals("parkingFacilityInformation")) {
                        parkingFacilityInformation = new ParkingFacilityInformationData();
                        parkingFacilityInformation.Decode(reader, false);

                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                    throw new Asn1MissingRequiredException("parkingFacilityInformation");

                /* decode element parkingDigitalMap */
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("parkingDigitalMap")) {
                        parkingDigitalMap = new ParkingDigitalMap();
                        parkingDigitalMap.Decode(reader, false);

                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                    throw new Asn1MissingRequiredException("parkingDigitalMap");

                /* decode element parkingSlots */
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    // This branch is only reached after the first two children were consumed and
                    // MoveToContent left the reader on the next tag.
                    if (elemName.Equals("parkingSlots")) {

                        parkingSlots = new ParkingSlots();
                        parkingSlots.Decode(reader, false);

                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                    throw new Asn1MissingRequiredException("parkingSlots");

                // After the third child, only the closing PAMData tag may follow, and Read
                // consumes it when this element owns its start and end tags.
                if (!asGroup) {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read();
                }
            }
            else
                throw new Asn1MissingRequiredException("parkingFacilityInformation");
        }

        /// <summary>
        /// Defaults the element name to "PAMData" and writes the three children inside it, each
        /// wrapped in dispatcher notifications. No null check is made on them here, so all three
        /// must be non-null.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) elemName = "PAMData";
            buffer.EncodeStartElement(elemName);
            ((Asn1XmlXerEncoder)buffer).IncrLevel();

            /* encode element parkingFacilityInformation */
            {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("parkingFacilityInformation", -1);
                ((Asn1Type)parkingFacilityInformation).Encode(buffer, "parkingFacilityInformation");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("parkingFacilityInformation", -1);
            }

            /* encode element parkingDigitalMap */
            {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("parkingDigitalMap", -1);
                ((Asn1Type)parkingDigitalMap).Encode(buffer, "parkingDigitalMap");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("parkingDigitalMap", -1);
            }

            /* encode element parkingSlots */
            {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("parkingSlots", -1);
                ((Asn1Type)parkingSlots).Encode(buffer, "parkingSlots");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("parkingSlots", -1);
            }

            ((Asn1XmlXerEncoder)buffer).DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes _varName and an opening brace at _level. Each non-null component is printed at
        /// _level + 1, and the closing brace is written at the original level.
        /// </summary>
        public override void Print(System.IO.TextWriter _out,
                                   string _varName, int _level)  {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            /* print element parkingFacilityInformation */
            if (parkingFacilityInformation != null)
                ((Asn1Type)parkingFacilityInformation).Print(_out, "parkingFacilityInformation", _level + 1);

            /* print element parkingDigitalMap */
            if (parkingDigitalMap != null)
                ((Asn1Type)parkingDigitalMap).Print(_out, "parkingDigitalMap", _level + 1);

            /* print element parkingSlots */
            if (parkingSlots != null)
                ((Asn1Type)parkingSlots).Print(_out, "parkingSlots", _level + 1);

            // Resets the indentation to the block's own level so the closing brace aligns with the
            // line that opened it.
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
