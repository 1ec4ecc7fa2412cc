/*
 * Holds one position record with required longitude and latitude, eight optional components and a
 * holder for extension additions. It converts the record to and from JSON, PER bits and XML, and
 * can print it as nested text. Each codec walks the components in the same declaration order:
 * utcTime, long, lat, elevation, heading, speed, posAccuracy, timeConfidence, posConfidence,
 * speedConfidence, then any extensions. A null field means an absent optional component, and each
 * Decode overload first calls Init so nothing from an earlier decode remains. Unknown JSON
 * members, leftover XML elements and PER extension additions are all kept in extElem1 so they can
 * be written back out.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
    /*
    FullPositionVector ::= SEQUENCE {
        utcTime             DDateTime   OPTIONAL,
        long                Longitude,
        lat                 Latitude,
        elevation           Elevation   OPTIONAL,
        heading             Heading     OPTIONAL,
        speed               TransmissionAndSpeed   OPTIONAL,
        posAccuracy         PositionalAccuracy     OPTIONAL,
        timeConfidence      TimeConfidence         OPTIONAL,
        posConfidence       PositionConfidenceSet  OPTIONAL,
        speedConfidence     SpeedandHeadingandThrottleConfidence OPTIONAL,
        ...
    }
    */
    public class FullPositionVector : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Optional; null means absent. In PER its presence flag is the first bit after the
        /// extension bit.
        /// </summary>
        public DDateTime utcTime;
        /// <summary>
        /// Required. The field cannot be named long because that is a C# keyword. The JSON key and
        /// the XML element are named "long", while the PER event names, the PER missing-field
        /// exception and Print use "long_".
        /// </summary>
        public Longitude long_;
        /// <summary>
        /// Required, and it must directly follow long in the XML input. The JSON and PER encoders
        /// throw Asn1MissingRequiredException when it is null.
        /// </summary>
        public Latitude lat;
        /// <summary>
        /// This and the optional fields below follow the same rule: null means absent, and a
        /// non-null value is written by every encoder in declaration order.
        /// </summary>
        public Elevation elevation;
        public Heading heading;
        public TransmissionAndSpeed speed;
        public PositionalAccuracy posAccuracy;
        /// <summary>
        /// Enumeration component. Its decoders go through static TimeConfidence helpers and ValueOf
        /// instead of creating an instance and calling Decode on it.
        /// </summary>
        public TimeConfidence timeConfidence;
        public PositionConfidenceSet posConfidence;
        public SpeedandHeadingandThrottleConfidence speedConfidence;
        /// <summary>
        /// Holds extension additions that this type does not name; null means there are none. The
        /// PER encoder sets the extension bit only when the holder exists and its mValue has at
        /// least one entry, so an empty holder encodes like null.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Fixed ASN.1 type name; the XML encoder uses the same text as its default element name
        /// when given a null name.
        /// </summary>
        public string AsnTypeName
        {
            get
            {
                return "FullPositionVector";
            }
        }

        /// <summary>
        /// Runs once before the type is first used, passing the values held in _DSRCValues to the
        /// base setup calls _SetKey2 and _SetLicLocation.
        /// </summary>
        static FullPositionVector() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Leaves every component null, so the object cannot be encoded until long_ and lat are
        /// assigned.
        /// </summary>
        public FullPositionVector() {
            Init();
        }

        /// <summary>
        /// Stores the given wrapper objects as they are, without checks. Pass null for any optional
        /// component that should be absent. extElem1 is left null.
        /// </summary>
        public FullPositionVector(
            DDateTime utcTime_, Longitude long__, Latitude lat_, Elevation elevation_, Heading heading_, TransmissionAndSpeed speed_, PositionalAccuracy posAccuracy_, TimeConfidence timeConfidence_, PositionConfidenceSet posConfidence_, SpeedandHeadingandThrottleConfidence speedConfidence_)
        {
            this.utcTime=utcTime_;
            this.long_=long__;
            this.lat=lat_;
            this.elevation=elevation_;
            this.heading=heading_;
            this.speed=speed_;
            this.posAccuracy=posAccuracy_;
            this.timeConfidence=timeConfidence_;
            this.posConfidence=posConfidence_;
            this.speedConfidence=speedConfidence_;
        }

        /// <summary>
        /// Builds the smallest valid value: the two required components, with every optional field
        /// left at its null default. In PER this writes the extension bit and all eight presence
        /// bits as 0, nine zero bits in all, followed by long and lat.
        /// </summary>
        public FullPositionVector(
            Longitude long__, Latitude lat_)
        {
            this.long_=long__;
            this.lat=lat_;
        }

        /// <summary>
        /// Wraps the raw numbers in Longitude, Latitude, Elevation and Heading. Because elevation_
        /// and heading_ are always wrapped, both components are always present, even when 0 is
        /// passed. Use the wrapper-object constructor with null to leave them absent.
        /// </summary>
        public FullPositionVector(
            DDateTime utcTime_, long long__, long lat_, long elevation_, long heading_, TransmissionAndSpeed speed_, PositionalAccuracy posAccuracy_, TimeConfidence timeConfidence_, PositionConfidenceSet posConfidence_, SpeedandHeadingandThrottleConfidence speedConfidence_)
        {
            this.utcTime=utcTime_;
            this.long_=new Longitude(long__);
            this.lat=new Latitude(lat_);
            this.elevation=new Elevation(elevation_);
            this.heading=new Heading(heading_);
            this.speed=speed_;
            this.posAccuracy=posAccuracy_;
            this.timeConfidence=timeConfidence_;
            this.posConfidence=posConfidence_;
            this.speedConfidence=speedConfidence_;
        }

        /// <summary>
        /// Raw-number form of the two-component constructor; it equals passing new
        /// Longitude(long__) and new Latitude(lat_).
        /// </summary>
        public FullPositionVector(
            long long__, long lat_)
        {
            this.long_=new Longitude(long__);
            this.lat=new Latitude(lat_);
        }

        /// <summary>
        /// Resets all eleven fields, the extension holder included. Each Decode overload calls this
        /// first, so a reused instance keeps nothing from an earlier decode.
        /// </summary>
        public void Init() {
            this.utcTime = null;
            this.long_ = null;
            this.lat = null;
            this.elevation = null;
            this.heading = null;
            this.speed = null;
            this.posAccuracy = null;
            this.timeConfidence = null;
            this.posConfidence = null;
            this.speedConfidence = null;
            this.extElem1 = null;
        }

        /// <summary>
        /// Counts the extension holder as an element, which matches indices 0 through 10 in
        /// GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount() {
            return 11;
        }

        /// <summary>
        /// Indices follow declaration order, and 10 returns the extension holder. Any index outside
        /// 0..10 also returns null, so a null result can mean either an absent component or an
        /// index out of range.
        /// </summary>
        public override System.Object GetElementValue(int index) {
            switch (index) {
                case 0:
                    return this.utcTime;
                case 1:
                    return this.long_;
                case 2:
                    return this.lat;
                case 3:
                    return this.elevation;
                case 4:
                    return this.heading;
                case 5:
                    return this.speed;
                case 6:
                    return this.posAccuracy;
                case 7:
                    return this.timeConfidence;
                case 8:
                    return this.posConfidence;
                case 9:
                    return this.speedConfidence;
                case 10:
                    return this.extElem1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns ASN.1 component names, so index 1 gives "long", not the field name long_. Index
        /// 10 has no name and returns null, as does any index out of range.
        /// </summary>
        public override string GetElementName(int index) {
            switch (index) {
                case 0:
                    return "utcTime";
                case 1:
                    return "long";
                case 2:
                    return "lat";
                case 3:
                    return "elevation";
                case 4:
                    return "heading";
                case 5:
                    return "speed";
                case 6:
                    return "posAccuracy";
                case 7:
                    return "timeConfidence";
                case 8:
                    return "posConfidence";
                case 9:
                    return "speedConfidence";
                case 10:
                    return null;
                default:
                    return null;
            }
        }


        /// <summary>
        /// Reads a JSON object whose members may come in any order. optionFlags has one slot per
        /// named component, slot 0 for utcTime through slot 9 for speedConfidence, and a repeated
        /// key throws Asn1SetDuplicateException. Optional members accept a JSON null, which leaves
        /// the field null. Any other key goes to extElem1. long and lat are checked only after the
        /// closing brace, so an object holding only "lat" fails with a missing "long" error.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            bool[] optionFlags = new bool[10];
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop and goes straight to the required checks, which
            // throw for long.
            if (buffer.NextCharacterIsNot('}')) {
                for (;;) {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    // Keys are compared by exact, case-sensitive string match; a key that matches
                    // none of these goes to the extension branch.
                    if (elemName.Equals("utcTime")) {
                        if (optionFlags[0]) {
                            throw new Asn1SetDuplicateException("utcTime");
                        }
                        optionFlags[0] = true;
                        // Peeking for 'n' treats a JSON null as an explicitly absent member. The
                        // flag is already set, so a second utcTime key still counts as a duplicate
                        // even when the first one was null.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            utcTime = new DDateTime();
                            this.utcTime.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("long")) {
                        if (optionFlags[1]) {
                            throw new Asn1SetDuplicateException("long");
                        }
                        optionFlags[1] = true;
                        // Required members have no peek for 'n', so whatever value follows the key
                        // is handed straight to Longitude.Decode.
                        long_ = new Longitude();
                        this.long_.Decode(buffer);
                    }
                    else if (elemName.Equals("lat")) {
                        if (optionFlags[2]) {
                            throw new Asn1SetDuplicateException("lat");
                        }
                        optionFlags[2] = true;
                        lat = new Latitude();
                        this.lat.Decode(buffer);
                    }
                    else if (elemName.Equals("elevation")) {
                        if (optionFlags[3]) {
                            throw new Asn1SetDuplicateException("elevation");
                        }
                        optionFlags[3] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.elevation = new Elevation();
                            this.elevation.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("heading")) {
                        if (optionFlags[4]) {
                            throw new Asn1SetDuplicateException("heading");
                        }
                        optionFlags[4] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.heading = new Heading();
                            this.heading.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("speed")) {
                        if (optionFlags[5]) {
                            throw new Asn1SetDuplicateException("speed");
                        }
                        optionFlags[5] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.speed = new TransmissionAndSpeed();
                            this.speed.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("posAccuracy")) {
                        if (optionFlags[6]) {
                            throw new Asn1SetDuplicateException("posAccuracy");
                        }
                        optionFlags[6] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.posAccuracy = new PositionalAccuracy();
                            this.posAccuracy.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("timeConfidence")) {
                        if (optionFlags[7]) {
                            throw new Asn1SetDuplicateException("timeConfidence");
                        }
                        optionFlags[7] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            // The enumeration arrives as a JSON string. ParseJSONValue turns it
                            // into the numeric value, and ValueOf turns that into a
                            // TimeConfidence.
                            String txt = buffer.ReadString();
                            this.timeConfidence = TimeConfidence.ValueOf(TimeConfidence.ParseJSONValue(txt));
                        }
                    }
                    else if (elemName.Equals("posConfidence")) {
                        if (optionFlags[8]) {
                            throw new Asn1SetDuplicateException("posConfidence");
                        }
                        optionFlags[8] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.posConfidence = new PositionConfidenceSet();
                            this.posConfidence.Decode(buffer);
                        }
                    }
                    else if (elemName.Equals("speedConfidence")) {
                        if (optionFlags[9]) {
                            throw new Asn1SetDuplicateException("speedConfidence");
                        }
                        optionFlags[9] = true;
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            this.speedConfidence = new SpeedandHeadingandThrottleConfidence();
                            this.speedConfidence.Decode(buffer);
                        }
                    }
                    else {
                        // Optional extension marker is present
                        // Decode extension field(s)
                        if (extElem1 == null) {
                            // Created on the first unknown key only, so an object whose members
                            // are all known keeps extElem1 null and encodes without extensions.
                            extElem1 = new Asn1OpenExt();
                        }
                        // Passes the unknown key together with the buffer, which is positioned on
                        // that key's value.
                        extElem1.DecodeExtension(buffer, elemName);
                    }
                    // A comma means another member follows. Anything else ends the loop, and the
                    // ReadCharacter('}') below must then find the closing brace.
                    bool atEnd = !buffer.NextCharacterIs(',');
                    if (atEnd) {
                        break;
                    }
                    else {
                        buffer.ReadCharacter(',');
                    }
                }
            }
            buffer.ReadCharacter('}');
            // The required checks come after the whole object has been read, because its members
            // may appear in any order.
            if (this.long_ == null) {
                throw new Asn1MissingRequiredException("long");
            }
            if (this.lat == null) {
                throw new Asn1MissingRequiredException("lat");
            }
        }

        /// <summary>
        /// Writes members in declaration order and leaves out null optional members entirely
        /// instead of writing null. seenBefore matters only before long: utcTime is the one
        /// component that can come first, so long gets a leading comma only when utcTime was
        /// written. Every later member always follows at least long, so each one writes its comma
        /// unconditionally.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            bool seenBefore = false;

            // Start sequence
            outstream.Write('{');
            // Paired with DecrLevel and Indent before the closing brace; together they set the
            // indentation of the members.
            outstream.IncrLevel();
            outstream.Indent();

            // Encode root sequence components
            if (this.utcTime != null) {
                outstream.Write('\"');
                outstream.Write("utcTime");
                outstream.Write("\":");
                this.utcTime.Encode(outstream);
                seenBefore = true;
            }

            // This check runs after utcTime has been written, so a missing long throws with part
            // of the object already in outstream.
            if (this.long_ == null) {
                throw new Asn1MissingRequiredException("long");
            }
            if (seenBefore) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('\"');
            outstream.Write("long");
            outstream.Write("\":");
            this.long_.Encode(outstream);
            seenBefore = true;

            if (this.lat == null) {
                throw new Asn1MissingRequiredException("lat");
            }
            // lat always follows long, so its comma needs no seenBefore test.
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("lat");
            outstream.Write("\":");
            this.lat.Encode(outstream);

            if (this.elevation != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("elevation");
                outstream.Write("\":");
                this.elevation.Encode(outstream);
            }

            if (this.heading != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("heading");
                outstream.Write("\":");
                this.heading.Encode(outstream);
            }

            if (this.speed != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("speed");
                outstream.Write("\":");
                this.speed.Encode(outstream);
            }

            if (this.posAccuracy != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("posAccuracy");
                outstream.Write("\":");
                this.posAccuracy.Encode(outstream);
            }

            if (this.timeConfidence != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("timeConfidence");
                outstream.Write("\":");
                this.timeConfidence.Encode(outstream);
            }

            if (this.posConfidence != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("posConfidence");
                outstream.Write("\":");
                this.posConfidence.Encode(outstream);
            }

            if (this.speedConfidence != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("speedConfidence");
                outstream.Write("\":");
                this.speedConfidence.Encode(outstream);
            }

            // Extensions go after the last known member. The comma written here separates them
            // from the earlier fields.
            if (this.extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                this.extElem1.Encode(outstream,false);
            }


            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
            return;
        }

        /// <summary>
        /// Reads the preamble first: one extension bit, then eight presence bits for the optional
        /// components in declaration order. long and lat are required and have no bits. The present
        /// components follow in that same order. Example: preamble bits 0 1 0 1 0 0 0 0 0 mean no
        /// extensions, utcTime present, elevation absent and heading present. The body is then read
        /// as utcTime, long, lat, heading, and decoding stops.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            // This bit order must match the EncodeBit calls in Encode(Asn1PerEncodeBuffer)
            // exactly. Moving one call would shift every later presence flag.
            bool isExtensionPresent = buffer.DecodeBit("extbit");
            bool utcTimePresent = buffer.DecodeBit("utcTimePresent");
            bool elevationPresent = buffer.DecodeBit("elevationPresent");
            bool headingPresent = buffer.DecodeBit("headingPresent");
            bool speedPresent = buffer.DecodeBit("speedPresent");
            bool posAccuracyPresent = buffer.DecodeBit("posAccuracyPresent");
            bool timeConfidencePresent = buffer.DecodeBit("timeConfidencePresent");
            bool posConfidencePresent = buffer.DecodeBit("posConfidencePresent");
            bool speedConfidencePresent = buffer.DecodeBit("speedConfidencePresent");
            if (utcTimePresent) {
                // StartElement and EndElement events bracket each component's decode, so listeners
                // on the buffer's dispatcher can follow the nesting.
                buffer.Context.EventDispatcher.StartElement("utcTime", -1);
                utcTime = new DDateTime();
                utcTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("utcTime", -1);
            }
            else {
                utcTime = null;
            }
            // Required components are read unconditionally right after the optional utcTime. The
            // event name is the field name long_, not the ASN.1 name long.
            buffer.Context.EventDispatcher.StartElement("long_", -1);
            long_ = new Longitude();
            long_.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("long_", -1);
            buffer.Context.EventDispatcher.StartElement("lat", -1);
            lat = new Latitude();
            lat.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("lat", -1);
            if (elevationPresent) {
                buffer.Context.EventDispatcher.StartElement("elevation", -1);
                elevation = new Elevation();
                elevation.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elevation", -1);
            }
            else {
                elevation = null;
            }
            if (headingPresent) {
                buffer.Context.EventDispatcher.StartElement("heading", -1);
                heading = new Heading();
                heading.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("heading", -1);
            }
            else {
                heading = null;
            }
            if (speedPresent) {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed = new TransmissionAndSpeed();
                speed.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }
            else {
                speed = null;
            }
            if (posAccuracyPresent) {
                buffer.Context.EventDispatcher.StartElement("posAccuracy", -1);
                posAccuracy = new PositionalAccuracy();
                posAccuracy.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("posAccuracy", -1);
            }
            else {
                posAccuracy = null;
            }
            if (timeConfidencePresent) {
                buffer.Context.EventDispatcher.StartElement("timeConfidence", -1);
                // The enumeration value is read through the static TimeConfidence helper and then
                // mapped to a TimeConfidence by ValueOf.
                int timeConfidenceValue = TimeConfidence.DecodeEnumValue(buffer);
                timeConfidence = TimeConfidence.ValueOf(timeConfidenceValue);
                buffer.Context.EventDispatcher.EndElement("timeConfidence", -1);
            }
            else {
                timeConfidence = null;
            }
            if (posConfidencePresent) {
                buffer.Context.EventDispatcher.StartElement("posConfidence", -1);
                posConfidence = new PositionConfidenceSet();
                posConfidence.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("posConfidence", -1);
            }
            else {
                posConfidence = null;
            }
            if (speedConfidencePresent) {
                buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
                speedConfidence = new SpeedandHeadingandThrottleConfidence();
                speedConfidence.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
            }
            else {
                speedConfidence = null;
            }
            // The extension part is a small length n, then n presence bits, then one open-type
            // value for each set bit. Example: n=3 with bits 1 0 1 decodes open types into slots 0
            // and 2 and stores null in slot 1. This keeps slot numbers aligned with the positions
            // of the additions.
            if (isExtensionPresent) {
                int extCount = buffer.DecodeSmallLength();
                int j = 0;
                int tmpMarker = buffer.BitOffset;
                Boolean[] extBits = new Boolean[extCount];
                
                // read extension addition present bit map
                while (j < extCount) {
                    // All n presence bits are read before any value, because the values follow the
                    // whole bitmap.
                    extBits[j++] = buffer.DecodeBit("unknown");
                }
                j = 0;
                
                // read extension addition elements
                if (j < extCount) {
                    // Reached only when extCount is above zero; with a count of zero, extElem1
                    // stays null.
                    extElem1 = new Asn1OpenExt();
                    // i6 is the slot index. It advances for present and absent additions alike, so
                    // absent ones keep their place.
                    int i6 = 0;
                    // While there is at least one more extension addition present element to read
                    while ( j < extCount) {
                        
                        // addition elements present?
                        if (extBits[j++]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, i6++); //extension #1
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else {
                            // addition elements not present
                            extElem1.SetOpenType(null, i6++);
                        }
                    }
                }
                // Moves the buffer to the next byte boundary after the extension values, before
                // the caller reads further.
                buffer.ByteAlign();
            }
        }

        /// <summary>
        /// Mirror of the PER decoder. It writes the extension bit, the eight presence bits taken
        /// from the null checks, each non-null component in declaration order, and then the
        /// extension part. Example: with only long_, lat and speed set, the bits are 0 0 0 0 1 0 0
        /// 0 0, followed by long, lat and speed.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            bool extElemPresent;
            // encoding of the extension bit
            extElemPresent = extElem1 != null && extElem1.mValue.Count != 0;
            buffer.EncodeBit(extElemPresent, "extbit");
            // These bits carry no label while the decoder's bits are labelled. Only their count,
            // order and values have to match.
            buffer.EncodeBit(utcTime != null, null);
            buffer.EncodeBit(elevation != null, null);
            buffer.EncodeBit(heading != null, null);
            buffer.EncodeBit(speed != null, null);
            buffer.EncodeBit(posAccuracy != null, null);
            buffer.EncodeBit(timeConfidence != null, null);
            buffer.EncodeBit(posConfidence != null, null);
            buffer.EncodeBit(speedConfidence != null, null);

            if (utcTime != null) {
                buffer.Context.EventDispatcher.StartElement("utcTime", -1);
                utcTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("utcTime", -1);
            }
            // The required check happens after the preamble and utcTime have been written, so a
            // throw leaves the buffer partly filled. The exception text uses the field name long_.
            if (long_ != null) {
                buffer.Context.EventDispatcher.StartElement("long_", -1);
                long_.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("long_", -1);
            }
            else {
                throw new Asn1MissingRequiredException("long_");
            }
            if (lat != null) {
                buffer.Context.EventDispatcher.StartElement("lat", -1);
                lat.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("lat", -1);
            }
            else {
                throw new Asn1MissingRequiredException("lat");
            }
            if (elevation != null) {
                buffer.Context.EventDispatcher.StartElement("elevation", -1);
                elevation.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("elevation", -1);
            }
            if (heading != null) {
                buffer.Context.EventDispatcher.StartElement("heading", -1);
                heading.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("heading", -1);
            }
            if (speed != null) {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }
            if (posAccuracy != null) {
                buffer.Context.EventDispatcher.StartElement("posAccuracy", -1);
                posAccuracy.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("posAccuracy", -1);
            }
            if (timeConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("timeConfidence", -1);
                timeConfidence.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("timeConfidence", -1);
            }
            if (posConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("posConfidence", -1);
                posConfidence.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("posConfidence", -1);
            }
            if (speedConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
                speedConfidence.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
            }
            if (extElemPresent) {
                // optCount is the number of stored slots, present or null, which matches the
                // decoder's rule that every slot has its own presence bit.
                int optCount = 0;
                if (extElem1 != null) {
                    optCount += extElem1.mValue.Count;
                }
                // Written as a small length, the same form that DecodeSmallLength reads back.
                buffer.EncodeSmallLength(optCount);

                // encode extension bits
                if ((extElem1 != null) && extElem1.mValue.Count > 0) {
                    // The presence bitmap is written first and the values after it, the order the
                    // decoder reads them in.
                    extElem1.EncodeExtBits(buffer);
                }
                // encode extensions
                if ((extElem1 != null) && extElem1.mValue.Count > 0) {
                    extElem1.Encode(buffer);
                }
            }
        }

        /// <summary>
        /// Entry point for a whole XML document. It reads to the first node, requires a start tag,
        /// and decodes it as a standalone element with asGroup false, so the element's own end tag
        /// is consumed too.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader,false);
            return;
        }

        /// <summary>
        /// Children must appear in declaration order, each named by its ASN.1 component name. An
        /// optional block decodes the current element only when its local name matches and
        /// otherwise leaves the reader where it is. long and lat must come where expected, or
        /// Asn1XmlUnexpElemExc or Asn1MissingRequiredException is thrown. With asGroup true, the
        /// reader already sits on the first child and no end tag of an enclosing element is read.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            Init();


                /* This type is a SEQUENCE. Each element is encoded as
                     an XML subelement, in the order of the sequence.
                */ 

            if (asGroup || !reader.IsEmptyElement) {
                // elemName carries the name of the current child from one block to the next, and
                // each optional block refreshes it after its own decode.
                String elemName = null;
                if (!asGroup) {
                    // Moves from the wrapper's start tag to its first child, or to its end tag
                    // when the wrapper has no children.
                    reader.Read();  // element content or element end tag
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }

                /* For these tags, there may be at least one non-default
                   namespace declaration (xmlns=), 
                   therefore, localName != qname,
                   and only localNames are compared
                   with the combination namespace and local name.
                */
                  
                if (reader.NodeType == XmlNodeType.Element) {
                    // When the first child is not utcTime, elemName still holds that child's name.
                    // The long check below depends on this, because it compares elemName without
                    // reading LocalName again.
                    elemName = reader.LocalName;
                    if (elemName.Equals("utcTime")) { 
                        utcTime = new DDateTime();
                        utcTime.Decode(reader,false);

                                // After a child decode, the reader should be on the next sibling
                                // or on the parent's end tag. MoveToContent skips whitespace and
                                // comments before this check.
                                reader.MoveToContent();
                                if (reader.NodeType != XmlNodeType.Element &&
                                    reader.NodeType != XmlNodeType.EndElement) {
                                     throw new XmlException("tag expected");
                                }
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                     elemName = reader.LocalName;
                                }
                    
                    }
                }

                // If utcTime was the last child, the reader is on an end tag and long is reported
                // missing.
                if (reader.NodeType == XmlNodeType.Element) {
                                // long is required here, so any other element name at this
                                // position is an error.
                                if (elemName.Equals("long")) { 
                                    long_ = new Longitude();
                                    this.long_.Decode(reader, false);

                                    reader.MoveToContent();
                                    if (reader.NodeType != XmlNodeType.Element &&
                                        reader.NodeType != XmlNodeType.EndElement) {
                                        throw new XmlException("tag expected");
                                    }
                                } else {
                                        throw new Asn1XmlUnexpElemExc(elemName);
                                        
                        }
                } else {
                     throw new Asn1MissingRequiredException("long");
                }

                if (reader.NodeType == XmlNodeType.Element) {
                                // lat is required immediately after long, and its name is read
                                // fresh from the reader.
                                elemName = reader.LocalName;
                                if (elemName.Equals("lat")) { 
                                    lat = new Latitude();
                                    this.lat.Decode(reader, false);

                                    reader.MoveToContent();
                                    if (reader.NodeType != XmlNodeType.Element &&
                                        reader.NodeType != XmlNodeType.EndElement) {
                                        throw new XmlException("tag expected");
                                    }
                                } else {
                                        throw new Asn1XmlUnexpElemExc(elemName);
                                        
                        }
                } else {
                     throw new Asn1MissingRequiredException("lat");
                }

                // If no optional block matches a child, for example when heading comes before
                // elevation, that child is not rejected. The remaining blocks skip it, and the
                // extension loop below captures it.
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("elevation")) { 
                        elevation = new Elevation();
                        elevation.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("heading")) { 
                        heading = new Heading();
                        heading.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("speed")) { 
                        speed = new TransmissionAndSpeed();
                        speed.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("posAccuracy")) { 
                        posAccuracy = new PositionalAccuracy();
                        posAccuracy.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                // The enumeration is written as an empty child element whose local name is the
                // value. This block steps into timeConfidence, takes that child's name, and then
                // requires both the child and timeConfidence to close with nothing else inside.
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("timeConfidence")) { 
                        // A self-closing timeConfidence element has no child carrying the value,
                        // so it is rejected.
                        if (reader.IsEmptyElement) {
                            throw new Asn1Exception("unexpected empty element");
                        }
                                    reader.Read(); // must be text -
                                    reader.MoveToContent();
                                    if (reader.NodeType != XmlNodeType.Element &&
                                        reader.NodeType != XmlNodeType.EndElement) {
                                        throw new XmlException("tag expected");
                                    }
                                    if (reader.NodeType != XmlNodeType.Element) {
                                        throw new Asn1Exception("empty element content");
                                    }

                                    // The value is the child's tag name, not any text content.
                                    String txt = reader.LocalName;
                                    // A child written with separate open and close tags must have
                                    // nothing between them. Text or a nested element there fails
                                    // one of the two checks below.
                                    if (!reader.IsEmptyElement) {
                                        reader.Read();
                                        reader.MoveToContent();
                                        if (reader.NodeType != XmlNodeType.Element &&
                                            reader.NodeType != XmlNodeType.EndElement) {
                                            throw new XmlException("tag expected");
                                        }
                                        if (reader.NodeType != XmlNodeType.EndElement) {
                                            throw new Asn1Exception("non-empty element content");
                                        }
                                    }
                                    // Steps past the child. The next node must be the
                                    // timeConfidence end tag, so a second value child is rejected.
                                    reader.Read();
                                    reader.MoveToContent();
                                    if (reader.NodeType != XmlNodeType.Element &&
                                        reader.NodeType != XmlNodeType.EndElement) {
                                        throw new XmlException("tag expected");
                                    }
                                    if (reader.NodeType != XmlNodeType.EndElement) {
                                        throw new Asn1Exception("end of element content expected");
                                    }
                                    // Consumes the timeConfidence end tag before the value is
                                    // parsed, leaving the reader on whatever follows.
                                    reader.Read();

                                    // ParseValue maps the tag name to the numeric enumeration
                                    // value, and ValueOf maps that to a TimeConfidence.
                                    int timeConfidenceValue = TimeConfidence.ParseValue(txt);
                                    this.timeConfidence = TimeConfidence.ValueOf(timeConfidenceValue);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("posConfidence")) { 
                        posConfidence = new PositionConfidenceSet();
                        posConfidence.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals("speedConfidence")) { 
                        speedConfidence = new SpeedandHeadingandThrottleConfidence();
                        speedConfidence.Decode(reader,false);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            elemName = reader.LocalName;
                        }
                    }
                }
                
                // Each element still left, including known components that came out of order, is
                // captured as XML into an open type. They are stored in extElem1 at consecutive
                // slots starting at 0.
                int i;
                for (i=0;
                      reader.NodeType == XmlNodeType.Element;
                      i++) {
                    Asn1OpenType extVal = new Asn1OpenType();
                    extVal.SetCharData(Asn1XmlUtil.CaptureElement(reader,false,false),3);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                    // Created only when at least one leftover element exists, so a document
                    // containing only known children keeps extElem1 null.
                    if (extElem1 == null) {
                        extElem1 = new Asn1OpenExt();    /* set up to read openType */
                    }
                    
                    /* For non-PER encodings, there's no extension present bit, so
                        set the openType for this index to the element read, else
                        set the value to a null OpenType so we know that the
                        extension addition element was absent when we deocde/encode
                        later.
                    */
                     
                    extElem1.SetOpenType(extVal, i);
                }

                    // For a standalone element, the loop has stopped on a node that is not an
                    // element. Read consumes it as this type's end tag.
                    if (!asGroup) {
                        if (reader.NodeType == XmlNodeType.Element) {
                            throw new Asn1XmlUnexpElemExc(reader.LocalName);
                        }
                        reader.Read();
                   }

            } else {
                // Reached only for an empty wrapper element without asGroup. Such an element
                // cannot hold the required long.
                throw new Asn1MissingRequiredException("long");
            }

            return;
        }


        /// <summary>
        /// Writes the start tag, each non-null component as a child named by its ASN.1 name, any
        /// stored extensions, and the end tag. The default tag name is FullPositionVector when
        /// elemName is null. long_ and lat are written without a null test, so both must be set
        /// before calling. Children come out in declaration order, the order Decode(XmlReader,
        /// bool) requires.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) {
                elemName = "FullPositionVector";
            }
            buffer.EncodeStartElement(elemName);
            // Paired with DecrLevel before the end tag, which brackets the children one level
            // deeper.
            buffer.IncrLevel();
            if (this.utcTime != null) {
                buffer.Context.EventDispatcher.StartElement("utcTime", -1);
                utcTime.Encode(buffer, "utcTime");
                buffer.Context.EventDispatcher.EndElement("utcTime", -1);
            }
            buffer.Context.EventDispatcher.StartElement("long_", -1);
            // The element name is long, the same name the XML decoder looks for; only the
            // dispatcher events use long_.
            long_.Encode(buffer, "long");
            buffer.Context.EventDispatcher.EndElement("long_", -1);
            buffer.Context.EventDispatcher.StartElement("lat", -1);
            lat.Encode(buffer, "lat");
            buffer.Context.EventDispatcher.EndElement("lat", -1);
            if (elevation != null) {
                buffer.Context.EventDispatcher.StartElement("elevation", -1);
                elevation.Encode(buffer, "elevation");
                buffer.Context.EventDispatcher.EndElement("elevation", -1);
            }
            if (heading != null) {
                buffer.Context.EventDispatcher.StartElement("heading", -1);
                heading.Encode(buffer, "heading");
                buffer.Context.EventDispatcher.EndElement("heading", -1);
            }
            if (speed != null) {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed.Encode(buffer, "speed");
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }
            if (posAccuracy != null) {
                buffer.Context.EventDispatcher.StartElement("posAccuracy", -1);
                posAccuracy.Encode(buffer, "posAccuracy");
                buffer.Context.EventDispatcher.EndElement("posAccuracy", -1);
            }
            if (timeConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("timeConfidence", -1);
                timeConfidence.Encode(buffer, "timeConfidence");
                buffer.Context.EventDispatcher.EndElement("timeConfidence", -1);
            }
            if (posConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("posConfidence", -1);
                posConfidence.Encode(buffer, "posConfidence");
                buffer.Context.EventDispatcher.EndElement("posConfidence", -1);
            }
            if (speedConfidence != null) {
                buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
                speedConfidence.Encode(buffer, "speedConfidence");
                buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
            }
            if (extElem1 != null) {
                // Extensions come after every known child, which is where the XML decoder's
                // capture loop finds them.
                extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);

        }

        /// <summary>
        /// Prints a tree in braces: the variable name at _level, each non-null component one level
        /// deeper under its field name, and the closing brace back at _level. Absent components are
        /// skipped instead of being printed as null. long is labelled long_, the field name, unlike
        /// in the JSON and XML output.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (this.utcTime != null) {
                this.utcTime.Print(_out, "utcTime", _level + 1);
            }
            if (this.long_ != null) {
                this.long_.Print(_out, "long_", _level + 1);
            }
            if (this.lat != null) {
                this.lat.Print(_out, "lat", _level + 1);
            }
            if (this.elevation != null) {
                this.elevation.Print(_out, "elevation", _level + 1);
            }
            if (this.heading != null) {
                this.heading.Print(_out, "heading", _level + 1);
            }
            if (this.speed != null) {
                this.speed.Print(_out, "speed", _level + 1);
            }
            if (this.posAccuracy != null) {
                this.posAccuracy.Print(_out, "posAccuracy", _level + 1);
            }
            if (this.timeConfidence != null) {
                this.timeConfidence.Print(_out, "timeConfidence", _level + 1);
            }
            if (this.posConfidence != null) {
                this.posConfidence.Print(_out, "posConfidence", _level + 1);
            }
            if (this.speedConfidence != null) {
                this.speedConfidence.Print(_out, "speedConfidence", _level + 1);
            }
            if (this.extElem1 != null) {
                // Adds the holder's type name in parentheses when it is non-empty, for example
                // "extElem1 (X)". A null or empty name leaves the label as plain extElem1.
                String typeName = this.extElem1.AsnTypeName;
                if (typeName != null && !typeName.Equals("")) {
                    typeName = (" (" + typeName + ")");
                } else {
                    typeName = "";
                }
                this.extElem1.Print(_out, "extElem1" + typeName, _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }


              }
}
