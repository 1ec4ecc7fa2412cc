/*
 * Holds one ASN.1 SEQUENCE value and converts it to and from BER, PER, JSON and XML, and prints it
 * as indented text. The value has a zone type, an optional expiry time, a latitude, a longitude,
 * an optional radius, an optional ID, and any unknown extension additions. Each Decode method
 * first calls Init to clear every member and then fills the members from the input. The BER, JSON
 * and XML decoders throw when protectedZoneType, protectedZoneLatitude or protectedZoneLongitude
 * is missing, and any unrecognised trailing content goes into extElem1. Each Encode method skips
 * null optional members, so null is how absence is carried across every format. The member types
 * code their own values, while this class supplies tags, presence bits, names and member order.
 */
namespace braroro.elvovia.its.etsi.ts {
    using Com.Garlabex.Asn1.Runtime;
    
    /// <summary>
    /// Derives from Asn1Seq, whose element-access overrides below (count, value by index, name by
    /// index) expose the seven members positionally to runtime code.
    /// </summary>
    public class ProtectedCommunicationZone : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// protectedZoneType, protectedZoneLatitude and protectedZoneLongitude are required by the
        /// BER, JSON and XML decoders and are checked by the PER and JSON encoders. expiryTime,
        /// protectedZoneRadius and protectedZoneID are optional, and a null value means the member
        /// is absent on every encoding path.
        /// </summary>
        public ProtectedZoneType protectedZoneType;
        public TimestampIts expiryTime;
        public Latitude protectedZoneLatitude;
        public Longitude protectedZoneLongitude;
        public ProtectedZoneRadius protectedZoneRadius;
        public ProtectedZoneID protectedZoneID;
        /// <summary>
        /// Holds extension additions found beyond the known members and stays null when none were
        /// read; the PER encoder treats an empty one the same as null.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Returns the fixed ASN.1 type name; the XML encoder uses the same text as its default
        /// element name.
        /// </summary>
        public string AsnTypeName {
            get { return "ProtectedCommunicationZone"; }
        }
        
		/// <summary>
		/// Runs once, before the type is first used, and passes two values held by
		/// _ITS_ContainerValues to the runtime's static setup calls, so that setup precedes any
		/// encode or decode on an instance.
		/// </summary>
		static ProtectedCommunicationZone() {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
        /// <summary>
        /// Starts with every member null through Init, so a value built this way needs its three
        /// required members set before any encoder is called.
        /// </summary>
        public ProtectedCommunicationZone() {
            this.Init();
        }

        /// <summary>
        /// with-components constructor
        /// </summary>
        /// <param name="protectedZoneType_">
        /// </param>
        /// <param name="expiryTime_">
        /// </param>
        /// <param name="protectedZoneLatitude_">
        /// </param>
        /// <param name="protectedZoneLongitude_">
        /// </param>
        /// <param name="protectedZoneRadius_">
        /// </param>
        /// <param name="protectedZoneID_">
        /// </param>
        public ProtectedCommunicationZone(ProtectedZoneType protectedZoneType_, TimestampIts expiryTime_, Latitude protectedZoneLatitude_, Longitude protectedZoneLongitude_, ProtectedZoneRadius protectedZoneRadius_, ProtectedZoneID protectedZoneID_) {
            // Stores the given references as they are, without checks; passing null for
            // expiryTime, protectedZoneRadius or protectedZoneID gives the same value as leaving
            // those members out.
            this.protectedZoneType = protectedZoneType_;
            this.expiryTime = expiryTime_;
            this.protectedZoneLatitude = protectedZoneLatitude_;
            this.protectedZoneLongitude = protectedZoneLongitude_;
            this.protectedZoneRadius = protectedZoneRadius_;
            this.protectedZoneID = protectedZoneID_;
        }

        /// <summary>
        /// with-components constructor for required and non-defaulted fields
        /// </summary>
        /// <param name="protectedZoneType_">
        /// </param>
        /// <param name="protectedZoneLatitude_">
        /// </param>
        /// <param name="protectedZoneLongitude_">
        /// </param>
        public ProtectedCommunicationZone(ProtectedZoneType protectedZoneType_, Latitude protectedZoneLatitude_, Longitude protectedZoneLongitude_) {
            // Leaves expiryTime, protectedZoneRadius, protectedZoneID and extElem1 at their
            // default null, which every encoder treats as absent.
            this.protectedZoneType = protectedZoneType_;
            this.protectedZoneLatitude = protectedZoneLatitude_;
            this.protectedZoneLongitude = protectedZoneLongitude_;
        }

        /// <summary>
        /// Wraps each number in its member type, so all three optional members become present even
        /// when their number is zero. For example, (type, 0, 0, 0, 0, 0) yields non-null
        /// expiryTime, radius and ID, and every encoder writes them.
        /// </summary>
        public ProtectedCommunicationZone(ProtectedZoneType protectedZoneType_, long expiryTime_, long protectedZoneLatitude_, long protectedZoneLongitude_, long protectedZoneRadius_, long protectedZoneID_) {
            this.protectedZoneType = protectedZoneType_;
            this.expiryTime = new TimestampIts(expiryTime_);
            this.protectedZoneLatitude = new Latitude(protectedZoneLatitude_);
            this.protectedZoneLongitude = new Longitude(protectedZoneLongitude_);
            this.protectedZoneRadius = new ProtectedZoneRadius(protectedZoneRadius_);
            this.protectedZoneID = new ProtectedZoneID(protectedZoneID_);
        }
        
        /// <summary>
        /// with-components constructor for required and non-defaulted field int values
        /// </summary>
        /// <param name="protectedZoneType_">
        /// </param>
        /// <param name="protectedZoneLatitude_">
        /// </param>
        /// <param name="protectedZoneLongitude_">
        /// </param>
        public ProtectedCommunicationZone(ProtectedZoneType protectedZoneType_, long protectedZoneLatitude_, long protectedZoneLongitude_) {
            // Works like the three-object constructor but builds the two coordinates from raw
            // numbers; the optional members stay absent.
            this.protectedZoneType = protectedZoneType_;
            this.protectedZoneLatitude = new Latitude(protectedZoneLatitude_);
            this.protectedZoneLongitude = new Longitude(protectedZoneLongitude_);
        }

        /// <summary>
        /// Initialize the SEQUENCE, SET or CHOICE members of this object.
        /// </summary>
        public void Init() {
            // Every Decode overload calls Init first, so a reused instance never keeps optional
            // members or extensions from an earlier decode when the new input omits them.
            this.protectedZoneType = null;
            this.expiryTime = null;
            this.protectedZoneLatitude = null;
            this.protectedZoneLongitude = null;
            this.protectedZoneRadius = null;
            this.protectedZoneID = null;
            this.extElem1 = null;
        }
        
        /// <summary>
        /// Reference equality short-circuits first, and anything that is not a
        /// ProtectedCommunicationZone, null included, is unequal. The rest compares member by
        /// member in declared order, extElem1 included. A null member equals only a null member,
        /// and a non-null member decides through its own Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) {
                return true;
            }
            if (!(obj is ProtectedCommunicationZone)) {
                return false;
            }
            ProtectedCommunicationZone other = ((ProtectedCommunicationZone)(obj));
            if (this.protectedZoneType == null) {
                if (other.protectedZoneType != null) {
                    return false;
                }
            }
            else  if (!this.protectedZoneType.Equals(other.protectedZoneType)) {
                return false;
            }

            if (this.expiryTime == null) {
                if (other.expiryTime != null) {
                    return false;
                }
            }
            else  if (!this.expiryTime.Equals(other.expiryTime)) {
                return false;
            }

            if (this.protectedZoneLatitude == null) {
                if (other.protectedZoneLatitude != null) {
                    return false;
                }
            }
            else  if (!this.protectedZoneLatitude.Equals(other.protectedZoneLatitude)) {
                return false;
            }

            if (this.protectedZoneLongitude == null) {
                if (other.protectedZoneLongitude != null) {
                    return false;
                }
            }
            else  if (!this.protectedZoneLongitude.Equals(other.protectedZoneLongitude)) {
                return false;
            }

            if (this.protectedZoneRadius == null) {
                if (other.protectedZoneRadius != null) {
                    return false;
                }
            }
            else  if (!this.protectedZoneRadius.Equals(other.protectedZoneRadius)) {
                return false;
            }

            if (this.protectedZoneID == null) {
                if (other.protectedZoneID != null) {
                    return false;
                }
            }
            else  if (!this.protectedZoneID.Equals(other.protectedZoneID)) {
                return false;
            }

            if (this.extElem1 == null) {
                if (other.extElem1 != null) {
                    return false;
                }
            }
            else  if (!this.extElem1.Equals(other.extElem1)) {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Folds each non-null member's hash in declared order with multiplier 31, starting from 1.
        /// Null members are skipped entirely, so the multiplier is not applied for them. For
        /// example, with only protectedZoneType present and hashing to h, the result is 31 * 1 + h
        /// = 31 + h. The same members feed Equals, so equal values hash alike as long as each
        /// member type's hash agrees with its Equals.
        /// </summary>
        public override int GetHashCode() {
            int result = 1;
            if (this.protectedZoneType != null) {
                result = ((31 * result) + this.protectedZoneType.GetHashCode());
            }
            
            if (this.expiryTime != null) {
                result = ((31 * result) + this.expiryTime.GetHashCode());
            }
            
            if (this.protectedZoneLatitude != null) {
                result = ((31 * result) + this.protectedZoneLatitude.GetHashCode());
            }
            
            if (this.protectedZoneLongitude != null) {
                result = ((31 * result) + this.protectedZoneLongitude.GetHashCode());
            }
            
            if (this.protectedZoneRadius != null) {
                result = ((31 * result) + this.protectedZoneRadius.GetHashCode());
            }
            
            if (this.protectedZoneID != null) {
                result = ((31 * result) + this.protectedZoneID.GetHashCode());
            }
            
            if (this.extElem1 != null) {
                result = ((31 * result) + this.extElem1.GetHashCode());
            }
            
            return result;
        }

        /// <summary>
        /// Counts the six named members plus the extension slot, matching indices 0 to 6 below.
        /// </summary>
        public override int GetElementCount() {
            return 7;
        }
      
        /// <summary>
        /// Indices follow declaration order; any index outside 0 to 6 yields null rather than an
        /// exception.
        /// </summary>
        public override object GetElementValue(int index) {
            switch (index) {
                case 0: return this.protectedZoneType;
                case 1: return this.expiryTime;
                case 2: return this.protectedZoneLatitude;
                case 3: return this.protectedZoneLongitude;
                case 4: return this.protectedZoneRadius;
                case 5: return this.protectedZoneID;
                case 6: return this.extElem1;
                default: return null;
            }
        }
        
        /// <summary>
        /// The extension slot at index 6 has no name, so it returns null just like an out-of-range
        /// index.
        /// </summary>
        public override string GetElementName(int index) {
            switch (index) {
                case 0: return "protectedZoneType";
                case 1: return "expiryTime";
                case 2: return "protectedZoneLatitude";
                case 3: return "protectedZoneLongitude";
                case 4: return "protectedZoneRadius";
                case 5: return "protectedZoneID";
                case 6: return null;
                default: return null;
            }
        }
        
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // Receives the contents length from each MatchElemTag call below and is reused member
            // after member.
            IntHolder lenHolder = new IntHolder();

            // With explicit tagging, the outer SEQUENCE tag is read here and its length returned;
            // otherwise the caller has already read a tag and passes the length in.
            int totalLength = explicitTagging?Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE):implicitLength;

            this.Init();

            // Bounds reading to totalLength, so the member matches and the Expired checks below
            // stop at the end of this SEQUENCE.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);

            // Members are expected as context tags [0] to [5] in declared order. A required member
            // whose tag does not match at its turn throws, while a non-matching optional member is
            // skipped and the next tag is tried.
            if (context.MatchElemTag(0x80, 0x00, 0x00, lenHolder, true)) {
                // Records the byte count before the member, used below to confirm the member
                // consumed exactly its declared length.
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("protectedZoneType", -1);
                // The enumeration contents follow the context tag directly, so no tag of its own
                // is read (false), and the length comes from lenHolder.
                int decodedValue = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, lenHolder.mValue);
                this.protectedZoneType = ProtectedZoneType.ValueOf(decodedValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneType", -1);

                // A member that reads fewer or more bytes than its length field throws. The -9999
                // length is exempt; the end of this method treats that same value as a length
                // closed by an end-of-contents tag instead of a byte count.
                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            // expiryTime is optional: when tag [1] is not found, it stays null from Init and no
            // error is raised.
            if (context.MatchElemTag(0x80, 0x00, 0x01, lenHolder, true)) {
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("expiryTime", -1);
                this.expiryTime = new TimestampIts();
                this.expiryTime.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("expiryTime", -1);

                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

            if (context.MatchElemTag(0x80, 0x00, 0x02, lenHolder, true)) {
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
                this.protectedZoneLatitude = new Latitude();
                this.protectedZoneLatitude.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);

                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            if (context.MatchElemTag(0x80, 0x00, 0x03, lenHolder, true)) {
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
                this.protectedZoneLongitude = new Longitude();
                this.protectedZoneLongitude.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);

                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            // Tags [4] and [5] are optional in the same way as [1], and are tried in that order.
            if (context.MatchElemTag(0x80, 0x00, 0x04, lenHolder, true)) {
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("protectedZoneRadius", -1);
                this.protectedZoneRadius = new ProtectedZoneRadius();
                this.protectedZoneRadius.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneRadius", -1);

                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

            if (context.MatchElemTag(0x80, 0x00, 0x05, lenHolder, true)) {
                int startLength = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("protectedZoneID", -1);
                this.protectedZoneID = new ProtectedZoneID();
                this.protectedZoneID.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneID", -1);

                if (((buffer.ByteCount - startLength) != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
            
            // Any bytes left inside the SEQUENCE after the known members are read as extension
            // components until the context runs out; with nothing left, extElem1 stays null.
            if (!context.Expired()) {
                this.extElem1 = new Asn1OpenExt();
                do {
                    this.extElem1.DecodeEventComponent(buffer);
                } while (!context.Expired());
            }
            else {
                this.extElem1 = null;
            }

            // An explicitly tagged SEQUENCE with the -9999 length ends with an end-of-contents
            // tag, which must be consumed here so the caller continues at the right position.
            if (explicitTagging && (totalLength == -9999)) {
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
        }
        
        /// <summary>
        /// Writes members last to first, and each tag and length after its contents, so the buffer
        /// fills from its end toward its front; keep this reversed order when adding members. The
        /// returned count covers every byte written, including the outer tag when explicitTagging
        /// is set.
        /// </summary>
        public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {

            int totalLength = 0, encodeLength = 0;

            if (this.extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                // Extension components are written as they stand, with no added context tag; in
                // the decoder they are picked up as whatever remains after the known members.
                encodeLength = this.extElem1.Encode(buffer, false);
                totalLength += encodeLength;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }

            // Optional members are written only when non-null, and their tag numbers must match
            // those Decode passes to MatchElemTag.
            if (this.protectedZoneID != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneID", -1);
                encodeLength = this.protectedZoneID.Encode(buffer, false);
                // The tag and length come after the contents because only then is the contents
                // length known; both byte counts are added to totalLength.
                totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x05, encodeLength);
                totalLength += encodeLength;
                buffer.Context.EventDispatcher.EndElement("protectedZoneID", -1);
            }

            if (this.protectedZoneRadius != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneRadius", -1);
                encodeLength = this.protectedZoneRadius.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x04, encodeLength);
                totalLength += encodeLength;
                buffer.Context.EventDispatcher.EndElement("protectedZoneRadius", -1);
            }

            // The required members are dereferenced directly here, so all three must be set before
            // this method is called.
            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            encodeLength = this.protectedZoneLongitude.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x03, encodeLength);
            totalLength += encodeLength;
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);

            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            encodeLength = this.protectedZoneLatitude.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x02, encodeLength);
            totalLength += encodeLength;
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);

            if (this.expiryTime != null) {
                buffer.Context.EventDispatcher.StartElement("expiryTime", -1);
                encodeLength = this.expiryTime.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x01, encodeLength);
                totalLength += encodeLength;
                buffer.Context.EventDispatcher.EndElement("expiryTime", -1);
            }

            buffer.Context.EventDispatcher.StartElement("protectedZoneType", -1);
            encodeLength = this.protectedZoneType.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength(0x80, 0x00, 0x00, encodeLength);
            totalLength += encodeLength;
            buffer.Context.EventDispatcher.EndElement("protectedZoneType", -1);

            // The outer SEQUENCE tag wraps the whole sum; with implicit tagging, the caller writes
            // its own tag around the returned length.
            if (explicitTagging) {
                totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
            }

            return totalLength;
        }
        
        /// <summary>
        /// Decode this ASN.1 type from the specified JSON buffer.
        /// </summary>
        /// <param name="buffer">
        /// Input buffer stream containing JSON encoded data
        /// </param>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
            // Members may arrive in any order; memberUsed tracks the six known names by index 0 to
            // 5, so a repeated name throws a duplicate error.
            this.Init();

            bool[] memberUsed = new bool[6];

            buffer.ReadCharacter('{');
            
            // An empty object {} skips the loop, and the required-member checks after the closing
            // brace then throw for protectedZoneType.
            if (buffer.NextCharacterIsNot('}')) {
                while (true) {
                    
                    string memberName = buffer.ReadString();

                    buffer.ReadCharacter(':');

                    if (memberName.Equals("protectedZoneType")) {
                        if (memberUsed[0x00]) {
                            throw new Asn1SetDuplicateException("protectedZoneType");
                        }
                        memberUsed[0x00] = true;
                        
                        // The JSON string is mapped to a number by ParseJSONValue and then to the
                        // enumeration value through ValueOf.
                        this.protectedZoneType = ProtectedZoneType.ValueOf(ProtectedZoneType.ParseJSONValue(buffer.ReadString()));
                    }
                    else  if (memberName.Equals("expiryTime")) {
                        if (memberUsed[0x01]) {
                            throw new Asn1SetDuplicateException("expiryTime");
                        }
                        memberUsed[0x01] = true;
                        
                        // JSON null is accepted for the optional members and leaves them null, the
                        // same as omitting them; the required members have no such branch.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            this.expiryTime = new TimestampIts();
                            this.expiryTime.Decode(buffer);
                        }
                    }
                    else  if (memberName.Equals("protectedZoneLatitude")) {
                        if (memberUsed[0x02]) {
                            throw new Asn1SetDuplicateException("protectedZoneLatitude");
                        }
                        memberUsed[0x02] = true;
                        
                        this.protectedZoneLatitude = new Latitude();
                        this.protectedZoneLatitude.Decode(buffer);
                    }
                    else  if (memberName.Equals("protectedZoneLongitude")) {
                        if (memberUsed[0x03]) {
                            throw new Asn1SetDuplicateException("protectedZoneLongitude");
                        }
                        memberUsed[0x03] = true;
                        
                        this.protectedZoneLongitude = new Longitude();
                        this.protectedZoneLongitude.Decode(buffer);
                    }
                    else  if (memberName.Equals("protectedZoneRadius")) {
                        if (memberUsed[0x04]) {
                            throw new Asn1SetDuplicateException("protectedZoneRadius");
                        }
                        memberUsed[0x04] = true;
                        
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            this.protectedZoneRadius = new ProtectedZoneRadius();
                            this.protectedZoneRadius.Decode(buffer);
                        }
                    }
                    else  if (memberName.Equals("protectedZoneID")) {
                        if (memberUsed[0x05]) {
                            throw new Asn1SetDuplicateException("protectedZoneID");
                        }
                        memberUsed[0x05] = true;
                        
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            this.protectedZoneID = new ProtectedZoneID();
                            this.protectedZoneID.Decode(buffer);
                        }
                    }
                    else {
                        // Any unrecognised name is taken as an extension addition under that name
                        // and kept in extElem1, which is created on first use.
                        if (this.extElem1 == null)
                            this.extElem1 = new Asn1OpenExt();
                        this.extElem1.DecodeExtension(buffer, memberName);
                    }

                    // The loop stops after a member that is not followed by a comma, so the next
                    // character must be the closing brace read below.
                    if (!buffer.NextCharacterIs(',')) {
                        break;
                    }

                    buffer.ReadCharacter(',');
                }
            }

            buffer.ReadCharacter('}');

            // The required checks run only after the whole object is read, so member order in the
            // input does not matter.
            if (this.protectedZoneType == null) {
                throw new Asn1MissingRequiredException("protectedZoneType");
            }

            if (this.protectedZoneLatitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            if (this.protectedZoneLongitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }
        }
        
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
            // protectedZoneType is written first with no leading comma, which is why every later
            // member starts with a comma; putting another member ahead of it would need that comma
            // rule changed.
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            
            if (this.protectedZoneType == null) {
                throw new Asn1MissingRequiredException("protectedZoneType");
            }

            outstream.Write('\"');
            outstream.Write("protectedZoneType");
            outstream.Write("\":");
            this.protectedZoneType.Encode(outstream);

            // Optional members that are null are left out entirely rather than written as JSON
            // null; the JSON decoder accepts both forms.
            if (this.expiryTime != null) {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("expiryTime");
                outstream.Write("\":");
                this.expiryTime.Encode(outstream);
            }
            
            if (this.protectedZoneLatitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            outstream.Write(',');
            outstream.Indent();

            outstream.Write('\"');
            outstream.Write("protectedZoneLatitude");
            outstream.Write("\":");
            this.protectedZoneLatitude.Encode(outstream);
            
            if (this.protectedZoneLongitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }

            outstream.Write(',');
            outstream.Indent();

            outstream.Write('\"');
            outstream.Write("protectedZoneLongitude");
            outstream.Write("\":");
            this.protectedZoneLongitude.Encode(outstream);

            if (this.protectedZoneRadius != null) {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("protectedZoneRadius");
                outstream.Write("\":");
                this.protectedZoneRadius.Encode(outstream);
            }

            if (this.protectedZoneID != null) {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("protectedZoneID");
                outstream.Write("\":");
                this.protectedZoneID.Encode(outstream);
            }

            // Extension additions are written after the known members by extElem1 itself; only the
            // separating comma and indent are added here.
            if (this.extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                this.extElem1.Encode(outstream, false);
            }

            // Restores the nesting level raised at the start before writing the closing brace, so
            // enclosing output keeps its indentation.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        
        /// <summary>
        /// Reads one extension bit, then one presence bit for each optional member in the order
        /// expiryTime, protectedZoneRadius, protectedZoneID. These bits decide which members
        /// follow, so their order must match the PER encoder's.
        /// </summary>
        public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
            this.Init();

            bool extbit = buffer.DecodeBit("extbit");
            bool expiryTimePresent = buffer.DecodeBit("expiryTimePresent");
            bool protectedZoneRadiusPresent = buffer.DecodeBit("protectedZoneRadiusPresent");
            bool protectedZoneIDPresent = buffer.DecodeBit("protectedZoneIDPresent");
            
            buffer.Context.EventDispatcher.StartElement("protectedZoneType", -1);
            // The required members are decoded unconditionally, with no presence bit, and
            // interleave with the optional ones in declared order.
            int decodedValue = ProtectedZoneType.DecodeEnumValue(buffer);
            this.protectedZoneType = ProtectedZoneType.ValueOf(decodedValue);
            buffer.Context.EventDispatcher.EndElement("protectedZoneType", -1);
            
            if (expiryTimePresent){
                buffer.Context.EventDispatcher.StartElement("expiryTime", -1);
                this.expiryTime = new TimestampIts();
                this.expiryTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("expiryTime", -1);
            }
            else {
                this.expiryTime = null;
            }
            
            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            this.protectedZoneLatitude = new Latitude();
            this.protectedZoneLatitude.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);

            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            this.protectedZoneLongitude = new Longitude();
            this.protectedZoneLongitude.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);

            if (protectedZoneRadiusPresent){
                buffer.Context.EventDispatcher.StartElement("protectedZoneRadius", -1);
                this.protectedZoneRadius = new ProtectedZoneRadius();
                this.protectedZoneRadius.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneRadius", -1);
            }
            else {
                this.protectedZoneRadius = null;
            }
            
            if (protectedZoneIDPresent){
                buffer.Context.EventDispatcher.StartElement("protectedZoneID", -1);
                this.protectedZoneID = new ProtectedZoneID();
                this.protectedZoneID.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneID", -1);
            }
            else {
                this.protectedZoneID = null;
            }

            // With the extension bit set, the input holds a count of extension slots, then one bit
            // per slot telling which slots carry a value, and only then the values themselves.
            if (extbit) {
                int extbits = buffer.DecodeSmallLength();
                int identifier = 0;

                int bitOffset = buffer.BitOffset;

                // All slot bits are stored first because every one of them precedes the first
                // value in the stream.
                bool[] extbitArray = new bool[extbits];
                
                while (identifier < extbits) {
                    extbitArray[identifier++] = buffer.DecodeBit("unknown");
                }

                // identifier is reset to walk the stored bits again; when the count is zero,
                // extElem1 is not created.
                identifier = 0;

                if (identifier < extbits) {
                    this.extElem1 = new Asn1OpenExt();
                    int extId = 0;
                    for (; (identifier < extbits); identifier++) {
                        // Slots with a set bit are decoded as open types, and cleared slots get a
                        // null entry so each later value keeps its slot number. For example, with
                        // three slots and bits 1, 0, 1, slots 0 and 2 are decoded and slot 1 is
                        // set to null.
                        if (extbitArray[identifier]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            this.extElem1.DecodeOpenType(buffer, true, extId++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else {
                            this.extElem1.SetOpenType(null, extId++);
                        }
                    }
                }

                // The buffer is realigned to a byte boundary only on this path, that is, only when
                // extensions were signalled.
                buffer.ByteAlign();
            }
        }
        
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
             
            // The extension bit is set only when extElem1 holds at least one entry, so an empty
            // extElem1 encodes the same as a null one.
            bool extbit = ((this.extElem1 != null) && (this.extElem1.mValue.Count > 0));
            buffer.EncodeBit(extbit, "extbit");
             
            // Presence bits are written in the same order the PER decoder reads them; the three
            // members without a bit are required.
            buffer.EncodeBit(this.expiryTime != null, null);
            buffer.EncodeBit(this.protectedZoneRadius != null, null);
            buffer.EncodeBit(this.protectedZoneID != null, null);
            

            // Members follow in declared order, and a null required member throws
            // Asn1MissingRequiredException.
            if (this.protectedZoneType != null){
                buffer.Context.EventDispatcher.StartElement("protectedZoneType", -1);
                this.protectedZoneType.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneType", -1);
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneType");
            }
            if (this.expiryTime != null){
                buffer.Context.EventDispatcher.StartElement("expiryTime", -1);
                this.expiryTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("expiryTime", -1);
            }

            if (this.protectedZoneLatitude != null){
                buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
                this.protectedZoneLatitude.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }
            if (this.protectedZoneLongitude != null){
                buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
                this.protectedZoneLongitude.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }
            if (this.protectedZoneRadius != null){
                buffer.Context.EventDispatcher.StartElement("protectedZoneRadius", -1);
                this.protectedZoneRadius.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneRadius", -1);
            }
            if (this.protectedZoneID != null){
                buffer.Context.EventDispatcher.StartElement("protectedZoneID", -1);
                this.protectedZoneID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneID", -1);
            }
            if (extbit) {
                // The slot count is taken from extElem1's entry count; extElem1 then writes the
                // slot bits and the values in that order, mirroring the decoder. For example, two
                // entries give a count of 2 followed by two bits.
                int extbits = 0;

                if (this.extElem1 != null) {
                    extbits += this.extElem1.mValue.Count;
                }

                buffer.EncodeSmallLength(extbits);
                if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
                    extElem1.EncodeExtBits(buffer);
                }

                if ((this.extElem1 != null) && (this.extElem1.mValue.Count > 0)) {
                    this.extElem1.Encode(buffer);
                }
            }
        }
        
        /// <summary>
        /// Moves the reader onto the first node, requires it to be a start tag, and then decodes it
        /// as a whole element with asGroup false.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            this.Decode(reader, false);
        }

        /// <summary>
        /// Members must appear in declared order. With asGroup false, the reader sits on the
        /// enclosing element, which is stepped into here and whose end tag is consumed at the end.
        /// With asGroup true, the reader already sits on the first member and no enclosing element
        /// is read.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup) {
            this.Init();

            // An empty enclosing element cannot hold protectedZoneType, so it is reported as that
            // member missing.
            if (!(asGroup || !reader.IsEmptyElement)) {
                throw new Asn1MissingRequiredException("protectedZoneType");
            }
            
            string memberName = null;

            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                memberName = reader.LocalName;

                // The enumeration arrives as one empty child element whose name is the value; the
                // checks below accept only that single child followed by the closing tag.
                if (memberName.Equals("protectedZoneType")) {
                    if (reader.IsEmptyElement) {
                        throw new Asn1Exception("unexpected empty element");
                    }
                    else {
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                            throw new Asn1Exception("empty element content");
                        }
                        // The child's local name is kept and converted by ParseValue only after
                        // the surrounding structure has been checked.
                        string valueName = reader.LocalName;
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            reader.MoveToContent();
                            if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                                (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                                throw new Asn1Exception("non-empty element content");
                            }
                        } 
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                            throw new Asn1Exception("end of element content expected");
                        }

                        // Moves past the closing tag of protectedZoneType so the next member can
                        // be examined.
                        reader.Read();
                        int decodedValue = ProtectedZoneType.ParseValue(valueName);

                        this.protectedZoneType = ProtectedZoneType.ValueOf(decodedValue);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(memberName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneType");
            }
            
            // expiryTime is optional; when the next element has another name, memberName still
            // holds that name and is tested against protectedZoneLatitude below.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                memberName = reader.LocalName;
                if (memberName.Equals("expiryTime")) {
                    this.expiryTime = new TimestampIts();
                    this.expiryTime.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                        (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        memberName = reader.LocalName;
                    }
                }
            }

            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (memberName.Equals("protectedZoneLatitude")) {
                    this.protectedZoneLatitude = new Latitude();
                    this.protectedZoneLatitude.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                        (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(memberName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }
            
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                memberName = reader.LocalName;
                if (memberName.Equals("protectedZoneLongitude")) {
                    this.protectedZoneLongitude = new Longitude();
                    this.protectedZoneLongitude.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                        (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(memberName);
                }
            }
            else {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }

            // The radius and ID are both optional and checked inside this block; memberName is
            // refreshed after the radius so the ID test sees the following element.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                memberName = reader.LocalName;
                if (memberName.Equals("protectedZoneRadius")) {
                    this.protectedZoneRadius = new ProtectedZoneRadius();
                    this.protectedZoneRadius.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                        (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        memberName = reader.LocalName;
                    }
                }
                if (memberName.Equals("protectedZoneID")) {
                    this.protectedZoneID = new ProtectedZoneID();
                    this.protectedZoneID.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                        (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        memberName = reader.LocalName;
                    }
                }
            }

            // Each remaining element is captured whole as an extension value and stored at
            // consecutive positions 0, 1, 2 and so on in extElem1.
            int extCount = 0;
            
            while (reader.NodeType == System.Xml.XmlNodeType.Element) {
            
                Asn1OpenType anyVal = new Asn1OpenType();
                anyVal.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if ((reader.NodeType != System.Xml.XmlNodeType.Element) && 
                    (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                    throw new System.Xml.XmlException("tag expected");
                }

                if (this.extElem1 == null)
                    this.extElem1 = new Asn1OpenExt();
                this.extElem1.SetOpenType(anyVal, extCount);
    
                extCount++;
            }
            
            // Outside group mode, only the closing tag may remain; any further element throws, and
            // Read then consumes the closing tag.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        }
        
        /// <summary>
        /// Without an element name, the type name is used. Required members are dereferenced
        /// directly, optional ones are skipped when null, and extension values come last, the same
        /// order the XML decoder expects.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) {
                elemName = "ProtectedCommunicationZone";
            }
            
            buffer.EncodeStartElement(elemName);

            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("protectedZoneType", -1);
            this.protectedZoneType.Encode(buffer, "protectedZoneType");
            buffer.Context.EventDispatcher.EndElement("protectedZoneType", -1);
            
            if (this.expiryTime != null) {
                buffer.Context.EventDispatcher.StartElement("expiryTime", -1);
                this.expiryTime.Encode(buffer, "expiryTime");
                buffer.Context.EventDispatcher.EndElement("expiryTime", -1);
            }
            
            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            this.protectedZoneLatitude.Encode(buffer, "protectedZoneLatitude");
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            
            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            this.protectedZoneLongitude.Encode(buffer, "protectedZoneLongitude");
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            
            if (this.protectedZoneRadius != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneRadius", -1);
                this.protectedZoneRadius.Encode(buffer, "protectedZoneRadius");
                buffer.Context.EventDispatcher.EndElement("protectedZoneRadius", -1);
            }
            
            if (this.protectedZoneID != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneID", -1);
                this.protectedZoneID.Encode(buffer, "protectedZoneID");
                buffer.Context.EventDispatcher.EndElement("protectedZoneID", -1);
            }

            if (this.extElem1 != null) {
                this.extElem1.Encode(buffer);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        
        /// <summary>
        /// Prints the value as an indented tree, one level deeper per nesting; absent members are
        /// simply not printed.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            this.Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            
            if (this.protectedZoneType != null){
                this.protectedZoneType.Print(_out, "protectedZoneType", _level+1);
            }
             
            if (this.expiryTime != null){
                this.expiryTime.Print(_out, "expiryTime", _level+1);
            }
             
            if (this.protectedZoneLatitude != null){
                this.protectedZoneLatitude.Print(_out, "protectedZoneLatitude", _level+1);
            }
             
            if (this.protectedZoneLongitude != null){
                this.protectedZoneLongitude.Print(_out, "protectedZoneLongitude", _level+1);
            }
             
            if (this.protectedZoneRadius != null){
                this.protectedZoneRadius.Print(_out, "protectedZoneRadius", _level+1);
            }
             
            if (this.protectedZoneID != null){
                this.protectedZoneID.Print(_out, "protectedZoneID", _level+1);
            }
             
            if (this.extElem1 != null){
                // The extension entry's label gets its type name in parentheses when that name is
                // non-empty. For example, a type name X gives the label "extElem1 (X)", while a
                // null or empty name gives just "extElem1".
                string memberTypeNameextElem1 = this.extElem1.AsnTypeName;
                if ((memberTypeNameextElem1 != null) && (!memberTypeNameextElem1.Equals(""))) {
                    memberTypeNameextElem1 = " (" + memberTypeNameextElem1 + ")";
                }
                else {
                    memberTypeNameextElem1 = ""; 
                }
                this.extElem1.Print(_out, "extElem1" + memberTypeNameextElem1, _level+1);
            }
            this.Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
