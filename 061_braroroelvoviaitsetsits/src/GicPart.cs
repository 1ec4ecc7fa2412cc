/*
 * Holds one GicPart ASN.1 SEQUENCE value as sixteen named public fields plus an open-extension
 * holder. It converts the value to and from BER, PER, JSON and XML (XER) through the runtime
 * library's buffers, readers and writers. Every codec walks the components in the same order, and
 * iviType and roadSignCodes are the only required ones; any other component stays null when
 * absent. Each Decode path starts from Init, so an instance that is reused never keeps values from
 * a previous message. Equals, GetHashCode, the element accessors and Print all work over the same
 * seventeen fields.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

/// <summary>
/// Asn1Seq is the base that the element accessors below override. The class adds one field per
/// component and one codec method per encoding rule, and all of them share the component order of
/// the field list.
/// </summary>
public class GicPart : Asn1Seq, Asn1XerDecodeMethod
{
    /// <summary>
    /// The field order matches the component order used by every codec below and the indices 0 to
    /// 16 of GetElementValue. Adding or moving a field means changing each switch, the BER context
    /// tag numbers, the PER presence bits and the JSON seenIt slots together.
    /// </summary>
    public GicPart_detectionZoneIds detectionZoneIds;
    /// <summary>
    /// JSON and XML use the name its-Rrid for this component, while the event dispatcher calls use
    /// its_Rrid. In BER it is the one component decoded and encoded with explicit tagging, so its
    /// own tag sits inside context tag [1].
    /// </summary>
    public VarLengthNumber its_Rrid;
    public GicPart_relevanceZoneIds relevanceZoneIds;
    public Direction direction;
    public GicPart_driverAwarenessZoneIds driverAwarenessZoneIds;
    /// <summary>
    /// Must lie in 0..255. The BER, JSON and XML paths throw Asn1ConsVioException for a value
    /// outside that range, and PER passes the same bounds to the integer codec.
    /// </summary>
    public Asn1Integer minimumAwarenessTime;
    public GicPart_applicableLanes applicableLanes;
    /// <summary>
    /// Required. BER and XML decoding throw when its element is not found at its position, JSON
    /// decoding checks for it after the closing brace, and PER writes no presence bit for it.
    /// </summary>
    public IviType iviType;
    public IviPurpose iviPurpose;
    public LaneStatus laneStatus;
    public GicPart_vehicleCharacteristics vehicleCharacteristics;
    public DriverCharacteristics driverCharacteristics;
    /// <summary>
    /// PER treats this as an extensible range 1..4. A value inside the range gets the compact
    /// constrained form, and any other value gets the unconstrained form behind an extension bit.
    /// The other codecs make no range check.
    /// </summary>
    public Asn1Integer layoutId;
    /// <summary>
    /// Handled like layoutId, but the PER root range is 1..64.
    /// </summary>
    public Asn1Integer preStoredlayoutId;
    /// <summary>
    /// Required, like iviType. It is context tag [14] in BER, and it has no PER presence bit.
    /// </summary>
    public GicPart_roadSignCodes roadSignCodes;
    public GicPart_extraText extraText;
    /// <summary>
    /// Collects components that this type does not name: trailing BER content, unknown JSON keys,
    /// PER extension additions and XML elements after extraText. It stays null when there are none,
    /// and each encoder writes it back out after the named components.
    /// </summary>
    public Asn1OpenExt extElem1;

    /// <summary>
    /// This is the ASN.1 type name, and the same string is the default element name in the XER
    /// encoder.
    /// </summary>
    public String AsnTypeName { get { return  "GicPart"; } }

    // Keep these here to prevent the class constructor's static initializations
    // from possibly being optimized away.
    static GicPart() { Asn1Type._SetKey2(_IVIValues._rtkey); Asn1Type._SetLicLocation(_IVIValues._licLocation); }


/// <summary>
/// Leaves every field null, so the instance cannot be encoded until iviType and roadSignCodes have
/// been assigned.
/// </summary>
public GicPart () { Init (); }

/// <summary>
/// Stores the given references as they are, without copying them; a caller that mutates an argument
/// later changes this value too. extElem1 is not a parameter and stays null.
/// </summary>
public GicPart (GicPart_detectionZoneIds detectionZoneIds_, VarLengthNumber its_Rrid_, GicPart_relevanceZoneIds relevanceZoneIds_, Direction direction_, GicPart_driverAwarenessZoneIds driverAwarenessZoneIds_, Asn1Integer minimumAwarenessTime_, GicPart_applicableLanes applicableLanes_, IviType iviType_, IviPurpose iviPurpose_, LaneStatus laneStatus_, GicPart_vehicleCharacteristics vehicleCharacteristics_, DriverCharacteristics driverCharacteristics_, Asn1Integer layoutId_, Asn1Integer preStoredlayoutId_, GicPart_roadSignCodes roadSignCodes_, GicPart_extraText extraText_) {
    this.detectionZoneIds = detectionZoneIds_;
    this.its_Rrid = its_Rrid_;
    this.relevanceZoneIds = relevanceZoneIds_;
    this.direction = direction_;
    this.driverAwarenessZoneIds = driverAwarenessZoneIds_;
    this.minimumAwarenessTime = minimumAwarenessTime_;
    this.applicableLanes = applicableLanes_;
    this.iviType = iviType_;
    this.iviPurpose = iviPurpose_;
    this.laneStatus = laneStatus_;
    this.vehicleCharacteristics = vehicleCharacteristics_;
    this.driverCharacteristics = driverCharacteristics_;
    this.layoutId = layoutId_;
    this.preStoredlayoutId = preStoredlayoutId_;
    this.roadSignCodes = roadSignCodes_;
    this.extraText = extraText_;
}

/// <summary>
/// Sets only the two required components; the optional ones and extElem1 stay null.
/// </summary>
public GicPart (IviType iviType_, GicPart_roadSignCodes roadSignCodes_) {
    this.iviType = iviType_;
    this.roadSignCodes = roadSignCodes_;
}


/// <summary>
/// Wraps each long in a new instance, so every primitive component ends up non-null and present in
/// the output. For example, passing 0 for layoutId gives a present layoutId of 0; PER then sets
/// extbit_1 because 0 is outside 1..4. No range is checked here, so a minimumAwarenessTime of 300
/// is accepted until an encoder rejects it.
/// </summary>
public GicPart (GicPart_detectionZoneIds detectionZoneIds_, VarLengthNumber its_Rrid_, GicPart_relevanceZoneIds relevanceZoneIds_, long direction_, GicPart_driverAwarenessZoneIds driverAwarenessZoneIds_, long minimumAwarenessTime_, GicPart_applicableLanes applicableLanes_, long iviType_, long iviPurpose_, long laneStatus_, GicPart_vehicleCharacteristics vehicleCharacteristics_, long driverCharacteristics_, long layoutId_, long preStoredlayoutId_, GicPart_roadSignCodes roadSignCodes_, GicPart_extraText extraText_) {
    this.detectionZoneIds = detectionZoneIds_;
    this.its_Rrid = its_Rrid_;
    this.relevanceZoneIds = relevanceZoneIds_;
    this.direction = new Direction(direction_);
    this.driverAwarenessZoneIds = driverAwarenessZoneIds_;
    this.minimumAwarenessTime = new Asn1Integer(minimumAwarenessTime_);
    this.applicableLanes = applicableLanes_;
    this.iviType = new IviType(iviType_);
    this.iviPurpose = new IviPurpose(iviPurpose_);
    this.laneStatus = new LaneStatus(laneStatus_);
    this.vehicleCharacteristics = vehicleCharacteristics_;
    this.driverCharacteristics = new DriverCharacteristics(driverCharacteristics_);
    this.layoutId = new Asn1Integer(layoutId_);
    this.preStoredlayoutId = new Asn1Integer(preStoredlayoutId_);
    this.roadSignCodes = roadSignCodes_;
    this.extraText = extraText_;
}

/// <summary>
/// Long form of the two-argument constructor: only iviType and roadSignCodes are set.
/// </summary>
public GicPart (long iviType_, GicPart_roadSignCodes roadSignCodes_) {
    this.iviType = new IviType(iviType_);
    this.roadSignCodes = roadSignCodes_;
}


/// <summary>
/// Clears all seventeen fields, extElem1 included. Each decoder calls this before reading, so a
/// component that is missing from the input stays null rather than keeping an old value.
/// </summary>
public void Init () {
    detectionZoneIds = null;
    its_Rrid = null;
    relevanceZoneIds = null;
    direction = null;
    driverAwarenessZoneIds = null;
    minimumAwarenessTime = null;
    applicableLanes = null;
    iviType = null;
    iviPurpose = null;
    laneStatus = null;
    vehicleCharacteristics = null;
    driverCharacteristics = null;
    layoutId = null;
    preStoredlayoutId = null;
    roadSignCodes = null;
    extraText = null;
    extElem1 = null;
}


/// <summary>
/// Reference identity short-circuits to true. The `is` test also accepts subclasses, and the
/// remaining checks compare field by field, where two nulls count as equal and a null never equals
/// a non-null.
/// </summary>
public override bool Equals (Object obj) {
    if (this == obj)
        return true;
    if (!(obj is GicPart))
        return false;

    GicPart other = (GicPart)obj;

    // Each block below follows the same pattern: a null field matches only a null field, and
    // otherwise the field's own Equals decides.
    if (detectionZoneIds == null) {
        if (other.detectionZoneIds != null)
            return false;
    } else if (!detectionZoneIds.Equals (other.detectionZoneIds))
        return false;

    if (its_Rrid == null) {
        if (other.its_Rrid != null)
            return false;
    } else if (!its_Rrid.Equals (other.its_Rrid))
        return false;

    if (relevanceZoneIds == null) {
        if (other.relevanceZoneIds != null)
            return false;
    } else if (!relevanceZoneIds.Equals (other.relevanceZoneIds))
        return false;

    if (direction == null) {
        if (other.direction != null)
            return false;
    } else if (!direction.Equals (other.direction))
        return false;

    if (driverAwarenessZoneIds == null) {
        if (other.driverAwarenessZoneIds != null)
            return false;
    } else if (!driverAwarenessZoneIds.Equals (other.driverAwarenessZoneIds))
        return false;

    if (minimumAwarenessTime == null) {
        if (other.minimumAwarenessTime != null)
            return false;
    } else if (!minimumAwarenessTime.Equals (other.minimumAwarenessTime))
        return false;

    if (applicableLanes == null) {
        if (other.applicableLanes != null)
            return false;
    } else if (!applicableLanes.Equals (other.applicableLanes))
        return false;

    if (iviType == null) {
        if (other.iviType != null)
            return false;
    } else if (!iviType.Equals (other.iviType))
        return false;

    if (iviPurpose == null) {
        if (other.iviPurpose != null)
            return false;
    } else if (!iviPurpose.Equals (other.iviPurpose))
        return false;

    if (laneStatus == null) {
        if (other.laneStatus != null)
            return false;
    } else if (!laneStatus.Equals (other.laneStatus))
        return false;

    if (vehicleCharacteristics == null) {
        if (other.vehicleCharacteristics != null)
            return false;
    } else if (!vehicleCharacteristics.Equals (other.vehicleCharacteristics))
        return false;

    if (driverCharacteristics == null) {
        if (other.driverCharacteristics != null)
            return false;
    } else if (!driverCharacteristics.Equals (other.driverCharacteristics))
        return false;

    if (layoutId == null) {
        if (other.layoutId != null)
            return false;
    } else if (!layoutId.Equals (other.layoutId))
        return false;

    if (preStoredlayoutId == null) {
        if (other.preStoredlayoutId != null)
            return false;
    } else if (!preStoredlayoutId.Equals (other.preStoredlayoutId))
        return false;

    if (roadSignCodes == null) {
        if (other.roadSignCodes != null)
            return false;
    } else if (!roadSignCodes.Equals (other.roadSignCodes))
        return false;

    if (extraText == null) {
        if (other.extraText != null)
            return false;
    } else if (!extraText.Equals (other.extraText))
        return false;

    // extElem1 takes part in the comparison, so two values that differ only in unknown extension
    // content are not equal.
    if (extElem1 == null) {
        if (other.extElem1 != null)
            return false;
    } else if (!extElem1.Equals (other.extElem1))
        return false;
    return true;
}


/// <summary>
/// Folds the non-null fields into a rolling product with multiplier 31, starting at 1, in the same
/// order that Equals checks them. Equal objects have the same non-null fields, so they hash alike.
/// </summary>
public override int GetHashCode () {
    int result = 1;

    // Null fields are skipped rather than mixed in as zero. Worked example: if only iviType (hash
    // 5) and roadSignCodes (hash 7) are set, the result goes 1, then 31*1+5=36, then 31*36+7=1123.
    // Int arithmetic wraps on overflow in the default unchecked context.
    if (detectionZoneIds != null) result = 31 * result + detectionZoneIds.GetHashCode ();
    if (its_Rrid != null) result = 31 * result + its_Rrid.GetHashCode ();
    if (relevanceZoneIds != null) result = 31 * result + relevanceZoneIds.GetHashCode ();
    if (direction != null) result = 31 * result + direction.GetHashCode ();
    if (driverAwarenessZoneIds != null) result = 31 * result + driverAwarenessZoneIds.GetHashCode ();
    if (minimumAwarenessTime != null) result = 31 * result + minimumAwarenessTime.GetHashCode ();
    if (applicableLanes != null) result = 31 * result + applicableLanes.GetHashCode ();
    if (iviType != null) result = 31 * result + iviType.GetHashCode ();
    if (iviPurpose != null) result = 31 * result + iviPurpose.GetHashCode ();
    if (laneStatus != null) result = 31 * result + laneStatus.GetHashCode ();
    if (vehicleCharacteristics != null) result = 31 * result + vehicleCharacteristics.GetHashCode ();
    if (driverCharacteristics != null) result = 31 * result + driverCharacteristics.GetHashCode ();
    if (layoutId != null) result = 31 * result + layoutId.GetHashCode ();
    if (preStoredlayoutId != null) result = 31 * result + preStoredlayoutId.GetHashCode ();
    if (roadSignCodes != null) result = 31 * result + roadSignCodes.GetHashCode ();
    if (extraText != null) result = 31 * result + extraText.GetHashCode ();
    if (extElem1 != null) result = 31 * result + extElem1.GetHashCode ();

    return result;
}


// Seq methods
public override int GetElementCount () { return 17; }


/// <summary>
/// Gives generic access to the components by position, 0 to 16 in field order, with 16 being
/// extElem1. An out-of-range index returns null, which looks the same as an absent component.
/// </summary>
public override Object GetElementValue (int index)
{
    // Note: index starts at 0
    switch (index) {
    case 0: return detectionZoneIds;
    case 1: return its_Rrid;
    case 2: return relevanceZoneIds;
    case 3: return direction;
    case 4: return driverAwarenessZoneIds;
    case 5: return minimumAwarenessTime;
    case 6: return applicableLanes;
    case 7: return iviType;
    case 8: return iviPurpose;
    case 9: return laneStatus;
    case 10: return vehicleCharacteristics;
    case 11: return driverCharacteristics;
    case 12: return layoutId;
    case 13: return preStoredlayoutId;
    case 14: return roadSignCodes;
    case 15: return extraText;
    case 16: return extElem1;
    default: return null;
    }
}


/// <summary>
/// Returns the ASN.1 component names, so index 1 uses the hyphenated its-Rrid. Index 16, the
/// extension holder, has no name and returns null like an out-of-range index.
/// </summary>
public override String GetElementName (int index)
{
    // Note: index starts at 0
    switch (index) {
    case 0: return "detectionZoneIds";
    case 1: return "its-Rrid";
    case 2: return "relevanceZoneIds";
    case 3: return "direction";
    case 4: return "driverAwarenessZoneIds";
    case 5: return "minimumAwarenessTime";
    case 6: return "applicableLanes";
    case 7: return "iviType";
    case 8: return "iviPurpose";
    case 9: return "laneStatus";
    case 10: return "vehicleCharacteristics";
    case 11: return "driverCharacteristics";
    case 12: return "layoutId";
    case 13: return "preStoredlayoutId";
    case 14: return "roadSignCodes";
    case 15: return "extraText";
    case 16: return null;
    default: return null;
    }
}


/* (non-Javadoc)
 *
 * @see Asn1Type#decode(Asn1BerDecodeBuffer buffer) */

public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
{
    // With explicit tagging, MatchTag consumes the SEQUENCE tag and yields its content length.
    // Otherwise the caller has already consumed the tag and passes the length in. The value -9999
    // is handled as indefinite length in this method: length checks are skipped and an
    // end-of-contents tag is consumed instead.
    int bytesDecoded;
    if (explicitTagging) {
      bytesDecoded = MatchTag (buffer, Asn1Tag.SEQUENCE);
    }
    else bytesDecoded = implicitLength;

    // Init runs only after the outer tag has matched, so a tag mismatch throws before any field is
    // cleared.
    Init ();

    // The context limits component matching to this sequence's content, so Expired later reports
    // whether any bytes are left for extensions.
    Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, bytesDecoded);

    // One holder is reused for all components. Each successful MatchElemTag stores the matched
    // element's content length in it.
    IntHolder diffLen = new IntHolder ();

    // Class 0x80 is context-specific, 0x20 is the constructed form and the last value is tag
    // number 0. If the tag does not match, the field stays null and the same bytes are tried
    // against the next component's tag, which is how optional components are skipped.
    if (context.MatchElemTag (0x80, 0x20, 0, diffLen, true)) {
        // Records the buffer position so the bytes consumed by the component decoder can be
        // checked against the declared length.
        int startingCount2 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("detectionZoneIds", -1);
        detectionZoneIds = new GicPart_detectionZoneIds ();
        detectionZoneIds.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("detectionZoneIds", -1);

        // A definite length must equal the bytes actually consumed; for example, a declared length
        // of 12 with 10 bytes read throws Asn1InvalidLengthException. Indefinite length skips the
        // check.
        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount2 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        // An indefinite-length constructed element ends with an end-of-contents marker, which has
        // to be consumed before the next component tag is matched.
        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    if (context.MatchElemTag (0x80, 0x20, 1, diffLen, true)) {
        int startingCount3 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("its_Rrid", -1);
        its_Rrid = new VarLengthNumber ();
        // Unlike the other components, its_Rrid is decoded with explicitTagging true, so its own
        // inner tag is read inside the [1] wrapper.
        its_Rrid.Decode(buffer, true, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("its_Rrid", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount3 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    if (context.MatchElemTag (0x80, 0x20, 2, diffLen, true)) {
        int startingCount4 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("relevanceZoneIds", -1);
        relevanceZoneIds = new GicPart_relevanceZoneIds ();
        relevanceZoneIds.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("relevanceZoneIds", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount4 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    // Direction uses primitive form 0x00. Primitive elements have no indefinite form in BER, so
    // this block has no end-of-contents branch.
    if (context.MatchElemTag (0x80, 0x00, 3, diffLen, true)) {
        int startingCount5 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("direction", -1);
        direction = new Direction ();
        direction.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("direction", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount5 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag (0x80, 0x20, 4, diffLen, true)) {
        int startingCount6 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);
        driverAwarenessZoneIds = new GicPart_driverAwarenessZoneIds ();
        driverAwarenessZoneIds.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount6 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    if (context.MatchElemTag (0x80, 0x00, 5, diffLen, true)) {
        int startingCount7 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
        minimumAwarenessTime = new Asn1Integer ();
        minimumAwarenessTime.Decode(buffer, false, diffLen.mValue);
        // The range is checked right after decoding and before EndElement, so a value such as 300
        // aborts the decode with Asn1ConsVioException.
        if (minimumAwarenessTime.mValue < 0L || minimumAwarenessTime.mValue > 255L) {
            throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
        }
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount7 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag (0x80, 0x20, 6, diffLen, true)) {
        int startingCount8 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("applicableLanes", -1);
        applicableLanes = new GicPart_applicableLanes ();
        applicableLanes.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("applicableLanes", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount8 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    // iviType is required. If tag [7] is not next after the optional components before it,
    // decoding stops with Asn1MissingRequiredException.
    if (context.MatchElemTag (0x80, 0x00, 7, diffLen, true)) {
        int startingCount9 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviType", -1);
        iviType = new IviType ();
        iviType.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviType", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount9 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }
    else throw new Asn1MissingRequiredException (buffer);

    // iviPurpose is optional again and is matched only after iviType has been read, which keeps
    // the components in SEQUENCE order.
    if (context.MatchElemTag (0x80, 0x00, 8, diffLen, true)) {
        int startingCount10 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviPurpose", -1);
        iviPurpose = new IviPurpose ();
        iviPurpose.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviPurpose", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount10 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag (0x80, 0x00, 9, diffLen, true)) {
        int startingCount11 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("laneStatus", -1);
        laneStatus = new LaneStatus ();
        laneStatus.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("laneStatus", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount11 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag (0x80, 0x20, 10, diffLen, true)) {
        int startingCount12 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("vehicleCharacteristics", -1);
        vehicleCharacteristics = new GicPart_vehicleCharacteristics ();
        vehicleCharacteristics.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("vehicleCharacteristics", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount12 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    if (context.MatchElemTag (0x80, 0x00, 11, diffLen, true)) {
        int startingCount13 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverCharacteristics", -1);
        driverCharacteristics = new DriverCharacteristics ();
        driverCharacteristics.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverCharacteristics", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount13 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    // layoutId and preStoredlayoutId are plain integers here; the 1..4 and 1..64 ranges matter
    // only to PER.
    if (context.MatchElemTag (0x80, 0x00, 12, diffLen, true)) {
        int startingCount14 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("layoutId", -1);
        layoutId = new Asn1Integer ();
        layoutId.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("layoutId", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount14 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag (0x80, 0x00, 13, diffLen, true)) {
        int startingCount15 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("preStoredlayoutId", -1);
        preStoredlayoutId = new Asn1Integer ();
        preStoredlayoutId.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("preStoredlayoutId", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount15 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();
    }

    // roadSignCodes is the second required component, tag [14]. Its absence throws just like a
    // missing iviType.
    if (context.MatchElemTag (0x80, 0x20, 14, diffLen, true)) {
        int startingCount16 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("roadSignCodes", -1);
        roadSignCodes = new GicPart_roadSignCodes ();
        roadSignCodes.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("roadSignCodes", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount16 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }
    else throw new Asn1MissingRequiredException (buffer);

    // extraText is the last named component. Any content that remains after it counts as extension
    // data.
    if (context.MatchElemTag (0x80, 0x20, 15, diffLen, true)) {
        int startingCount17 = ((Asn1DecodeBuffer)buffer).ByteCount;
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("extraText", -1);
        extraText = new GicPart_extraText ();
        extraText.Decode(buffer, false, diffLen.mValue);
        ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("extraText", -1);

        if (((Asn1DecodeBuffer)buffer).ByteCount - startingCount17 != diffLen.mValue && diffLen.mValue != -9999)
            throw new Asn1InvalidLengthException();

        if (diffLen.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    // Content left inside the sequence is read component by component into a new Asn1OpenExt until
    // the context expires. If nothing is left, extElem1 is reset to null.
    if (!context.Expired()) {
        extElem1 = new Asn1OpenExt ();
    do {
        extElem1.DecodeEventComponent(buffer);
    } while (!context.Expired());
  }
  else extElem1 = null;

    // An explicitly tagged SEQUENCE of indefinite length ends with its own end-of-contents marker,
    // which has to be consumed after all components.
    if (explicitTagging && bytesDecoded == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
    }
}


/* (non-Javadoc)
 *
 * @see Asn1Type#encode(Asn1BerEncodeBuffer buffer) */

public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
{
    // Holds the content length of the component just written, and it is reused for each component.
    int encodedLength = 0; // holds encoded length of the component

    // Running byte count of everything this call adds to the buffer, tags and lengths included.
    int totalEncodedLength = 0;

    // Components are written last to first, and each tag and length after its content, so the
    // buffer builds the message from its end. Extension content therefore comes first here and
    // ends up last in the output, after extraText.
    if (extElem1 != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("extElem1", -1);
    encodedLength = extElem1.Encode(buffer, false);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("extElem1", -1);
}


    // Each optional component writes its content, then its context tag and length ([15],
    // constructed). Both the header bytes returned by EncodeTagAndLength and the content bytes are
    // added to the total.
    if (extraText != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("extraText", -1);
        encodedLength = extraText.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 15, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("extraText", -1);
}


    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("roadSignCodes", -1);
    // No null check: roadSignCodes must be set before BER encoding, or the call fails with a
    // NullReferenceException instead of a library exception.
    encodedLength = roadSignCodes.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 14, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("roadSignCodes", -1);



    if (preStoredlayoutId != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("preStoredlayoutId", -1);
        encodedLength = preStoredlayoutId.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 13, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
}

    if (layoutId != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("layoutId", -1);
        encodedLength = layoutId.Encode (buffer, false);
    // layoutId is written as a plain integer under primitive tag [12]; BER applies no 1..4 check.
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 12, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("layoutId", -1);
}


    if (driverCharacteristics != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverCharacteristics", -1);
        encodedLength = driverCharacteristics.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 11, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverCharacteristics", -1);
}


    if (vehicleCharacteristics != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("vehicleCharacteristics", -1);
        encodedLength = vehicleCharacteristics.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 10, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("vehicleCharacteristics", -1);
}


    if (laneStatus != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("laneStatus", -1);
        encodedLength = laneStatus.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 9, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("laneStatus", -1);
}


    if (iviPurpose != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviPurpose", -1);
        encodedLength = iviPurpose.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 8, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviPurpose", -1);
}


    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviType", -1);
    // Like roadSignCodes, iviType is dereferenced without a null check, so it must be set before
    // encoding.
    encodedLength = iviType.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 7, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviType", -1);


    if (applicableLanes != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("applicableLanes", -1);
        encodedLength = applicableLanes.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 6, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("applicableLanes", -1);
}


    // The same 0..255 rule as in decoding is enforced here before any bytes of this component are
    // written.
    if (minimumAwarenessTime != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
    if (
          minimumAwarenessTime.mValue < 0L ||
          minimumAwarenessTime.mValue > 255L) {
      throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
    }
        encodedLength = minimumAwarenessTime.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 5, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
}


    if (driverAwarenessZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);
        encodedLength = driverAwarenessZoneIds.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 4, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
}


    if (direction != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("direction", -1);
        encodedLength = direction.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x00, 3, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("direction", -1);
}


    if (relevanceZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("relevanceZoneIds", -1);
        encodedLength = relevanceZoneIds.Encode (buffer, false);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 2, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
}


    if (its_Rrid != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("its_Rrid", -1);
        // Encoded with explicitTagging true so that its inner tag is present, matching the
        // decoder; the [1] wrapper is then added around it.
        encodedLength = its_Rrid.Encode (buffer, true);
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 1, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("its_Rrid", -1);
}


    if (detectionZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("detectionZoneIds", -1);
        encodedLength = detectionZoneIds.Encode (buffer, false);
    // detectionZoneIds is written last and therefore appears first in the output, as context tag
    // [0].
    totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0x20, 0, encodedLength);
    totalEncodedLength += encodedLength;
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("detectionZoneIds", -1);
}


    // The SEQUENCE tag and length are added around all the components. For example, 20 content
    // bytes give a 1-byte tag and a 1-byte short-form length, so 22 is returned.
    if (explicitTagging) {
        totalEncodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalEncodedLength); // SEQUENCE tag and length
    }

    // The returned count includes the outer header only when explicitTagging is true; an implicit
    // caller adds its own tag.
    return totalEncodedLength;
}


/* (non-Javadoc)
 *
 * @see Asn1Type#decode(Asn1JsonDecodeBuffer buffer) */

public override void Decode (Asn1JsonDecodeBuffer buffer)
{
    // Clears all fields so that any key missing from the object leaves its field null.
    Init ();
    // One slot per named component, indices 0 to 15 in field order. It rejects a repeated key;
    // unknown keys are not tracked here.
    bool[] seenIt = new bool[16];

  // An empty object {} skips the loop, and the required check at the end then throws for iviType.
  buffer.ReadCharacter ('{');
  if (buffer.NextCharacterIsNot ('}')) for (;;) {
      // Keys may arrive in any order, because each one is dispatched by name rather than by
      // position.
      String _name = buffer.ReadString ();
      buffer.ReadCharacter (':');
      if (_name.Equals ("detectionZoneIds")) {
        if (seenIt[0]) throw new Asn1SetDuplicateException ("detectionZoneIds"); else seenIt[0] = true;
        // A JSON null is accepted for optional components: it is consumed and the field stays
        // null, but the key still counts as seen, so a later repeat still throws
        // Asn1SetDuplicateException.
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        detectionZoneIds = new GicPart_detectionZoneIds ();
        detectionZoneIds.Decode (buffer);
}
    }
 else     if (_name.Equals ("its-Rrid")) {
        // The JSON key uses the hyphenated ASN.1 name its-Rrid, not the C# field name.
        if (seenIt[1]) throw new Asn1SetDuplicateException ("its-Rrid"); else seenIt[1] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        its_Rrid = new VarLengthNumber ();
        its_Rrid.Decode (buffer);
}
    }
 else     if (_name.Equals ("relevanceZoneIds")) {
        if (seenIt[2]) throw new Asn1SetDuplicateException ("relevanceZoneIds"); else seenIt[2] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        relevanceZoneIds = new GicPart_relevanceZoneIds ();
        relevanceZoneIds.Decode (buffer);
}
    }
 else     if (_name.Equals ("direction")) {
        if (seenIt[3]) throw new Asn1SetDuplicateException ("direction"); else seenIt[3] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        direction = new Direction ();
        direction.Decode (buffer);
}
    }
 else     if (_name.Equals ("driverAwarenessZoneIds")) {
        if (seenIt[4]) throw new Asn1SetDuplicateException ("driverAwarenessZoneIds"); else seenIt[4] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        driverAwarenessZoneIds = new GicPart_driverAwarenessZoneIds ();
        driverAwarenessZoneIds.Decode (buffer);
}
    }
 else     if (_name.Equals ("minimumAwarenessTime")) {
        if (seenIt[5]) throw new Asn1SetDuplicateException ("minimumAwarenessTime"); else seenIt[5] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        minimumAwarenessTime = new Asn1Integer ();
        minimumAwarenessTime.Decode (buffer);
        // The same 0..255 rule as in BER; for example, "minimumAwarenessTime": 256 throws
        // Asn1ConsVioException.
        if (minimumAwarenessTime.mValue < 0L || minimumAwarenessTime.mValue > 255L) {
          throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
        }
}
    }
 else     if (_name.Equals ("applicableLanes")) {
        if (seenIt[6]) throw new Asn1SetDuplicateException ("applicableLanes"); else seenIt[6] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        applicableLanes = new GicPart_applicableLanes ();
        applicableLanes.Decode (buffer);
}
    }
 else     if (_name.Equals ("iviType")) {
        if (seenIt[7]) throw new Asn1SetDuplicateException ("iviType"); else seenIt[7] = true;
        // The required components have no null branch, so a JSON null here is handed straight to
        // the IviType decoder.
        iviType = new IviType ();
        iviType.Decode (buffer);
    }
 else     if (_name.Equals ("iviPurpose")) {
        if (seenIt[8]) throw new Asn1SetDuplicateException ("iviPurpose"); else seenIt[8] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        iviPurpose = new IviPurpose ();
        iviPurpose.Decode (buffer);
}
    }
 else     if (_name.Equals ("laneStatus")) {
        if (seenIt[9]) throw new Asn1SetDuplicateException ("laneStatus"); else seenIt[9] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        laneStatus = new LaneStatus ();
        laneStatus.Decode (buffer);
}
    }
 else     if (_name.Equals ("vehicleCharacteristics")) {
        if (seenIt[10]) throw new Asn1SetDuplicateException ("vehicleCharacteristics"); else seenIt[10] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        vehicleCharacteristics = new GicPart_vehicleCharacteristics ();
        vehicleCharacteristics.Decode (buffer);
}
    }
 else     if (_name.Equals ("driverCharacteristics")) {
        if (seenIt[11]) throw new Asn1SetDuplicateException ("driverCharacteristics"); else seenIt[11] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        driverCharacteristics = new DriverCharacteristics ();
        driverCharacteristics.Decode (buffer);
}
    }
 else     if (_name.Equals ("layoutId")) {
        if (seenIt[12]) throw new Asn1SetDuplicateException ("layoutId"); else seenIt[12] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        layoutId = new Asn1Integer ();
        layoutId.Decode (buffer);
}
    }
 else     if (_name.Equals ("preStoredlayoutId")) {
        if (seenIt[13]) throw new Asn1SetDuplicateException ("preStoredlayoutId"); else seenIt[13] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        preStoredlayoutId = new Asn1Integer ();
        preStoredlayoutId.Decode (buffer);
}
    }
 else     if (_name.Equals ("roadSignCodes")) {
        if (seenIt[14]) throw new Asn1SetDuplicateException ("roadSignCodes"); else seenIt[14] = true;
        // roadSignCodes is required, so, like iviType, it is decoded without checking for a JSON
        // null.
        roadSignCodes = new GicPart_roadSignCodes ();
        roadSignCodes.Decode (buffer);
    }
 else     if (_name.Equals ("extraText")) {
        if (seenIt[15]) throw new Asn1SetDuplicateException ("extraText"); else seenIt[15] = true;
        if (buffer.NextCharacterIs ('n')) {
        buffer.ReadNull();
        }
        else {
        extraText = new GicPart_extraText ();
        extraText.Decode (buffer);
}
    }
  else {
      // Any key that is not a known component goes into the extension holder, which is created on
      // the first such key and receives the key name along with its value.
      if (extElem1 == null) extElem1 = new Asn1OpenExt ();
      extElem1.DecodeExtension (buffer, _name);
    }

    // A comma means another member follows; anything else ends the loop, and the closing brace
    // must come next.
    if (!buffer.NextCharacterIs (',')) break;
    buffer.ReadCharacter (',');
  }

  buffer.ReadCharacter ('}');

  // The required components are checked only after the whole object has been read, because their
  // keys may appear anywhere in it.
  if (iviType == null) throw new Asn1MissingRequiredException ("iviType");
  if (roadSignCodes == null) throw new Asn1MissingRequiredException ("roadSignCodes");
}


/* (non-Javadoc)
 *
 * @see Asn1Type#encode(Asn1JsonOutputStream outstream) */

public override void Encode (Asn1JsonOutputStream outstream)
{
    // Tracks whether a member has been written yet, so that a comma goes only between members and
    // never before the first one.
    bool prevTokenWasValue = false;
    outstream.Write ('{');
    outstream.IncrLevel();
    outstream.Indent ();

    // Members are written in field order and only when non-null. The first one written is not
    // preceded by a comma.
    if (detectionZoneIds != null) {
    outstream.Write ('\"');
    outstream.Write ("detectionZoneIds");
    outstream.Write ("\":");
  detectionZoneIds.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (its_Rrid != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("its-Rrid");
    outstream.Write ("\":");
  its_Rrid.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (relevanceZoneIds != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("relevanceZoneIds");
    outstream.Write ("\":");
  relevanceZoneIds.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (direction != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("direction");
    outstream.Write ("\":");
  direction.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (driverAwarenessZoneIds != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("driverAwarenessZoneIds");
    outstream.Write ("\":");
  driverAwarenessZoneIds.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (minimumAwarenessTime != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("minimumAwarenessTime");
    outstream.Write ("\":");
    // The range check comes after the key has been written, so a value out of range throws after
    // part of this member is already in the stream.
    if (
          minimumAwarenessTime.mValue < 0L ||
          minimumAwarenessTime.mValue > 255L) {
      throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
    }
  minimumAwarenessTime.Encode (outstream);
      prevTokenWasValue = true;
  }

    if (applicableLanes != null) {
    if (prevTokenWasValue) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("applicableLanes");
    outstream.Write ("\":");
  applicableLanes.Encode (outstream);
      prevTokenWasValue = true;
  }
    // A null iviType throws Asn1MissingRequiredException. When it is not null it is always
    // written, so every member after it follows at least one member.
    if (iviType == null) {
      throw new Asn1MissingRequiredException ("iviType");
    }
    if (prevTokenWasValue) {
    outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('\"');
    outstream.Write ("iviType");
    outstream.Write ("\":");
  iviType.Encode (outstream);
      prevTokenWasValue = true;

    // No prevTokenWasValue test is needed from here on: iviType has always been written before
    // this point, so each later member writes its comma unconditionally.
    if (iviPurpose != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("iviPurpose");
    outstream.Write ("\":");
  iviPurpose.Encode (outstream);
  }

    if (laneStatus != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("laneStatus");
    outstream.Write ("\":");
  laneStatus.Encode (outstream);
  }

    if (vehicleCharacteristics != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("vehicleCharacteristics");
    outstream.Write ("\":");
  vehicleCharacteristics.Encode (outstream);
  }

    if (driverCharacteristics != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("driverCharacteristics");
    outstream.Write ("\":");
  driverCharacteristics.Encode (outstream);
  }

    if (layoutId != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("layoutId");
    outstream.Write ("\":");
  layoutId.Encode (outstream);
  }

    if (preStoredlayoutId != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("preStoredlayoutId");
    outstream.Write ("\":");
  preStoredlayoutId.Encode (outstream);
  }
    // roadSignCodes is required in JSON output as well; a null stops encoding with
    // Asn1MissingRequiredException.
    if (roadSignCodes == null) {
      throw new Asn1MissingRequiredException ("roadSignCodes");
    }
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("roadSignCodes");
    outstream.Write ("\":");
  roadSignCodes.Encode (outstream);

    if (extraText != null) {
    outstream.Write (',');
      outstream.Indent ();
    outstream.Write ('\"');
    outstream.Write ("extraText");
    outstream.Write ("\":");
  extraText.Encode (outstream);
  }

    // The extension holder writes its own key and value pairs after the named members, separated
    // by a comma.
    if (extElem1 != null) {
      outstream.Write (',');
      outstream.Indent ();
      extElem1.Encode (outstream, false);
    }

    // Restores the indentation level raised at the start, then writes the closing brace on its own
    // indented line.
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write ('}');

}


/* (non-Javadoc)
 *
 * @see Asn1Type#decode(Asn1PerDecodeBuffer buffer) */

public override void Decode (Asn1PerDecodeBuffer   buffer)
{
    // Clears all fields, so that components whose presence bit is 0 stay null.
    Init ();
    // The first bit of the preamble says whether extension additions follow after the root
    // components.
    bool extbit = buffer.DecodeBit ("extbit");

    // Fourteen presence bits follow, one per optional root component in field order. The required
    // iviType and roadSignCodes have none, so the bit order must match the encoder exactly.
    bool detectionZoneIdsPresent = buffer.DecodeBit ("detectionZoneIdsPresent");


    bool its_RridPresent = buffer.DecodeBit ("its_RridPresent");


    bool relevanceZoneIdsPresent = buffer.DecodeBit ("relevanceZoneIdsPresent");


    bool directionPresent = buffer.DecodeBit ("directionPresent");


    bool driverAwarenessZoneIdsPresent = buffer.DecodeBit ("driverAwarenessZoneIdsPresent");


    bool minimumAwarenessTimePresent = buffer.DecodeBit ("minimumAwarenessTimePresent");


    bool applicableLanesPresent = buffer.DecodeBit ("applicableLanesPresent");


    bool iviPurposePresent = buffer.DecodeBit ("iviPurposePresent");


    bool laneStatusPresent = buffer.DecodeBit ("laneStatusPresent");


    bool vehicleCharacteristicsPresent = buffer.DecodeBit ("vehicleCharacteristicsPresent");


    bool driverCharacteristicsPresent = buffer.DecodeBit ("driverCharacteristicsPresent");


    bool layoutIdPresent = buffer.DecodeBit ("layoutIdPresent");


    bool preStoredlayoutIdPresent = buffer.DecodeBit ("preStoredlayoutIdPresent");


    bool extraTextPresent = buffer.DecodeBit ("extraTextPresent");


    // Each component is decoded in field order only if its bit was set; for example, bits
    // 1,0,0,... mean that detectionZoneIds is read and its_Rrid is skipped.
    if (detectionZoneIdsPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("detectionZoneIds", -1);
        detectionZoneIds = new GicPart_detectionZoneIds ();
        detectionZoneIds.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("detectionZoneIds", -1);
  }
  else detectionZoneIds = null;

    if (its_RridPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("its_Rrid", -1);
        its_Rrid = new VarLengthNumber ();
        its_Rrid.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("its_Rrid", -1);
  }
  else its_Rrid = null;

    if (relevanceZoneIdsPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("relevanceZoneIds", -1);
        relevanceZoneIds = new GicPart_relevanceZoneIds ();
        relevanceZoneIds.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
  }
  else relevanceZoneIds = null;

    if (directionPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("direction", -1);
        direction = new Direction ();
        direction.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("direction", -1);
  }
  else direction = null;

    if (driverAwarenessZoneIdsPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);
        driverAwarenessZoneIds = new GicPart_driverAwarenessZoneIds ();
        driverAwarenessZoneIds.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
  }
  else driverAwarenessZoneIds = null;

    if (minimumAwarenessTimePresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
        minimumAwarenessTime = new Asn1Integer ();
        // The bounds 0..255 let the codec read a fixed-size constrained integer instead of a
        // length-prefixed one.
        minimumAwarenessTime.Decode(buffer, 0, 255);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
  }
  else minimumAwarenessTime = null;

    if (applicableLanesPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("applicableLanes", -1);
        applicableLanes = new GicPart_applicableLanes ();
        applicableLanes.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("applicableLanes", -1);
  }
  else applicableLanes = null;

    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviType", -1);
    // iviType is read unconditionally, since a required component has no presence bit.
    iviType = new IviType ();
    iviType.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviType", -1);


    if (iviPurposePresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviPurpose", -1);
        iviPurpose = new IviPurpose ();
        iviPurpose.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviPurpose", -1);
  }
  else iviPurpose = null;

    if (laneStatusPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("laneStatus", -1);
        laneStatus = new LaneStatus ();
        laneStatus.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("laneStatus", -1);
  }
  else laneStatus = null;

    if (vehicleCharacteristicsPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("vehicleCharacteristics", -1);
        vehicleCharacteristics = new GicPart_vehicleCharacteristics ();
        vehicleCharacteristics.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("vehicleCharacteristics", -1);
  }
  else vehicleCharacteristics = null;

    if (driverCharacteristicsPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverCharacteristics", -1);
        driverCharacteristics = new DriverCharacteristics ();
        driverCharacteristics.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverCharacteristics", -1);
  }
  else driverCharacteristics = null;

    if (layoutIdPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("layoutId", -1);
        layoutId = new Asn1Integer ();
    // For an extensible range, a per-value bit comes before the value itself: 0 means the value
    // lies in the root range 1..4, and 1 means it is outside that range.
    bool extbit_1 = buffer.DecodeBit ("extbit_1");
    if (!extbit_1) {
        // Root values use the constrained 1..4 form, and the unconstrained form below handles
        // everything else.
        layoutId.Decode(buffer, 1, 4);
    }
    else {
        layoutId.Decode(buffer);
    }
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("layoutId", -1);
  }
  else layoutId = null;

    if (preStoredlayoutIdPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("preStoredlayoutId", -1);
        preStoredlayoutId = new Asn1Integer ();
    // The same scheme as layoutId, with the root range 1..64.
    bool extbit_2 = buffer.DecodeBit ("extbit_2");
    if (!extbit_2) {
        preStoredlayoutId.Decode(buffer, 1, 64);
    }
    else {
        preStoredlayoutId.Decode(buffer);
    }
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
  }
  else preStoredlayoutId = null;

    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("roadSignCodes", -1);
    // roadSignCodes is required and read without a presence bit, between preStoredlayoutId and
    // extraText.
    roadSignCodes = new GicPart_roadSignCodes ();
    roadSignCodes.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("roadSignCodes", -1);


    if (extraTextPresent) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("extraText", -1);
        extraText = new GicPart_extraText ();
        extraText.Decode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("extraText", -1);
  }
  else extraText = null;

    // Extension additions: a small length gives the number of addition bits, then one presence bit
    // follows for each addition.
    if (extbit) {
      int nbits = buffer.DecodeSmallLength ();
      int i = 0;
      long endOffset = ((Asn1DecodeBitBuffer)buffer).BitOffset;
      bool[] bits = new bool[nbits];
      while (i < nbits) {
        bits[i++] = buffer.DecodeBit ("unknown");
      }
      i = 0;
      // The holder is created only when at least one addition bit exists; with nbits zero,
      // extElem1 stays null.
      if (i < nbits) {
        extElem1 = new Asn1OpenExt ();
        int unknownIdx = 0;
        for (; i < nbits; i++) {
          // Present additions are decoded as open types, and absent ones get a null placeholder,
          // so index k in extElem1 always corresponds to addition bit k.
          if (bits[i]) {
            ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("...", -1);
            extElem1.DecodeOpenType (buffer, true, unknownIdx++);
            ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("...", -1);
          }
          else {
            extElem1.SetOpenType (null, unknownIdx++);
          }
        }
      }
    ((Asn1DecodeBitBuffer)buffer).ByteAlign ();
  }
}


/* (non-Javadoc)
 *
 * @see Asn1Type#encode(Asn1PerEncodeBuffer buffer) */

public override   void Encode (Asn1PerEncodeBuffer buffer)
{
    // Extensions are signalled only when the holder has at least one entry, so a non-null but
    // empty extElem1 encodes the same as a null one.
    bool extbit = extElem1 != null && extElem1.mValue.Count > 0;
    buffer.EncodeBit (extbit, "extbit");

    // The presence bits must follow exactly the order read by the decoder: the fourteen optional
    // root components in field order, with no bits for iviType or roadSignCodes.
    buffer.EncodeBit (detectionZoneIds != null, null);
    buffer.EncodeBit (its_Rrid != null, null);
    buffer.EncodeBit (relevanceZoneIds != null, null);
    buffer.EncodeBit (direction != null, null);
    buffer.EncodeBit (driverAwarenessZoneIds != null, null);
    buffer.EncodeBit (minimumAwarenessTime != null, null);
    buffer.EncodeBit (applicableLanes != null, null);
    buffer.EncodeBit (iviPurpose != null, null);
    buffer.EncodeBit (laneStatus != null, null);
    buffer.EncodeBit (vehicleCharacteristics != null, null);
    buffer.EncodeBit (driverCharacteristics != null, null);
    buffer.EncodeBit (layoutId != null, null);
    buffer.EncodeBit (preStoredlayoutId != null, null);
    buffer.EncodeBit (extraText != null, null);

    if (detectionZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("detectionZoneIds", -1);
      detectionZoneIds.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("detectionZoneIds", -1);
  }

    if (its_Rrid != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("its_Rrid", -1);
      its_Rrid.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("its_Rrid", -1);
  }

    if (relevanceZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("relevanceZoneIds", -1);
      relevanceZoneIds.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
  }

    if (direction != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("direction", -1);
      direction.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("direction", -1);
  }

    if (driverAwarenessZoneIds != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);
      driverAwarenessZoneIds.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
  }

    if (minimumAwarenessTime != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
      // The constrained 0..255 form; the decoder must use the same bounds to read it back.
      minimumAwarenessTime.Encode (buffer, 0, 255);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
  }

    if (applicableLanes != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("applicableLanes", -1);
      applicableLanes.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("applicableLanes", -1);
  }

    // A null iviType throws Asn1MissingRequiredException after the preamble and earlier components
    // are already in the buffer.
    if (iviType != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviType", -1);
    iviType.Encode(buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviType", -1);
  }
  else throw new Asn1MissingRequiredException ("iviType");

    if (iviPurpose != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("iviPurpose", -1);
      iviPurpose.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("iviPurpose", -1);
  }

    if (laneStatus != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("laneStatus", -1);
      laneStatus.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("laneStatus", -1);
  }

    if (vehicleCharacteristics != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("vehicleCharacteristics", -1);
      vehicleCharacteristics.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("vehicleCharacteristics", -1);
  }

    if (driverCharacteristics != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("driverCharacteristics", -1);
      driverCharacteristics.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("driverCharacteristics", -1);
  }

    if (layoutId != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("layoutId", -1);
    bool extbit_1;
    // Picks the extension bit from the value. For example, 3 lies in 1..4, so bit 0 is written
    // with the constrained form, while 9 gives bit 1 and the unconstrained form. The decoder
    // reverses this choice.
    if (layoutId.mValue >= 1L && layoutId.mValue <= 4L) {
      extbit_1 = false;
    }
    else extbit_1 = true;
    buffer.EncodeBit (extbit_1, "extbit_1");
    if (extbit_1) {
      layoutId.Encode (buffer);
    }
    else {
      layoutId.Encode (buffer, 1, 4);
    }
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("layoutId", -1);
  }

    if (preStoredlayoutId != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("preStoredlayoutId", -1);
    bool extbit_2;
    // The same choice with root range 1..64: a value of 64 stays constrained, and 65 or 0 sets
    // extbit_2.
    if (preStoredlayoutId.mValue >= 1L && preStoredlayoutId.mValue <= 64L) {
      extbit_2 = false;
    }
    else extbit_2 = true;
    buffer.EncodeBit (extbit_2, "extbit_2");
    if (extbit_2) {
      preStoredlayoutId.Encode (buffer);
    }
    else {
      preStoredlayoutId.Encode (buffer, 1, 64);
    }
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
  }

    // roadSignCodes is required; a null throws rather than being silently skipped.
    if (roadSignCodes != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("roadSignCodes", -1);
      roadSignCodes.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("roadSignCodes", -1);
  }
  else throw new Asn1MissingRequiredException ("roadSignCodes");


    if (extraText != null) {
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("extraText", -1);
      extraText.Encode (buffer);
    ((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("extraText", -1);
  }


    // With two extension entries, the output is the small length 2, then two addition bits, then
    // the open-type contents, which is the layout the decoder expects after extbit.
    if (extbit == true) {
      int len = 0;
    if (extElem1 != null) {
      len += extElem1.mValue.Count;
    }
      buffer.EncodeSmallLength (len);
      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.EncodeExtBits (buffer);
      }
      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.Encode (buffer);
      }
  }
}


/* (non-Javadoc)
 *
 * @see Asn1Type#decode(XmlReader reader) */

public void DecodeDocument (System.Xml.XmlReader reader)
{
    // Moves onto the first node and requires it to be a start element, then decodes the whole
    // GicPart element from it.
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    // asGroup false tells Decode that the reader is on the GicPart element itself, so its start
    // and end tags are consumed there.
    this.Decode (reader, false);
}


/* (non-Javadoc)
 *
 * @see Asn1Type#decode(XmlReader reader) */
public void Decode (System.Xml.XmlReader reader, bool asGroup)
{
    // Clears all fields so that any element missing from the input leaves its field null.
    Init ();

    // An empty element such as <GicPart/> cannot contain the required iviType, so that case goes
    // straight to the Asn1MissingRequiredException in the final else.
    if (asGroup || !reader.IsEmptyElement) {
      String localName = null;

      // Steps past the GicPart start tag to its first child. In group mode the reader is already
      // on the first component.
      if (!asGroup) {
      reader.Read ();
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      }

      // Components are matched in order: each block consumes the current element only if its name
      // matches, and otherwise the same element is offered to the next block.
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        localName = reader.LocalName;
        if (localName.Equals ("detectionZoneIds")) {
          detectionZoneIds = new GicPart_detectionZoneIds ();
          detectionZoneIds.Decode (reader, false);
      // After each child, MoveToContent skips whitespace and comments. Only another element or the
      // parent's end tag is accepted, and any other node throws XmlException.
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
// Each block re-checks the node type, because after an end tag there are no more components to
// match.
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("its-Rrid")) {
          its_Rrid = new VarLengthNumber ();
          its_Rrid.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("relevanceZoneIds")) {
          relevanceZoneIds = new GicPart_relevanceZoneIds ();
          relevanceZoneIds.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("direction")) {
          direction = new Direction ();
          direction.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("driverAwarenessZoneIds")) {
          driverAwarenessZoneIds = new GicPart_driverAwarenessZoneIds ();
          driverAwarenessZoneIds.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("minimumAwarenessTime")) {
          minimumAwarenessTime = new Asn1Integer ();
          // ReadElementContentAsString takes the element's text and moves past its end tag, so no
          // separate child decoder is needed for a plain integer.
          String _xerStr = reader.ReadElementContentAsString ();
          minimumAwarenessTime.DecodeXER (_xerStr, null);

        // The same 0..255 rule as in the other codecs, applied to the parsed text.
        if (minimumAwarenessTime.mValue < 0L || minimumAwarenessTime.mValue > 255L) {
          throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
        }
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("applicableLanes")) {
          applicableLanes = new GicPart_applicableLanes ();
          applicableLanes.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
    // iviType must be the current element at this point. An element with another name throws
    // Asn1XmlUnexpElemExc, and reaching the end tag throws Asn1MissingRequiredException.
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
    if (localName.Equals ("iviType")) {
      iviType = new IviType ();
      iviType.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
  } else {
    throw new Asn1XmlUnexpElemExc(localName);
  }
    }
    else {
      throw new Asn1MissingRequiredException ("iviType");
    }
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
    // The required block does not refresh localName, so it is read here before the optional
    // components that follow.
    localName = reader.LocalName;
        if (localName.Equals ("iviPurpose")) {
          iviPurpose = new IviPurpose ();
          iviPurpose.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("laneStatus")) {
          laneStatus = new LaneStatus ();
          laneStatus.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("vehicleCharacteristics")) {
          vehicleCharacteristics = new GicPart_vehicleCharacteristics ();
          vehicleCharacteristics.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("driverCharacteristics")) {
          driverCharacteristics = new DriverCharacteristics ();
          driverCharacteristics.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("layoutId")) {
          layoutId = new Asn1Integer ();
          // Parsed like minimumAwarenessTime, but with no range check in XML.
          String _xerStr = reader.ReadElementContentAsString ();
          layoutId.DecodeXER (_xerStr, null);

      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (localName.Equals ("preStoredlayoutId")) {
          preStoredlayoutId = new Asn1Integer ();
          String _xerStr = reader.ReadElementContentAsString ();
          preStoredlayoutId.DecodeXER (_xerStr, null);

      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
    // Same rule as iviType: an unexpected element name or an early end tag fails here.
    if (localName.Equals ("roadSignCodes")) {
      roadSignCodes = new GicPart_roadSignCodes ();
      roadSignCodes.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
  } else {
    throw new Asn1XmlUnexpElemExc(localName);
  }
    }
    else {
      throw new Asn1MissingRequiredException ("roadSignCodes");
    }
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
    // localName is refreshed after the required block for the same reason as after iviType.
    localName = reader.LocalName;
        if (localName.Equals ("extraText")) {
          extraText = new GicPart_extraText ();
          extraText.Decode (reader, false);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
    }
  }
    // Elements that follow extraText are captured one by one as open types and stored in extElem1
    // at indices 0, 1, 2 and so on, in document order.
    int i = 0;
    while (reader.NodeType == System.Xml.XmlNodeType.Element) {
      Asn1OpenType _o = new Asn1OpenType ();
      _o.SetCharData(Asn1XmlUtil.CaptureElement (reader, false, false), 3);
      reader.MoveToContent ();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
        throw new System.Xml.XmlException ("tag expected");
      }
      if (extElem1 == null) extElem1 = new Asn1OpenExt ();
      extElem1.SetOpenType (_o, i++);
    }
    if (!asGroup) {
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
	  throw new Asn1XmlUnexpElemExc(reader.LocalName);
    }
    // Consumes the GicPart end tag, leaving the reader on the node after this value.
    reader.Read ();
}
    } else {
    // This is reached for an empty element decoded outside group mode, where the required iviType
    // cannot be present.
    throw new Asn1MissingRequiredException ("iviType");
}


}


/* (non-Javadoc)
 *
 * @see Asn1Type#encode(Asn1XerEncoder buffer, String elemName) */

public override void Encode (Asn1XerEncoder buffer, String elemName)
{
    // With no name given, the element is named after the type, as AsnTypeName is.
    if (elemName == null) elemName = "GicPart";

    // Opens the element and raises the indentation level for the child elements, which is undone
    // by DecrLevel before the end tag.
    buffer.EncodeStartElement(elemName);

    ((Asn1XmlXerEncoder)buffer).IncrLevel ();

    if (detectionZoneIds != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("detectionZoneIds", -1);
      detectionZoneIds.Encode (buffer, "detectionZoneIds");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("detectionZoneIds", -1);
  }

    if (its_Rrid != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("its_Rrid", -1);
      // The XML element name is its-Rrid, the same name the XML decoder matches.
      its_Rrid.Encode (buffer, "its-Rrid");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("its_Rrid", -1);
  }

    if (relevanceZoneIds != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("relevanceZoneIds", -1);
      relevanceZoneIds.Encode (buffer, "relevanceZoneIds");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
  }

    if (direction != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("direction", -1);
      direction.Encode (buffer, "direction");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("direction", -1);
  }

    if (driverAwarenessZoneIds != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);
      driverAwarenessZoneIds.Encode (buffer, "driverAwarenessZoneIds");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
  }

    if (minimumAwarenessTime != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
    if (
          minimumAwarenessTime.mValue < 0L ||
          minimumAwarenessTime.mValue > 255L) {
      throw new Asn1ConsVioException ("minimumAwarenessTime.mValue", minimumAwarenessTime.mValue);
    }
      minimumAwarenessTime.Encode (buffer, "minimumAwarenessTime");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
  }

    if (applicableLanes != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("applicableLanes", -1);
      applicableLanes.Encode (buffer, "applicableLanes");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("applicableLanes", -1);
  }

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("iviType", -1);
    // iviType is written without a null check, so a null here fails with a NullReferenceException
    // rather than Asn1MissingRequiredException.
    iviType.Encode (buffer, "iviType");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("iviType", -1);

    if (iviPurpose != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("iviPurpose", -1);
      iviPurpose.Encode (buffer, "iviPurpose");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("iviPurpose", -1);
  }

    if (laneStatus != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("laneStatus", -1);
      laneStatus.Encode (buffer, "laneStatus");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("laneStatus", -1);
  }

    if (vehicleCharacteristics != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("vehicleCharacteristics", -1);
      vehicleCharacteristics.Encode (buffer, "vehicleCharacteristics");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("vehicleCharacteristics", -1);
  }

    if (driverCharacteristics != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("driverCharacteristics", -1);
      driverCharacteristics.Encode (buffer, "driverCharacteristics");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("driverCharacteristics", -1);
  }

    if (layoutId != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("layoutId", -1);
      layoutId.Encode (buffer, "layoutId");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("layoutId", -1);
  }

    if (preStoredlayoutId != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("preStoredlayoutId", -1);
      preStoredlayoutId.Encode (buffer, "preStoredlayoutId");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
  }
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("roadSignCodes", -1);
    // roadSignCodes has the same requirement as iviType: it must be set before XER encoding.
    roadSignCodes.Encode (buffer, "roadSignCodes");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("roadSignCodes", -1);

    if (extraText != null) {
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("extraText", -1);
      extraText.Encode (buffer, "extraText");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("extraText", -1);
  }

    // The extension content is written after extraText, which is where the XML decoder captures
    // trailing elements into extElem1.
    if (extElem1 != null) {
      extElem1.Encode (buffer);
    }


    ((Asn1XmlXerEncoder)buffer).DecrLevel ();
    buffer.EncodeEndElement(elemName);

}


/* (non-Javadoc)
 *
 * @see Asn1Type#print(TextWriter _out, String _varName, int _level) */

public override void Print (TextWriter _out, String _varName, int _level)
{
    // Writes the value as an indented block. Each non-null component is printed one level deeper
    // under its field name, and null components are left out.
    Indent (_out, _level);
    _out.WriteLine (_varName + " {");

    if (detectionZoneIds != null) {
      detectionZoneIds.Print (_out, "detectionZoneIds", _level + 1);
    }

    if (its_Rrid != null) {
      // Print uses the field name its_Rrid, unlike the hyphenated name in JSON and XML.
      its_Rrid.Print (_out, "its_Rrid", _level + 1);
    }

    if (relevanceZoneIds != null) {
      relevanceZoneIds.Print (_out, "relevanceZoneIds", _level + 1);
    }

    if (direction != null) {
      direction.Print (_out, "direction", _level + 1);
    }

    if (driverAwarenessZoneIds != null) {
      driverAwarenessZoneIds.Print (_out, "driverAwarenessZoneIds", _level + 1);
    }

    if (minimumAwarenessTime != null) {
      minimumAwarenessTime.Print (_out, "minimumAwarenessTime", _level + 1);
    }

    if (applicableLanes != null) {
      applicableLanes.Print (_out, "applicableLanes", _level + 1);
    }

    if (iviType != null) {
      iviType.Print (_out, "iviType", _level + 1);
    }

    if (iviPurpose != null) {
      iviPurpose.Print (_out, "iviPurpose", _level + 1);
    }

    if (laneStatus != null) {
      laneStatus.Print (_out, "laneStatus", _level + 1);
    }

    if (vehicleCharacteristics != null) {
      vehicleCharacteristics.Print (_out, "vehicleCharacteristics", _level + 1);
    }

    if (driverCharacteristics != null) {
      driverCharacteristics.Print (_out, "driverCharacteristics", _level + 1);
    }

    if (layoutId != null) {
      layoutId.Print (_out, "layoutId", _level + 1);
    }

    if (preStoredlayoutId != null) {
      preStoredlayoutId.Print (_out, "preStoredlayoutId", _level + 1);
    }

    if (roadSignCodes != null) {
      roadSignCodes.Print (_out, "roadSignCodes", _level + 1);
    }

    if (extraText != null) {
      extraText.Print (_out, "extraText", _level + 1);
    }

    if (extElem1 != null) {
      // When the extension holder reports a type name, it is appended in parentheses; for example,
      // a name X prints as "extElem1 (X)". A null or empty name adds nothing.
      String tstr = extElem1.AsnTypeName;
      if (tstr != null && !tstr.Equals (""))
        tstr = " (" + tstr + ")";
      else tstr = "";
      extElem1.Print (_out, "extElem1" + tstr, _level + 1);
    }
    // The closing brace is indented to the same level as the opening line.
    Indent (_out, _level); _out.WriteLine ("}");
}
}

}
