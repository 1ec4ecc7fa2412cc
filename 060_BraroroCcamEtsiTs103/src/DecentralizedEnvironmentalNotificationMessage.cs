/*
 * Represents a message made of four containers: a required management container and optional
 * situation, location and alacarte containers. It converts the message to and from JSON, PER and
 * XML, and can also print an indented text dump. Every encoder writes the members in the fixed
 * order management, situation, location, alacarte, and leaves out any null optional member. The
 * PER and XML decoders require that order on input, while the JSON decoder accepts keys in any
 * order. Each Decode calls Init first, so an instance can be reused. The nested containers encode
 * themselves, so this class handles only presence, order, names and the required-member checks.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    /// <summary>
    /// One member index is shared by GetElementValue, GetElementName and the JSON duplicate flags:
    /// 0 is management, 1 is situation, 2 is location and 3 is alacarte.
    /// </summary>
    [Serializable]
    public class DecentralizedEnvironmentalNotificationMessage: Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Leaves all four members null, so the message cannot be encoded until management is set.
        /// </summary>
        public DecentralizedEnvironmentalNotificationMessage () {
            Init();
        }
        
        /// <summary>
        /// Runs once before the type is first used and passes the module's _rtkey and _licLocation
        /// values to Asn1Type.
        /// </summary>
        static DecentralizedEnvironmentalNotificationMessage() {
            Asn1Type._SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
            Asn1Type._SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
        }

        /// <summary>
        /// Sets every member to null. Each Decode overload calls this first, so an optional member
        /// missing from new input does not keep a value from an earlier decode.
        /// </summary>
        public void
        Init() {
            management = null;
            situation = null;
            location = null;
            alacarte = null;
        }

        /// <summary>
        /// Runtime serialization skips these NonSerialized members even though the class is
        /// Serializable, so a serialized copy carries no containers; only the ASN.1 encoders below
        /// write them.
        /// </summary>
        [NonSerialized]
        public ManagementContainer management = null;
        [NonSerialized]
        public SituationContainer situation = null;
        [NonSerialized]
        public LocationContainer location = null;
        [NonSerialized]
        public AlacarteContainer alacarte = null;

        /// <summary>
        /// Stores the given references as they are; null for situation, location or alacarte marks
        /// that member absent.
        /// </summary>
        public DecentralizedEnvironmentalNotificationMessage (
            ManagementContainer management_,
            SituationContainer situation_,
            LocationContainer location_,
            AlacarteContainer alacarte_
        ) {
            management = management_;
            situation = situation_;
            location = location_;
            alacarte = alacarte_;
        }

        /// <summary>
        /// Sets only the required member; the optional ones stay null from their field
        /// initializers.
        /// </summary>
        public DecentralizedEnvironmentalNotificationMessage (ManagementContainer management_) {
            management = management_;
        }

        /// <summary>
        /// Counts all four members, optional ones included, whether or not they are set.
        /// </summary>
        public override int GetElementCount() {
            return 4;
        }

        /// <summary>
        /// Returns the member at the shared index, which is null for an absent optional member. Any
        /// index outside 0 to 3 also returns null.
        /// </summary>
        public override Object GetElementValue(int index) {
            switch (index) {
            case 0:
              return management;
            case 1:
              return situation;
            case 2:
              return location;
            case 3:
              return alacarte;
            default:
              return null;
            }
        }

        /// <summary>
        /// Returns the name used as the JSON key and XML tag for the same index, or null for an
        /// index outside 0 to 3.
        /// </summary>
        public override String GetElementName(int index) {
            switch (index) {
            case 0:
              return "management";
            case 1:
              return "situation";
            case 2:
              return "location";
            case 3:
              return "alacarte";
            default:
              return null;
            }
        }

        /// <summary>
        /// Reads a JSON object whose keys may come in any order, so member order is not enforced
        /// here. For example {"situation":null,"management":{...}} leaves situation null and fills
        /// management.
        /// </summary>
        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            Init();
            // Holds one flag per member index. A key seen twice raises Asn1SetDuplicateException
            // rather than overwriting the first value.
            bool[] decodedElemFlags = new bool[4];
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop and then fails the required-management check after
            // the closing brace.
            if (buffer.NextCharacterIsNot('}')) {
                for (;;) {
                    String elemIdent = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemIdent.Equals("management")) {
                        if (decodedElemFlags[0]) {
                            throw new Asn1SetDuplicateException("management");
                        }
                        decodedElemFlags[0] = true;
                        // Management has no branch for null, so its value is always passed to
                        // ManagementContainer.Decode.
                        management = new ManagementContainer();
                        management.Decode(buffer);
                        
                    }
                    else if (elemIdent.Equals("situation")) {
                        if (decodedElemFlags[1]) {
                            throw new Asn1SetDuplicateException("situation");
                        }
                        decodedElemFlags[1] = true;
                        // A value starting with 'n' is read as the JSON literal null. This leaves
                        // the member null as Init set it, the same as leaving the key out.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            situation = new SituationContainer();
                            situation.Decode(buffer);
                        }
                        
                    }
                    else if (elemIdent.Equals("location")) {
                        if (decodedElemFlags[2]) {
                            throw new Asn1SetDuplicateException("location");
                        }
                        decodedElemFlags[2] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            location = new LocationContainer();
                            location.Decode(buffer);
                        }
                        
                    }
                    else if (elemIdent.Equals("alacarte")) {
                        if (decodedElemFlags[3]) {
                            throw new Asn1SetDuplicateException("alacarte");
                        }
                        decodedElemFlags[3] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            alacarte = new AlacarteContainer();
                            alacarte.Decode(buffer);
                        }
                        
                    }
                    else {
                        // Keys other than the four member names are rejected, not skipped.
                        throw new Asn1Exception("unexpected elem: " + elemIdent);
                    }
                    // A comma after a member means another key follows. Anything else ends the
                    // loop, and the next character must then be the closing brace.
                    if (!buffer.NextCharacterIs(',')) {
                        break;
                    }
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');
            // Checked only after the whole object has been read, because management may appear at
            // any position.
            if (management == null) {
                throw new Asn1MissingRequiredException("management");
            }
        }

        /// <summary>
        /// Writes management first, then each optional member that is present. Since management
        /// always comes first, each optional member can be preceded by a comma with no stray comma
        /// at either end, e.g. {"management":...,"location":...} when only location is set.
        /// </summary>
        public override void Encode (Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // This check runs after the opening brace and indentation have been written.
            if (management == null) {
                throw new Asn1MissingRequiredException("management");
            }
            outstream.Write('\"');
            outstream.Write("management");
            outstream.Write("\":");
            management.Encode(outstream);
            if (situation != null) {
              outstream.Write(',');
              outstream.Indent();
              outstream.Write('\"');
              outstream.Write("situation");
              outstream.Write("\":");
              situation.Encode(outstream);
            }
            if (location != null) {
              outstream.Write(',');
              outstream.Indent();
              outstream.Write('\"');
              outstream.Write("location");
              outstream.Write("\":");
              location.Encode(outstream);
            }
            if (alacarte != null) {
              outstream.Write(',');
              outstream.Indent();
              outstream.Write('\"');
              outstream.Write("alacarte");
              outstream.Write("\":");
              alacarte.Encode(outstream);
            }
            // Restores the indentation level before the closing brace, so the brace lines up with
            // the opening line.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reverses the PER encoder: three presence bits, then the members in declaration order.
        /// Management has no presence bit because it is required, so it is always decoded.
        /// </summary>
        public override void Decode (Asn1PerDecodeBuffer buffer) {
            Init();
            // The bits must be read in the order the encoder wrote them: situation, location,
            // alacarte. With bits 0,1,0, only management and location follow in the stream.
            bool situationPresent = buffer.DecodeBit("situationPresent");
            bool locationPresent = buffer.DecodeBit("locationPresent");
            bool alacartePresent = buffer.DecodeBit("alacartePresent");
            // Each member's decode is wrapped in StartElement and EndElement calls on the
            // context's event dispatcher, with -1 as the second argument, so listeners see where
            // each member begins and ends.
            buffer.Context.EventDispatcher.StartElement(
              "management", -1);
            management = new ManagementContainer();
            management.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement(
              "management", -1);
            if (situationPresent) {
                buffer.Context.EventDispatcher.StartElement(
                  "situation", -1);
                situation = new SituationContainer();
                situation.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "situation", -1);
            }
            else {
                this.situation = null;
            }
            if (locationPresent) {
                buffer.Context.EventDispatcher.StartElement(
                  "location", -1);
                location = new LocationContainer();
                location.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "location", -1);
            }
            else {
                this.location = null;
            }
            if (alacartePresent) {
                buffer.Context.EventDispatcher.StartElement(
                  "alacarte", -1);
                alacarte = new AlacarteContainer();
                alacarte.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "alacarte", -1);
            }
            else {
                alacarte = null;
            }
        }

        /// <summary>
        /// Writes the three presence bits from the null state of the optional members before any
        /// member content, because the decoder reads them first.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer) {
            buffer.EncodeBit((situation != null), null);
            buffer.EncodeBit((location != null), null);
            buffer.EncodeBit((alacarte != null), null);
            // A null management throws Asn1MissingRequiredException after the presence bits are
            // already in the buffer.
            if (management != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "management", -1);
                management.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "management", -1);
            }
            else {
                throw new Asn1MissingRequiredException("management");
            }
            // An optional member is written only when its presence bit was set above. Changing one
            // side without the other would misalign every later read in the decoder.
            if (situation != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "situation", -1);
                situation.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "situation", -1);
            }
            if (location != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "location", -1);
                location.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "location", -1);
            }
            if (alacarte != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "alacarte", -1);
                alacarte.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement(
                  "alacarte", -1);
            }
        }

        /// <summary>
        /// Reads the first node. IsStartElement then moves past non-content nodes such as the
        /// declaration or whitespace and requires a start tag, which is decoded as this message's
        /// own element.
        /// </summary>
        public void DecodeDocument (XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// Decodes the members in strict order: management, then optionally situation, location and
        /// alacarte, each at most once. With asGroup false, the reader begins on this type's start
        /// tag, which is consumed along with its end tag. With asGroup true, the reader is already
        /// on the first member and no enclosing element is read.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup) {
            Init();
            // A non-group empty element such as <X/> cannot hold management, so it goes to the
            // missing-required error at the bottom.
            if (asGroup || !reader.IsEmptyElement) {
                String nodeName = null;
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    // Only a child start tag or the parent's end tag may come next; text content
                    // is refused.
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                }
                // An end tag directly after the start tag means the required member is missing.
                if (reader.NodeType == XmlNodeType.Element) {
                    nodeName = reader.LocalName;
                    if (nodeName.Equals("management")) {
                        management = new ManagementContainer();
                        management.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                    }
                    else throw new Asn1XmlUnexpElemExc(nodeName);
                }
                else throw new Asn1MissingRequiredException("management");
                // Each optional member is tried only when the current element has its name. A name
                // matching none of them is left for the check after this block.
                if (reader.NodeType == XmlNodeType.Element) {
                    nodeName = reader.LocalName;
                    // Turns false once the reader reaches an end tag, so later checks do not
                    // compare against the name of an element already consumed.
                    bool moreElements = true;
                    if (nodeName.Equals("situation")) {
                        situation = new SituationContainer();
                        situation.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                        if (reader.NodeType == XmlNodeType.Element) nodeName = reader.LocalName;
                        else moreElements = false;
                    }
                    if (moreElements && nodeName.Equals("location")) {
                        location = new LocationContainer();
                        location.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                        if (reader.NodeType == XmlNodeType.Element) nodeName = reader.LocalName;
                        else moreElements = false;
                    }
                    if (moreElements && nodeName.Equals("alacarte")) {
                        alacarte = new AlacarteContainer();
                        alacarte.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                        if (reader.NodeType == XmlNodeType.Element) nodeName = reader.LocalName;
                    }
                }
                // In non-group mode, an element still waiting here is unknown or out of order. For
                // example, management, location, situation decodes location and then throws here
                // on situation. Otherwise Read consumes the enclosing end tag.
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    else reader.Read();
                }
            }
            else throw new Asn1MissingRequiredException("management");
        }

        /// <summary>
        /// Writes an element named elemName, or the type name when elemName is null. The members
        /// become child elements in declaration order, and null optional members are left out.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) elemName = "DecentralizedEnvironmentalNotificationMessage";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement(
              "management", -1);
            management.Encode(buffer, "management");
            buffer.Context.EventDispatcher.EndElement(
              "management", -1);
            if (situation != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "situation", -1);
                situation.Encode(buffer, "situation");
                buffer.Context.EventDispatcher.EndElement(
                  "situation", -1);
            }
            if (location != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "location", -1);
                location.Encode(buffer, "location");
                buffer.Context.EventDispatcher.EndElement(
                  "location", -1);
            }
            if (alacarte != null) {
                buffer.Context.EventDispatcher.StartElement(
                  "alacarte", -1);
                alacarte.Encode(buffer, "alacarte");
                buffer.Context.EventDispatcher.EndElement(
                  "alacarte", -1);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Matches the default element name the XER encoder uses when elemName is null.
        /// </summary>
        public String AsnTypeName { get { return "DecentralizedEnvironmentalNotificationMessage"; } }

        /// <summary>
        /// Prints the variable name and a braced block at the given level. Each non-null member
        /// prints itself one level deeper, and absent members print nothing.
        /// </summary>
        public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (management != null) {
                management.Print(_out, "management", _level+1);
            }
            if (situation != null) {
                situation.Print(_out, "situation", _level+1);
            }
            if (location != null) {
                location.Print(_out, "location", _level+1);
            }
            if (alacarte != null) {
                alacarte.Print(_out, "alacarte", _level+1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
