/*
 * Holds one road segment as an ASN.1 SEQUENCE with four mandatory fields (id, revision, refPoint,
 * roadLaneSet), four optional ones and a holder for unknown extensions. It converts the segment to
 * and from BER, PER, JSON and XER, and can also print it as text. Every decoder first calls Init
 * to clear all fields and then fills them, each field's own type doing the inner work. The BER,
 * PER and XER readers take fields in a fixed schema order, while JSON accepts members in any
 * order. Content after the known fields goes into extElem1, and each encoder writes it back after
 * the known fields.
 */
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

/**
 * DF Road Segment:
 * Content				Type					Use
 * name					DescriptiveName			O
 * id					RoadSegmentReferenceID	M
 * revision				MsgCount				M
 * refPoint				Position3D				M
 * laneWidth			LaneWidth				O
 * speedLimits			SpeedLimitList			O
 * roadLaneSet			RoadLaneSetList			M
 * regional				RoadSegment_regional	O
 * ...this joins in extensions as needed
 */
namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Field order below follows the sequence order in the header comment and the indexes 0 to 8 used
/// by GetElementValue and GetElementName. extElem1 is not a schema field; it stands in slot 8.
/// </summary>
public class RoadSegment : Asn1Seq, Asn1XerDecodeMethod {
    public DescriptiveName name;
    /// <summary>
    /// The mandatory fields are id, revision, refPoint and roadLaneSet. They must be non-null
    /// before any encode; name, laneWidth, speedLimits and regional may stay null and are then left
    /// out.
    /// </summary>
    public RoadSegmentReferenceID id;
    public MsgCount revision;
    public Position3D refPoint;
    public LaneWidth laneWidth;
    public SpeedLimitList speedLimits;
    public RoadLaneSetList roadLaneSet;
    public RoadSegment_regional regional;
    /// <summary>
    /// Collects extension content this type does not model. It stays null when a decode found none,
    /// and its mValue count decides whether the PER extension bit is set.
    /// </summary>
    public Asn1OpenExt extElem1;

    public string AsnTypeName {
        get {
            // A fixed constant, independent of the element name given to the XER encoder.
            return "RoadSegment";
        }
    }

    static RoadSegment () {
        // Runs once, before the type is first used, and hands the two values held in _DSRCValues
        // to Asn1Type; this file does not read or interpret them.
        Asn1Type._SetKey2 (_DSRCValues._rtkey);
        Asn1Type._SetLicLocation (_DSRCValues._licLocation);
    }

    public RoadSegment () {
        // Leaves every field null, so a default instance cannot be encoded until the four
        // mandatory fields are set.
        Init ();
    }

	public RoadSegment (
		DescriptiveName name_,
		RoadSegmentReferenceID id_,
		MsgCount revision_,
		Position3D refPoint_,
		LaneWidth laneWidth_,
		SpeedLimitList speedLimits_,
		RoadLaneSetList roadLaneSet_,
		RoadSegment_regional regional_
	) {
		// Stores the given objects as they are, with no checks; extElem1 keeps its default null.
		name = name_;
		id = id_;
		revision = revision_;
		refPoint = refPoint_;
		laneWidth = laneWidth_;
		speedLimits = speedLimits_;
		roadLaneSet = roadLaneSet_;
		regional = regional_;

	}

	public RoadSegment (
		RoadSegmentReferenceID id_,
		MsgCount revision_,
		Position3D refPoint_,
		RoadLaneSetList roadLaneSet_
	) {
		// Sets only the mandatory fields. name, laneWidth, speedLimits, regional and extElem1 stay
		// null, so every encoder leaves them out.
		id = id_;
		revision = revision_;
		refPoint = refPoint_;
		roadLaneSet = roadLaneSet_;
	}

	public RoadSegment (
		string name_,
		RoadSegmentReferenceID id_,
		long revision_,
		Position3D refPoint_,
		long laneWidth_,
		SpeedLimitList speedLimits_,
		RoadLaneSetList roadLaneSet_,
		RoadSegment_regional regional_
	) {
		// Wraps the plain values: the string becomes a DescriptiveName and the two longs become
		// MsgCount and LaneWidth. This constructor does no range checks of its own. Because name
		// and laneWidth are always built here, they are never absent after this constructor.
		name = new DescriptiveName(name_);
		id = id_;
		revision = new MsgCount(revision_);
		refPoint = refPoint_;
		laneWidth = new LaneWidth(laneWidth_);
		speedLimits = speedLimits_;
		roadLaneSet = roadLaneSet_;
		regional = regional_;

	}

	public RoadSegment (
		RoadSegmentReferenceID id_,
		long revision_,
		Position3D refPoint_,
		RoadLaneSetList roadLaneSet_
	) {
		id = id_;
		// A mandatory-only form that takes revision as a long and wraps it in a MsgCount.
		revision = new MsgCount(revision_);
		refPoint = refPoint_;
		roadLaneSet = roadLaneSet_;
	}

    public void Init () {
        // Resets all nine fields, extElem1 included. Each decoder calls this first, so no value
        // from an earlier decode survives into a result the new input fills only partly.
        name = null;
        id = null;
        revision = null;
        refPoint = null;
        laneWidth = null;
        speedLimits = null;
        roadLaneSet = null;
        regional = null;
        extElem1 = null;
    }

    public override bool Equals (object obj)
    {
        // Compares field by field in declaration order. Two nulls count as equal, and null against
        // non-null counts as unequal. The (object) casts force plain reference null tests, so an
        // overloaded == on a field type is bypassed.
        if ((object)this == obj) { return true ; }

        // Because "is" accepts derived types, an instance of a subclass also passes this check.
        if (!(obj is RoadSegment)) { return false ; }

        RoadSegment val = (RoadSegment)obj;

        if ((object)this.name == null) {
        if ((object)val.name != null) { return false ; }
        }
        else if (!(this.name.Equals(val.name))) { return false ; }
        if ((object)this.id == null) {
        if ((object)val.id != null) { return false ; }
        }
        else if (!(this.id.Equals(val.id))) { return false ; }
        if ((object)this.revision == null) {
        if ((object)val.revision != null) { return false ; }
        }
        else if (!(this.revision.Equals(val.revision))) { return false ; }
        if ((object)this.refPoint == null) {
        if ((object)val.refPoint != null) { return false ; }
        }
        else if (!(this.refPoint.Equals(val.refPoint))) { return false ; }
        if ((object)this.laneWidth == null) {
        if ((object)val.laneWidth != null) { return false ; }
        }
        else if (!(this.laneWidth.Equals(val.laneWidth))) { return false ; }
        if ((object)this.speedLimits == null) {
        if ((object)val.speedLimits != null) { return false ; }
        }
        else if (!(this.speedLimits.Equals(val.speedLimits))) { return false ; }
        if ((object)this.roadLaneSet == null) {
        if ((object)val.roadLaneSet != null) { return false ; }
        }
        else if (!(this.roadLaneSet.Equals(val.roadLaneSet))) { return false ; }
        if ((object)this.regional == null) {
        if ((object)val.regional != null) { return false ; }
        }
        else if (!(this.regional.Equals(val.regional))) { return false ; }
        // Extension content takes part in equality, so two segments that differ only in unknown
        // extensions are not equal.
        if ((object)this.extElem1 == null) {
        if ((object)val.extElem1 != null) { return false ; }
        }
        else if (!(this.extElem1.Equals(val.extElem1))) { return false ; }

        return true ;
    }

    public override int GetHashCode ()
    {
        // Folds the hash of each non-null field into a running value, starting from 1 with
        // multiplier 31. For example, if only id (hash 5) and revision (hash 7) are set, rval goes
        // 1, then 31*1+5=36, then 31*36+7=1123. Null fields are skipped rather than mixed in as
        // zero. The int arithmetic wraps on overflow unless checked arithmetic is enabled.
        int rval = 1 ;

        if ((object)this.name != null) {
            rval = 31 * rval + this.name.GetHashCode () ;
        }
        if ((object)this.id != null) {
            rval = 31 * rval + this.id.GetHashCode () ;
        }
        if ((object)this.revision != null) {
            rval = 31 * rval + this.revision.GetHashCode () ;
        }
        if ((object)this.refPoint != null) {
            rval = 31 * rval + this.refPoint.GetHashCode () ;
        }
        if ((object)this.laneWidth != null) {
            rval = 31 * rval + this.laneWidth.GetHashCode () ;
        }
        if ((object)this.speedLimits != null) {
            rval = 31 * rval + this.speedLimits.GetHashCode () ;
        }
        if ((object)this.roadLaneSet != null) {
            rval = 31 * rval + this.roadLaneSet.GetHashCode () ;
        }
        if ((object)this.regional != null) {
            rval = 31 * rval + this.regional.GetHashCode () ;
        }
        if ((object)this.extElem1 != null) {
            rval = 31 * rval + this.extElem1.GetHashCode () ;
        }

        return rval ;
    }


    public override int GetElementCount () {
        // Nine slots: the eight schema fields plus extElem1 at index 8.
        return 9;
    }

    public override object GetElementValue (int index) {
        // An index outside 0 to 8 returns null, the same result as an absent optional field, so a
        // caller cannot tell the two apart from the return value alone.
        switch (index) {
            case 0:
                return name;
            case 1:
                return id;
            case 2:
                return revision;
            case 3:
                return refPoint;
            case 4:
                return laneWidth;
            case 5:
                return speedLimits;
            case 6:
                return roadLaneSet;
            case 7:
                return regional;
            case 8:
                return extElem1;
        }
        return null;
    }

    public override string GetElementName (int index) {
        switch (index) {
            case 0:
                return "name";
            case 1:
                return "id";
            case 2:
                return "revision";
            case 3:
                return "refPoint";
            case 4:
                return "laneWidth";
            case 5:
                return "speedLimits";
            case 6:
                return "roadLaneSet";
            case 7:
                return "regional";
            case 8:
                // The extension slot has a value in GetElementValue but no element name here.
                return null;
        }
        return null;
    }

    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        // Reads a BER SEQUENCE whose fields carry context-specific tags [0] to [7]. It checks that
        // each field consumed exactly the length its tag declared, and routes any trailing content
        // into extElem1.
        IntHolder elemLen;
        bool expired;
        int xplicitLength = 0;

        // With explicitTagging, the outer SEQUENCE tag is matched here. Otherwise implicitLength,
        // taken from the caller's own tag, is the content length.
        if (explicitTagging) {
            // MatchTag returns the content length. A value of -9999 stands for indefinite length,
            // which is why the end of this method then matches an end-of-contents tag.
            xplicitLength = Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE);
        } else {
            xplicitLength = implicitLength;
        }


        // This runs only after the outer tag matched, so a bad outer tag throws before any field
        // is cleared.
        Init ();

        // The context tracks how much sequence content remains. That lets MatchElemTag test
        // optional fields in turn and lets Expired report when the content is used up.
        Asn1BerDecodeContext _context = new Asn1BerDecodeContext (buffer, xplicitLength);
        elemLen = new IntHolder ();
            // Class 0x80 with form 0 and number 0 is the primitive context tag [0], identifier
            // octet 0x80. If the next tag is anything else, name stays null and decoding goes on
            // with id.
            if (_context.MatchElemTag ((short)0x80, (short)0, 0, elemLen, true)) {
                int _saveLen=0;

                // Comparing ByteCount before and after the field decode gives the number of bytes
                // actually consumed, which is then checked against the length from the tag.
                _saveLen  = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement ("name", -1);
                name = new DescriptiveName ();
                name.Decode (buffer, false, elemLen.mValue) ;

                buffer.Context.EventDispatcher.EndElement ("name", -1);

                // Example: a name tagged with length 5 whose decode consumed 4 bytes throws
                // Asn1InvalidLengthException. For indefinite length (-9999) there is no length to
                // match, so the check is skipped.
                if (((buffer.ByteCount - _saveLen) != elemLen.mValue) && (elemLen.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

        // Form 0x20 marks a constructed encoding, so [1] appears as identifier octet 0xA1. id is
        // mandatory, so a missing tag throws Asn1MissingRequiredException.
        if (_context.MatchElemTag ((short)0x80, (short)0x20, 1, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("id", -1);
            id = new RoadSegmentReferenceID ();
            id.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("id", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            // In an indefinite-length constructed field, the end-of-contents octets follow the
            // field's content. They must be consumed here, before the next field tag is matched.
            if (elemLen.mValue == -9999) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            }
        else
            throw new Asn1MissingRequiredException (buffer);

        // revision is the primitive, mandatory tag [2]. BER primitive encodings always have a
        // definite length, so no end-of-contents step follows.
        if (_context.MatchElemTag ((short)0x80, (short)0, 2, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("revision", -1);
            revision = new MsgCount ();
            revision.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("revision", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            }
        else
            throw new Asn1MissingRequiredException (buffer);

        // refPoint is the constructed, mandatory tag [3], identifier octet 0xA3.
        if (_context.MatchElemTag ((short)0x80, (short)0x20, 3, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("refPoint", -1);
            refPoint = new Position3D ();
            refPoint.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("refPoint", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            if (elemLen.mValue == -9999) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            }
        else
            throw new Asn1MissingRequiredException (buffer);

        // laneWidth is the optional primitive tag [4]. If it is absent, the field stays null from
        // Init.
        if (_context.MatchElemTag ((short)0x80, (short)0, 4, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
                laneWidth = new LaneWidth ();
                laneWidth.Decode (buffer, false, elemLen.mValue) ;

                buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);

                if (((buffer.ByteCount - _saveLen) != elemLen.mValue) && (elemLen.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

        // speedLimits is the optional constructed tag [5]. It is handled like refPoint but does
        // not throw when absent.
        if (_context.MatchElemTag ((short)0x80, (short)0x20, 5, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("speedLimits", -1);
            speedLimits = new SpeedLimitList ();
            speedLimits.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("speedLimits", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            if (elemLen.mValue == -9999) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            }

        // roadLaneSet is the mandatory constructed tag [6].
        if (_context.MatchElemTag ((short)0x80, (short)0x20, 6, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("roadLaneSet", -1);
            roadLaneSet = new RoadLaneSetList ();
            roadLaneSet.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("roadLaneSet", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            if (elemLen.mValue == -9999) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            }
        else
            throw new Asn1MissingRequiredException (buffer);

        // regional is the optional constructed tag [7], the last schema field.
        if (_context.MatchElemTag ((short)0x80, (short)0x20, 7, elemLen, true)) {
                int _saveLen=0;

                _saveLen  = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement ("regional", -1);
            regional = new RoadSegment_regional ();
            regional.Decode (buffer, false, elemLen.mValue);

            buffer.Context.EventDispatcher.EndElement ("regional", -1);

            if ((buffer.ByteCount - _saveLen != elemLen.mValue) && (elemLen.mValue != -9999))
                throw new Asn1InvalidLengthException ();

            if (elemLen.mValue == -9999) {
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            }

        /* close sequence by removing xplicit tag */
        expired = _context.Expired();

        // Any content left after [7] is unknown extension elements. Each loop pass decodes one
        // component into extElem1 until the context reports the content used up. A sequence that
        // ends exactly after the known fields leaves extElem1 null.
        if (!expired) {
           extElem1 = new Asn1OpenExt();
           while (!expired) {
              extElem1.DecodeEventComponent(buffer);
              expired = _context.Expired();
           }
        }
        else
            extElem1 = null;

        // An indefinite-length outer SEQUENCE ends with end-of-contents octets. This method
        // consumes them only when it matched the outer tag itself.
        if (explicitTagging && xplicitLength == -9999) {
            Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
        }

    }

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        // Writes fields from last to first: extElem1 first and name last, each field's tag and
        // length after its content, and the SEQUENCE header at the very end. That order suits a
        // buffer filled from its end, so the finished bytes read name first, as Decode expects.
        // Returns the total byte count.
        int size = 0;
        int totalSize = 0;

        if ((object)extElem1 != null) {
            buffer.Context.EventDispatcher.StartElement("extElem1", -1);
            // No tag and length are added around extension content. This mirrors Decode, which
            // reads that content straight from the remaining sequence bytes.
            size = extElem1.Encode (buffer, false);

            totalSize += size;
            buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
        }

        if ((object)regional != null) {
            buffer.Context.EventDispatcher.StartElement ("regional", -1);
            size = regional.Encode (buffer, false);

            // totalSize grows by the header bytes returned from EncodeTagAndLength plus the
            // content size. For example, a 10-byte regional gets the header 0xA7 0x0A, which adds
            // 12 in all.
            totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 7, size);
            totalSize += size;
            buffer.Context.EventDispatcher.EndElement ("regional", -1);
        }

        buffer.Context.EventDispatcher.StartElement ("roadLaneSet", -1);
        // roadLaneSet, refPoint, revision and id are encoded here with no null check, so they must
        // be set before this method is called.
        size = roadLaneSet.Encode (buffer, false);

        totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 6, size);
        totalSize += size;
        buffer.Context.EventDispatcher.EndElement ("roadLaneSet", -1);

        if ((object)speedLimits != null) {
            buffer.Context.EventDispatcher.StartElement ("speedLimits", -1);
            size = speedLimits.Encode (buffer, false);

            totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 5, size);
            totalSize += size;
            buffer.Context.EventDispatcher.EndElement ("speedLimits", -1);
        }

        if ((object)laneWidth != null) {
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            size = laneWidth.Encode (buffer, false);

            // laneWidth uses the primitive header form 0, so its identifier octet is 0x84.
            totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0, 4, size);
            totalSize += size;
            buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
        }

        buffer.Context.EventDispatcher.StartElement ("refPoint", -1);
        size = refPoint.Encode (buffer, false);

        totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 3, size);
        totalSize += size;
        buffer.Context.EventDispatcher.EndElement ("refPoint", -1);

        buffer.Context.EventDispatcher.StartElement ("revision", -1);
        size = revision.Encode (buffer, false);

        totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0, 2, size);
        totalSize += size;
        buffer.Context.EventDispatcher.EndElement ("revision", -1);

        buffer.Context.EventDispatcher.StartElement ("id", -1);
        size = id.Encode (buffer, false);

        totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 1, size);
        totalSize += size;
        buffer.Context.EventDispatcher.EndElement ("id", -1);

        if ((object)name != null) {
            buffer.Context.EventDispatcher.StartElement ("name", -1);
            size = name.Encode (buffer, false);

            totalSize += buffer.EncodeTagAndLength ((short)0x80, (short)0, 0, size);
            totalSize += size;
            buffer.Context.EventDispatcher.EndElement ("name", -1);
        }

        if (explicitTagging) {
            // The outer header covers everything written so far. Without explicitTagging, the
            // caller adds its own tag around the size this method returns.
            totalSize += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalSize);
        }

        return totalSize;
    }

    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        // Reads one JSON object whose members may come in any order. The done array holds one flag
        // per schema field and rejects a repeated member with Asn1SetDuplicateException. Mandatory
        // members are checked only after the closing brace.
        string field;
        bool[] done = new bool[8];

        Init ();

        buffer.ReadCharacter ('{');
        // An empty object {} skips the loop entirely and then fails the check for the mandatory
        // id.
        if (buffer.NextCharacterIsNot ('}')) {
            for(;;) {
                field = buffer.ReadString();
                buffer.ReadCharacter (':');

                if (field.Equals("name")) {
                    if (done[0])
                        throw new Asn1SetDuplicateException("name");
                    done[0] =true;
                    // A JSON null for an optional member is read and the field stays null. The
                    // member still counts as seen, so a second "name" throws.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        name = new DescriptiveName ();
                        name.Decode (buffer);
                    }
                    }
                    else if (field.Equals("id")) {
                    if (done[1])
                        throw new Asn1SetDuplicateException("id");
                    done[1] =true;
                    // Mandatory members have no null branch; the value goes straight to the field
                    // type's own decoder.
                    id = new RoadSegmentReferenceID ();
                    id.Decode (buffer);
                    }
                    else if (field.Equals("revision")) {
                    if (done[2])
                        throw new Asn1SetDuplicateException("revision");
                    done[2] =true;
                    revision = new MsgCount ();
                    revision.Decode (buffer);
                    }
                    else if (field.Equals("refPoint")) {
                    if (done[3])
                        throw new Asn1SetDuplicateException("refPoint");
                    done[3] =true;
                    refPoint = new Position3D ();
                    refPoint.Decode (buffer);
                    }
                    else if (field.Equals("laneWidth")) {
                    if (done[4])
                        throw new Asn1SetDuplicateException("laneWidth");
                    done[4] =true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        laneWidth = new LaneWidth ();
                        laneWidth.Decode (buffer);
                    }
                    }
                    else if (field.Equals("speedLimits")) {
                    if (done[5])
                        throw new Asn1SetDuplicateException("speedLimits");
                    done[5] =true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        speedLimits = new SpeedLimitList ();
                        speedLimits.Decode (buffer);
                    }
                    }
                    else if (field.Equals("roadLaneSet")) {
                    if (done[6])
                        throw new Asn1SetDuplicateException("roadLaneSet");
                    done[6] =true;
                    roadLaneSet = new RoadLaneSetList ();
                    roadLaneSet.Decode (buffer);
                    }
                    else if (field.Equals("regional")) {
                    if (done[7])
                        throw new Asn1SetDuplicateException("regional");
                    done[7] =true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        regional = new RoadSegment_regional ();
                        regional.Decode (buffer);
                    }

                }
                else {
                    // A member name outside the schema goes to extElem1, created on first use, and
                    // DecodeExtension is given that name.
                    if ((object)extElem1 == null)
                        extElem1 = new Asn1OpenExt();
                    extElem1.DecodeExtension(buffer, field);
                }

                // A comma means another member follows. Anything else ends the loop, and a closing
                // brace must come next.
                if (buffer.NextCharacterIs(',')) {
                    buffer.ReadCharacter (',');
                }
                else
                    break;
            }
        }
        buffer.ReadCharacter ('}');

	    /* Check if required 'id' element is present and generate
	       exception if missing. */
	    if ((object)id == null) {
			throw new Asn1MissingRequiredException("id");
		}

	    /* Check if required 'revision' element is present and generate
	       exception if missing. */
	    if ((object)revision == null) {
			throw new Asn1MissingRequiredException("revision");
		}

	    /* Check if required 'refPoint' element is present and generate
	       exception if missing. */
	    if ((object)refPoint == null) {
			throw new Asn1MissingRequiredException("refPoint");
		}

	    /* Check if required 'roadLaneSet' element is present and generate
	       exception if missing. */
	    if ((object)roadLaneSet == null) {
			throw new Asn1MissingRequiredException("roadLaneSet");
		}

    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        // Writes members in schema order, one indent level deeper than the braces. printComma is
        // needed only because name is both optional and first. From id on, a member always comes
        // before, so every later member writes its comma without a test.
        bool printComma = false;

        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();

        if ((object)name != null) {
            outstream.Write('\"');
            outstream.Write("name");
            outstream.Write("\":");
            name.Encode (outstream);
            printComma = true;
        }

	    // Each mandatory check sits just before its field is written. A missing field therefore
	    // throws after the earlier members are already in the stream, leaving partial output.
	    if ((object)id == null) {
			throw new Asn1MissingRequiredException("id");
		}
        if (printComma) {
            outstream.Write((','));
            outstream.Indent();
        }
        outstream.Write('\"');
        outstream.Write("id");
        outstream.Write("\":");
        id.Encode (outstream);
        printComma = true;

	    if ((object)revision == null) {
			throw new Asn1MissingRequiredException("revision");
		}
        // The comma is unconditional because id has just been written.
        outstream.Write((','));
        outstream.Indent();
        outstream.Write('\"');
        outstream.Write("revision");
        outstream.Write("\":");
        revision.Encode (outstream);

	    if ((object)refPoint == null) {
			throw new Asn1MissingRequiredException("refPoint");
		}
        outstream.Write((','));
        outstream.Indent();
        outstream.Write('\"');
        outstream.Write("refPoint");
        outstream.Write("\":");
        refPoint.Encode (outstream);

        // Optional members are written only when set, each with its own leading comma.
        if ((object)laneWidth != null) {
            outstream.Write((','));
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("laneWidth");
            outstream.Write("\":");
            laneWidth.Encode (outstream);
        }

        if ((object)speedLimits != null) {
            outstream.Write((','));
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("speedLimits");
            outstream.Write("\":");
            speedLimits.Encode (outstream);
        }

	    if ((object)roadLaneSet == null) {
			throw new Asn1MissingRequiredException("roadLaneSet");
		}
        outstream.Write((','));
        outstream.Indent();
        outstream.Write('\"');
        outstream.Write("roadLaneSet");
        outstream.Write("\":");
        roadLaneSet.Encode (outstream);

        if ((object)regional != null) {
            outstream.Write((','));
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("regional");
            outstream.Write("\":");
            regional.Encode (outstream);
        }


        // Extension content goes last, after a comma, which is always correct because at least id
        // precedes it.
        if ((object)extElem1 != null) {
            // encode extensions
            outstream.Write((','));
            outstream.Indent();
            extElem1.Encode(outstream,false);
        }

        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');

    }

    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        // Reads the PER preamble in a fixed order: one extension bit, then one presence bit per
        // optional field in schema order (name, laneWidth, speedLimits, regional). The fields
        // follow that preamble. Mandatory fields have no presence bit and are decoded
        // unconditionally. This sequence must match Encode bit for bit.
        bool extbit;

        Init ();

        // Example: preamble bits 0,1,0,1,0 mean no extensions, name present, laneWidth absent,
        // speedLimits present and regional absent.
        extbit = buffer.DecodeBit("extbit");
        bool namePresent = buffer.DecodeBit("namePresent");
        bool laneWidthPresent = buffer.DecodeBit("laneWidthPresent");
        bool speedLimitsPresent = buffer.DecodeBit("speedLimitsPresent");
        bool regionalPresent = buffer.DecodeBit("regionalPresent");

        // decode optional elements
        if (namePresent) {
            buffer.Context.EventDispatcher.StartElement ("name", -1);
            name = new DescriptiveName ();
            name.Decode (buffer);

            buffer.Context.EventDispatcher.EndElement ("name", -1);
        }
        else
            name = null;

        // id, revision and refPoint are decoded back to back, with no presence bits, between name
        // and laneWidth.
        buffer.Context.EventDispatcher.StartElement ("id", -1);
        id = new RoadSegmentReferenceID ();
        id.Decode (buffer);

        buffer.Context.EventDispatcher.EndElement ("id", -1);
        buffer.Context.EventDispatcher.StartElement ("revision", -1);
        revision = new MsgCount ();
        revision.Decode (buffer);

        buffer.Context.EventDispatcher.EndElement ("revision", -1);
        buffer.Context.EventDispatcher.StartElement ("refPoint", -1);
        refPoint = new Position3D ();
        refPoint.Decode (buffer);

        buffer.Context.EventDispatcher.EndElement ("refPoint", -1);

        if (laneWidthPresent) {
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            laneWidth = new LaneWidth ();
            laneWidth.Decode (buffer);

            buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
        }
        else
            laneWidth = null;

        if (speedLimitsPresent) {
            buffer.Context.EventDispatcher.StartElement ("speedLimits", -1);
            speedLimits = new SpeedLimitList ();
            speedLimits.Decode (buffer);

            buffer.Context.EventDispatcher.EndElement ("speedLimits", -1);
        }
        else
            speedLimits = null;

        buffer.Context.EventDispatcher.StartElement ("roadLaneSet", -1);
        roadLaneSet = new RoadLaneSetList ();
        roadLaneSet.Decode (buffer);

        buffer.Context.EventDispatcher.EndElement ("roadLaneSet", -1);

        if (regionalPresent) {
            buffer.Context.EventDispatcher.StartElement ("regional", -1);
            regional = new RoadSegment_regional ();
            regional.Decode (buffer);

            buffer.Context.EventDispatcher.EndElement ("regional", -1);
        }
        else
            regional = null;

        // When the extension bit is set, a small length gives the number of extension slots. One
        // presence bit per slot follows, and then the present extensions as open types.
        if (extbit) {
            // decode extension bitmap
            int len = buffer.DecodeSmallLength();
            int ii = 0;

            // Example: len 3 with bits 1,0,1 decodes slots 0 and 2 as open types and gives slot 1
            // a null entry, so extElem1 keeps three positions in order.
            bool[] extbits = new bool[len];

            while (ii < len) {
               extbits[ii++] = buffer.DecodeBit("unknown");
            }

            // decode extensions
            ii = 0;
            // ii was just reset to 0, so this holds whenever len is above zero. A len of zero
            // leaves extElem1 null.
            if (ii < len) {
               extElem1 = new Asn1OpenExt();
               int numUnknown = 0;

               for (; ii < len; ii++) {
                  if (extbits[ii]) {
                     buffer.Context.EventDispatcher.StartElement("...", -1);
                     // numUnknown counts every slot, present or not, so each open type lands at
                     // the index of its bitmap position.
                     extElem1.DecodeOpenType(buffer, true, numUnknown++);
                     buffer.Context.EventDispatcher.EndElement("...", -1);
                  }
                  else {
                      extElem1.SetOpenType((Asn1OpenType)null, numUnknown++);
                  }
               }
            }

            // byte align after extensions
            buffer.ByteAlign ();
        }

    }
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        // The extension bit is set only when extElem1 exists and holds at least one entry, so an
        // empty Asn1OpenExt encodes the same as having no extensions.
        bool extbit = ((object)extElem1 != null && extElem1.mValue.Count > 0);

        // encode extension bit
        buffer.EncodeBit(extbit, "extbit");

        // encode optional flags
        buffer.EncodeBit((object)name != null, null);
        // The presence bits are written in the same order Decode reads them: name, laneWidth,
        // speedLimits, regional.
        buffer.EncodeBit((object)laneWidth != null, null);
        buffer.EncodeBit((object)speedLimits != null, null);
        buffer.EncodeBit((object)regional != null, null);

        // encode optional elements
        if ((object)name != null) {
            buffer.Context.EventDispatcher.StartElement ("name", -1);
            name.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("name", -1);
        }

	    // A null mandatory field throws here. By then the preamble and any earlier fields are
	    // already in the buffer.
	    if ((object)id != null) {
            buffer.Context.EventDispatcher.StartElement ("id", -1);
            id.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("id", -1);
        }
        else
            throw new Asn1MissingRequiredException("id");

	    if ((object)revision != null) {
            buffer.Context.EventDispatcher.StartElement ("revision", -1);
            revision.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("revision", -1);
        }
        else
            throw new Asn1MissingRequiredException("revision");

	    if ((object)refPoint != null) {
            buffer.Context.EventDispatcher.StartElement ("refPoint", -1);
            refPoint.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("refPoint", -1);
        }
        else
            throw new Asn1MissingRequiredException("refPoint");


        if ((object)laneWidth != null) {
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            laneWidth.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
        }

        if ((object)speedLimits != null) {
            buffer.Context.EventDispatcher.StartElement ("speedLimits", -1);
            speedLimits.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("speedLimits", -1);
        }

	    if ((object)roadLaneSet != null) {
            buffer.Context.EventDispatcher.StartElement ("roadLaneSet", -1);
            roadLaneSet.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("roadLaneSet", -1);
        }
        else
            throw new Asn1MissingRequiredException("roadLaneSet");


        if ((object)regional != null) {
            buffer.Context.EventDispatcher.StartElement ("regional", -1);
            regional.Encode (buffer);

            buffer.Context.EventDispatcher.EndElement ("regional", -1);
        }


        // encode extensions
        if (extbit) {
            // len is the entry count of extElem1. The length, the bitmap and then the contents are
            // written in the order the Decode loop reads them back.
            int len = 0;
            // encode extension bitmap
            if ((object)extElem1 != null)
               len += extElem1.mValue.Count;

            buffer.EncodeSmallLength(len);
            if ((object)extElem1 != null && extElem1.mValue.Count > 0)
               extElem1.EncodeExtBits(buffer);

            if ((object)extElem1 != null && extElem1.mValue.Count > 0)
               extElem1.Encode(buffer);
        }

    }

    // XER Decode methods
    public void DecodeDocument (XmlReader reader)
    {
        // Moves to the first node, which must be a start element for this value. IsStartElement
        // also calls MoveToContent, so a leading XML declaration or whitespace is passed over. The
        // value is then decoded in non-group mode, so its own tags are consumed.
        reader.Read ();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }

        Decode(reader, false);
    }

    /// <summary>
    /// Reads child elements in fixed schema order. With asGroup false, the reader sits on this
    /// type's own start element: it is stepped into here, and its end tag is consumed at the end.
    /// With asGroup true, the reader already sits on the first child, and the enclosing element is
    /// left to the caller.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup)
    {
        string elemTag = null;
        Init ();

        // An empty element such as <RoadSegment/> has no children, so the first mandatory field,
        // id, is reported missing.
        if (!asGroup && reader.IsEmptyElement) {
            throw new Asn1MissingRequiredException("id");
        }

        if (!asGroup) {
            reader.Read ();
            // MoveToContent skips whitespace and comments. After it, only an element start or an
            // end tag is accepted.
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
        }


        // elemTag carries the current child's name from step to step. An optional field that is
        // absent leaves it unchanged for the next check.
        if (reader.NodeType == XmlNodeType.Element) {
            elemTag = reader.LocalName;
            if (elemTag.Equals ("name")) {
                name = new DescriptiveName ();
                name.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }

                // After name, the next element's name is loaded, because the id step compares
                // elemTag without reading LocalName itself.
                if (reader.NodeType == XmlNodeType.Element)
                    elemTag = reader.LocalName;
            }
        }

        if (reader.NodeType == XmlNodeType.Element) {
            // Any element other than id here throws Asn1XmlUnexpElemExc. Reaching the end tag
            // instead of an element reports id as missing.
            if (elemTag.Equals ("id")) {
                id = new RoadSegmentReferenceID ();
                id.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }


            } else
                throw new Asn1XmlUnexpElemExc(elemTag);
        } else
            throw new Asn1MissingRequiredException("id");

        if (reader.NodeType == XmlNodeType.Element) {
            // From revision on, each mandatory step reads LocalName afresh, so it does not depend
            // on the previous step's elemTag.
            elemTag = reader.LocalName;
            if (elemTag.Equals ("revision")) {
                revision = new MsgCount ();
                revision.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }


            } else
                throw new Asn1XmlUnexpElemExc(elemTag);
        } else
            throw new Asn1MissingRequiredException("revision");

        if (reader.NodeType == XmlNodeType.Element) {
            elemTag = reader.LocalName;
            if (elemTag.Equals ("refPoint")) {
                refPoint = new Position3D ();
                refPoint.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }


            } else
                throw new Asn1XmlUnexpElemExc(elemTag);
        } else
            throw new Asn1MissingRequiredException("refPoint");

        // laneWidth and speedLimits are both optional and checked in turn inside one block. Each
        // match refreshes elemTag for the next step. A child matching neither name falls through
        // to the roadLaneSet step.
        if (reader.NodeType == XmlNodeType.Element) {
            elemTag = reader.LocalName;
            if (elemTag.Equals ("laneWidth")) {
                laneWidth = new LaneWidth ();
                laneWidth.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }

                if (reader.NodeType == XmlNodeType.Element)
                    elemTag = reader.LocalName;
            }
            // If laneWidth was the last child, the reader is on the end tag and elemTag still says
            // laneWidth. The test then fails and speedLimits stays null.
            if (elemTag.Equals ("speedLimits")) {
                speedLimits = new SpeedLimitList ();
                speedLimits.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }

                if (reader.NodeType == XmlNodeType.Element)
                    elemTag = reader.LocalName;
            }
        }

        if (reader.NodeType == XmlNodeType.Element) {
            // The test relies on the elemTag left by the optional steps above, or by the refPoint
            // step when neither optional field was present.
            if (elemTag.Equals ("roadLaneSet")) {
                roadLaneSet = new RoadLaneSetList ();
                roadLaneSet.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }


            } else
                throw new Asn1XmlUnexpElemExc(elemTag);
        } else
            throw new Asn1MissingRequiredException("roadLaneSet");

        if (reader.NodeType == XmlNodeType.Element) {
            elemTag = reader.LocalName;
            // regional is optional. If the next child has another name, it is handled below as an
            // unknown element.
            if (elemTag.Equals ("regional")) {
                regional = new RoadSegment_regional ();
                regional.Decode (reader, false);


                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }

                if (reader.NodeType == XmlNodeType.Element)
                    elemTag = reader.LocalName;
            }
        }


        // Every remaining child element is unknown. Its markup is captured as character data into
        // an open type and stored at the next index of extElem1, which is created on first use.
        int numUnknown = 0;
        while (reader.NodeType == XmlNodeType.Element) {
            Asn1OpenType unkElem = new Asn1OpenType();
            unkElem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);

            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
            if ((object)extElem1 == null)
               extElem1 = new Asn1OpenExt();

            extElem1.SetOpenType(unkElem, numUnknown++);
        }

        // Only in non-group mode does this method own the enclosing element. The following Read
        // then steps past its end tag, so the caller's reader lands after it.
        if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
        reader.Read();
        }
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {

        // Writes a start element named elemName, using RoadSegment when elemName is null. Each set
        // field follows as a child named after the field, in schema order, then any extension
        // content, then the end element. Mandatory fields are encoded without null checks, so they
        // must be set beforehand.
        if (elemName == null) {
            elemName = "RoadSegment";
        }

        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        if ((object)name != null) {
            buffer.Context.EventDispatcher.StartElement ("name", -1);
            name.Encode (buffer, "name");
            buffer.Context.EventDispatcher.EndElement ("name", -1);
        }


        buffer.Context.EventDispatcher.StartElement ("id", -1);
        id.Encode (buffer, "id");
        buffer.Context.EventDispatcher.EndElement ("id", -1);

        buffer.Context.EventDispatcher.StartElement ("revision", -1);
        revision.Encode (buffer, "revision");
        buffer.Context.EventDispatcher.EndElement ("revision", -1);

        buffer.Context.EventDispatcher.StartElement ("refPoint", -1);
        refPoint.Encode (buffer, "refPoint");
        buffer.Context.EventDispatcher.EndElement ("refPoint", -1);

        if ((object)laneWidth != null) {
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            laneWidth.Encode (buffer, "laneWidth");
            buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
        }

        if ((object)speedLimits != null) {
            buffer.Context.EventDispatcher.StartElement ("speedLimits", -1);
            speedLimits.Encode (buffer, "speedLimits");
            buffer.Context.EventDispatcher.EndElement ("speedLimits", -1);
        }


        buffer.Context.EventDispatcher.StartElement ("roadLaneSet", -1);
        roadLaneSet.Encode (buffer, "roadLaneSet");
        buffer.Context.EventDispatcher.EndElement ("roadLaneSet", -1);

        if ((object)regional != null) {
            buffer.Context.EventDispatcher.StartElement ("regional", -1);
            regional.Encode (buffer, "regional");
            buffer.Context.EventDispatcher.EndElement ("regional", -1);
        }

        // Extension content is written after regional, the same position where Decode collects
        // unknown children.
        if ((object)extElem1 != null) {
            extElem1.Encode(buffer);
        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }


    public override void Print (TextWriter _out, string _varName, int _level)
    {
        // Writes an indented text tree: the variable name and an opening brace at _level, each
        // non-null field one level deeper, then a closing brace at _level. Null fields are skipped
        // without notice, mandatory ones included.
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");

        if ((object)name != null)
            name.Print (_out, "name", _level + 1);

        if ((object)id != null)
            id.Print (_out, "id", _level + 1);

        if ((object)revision != null)
            revision.Print (_out, "revision", _level + 1);

        if ((object)refPoint != null)
            refPoint.Print (_out, "refPoint", _level + 1);

        if ((object)laneWidth != null)
            laneWidth.Print (_out, "laneWidth", _level + 1);

        if ((object)speedLimits != null)
            speedLimits.Print (_out, "speedLimits", _level + 1);

        if ((object)roadLaneSet != null)
            roadLaneSet.Print (_out, "roadLaneSet", _level + 1);

        if ((object)regional != null)
            regional.Print (_out, "regional", _level + 1);

        if ((object)extElem1 != null) {
            // A non-empty type name is appended in parentheses, giving for example "extElem1
            // (Foo)". An empty or null name leaves the label as plain extElem1.
            string typeName = extElem1.AsnTypeName;
            if (typeName != null && !typeName.Equals(""))
                typeName = " (" + typeName + ")";
            else
                typeName = "";

            extElem1.Print (_out, "extElem1" + typeName, _level + 1);
        }


        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
