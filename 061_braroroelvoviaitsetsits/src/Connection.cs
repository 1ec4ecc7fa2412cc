/*
 * Holds one five-field ASN.1 SEQUENCE in which connectingLane is required and the other four
 * fields are optional, and converts it to and from BER, PER, JSON and XML; it also supplies
 * equality, hashing and indented text printing. Every decoder calls Init before filling the
 * fields, so a reused instance never keeps values from earlier input. All formats use one field
 * order, connectingLane, remoteIntersection, signalGroup, userClass, connectionID, and BER tags
 * them [0] to [4] in that order. BER and PER encoding and decoding, and XER encoding, wrap each
 * field's work in StartElement/EndElement calls on the buffer's event dispatcher, so listeners see
 * each field by name.
 */
using System;

namespace braroro.elvovia.its.etsi.ts {
public class Connection : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod  {
    /// <summary>
    /// BER identifier-octet bits: 128 selects the context-specific tag class and 32 marks a
    /// constructed encoding, while 0 leaves the primitive form. Fields 0 and 1 are tagged
    /// constructed and fields 2 to 4 primitive.
    /// </summary>
    private const short TagClassContext = 128;
    private const short TagFormConstructed = 32;
    private const short TagFormPrimitive = 0;
    /// <summary>
    /// Sentinel compared against decoded lengths: when a length equals it, the byte-count check is
    /// skipped and an end-of-contents tag is read to close the element instead.
    /// </summary>
    private const int IndefiniteLength = -9999;

    /// <summary>
    /// The only required field: the BER, JSON and XML decoders throw Asn1MissingRequiredException
    /// when it is absent, and the JSON and PER encoders throw the same when it is null.
    /// </summary>
    public ConnectingLane connectingLane;

    /// <summary>
    /// This field and the three below are optional: null means absent, every encoder then leaves it
    /// out, and PER records its absence as a cleared presence bit.
    /// </summary>
    public IntersectionReferenceID remoteIntersection;

    public SignalGroupID signalGroup;

    public RestrictionClassID userClass;

    public LaneConnectionID connectionID;

    /// <summary>
    /// Runs once before the type is first used and passes two values from _DSRCValues to the
    /// runtime's static setters, so they are in place before any encode or decode.
    /// </summary>
    static Connection() {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    /// <summary>
    /// Leaves every field null; connectingLane must be assigned before encoding, or the encoders
    /// that check it will throw.
    /// </summary>
    public Connection() {
        Init();
    }

    /// <summary>
    /// Stores each argument as given; nulls are accepted for the optional fields and mean absent.
    /// </summary>
    public Connection(ConnectingLane connectingLane_, IntersectionReferenceID remoteIntersection_, SignalGroupID signalGroup_, RestrictionClassID userClass_, LaneConnectionID connectionID_) {
        connectingLane = connectingLane_;
        remoteIntersection = remoteIntersection_;
        signalGroup = signalGroup_;
        userClass = userClass_;
        connectionID = connectionID_;
    }

    /// <summary>
    /// Sets only the required field, leaving all four optional fields null and therefore absent
    /// from every encoding.
    /// </summary>
    public Connection(ConnectingLane connectingLane_) {
        connectingLane = connectingLane_;
    }

    /// <summary>
    /// Wraps the three long values in their ID types, so signalGroup, userClass and connectionID
    /// always end up present; only remoteIntersection can still be null here.
    /// </summary>
    public Connection(ConnectingLane connectingLane_, IntersectionReferenceID remoteIntersection_, long signalGroup_, long userClass_, long connectionID_) {
        connectingLane = connectingLane_;
        remoteIntersection = remoteIntersection_;
        signalGroup = new SignalGroupID(signalGroup_);
        userClass = new RestrictionClassID(userClass_);
        connectionID = new LaneConnectionID(connectionID_);
    }

    /// <summary>
    /// Each decoder calls this first so that optional fields missing from the new input come out
    /// null rather than keeping values from a previous decode.
    /// </summary>
    public void Init() {
        connectingLane = null;
        remoteIntersection = null;
        signalGroup = null;
        userClass = null;
        connectionID = null;
    }

    public string AsnTypeName {
        get {
            return "Connection";
        }
    }

    /// <summary>
    /// Compares field by field, treating two nulls as equal and a null against a non-null as
    /// different; a null argument or any object that is not a Connection returns false. The first
    /// mismatch returns at once, so later fields are not compared.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) { 
            return true;
        }
        if (!(obj is Connection)) {
            return false;
        }

        Connection other = (Connection) obj;
        if (connectingLane == null) {
            if (other.connectingLane != null) {
                return false;
            }
        }
        else if (!connectingLane.Equals(other.connectingLane)) {
            return false;
        }
    
        if (remoteIntersection == null) {
            if (other.remoteIntersection != null) {
                return false;
            }
        }
        else if (!remoteIntersection.Equals(other.remoteIntersection)) {
            return false;
        }
    
        if (signalGroup == null) {
            if (other.signalGroup != null) {
                return false;
            }
        }
        else if (!signalGroup.Equals(other.signalGroup)) {
            return false;
        }
    
        if (userClass == null) {
            if (other.userClass != null) {
                return false;
            }
        }
        else if (!userClass.Equals(other.userClass)) {
            return false;
        }
    
        if (connectionID == null) {
            if (other.connectionID != null) {
                return false;
            }
        }
        else if (!connectionID.Equals(other.connectionID)) {
            return false;
        }
    
        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null field, in field order, as result = 31 * result +
    /// field hash; null fields are skipped rather than counted as zero. For example, with only
    /// connectingLane set and its hash equal to 7, the result is 31 * 1 + 7 = 38; with every field
    /// null it is 1. Objects that Equals calls equal therefore get the same value, as long as the
    /// field types keep their own Equals and GetHashCode in step.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (connectingLane != null) {
            result = 31 * result + connectingLane.GetHashCode();
        }
        if (remoteIntersection != null) {
            result = 31 * result + remoteIntersection.GetHashCode();
        }
        if (signalGroup != null) {
            result = 31 * result + signalGroup.GetHashCode();
        }
        if (userClass != null) {
            result = 31 * result + userClass.GetHashCode();
        }
        if (connectionID != null) {
            result = 31 * result + connectionID.GetHashCode();
        }
        return result;
    }

    /// <summary>
    ///* Returns the number of elements contained in this sequence.
    /// </summary>
    public override int GetElementCount() {
        // Matches the five cases handled by GetElementValue and GetElementName.
        return 5;
    }

    /// <summary>
    ///* Returns the sequence element given it's index (0 .. count-1).
    /// </summary>
    public override Object GetElementValue(int index) {
        // The index follows field order, which is also the BER tag number of each field. A null
        // result does not tell an absent optional field apart from an index outside 0 to 4,
        // because both return null.
        switch (index) {
        case 0: 
            return connectingLane;
        case 1: 
            return remoteIntersection;
        case 2: 
            return signalGroup;
        case 3: 
            return userClass;
        case 4: 
            return connectionID;
        default: 
            return null;
        }
    }

    /// <summary>
    ///* Returns the sequence element name given it's index (0 .. count-1).
    /// </summary>
    public override String GetElementName(int index) {
        // These strings are also the JSON keys, the XML element names and the event-dispatcher
        // names used throughout, so changing one here alone would make the output of this method
        // disagree with the encoders.
        switch (index) {
        case 0: 
            return "connectingLane";
        case 1: 
            return "remoteIntersection";
        case 2: 
            return "signalGroup";
        case 3: 
            return "userClass";
        case 4: 
            return "connectionID";
        default: 
            return null;
        }
    }

    /// <summary>
    ///* Decodes an instance of this type from the buffer BER binary-encoded using Basic Encoding Rules.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int elemLen1, totalLen;

        // With explicit tagging the universal SEQUENCE tag is read here and its length becomes the
        // content length; otherwise the caller has already read an implicit tag and passes that
        // length in.
        totalLen = explicitTagging ? MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE)
                 : implicitLength;
        // Clearing comes after the outer tag is matched, so a tag mismatch throws before any field
        // is touched.
        Init();

        // The context is built from the buffer and the content length, and MatchElemTag calls on
        // it test the next tag against each field in turn.
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext context = 
            new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, totalLen);

        // One holder is reused for every field: each successful MatchElemTag stores the matched
        // element's length in mValue.
        Com.Garlabex.Asn1.Runtime.IntHolder elemLen = new Com.Garlabex.Asn1.Runtime.IntHolder();
        // connectingLane must come first with context tag [0], constructed; any other tag at this
        // point fails with a missing-required error.
        if (context.MatchElemTag(TagClassContext, TagFormConstructed
            , 0, elemLen, true)) {
            // Recording ByteCount before the field lets the bytes consumed by the field's decode
            // be compared with the declared length. For example, if the tag declared 6 content
            // bytes but ByteCount advanced by only 5, an invalid-length exception is thrown.
            elemLen1 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("connectingLane", -1);
            connectingLane = new ConnectingLane();
            connectingLane.Decode(buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement("connectingLane", -1);
            if ((buffer.ByteCount - elemLen1 != elemLen.mValue) && (elemLen.mValue != IndefiniteLength)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
            // An indefinite-length field ends with an end-of-contents marker that the field
            // decoder does not read, so it is consumed here before the next tag is tested.
            if (elemLen.mValue == IndefiniteLength) {
                MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
        }
        else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
        }

        // Optional [1], constructed: if the next tag does not match, remoteIntersection stays null
        // from Init and decoding moves on to test the next field.
        if (context.MatchElemTag(TagClassContext, TagFormConstructed
            , 1, elemLen, true)) {
            elemLen1 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("remoteIntersection", -1);
            remoteIntersection = new IntersectionReferenceID();
            remoteIntersection.Decode(buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement("remoteIntersection", -1);
            if ((buffer.ByteCount - elemLen1 != elemLen.mValue) && (elemLen.mValue != IndefiniteLength)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
            if (elemLen.mValue == IndefiniteLength) {
                MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
        }
        
        // Fields 2 to 4 carry primitive tags, so only the declared-length check is applied to them
        // and no end-of-contents marker is read after them.
        if (context.MatchElemTag(TagClassContext, TagFormPrimitive
            , 2, elemLen, true)) {
            elemLen1 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            signalGroup = new SignalGroupID();
            signalGroup.Decode(buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            if ((buffer.ByteCount - elemLen1 != elemLen.mValue) && (elemLen.mValue != IndefiniteLength)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
        }
        
        if (context.MatchElemTag(TagClassContext, TagFormPrimitive
            , 3, elemLen, true)) {
            elemLen1 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("userClass", -1);
            userClass = new RestrictionClassID();
            userClass.Decode(buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement("userClass", -1);
            if ((buffer.ByteCount - elemLen1 != elemLen.mValue) && (elemLen.mValue != IndefiniteLength)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
        }
        
        if (context.MatchElemTag(TagClassContext, TagFormPrimitive
            , 4, elemLen, true)) {
            elemLen1 = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("connectionID", -1);
            connectionID = new LaneConnectionID();
            connectionID.Decode(buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement("connectionID", -1);
            if ((buffer.ByteCount - elemLen1 != elemLen.mValue) && (elemLen.mValue != IndefiniteLength)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
        }

        // The closing end-of-contents belongs to this sequence only when this method read the
        // outer tag itself and that tag gave an indefinite length.
        if (explicitTagging) {
            if (totalLen == IndefiniteLength) {
                MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
        }
    }

    /// <summary>
    ///* Encodes this type into a buffer using Basic Encoding Rules (BER).
    /// </summary>
    public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        // Fields are encoded in reverse order, connectionID first and connectingLane last, and
        // each field's tag and length are added after its contents because EncodeTagAndLength
        // needs the content length seqlen. totalLen sums header and content bytes: for example, a
        // 1-byte connectionID whose header takes 2 bytes adds 3.
        int totalLen = 0, seqlen;
            if (connectionID != null) {
        buffer.Context.EventDispatcher.StartElement("connectionID", -1);
                seqlen = connectionID.Encode(buffer, false);
                // The field is encoded without its own tag (explicitTagging false), and this
                // context tag [4] stands in for it.
                totalLen += buffer.EncodeTagAndLength(TagClassContext, TagFormPrimitive, 4, seqlen);
                totalLen += seqlen;
        buffer.Context.EventDispatcher.EndElement("connectionID", -1);
            }
            if (userClass != null) {
        buffer.Context.EventDispatcher.StartElement("userClass", -1);
                seqlen = userClass.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength(TagClassContext, TagFormPrimitive, 3, seqlen);
                totalLen += seqlen;
        buffer.Context.EventDispatcher.EndElement("userClass", -1);
            }
            if (signalGroup != null) {
        buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
                seqlen = signalGroup.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength(TagClassContext, TagFormPrimitive, 2, seqlen);
                totalLen += seqlen;
        buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
            }
            if (remoteIntersection != null) {
        buffer.Context.EventDispatcher.StartElement("remoteIntersection", -1);
                seqlen = remoteIntersection.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 1, seqlen);
                totalLen += seqlen;
        buffer.Context.EventDispatcher.EndElement("remoteIntersection", -1);
            }
        // connectingLane is written without a null check, after every optional field.
        buffer.Context.EventDispatcher.StartElement("connectingLane", -1);
            seqlen = connectingLane.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength(TagClassContext, TagFormConstructed, 0, seqlen);
            totalLen += seqlen;
        buffer.Context.EventDispatcher.EndElement("connectingLane", -1);
        // The universal SEQUENCE header wraps the summed length only with explicit tagging; with
        // implicit tagging the caller writes its own tag around the returned length.
        if (explicitTagging) {
            totalLen += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalLen);
        }

        return totalLen;
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {

        // One flag per field in field order, set when its key is read, so a repeated key throws a
        // duplicate exception instead of silently overwriting the first value.
        bool[] bElemFlags = {
            false
          , false
          , false
          , false
          , false
        };
        Init();

        /* Decode "{" */
        buffer.ReadCharacter('{');

        // An empty object skips the loop and then fails the connectingLane check after the closing
        // brace.
        if (buffer.NextCharacterIsNot('}')) {

            // Keys may arrive in any order: each pass reads a key, a colon and a value, and the
            // loop goes on only while a comma follows.
            for(;;) {

                String elemName = buffer.ReadString();
                buffer.ReadCharacter(':');

                //decode connectingLane
                if (elemName.Equals("connectingLane")) {
                    if (bElemFlags[0]) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("connectingLane");
                    }
                    bElemFlags[0] = true;
                    connectingLane = new ConnectingLane();
                    connectingLane.Decode(buffer);
                }
                //decode remoteIntersection
                else if (elemName.Equals("remoteIntersection")) {
                    if (bElemFlags[1]) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("remoteIntersection");
                    }
                    bElemFlags[1] = true;
                    // A value starting with 'n' is read as JSON null and leaves the optional field
                    // null, as if the key were absent; connectingLane has no such branch and is
                    // always decoded as a value.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        remoteIntersection = new IntersectionReferenceID();
                        remoteIntersection.Decode(buffer);
                    }
                }
                //decode signalGroup
                else if (elemName.Equals("signalGroup")) {
                    if (bElemFlags[2]) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("signalGroup");
                    }
                    bElemFlags[2] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        signalGroup = new SignalGroupID();
                        signalGroup.Decode(buffer);
                    }
                }
                //decode userClass
                else if (elemName.Equals("userClass")) {
                    if (bElemFlags[3]) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("userClass");
                    }
                    bElemFlags[3] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        userClass = new RestrictionClassID();
                        userClass.Decode(buffer);
                    }
                }
                //decode connectionID
                else if (elemName.Equals("connectionID")) {
                    if (bElemFlags[4]) {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("connectionID");
                    }
                    bElemFlags[4] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    } else {
                        connectionID = new LaneConnectionID();
                        connectionID.Decode(buffer);
                    }
                }
                else {
                    // Keys outside the five field names are rejected rather than skipped.
                    throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected elem: " + elemName);
                }

                if (!buffer.NextCharacterIs(',')) {
                    break;
                }
                buffer.ReadCharacter(',');
            } // for

        } // if

        // Presence is checked only after the closing brace, so a key order such as connectionID
        // before connectingLane is accepted.
        buffer.ReadCharacter('}');

        // Check for required elements
        if (connectingLane == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("connectingLane");
        }
    }

    /// <summary>
    /// connectingLane is written first with no leading comma, so each optional field after it can
    /// prefix itself with a comma. Absent optional fields are left out entirely rather than written
    /// as null.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        // The indentation level raised here is lowered before the closing brace, so nested objects
        // written by field encoders indent one step deeper.
        outstream.IncrLevel();
        outstream.Indent();

        // encode required elements connectingLane

        if (connectingLane == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("connectingLane");
        }
        outstream.Write('\"');
        outstream.Write("connectingLane");
        outstream.Write("\":");
        
        connectingLane.Encode(outstream);
        // encode OPTIONAL elements remoteIntersection

        if (remoteIntersection != null) {
            outstream.Write(',');
            outstream.Indent();
        outstream.Write('\"');
        outstream.Write("remoteIntersection");
        outstream.Write("\":");
            remoteIntersection.Encode(outstream);
        }


        // encode OPTIONAL elements signalGroup

        if (signalGroup != null) {
            outstream.Write(',');
            outstream.Indent();
        outstream.Write('\"');
        outstream.Write("signalGroup");
        outstream.Write("\":");
            signalGroup.Encode(outstream);
        }


        // encode OPTIONAL elements userClass

        if (userClass != null) {
            outstream.Write(',');
            outstream.Indent();
        outstream.Write('\"');
        outstream.Write("userClass");
        outstream.Write("\":");
            userClass.Encode(outstream);
        }


        // encode OPTIONAL elements connectionID

        if (connectionID != null) {
            outstream.Write(',');
            outstream.Indent();
        outstream.Write('\"');
        outstream.Write("connectionID");
        outstream.Write("\":");
            connectionID.Encode(outstream);
        }


        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

    /// <summary>
    /// Reads all four presence bits before any field contents, in the same order Encode writes
    /// them, and those bits decide which optional fields follow. For example, bits 1,0,0,1 mean the
    /// stream holds connectingLane, remoteIntersection and connectionID, in that order.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        bool remoteIntersectionPresent;
        bool signalGroupPresent;
        bool userClassPresent;
        bool connectionIDPresent;

        Init();

        remoteIntersectionPresent = buffer.DecodeBit("remoteIntersectionPresent");
        signalGroupPresent = buffer.DecodeBit("signalGroupPresent");
        userClassPresent = buffer.DecodeBit("userClassPresent");
        connectionIDPresent = buffer.DecodeBit("connectionIDPresent");

        //decode connectingLane
        buffer.Context.EventDispatcher.StartElement("connectingLane", -1);
        connectingLane = new ConnectingLane();
        // connectingLane has no presence bit and is always read right after the bits.
        connectingLane.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("connectingLane", -1);

        //decode remoteIntersection
        if (remoteIntersectionPresent) {
        buffer.Context.EventDispatcher.StartElement("remoteIntersection", -1);
            remoteIntersection = new IntersectionReferenceID();
            remoteIntersection.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("remoteIntersection", -1);
        } else {
            remoteIntersection = null;
        }

        //decode signalGroup
        if (signalGroupPresent) {
        buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            signalGroup = new SignalGroupID();
            signalGroup.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
        } else {
            signalGroup = null;
        }

        //decode userClass
        if (userClassPresent) {
        buffer.Context.EventDispatcher.StartElement("userClass", -1);
            userClass = new RestrictionClassID();
            userClass.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("userClass", -1);
        } else {
            userClass = null;
        }

        //decode connectionID
        if (connectionIDPresent) {
        buffer.Context.EventDispatcher.StartElement("connectionID", -1);
            connectionID = new LaneConnectionID();
            connectionID.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("connectionID", -1);
        } else {
            connectionID = null;
        }
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {

        // One presence bit per optional field, in field order, with no bit for the required
        // connectingLane; the labels passed are null.
        buffer.EncodeBit(remoteIntersection != null, (String) null);
        buffer.EncodeBit(signalGroup != null, (String) null);
        buffer.EncodeBit(userClass != null, (String) null);
        buffer.EncodeBit(connectionID != null, (String) null);

        // encode required item connectingLane

        if (connectingLane != null) {
            buffer.Context.EventDispatcher.StartElement("connectingLane", -1);
            connectingLane.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("connectingLane", -1);
        }
        else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("connectingLane");
        }

        // encode OPTIONAL element remoteIntersection

        if (remoteIntersection != null) {
            buffer.Context.EventDispatcher.StartElement("remoteIntersection", -1);
            remoteIntersection.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("remoteIntersection", -1);
        }

        // encode OPTIONAL element signalGroup

        if (signalGroup != null) {
            buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            signalGroup.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
        }

        // encode OPTIONAL element userClass

        if (userClass != null) {
            buffer.Context.EventDispatcher.StartElement("userClass", -1);
            userClass.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("userClass", -1);
        }

        // encode OPTIONAL element connectionID

        if (connectionID != null) {
            buffer.Context.EventDispatcher.StartElement("connectionID", -1);
            connectionID.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("connectionID", -1);
        }
    }

    /// <summary>
    ///* XML Decoding.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            Com.Garlabex.Asn1.Runtime.Asn1Exception ex = new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
            throw ex;
        }
        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false the reader sits on the outer element: this steps inside, decodes the
    /// children, rejects any leftover child element and reads past the end tag. With asGroup true
    /// the reader already sits on the first child and the outer tags are left to the caller. An
    /// empty outer element has no connectingLane and throws.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        Init();
    
        if (asGroup || !reader.IsEmptyElement) {
            String localName = null;
        
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                   reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
        
            // Decode each simple element
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            // The first child must be connectingLane; any other element name throws, and an end
            // tag in its place is a missing-required error.
            localName = reader.LocalName;

            /* deocde connectingLane */

            if (localName.Equals("connectingLane")) {
                connectingLane = new ConnectingLane();
                connectingLane.Decode(reader, false);
                // After each child decode, MoveToContent skips whitespace and comments, and the
                // next node must be either another element or the parent's end tag.
                reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                       reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
            }
            else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(localName);
            }
        }
        else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("connectingLane");
        }

            /* decode remoteIntersection */

        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                localName = reader.LocalName;
                // Optional children are matched only in field order. moreElements turns false once
                // the parent's end tag is reached, so later checks do not test a stale localName.
                // An element that is out of order or unknown is not matched by any check and is
                // left for the check after the last field.
                bool moreElements = true;
                if (localName.Equals("remoteIntersection")) {
                    remoteIntersection = new IntersectionReferenceID();
                    remoteIntersection.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                       reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }

                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        localName = reader.LocalName;
                    } 
                    else {
                        moreElements = false;
                    }
                }

            /* decode signalGroup */

                if (moreElements && localName.Equals("signalGroup")) {
                    signalGroup = new SignalGroupID();
                    signalGroup.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                       reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }

                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        localName = reader.LocalName;
                    } 
                    else {
                        moreElements = false;
                    }
                }

            /* decode userClass */

                if (moreElements && localName.Equals("userClass")) {
                    userClass = new RestrictionClassID();
                    userClass.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                       reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }

                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        localName = reader.LocalName;
                    } 
                    else {
                        moreElements = false;
                    }
                }

            /* decode connectionID */

                if (moreElements && localName.Equals("connectionID")) {
                    connectionID = new LaneConnectionID();
                    connectionID.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                       reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }

                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        localName = reader.LocalName;
                    }
                }
        } 
        
            if (!asGroup) {
                // Any element still pending here was unknown or out of order, so it is rejected;
                // otherwise Read consumes the outer element's end tag.
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        } else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("connectingLane");
        }
    }

    /// <summary>
    /// A null elemName falls back to the type name for the outer element. Children are written in
    /// field order, each under its own field name, and absent optional fields are left out.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) {
        if (elemName == null) {
            elemName = "Connection";
        }
        buffer.EncodeStartElement(elemName);
        // The level raised here is lowered before the end element, so children are indented one
        // step deeper than their parent.
        buffer.IncrLevel();

        // Encode required simple element connectingLane
        buffer.Context.EventDispatcher.StartElement("connectingLane", -1);
        // connectingLane is encoded without a null check.
        connectingLane.Encode(buffer, "connectingLane");
        buffer.Context.EventDispatcher.EndElement("connectingLane", -1);


        // Encode OPTIONAL simple element remoteIntersection
        if (remoteIntersection != null) {
            buffer.Context.EventDispatcher.StartElement("remoteIntersection", -1);
            remoteIntersection.Encode(buffer, "remoteIntersection");
            buffer.Context.EventDispatcher.EndElement("remoteIntersection", -1);
        }


        // Encode OPTIONAL simple element signalGroup
        if (signalGroup != null) {
            buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
            signalGroup.Encode(buffer, "signalGroup");
            buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
        }


        // Encode OPTIONAL simple element userClass
        if (userClass != null) {
            buffer.Context.EventDispatcher.StartElement("userClass", -1);
            userClass.Encode(buffer, "userClass");
            buffer.Context.EventDispatcher.EndElement("userClass", -1);
        }


        // Encode OPTIONAL simple element connectionID
        if (connectionID != null) {
            buffer.Context.EventDispatcher.StartElement("connectionID", -1);
            connectionID.Encode(buffer, "connectionID");
            buffer.Context.EventDispatcher.EndElement("connectionID", -1);
        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

   
    /// <summary>
    /// Writes the variable name and an opening brace, then each non-null field one level deeper
    /// through its own Print, then a closing brace at the original level; absent fields print
    /// nothing. For example, at level 0 with only connectingLane set, the output is the opening
    /// line, connectingLane's lines at level 1, and the closing brace.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        
        if (connectingLane != null) {
            connectingLane.Print(_out, "connectingLane", _level + 1); 
        }

        if (remoteIntersection != null) {
            remoteIntersection.Print(_out, "remoteIntersection", _level + 1); 
        }

        if (signalGroup != null) {
            signalGroup.Print(_out, "signalGroup", _level + 1); 
        }

        if (userClass != null) {
            userClass.Print(_out, "userClass", _level + 1); 
        }

        if (connectionID != null) {
            connectionID.Print(_out, "connectionID", _level + 1); 
        }
        
    
        Indent(_out, _level);
        _out.WriteLine("}");
    }
} // Connection class

} // End namespace
