/*
 * Holds one lane record of ten named components plus a slot for unrecognized extension content,
 * and converts it to and from BER, JSON, XML (XER) and PER through the Asn1 runtime. Every decoder
 * first calls Init to clear all fields and then fills them from the input. When laneID,
 * laneAttributes or nodeList is null, each encoder either throws Asn1MissingRequiredException or
 * dereferences it directly. Extension content that a decoder does not recognize lands in extElem1,
 * and the matching encoder writes it back out. Equals, GetHashCode and the element accessors all
 * walk the same eleven fields in the same order.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;

/// <summary>
/// A SEQUENCE type built on Asn1Seq that also provides the DecodeDocument and Decode(XmlReader)
/// pair for XML input; its public fields can be set directly between calls.
/// </summary>
public class GenericLane : Asn1Seq, Asn1XerDecodeMethod {
  
  // Constructors
  static GenericLane () {
    // Runs once, before the first instance or static member is used, and hands two values from
    // _DSRCValues to static setters on Asn1Type; the instance code below does not read them
    // itself.
    Asn1Type._SetKey2 (_DSRCValues._rtkey);
    Asn1Type._SetLicLocation (_DSRCValues._licLocation);
  }

  public GenericLane () {
    
    // Leaves every component null, so a default-built lane cannot be encoded until laneID,
    // laneAttributes and nodeList are assigned.
    Init ();
  } // default constructor
  /// <summary>
  /// Assigns all ten components exactly as given, with no null checks; extElem1 keeps its default
  /// of null.
  /// </summary>
  public GenericLane (LaneID laneID_, DescriptiveName name_, ApproachID ingressApproach_, ApproachID egressApproach_, LaneAttributes laneAttributes_, AllowedManeuvers maneuvers_, NodeListXY nodeList_, ConnectsToList connectsTo_, OverlayLaneList overlays_, GenericLane_regional regional_) {
    laneID = laneID_;
    name = name_;
    ingressApproach = ingressApproach_;
    egressApproach = egressApproach_;
    laneAttributes = laneAttributes_;
    maneuvers = maneuvers_;
    nodeList = nodeList_;
    connectsTo = connectsTo_;
    overlays = overlays_;
    regional = regional_;
  }
  /// <summary>
  /// Sets only the three components that the encoders require; the seven optional ones keep their
  /// default of null.
  /// </summary>
  public GenericLane (LaneID laneID_, LaneAttributes laneAttributes_, NodeListXY nodeList_) {
    laneID = laneID_;
    laneAttributes = laneAttributes_;
    nodeList = nodeList_;
  }
  /// <summary>
  /// Same as the full constructor, but wraps the raw numbers and the string in new LaneID,
  /// DescriptiveName and ApproachID objects, so name, ingressApproach and egressApproach are always
  /// set and the encoders will treat them as present.
  /// </summary>
  public GenericLane (long laneID_, String name_, long ingressApproach_, long egressApproach_, LaneAttributes laneAttributes_, AllowedManeuvers maneuvers_, NodeListXY nodeList_, ConnectsToList connectsTo_, OverlayLaneList overlays_, GenericLane_regional regional_) {
    laneID = new LaneID(laneID_);
    name = new DescriptiveName(name_);
    ingressApproach = new ApproachID(ingressApproach_);
    egressApproach = new ApproachID(egressApproach_);
    laneAttributes = laneAttributes_;
    maneuvers = maneuvers_;
    nodeList = nodeList_;
    connectsTo = connectsTo_;
    overlays = overlays_;
    regional = regional_;
  }
  /// <summary>
  /// Shortest form: wraps the lane number in a LaneID and takes the other two required components
  /// as they are.
  /// </summary>
  public GenericLane (long laneID_, LaneAttributes laneAttributes_, NodeListXY nodeList_) {
    laneID = new LaneID(laneID_);
    laneAttributes = laneAttributes_;
    nodeList = nodeList_;
  }

  /// <summary>
  /// Clears all eleven fields, extElem1 included; each decoder calls this first so that values from
  /// an earlier decode cannot leak into optional components that are absent from the new input.
  /// </summary>
  public void Init() {
    laneID = null;
    name = null;
    ingressApproach = null;
    egressApproach = null;
    laneAttributes = null;
    maneuvers = null;
    nodeList = null;
    connectsTo = null;
    overlays = null;
    regional = null;
    extElem1 = null;
  }

  // Standard methods
  public override bool Equals(Object obj) {
    // A reference match returns true at once; any object that is not a GenericLane, null included,
    // is unequal.
    if (this == obj) return true;
    if (!(obj is GenericLane)) return false;

    GenericLane Tobj = (GenericLane)obj;
    // Each field pair below counts as equal when both sides are null or when this side's Equals
    // accepts the other side; the first mismatch returns false.
    if (null == laneID) {
      if (null != Tobj.laneID) return false;
    }
    else {
      if (!laneID.Equals (Tobj.laneID))
        return false;
    }
    if (null == name) {
      if (null != Tobj.name) return false;
    }
    else {
      if (!name.Equals (Tobj.name))
        return false;
    }
    if (null == ingressApproach) {
      if (null != Tobj.ingressApproach) return false;
    }
    else {
      if (!ingressApproach.Equals (Tobj.ingressApproach))
        return false;
    }
    if (null == egressApproach) {
      if (null != Tobj.egressApproach) return false;
    }
    else {
      if (!egressApproach.Equals (Tobj.egressApproach))
        return false;
    }
    if (null == laneAttributes) {
      if (null != Tobj.laneAttributes) return false;
    }
    else {
      if (!laneAttributes.Equals (Tobj.laneAttributes))
        return false;
    }
    if (null == maneuvers) {
      if (null != Tobj.maneuvers) return false;
    }
    else {
      if (!maneuvers.Equals (Tobj.maneuvers))
        return false;
    }
    if (null == nodeList) {
      if (null != Tobj.nodeList) return false;
    }
    else {
      if (!nodeList.Equals (Tobj.nodeList))
        return false;
    }
    if (null == connectsTo) {
      if (null != Tobj.connectsTo) return false;
    }
    else {
      if (!connectsTo.Equals (Tobj.connectsTo))
        return false;
    }
    if (null == overlays) {
      if (null != Tobj.overlays) return false;
    }
    else {
      if (!overlays.Equals (Tobj.overlays))
        return false;
    }
    if (null == regional) {
      if (null != Tobj.regional) return false;
    }
    else {
      if (!regional.Equals (Tobj.regional))
        return false;
    }
    // extElem1 takes part as well, so two lanes that differ only in unrecognized extension content
    // are unequal.
    if (null == extElem1) {
      if (null != Tobj.extElem1) return false;
    }
    else {
      if (!extElem1.Equals (Tobj.extElem1))
        return false;
    }

    return true;
  } // Equals

  public override int GetHashCode() {
    // Folds the non-null fields with a multiply-by-31 step in the same order as Equals, and skips
    // null fields instead of mixing them in as zero. With only laneID hashing to 5 and
    // laneAttributes to 7, the result is 31*1+5 = 36, then 31*36+7 = 1123.
    int result = 1;
    if (null != laneID)
      result = 31 * result + laneID.GetHashCode();
    if (null != name)
      result = 31 * result + name.GetHashCode();
    if (null != ingressApproach)
      result = 31 * result + ingressApproach.GetHashCode();
    if (null != egressApproach)
      result = 31 * result + egressApproach.GetHashCode();
    if (null != laneAttributes)
      result = 31 * result + laneAttributes.GetHashCode();
    if (null != maneuvers)
      result = 31 * result + maneuvers.GetHashCode();
    if (null != nodeList)
      result = 31 * result + nodeList.GetHashCode();
    if (null != connectsTo)
      result = 31 * result + connectsTo.GetHashCode();
    if (null != overlays)
      result = 31 * result + overlays.GetHashCode();
    if (null != regional)
      result = 31 * result + regional.GetHashCode();
    if (null != extElem1)
      result = 31 * result + extElem1.GetHashCode();
    return result;
  } // GetHashCode

  /// <summary>
  /// Eleven slots: the ten named components at indexes 0 to 9 and the extension holder at index 10.
  /// </summary>
  public override int GetElementCount () { return 11; }
  /// <summary>
  /// Index order follows field order; an index outside 0 to 10 yields null instead of throwing.
  /// </summary>
  public override Object GetElementValue (int index) {
    switch (index) {
      case 0: return laneID;
      case 1: return name;
      case 2: return ingressApproach;
      case 3: return egressApproach;
      case 4: return laneAttributes;
      case 5: return maneuvers;
      case 6: return nodeList;
      case 7: return connectsTo;
      case 8: return overlays;
      case 9: return regional;
      case 10: return extElem1;
      default: return null;
    }
  }
  /// <summary>
  /// Index 10, the extension holder, has no element name, so callers see null there just as they do
  /// for an out-of-range index.
  /// </summary>
  public override String GetElementName (int index) {
    switch (index) {
      case 0: return "laneID";
      case 1: return "name";
      case 2: return "ingressApproach";
      case 3: return "egressApproach";
      case 4: return "laneAttributes";
      case 5: return "maneuvers";
      case 6: return "nodeList";
      case 7: return "connectsTo";
      case 8: return "overlays";
      case 9: return "regional";
      case 10: return null;
      default: return null;
    }
  }

  // BER/DER (X.690) encode/decode methods
  public override void Decode (Asn1BerDecodeBuffer buffer,
                          Boolean explicitTagging, int implicitLength)
                            
  {
    // With explicit tagging the outer SEQUENCE tag is matched here and its length is read from the
    // stream; otherwise the length comes in as implicitLength.
    int thisLength = explicitTagging ?
      MatchTag (buffer, Asn1Tag.SEQUENCE) :
      implicitLength;

    Init ();

    // The context limits the member matching below to thisLength bytes, and its Expired check
    // later tells whether bytes remain for unknown extensions.
    Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, thisLength);
    // Reused by every MatchElemTag call to carry back the length of the member that matched.
    IntHolder lengthVal = new IntHolder ();
    // Members are matched in declared order using context-class tags 0 to 9 (class value 128 in
    // X.690). A member whose tag does not come next is treated as absent, which is an error only
    // for laneID, laneAttributes and nodeList.
    if (context.MatchElemTag(128, 0, 0, lengthVal, true)) {
      // Byte count taken before the member is decoded; afterwards the difference must equal the
      // announced length.
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("laneID", -1);
      laneID = new LaneID();
      laneID.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("laneID", -1);
      // Example: a laneID announced as 1 byte whose decoder consumes 2 bytes gives 2 != 1 and
      // throws. A length of -9999 skips this check.
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999)) throw new Asn1InvalidLengthException ();
    } else
      throw new Asn1MissingRequiredException(buffer);
    if (context.MatchElemTag(128, 0, 1, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("name", -1);
      name = new DescriptiveName();
      name.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("name", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999)) throw new Asn1InvalidLengthException ();
    }
    if (context.MatchElemTag(128, 0, 2, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("ingressApproach", -1);
      ingressApproach = new ApproachID();
      ingressApproach.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("ingressApproach", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999)) throw new Asn1InvalidLengthException ();
    }
    if (context.MatchElemTag(128, 0, 3, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("egressApproach", -1);
      egressApproach = new ApproachID();
      egressApproach.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("egressApproach", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999)) throw new Asn1InvalidLengthException ();
    }
    // laneAttributes is matched with 32, the X.690 constructed flag, unlike the primitive members
    // before it; it is required, so no match throws.
    if (context.MatchElemTag(128, 32, 4, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("laneAttributes", -1);
      laneAttributes = new LaneAttributes();
      laneAttributes.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("laneAttributes", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999))
        throw new Asn1InvalidLengthException ();
      
      // Consumes the EOC tag that follows content whose length came back as -9999, so the next
      // MatchElemTag sees the tag of the following member.
      if (lengthVal.mValue == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }
    else
      throw new Asn1MissingRequiredException(buffer);
    if (context.MatchElemTag(128, 0, 5, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("maneuvers", -1);
      maneuvers = new AllowedManeuvers();
      maneuvers.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("maneuvers", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999)) throw new Asn1InvalidLengthException ();
    }
    // nodeList is required and is decoded with explicitTagging true, so NodeListXY matches its own
    // inner tag inside this context tag; Encode passes true for the same member.
    if (context.MatchElemTag(128, 32, 6, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("nodeList", -1);
      nodeList = new NodeListXY();
      nodeList.Decode (buffer, true, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("nodeList", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999))
        throw new Asn1InvalidLengthException ();
      
      if (lengthVal.mValue == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }
    else
      throw new Asn1MissingRequiredException(buffer);
    // The last three members are optional; when absent, their fields keep the null that Init set.
    if (context.MatchElemTag(128, 32, 7, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("connectsTo", -1);
      connectsTo = new ConnectsToList();
      connectsTo.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("connectsTo", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999))
        throw new Asn1InvalidLengthException ();
      
      if (lengthVal.mValue == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }
    if (context.MatchElemTag(128, 32, 8, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("overlays", -1);
      overlays = new OverlayLaneList();
      overlays.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("overlays", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999))
        throw new Asn1InvalidLengthException ();
      
      if (lengthVal.mValue == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }
    if (context.MatchElemTag(128, 32, 9, lengthVal, true)) {
      int seqOflen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional = new GenericLane_regional();
      regional.Decode (buffer, false, lengthVal.mValue);
      buffer.Context.EventDispatcher.EndElement("regional", -1);
      if ((buffer.ByteCount - seqOflen != lengthVal.mValue) &&
          (lengthVal.mValue != -9999))
        throw new Asn1InvalidLengthException ();
      
      if (lengthVal.mValue == -9999)
        MatchTag (buffer, Asn1Tag.EOC);
    }
    // Bytes still left in the context after regional belong to components this type does not know.
    // Each one is captured into extElem1 in turn until the context is used up.
    if (!context.Expired ()) {
      extElem1 = new Asn1OpenExt();
      while (!context.Expired ())
        extElem1.DecodeEventComponent(buffer);
    }
    else
      extElem1 = null;
    // Only an outer length of -9999 read through explicit tagging leaves a trailing EOC tag for
    // this method to consume; with implicit tagging nothing is consumed here.
    if (explicitTagging && (thisLength == -9999))
      MatchTag (buffer, Asn1Tag.EOC);
  } // Decode

  /// <summary>
  /// Members are written in the reverse of the decode order, each content before its own tag and
  /// length. Keep that reversal when adding a member, because decode expects laneID first.
  /// </summary>
  public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging) {
    int size = 0;
    int seqSize;


    // Extension content is written as captured, with no context tag added, which matches the
    // untagged way Decode reads it back.
    if (extElem1 != null) {
      buffer.Context.EventDispatcher.StartElement("extElem1", -1);
      seqSize = extElem1.Encode(buffer, false);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("extElem1", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      seqSize = regional.Encode(buffer, false);
      // seqSize is the content length only, and EncodeTagAndLength returns the header bytes it
      // added, so size grows by header plus content. Example: 3 bytes of regional content with a
      // one-byte tag and a one-byte length add 2 + 3 = 5.
      size += buffer.EncodeTagAndLength(128, 32, 9, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    if (overlays != null) {
      buffer.Context.EventDispatcher.StartElement("overlays", -1);
      seqSize = overlays.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 32, 8, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("overlays", -1);
    }

    if (connectsTo != null) {
      buffer.Context.EventDispatcher.StartElement("connectsTo", -1);
      seqSize = connectsTo.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 32, 7, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("connectsTo", -1);
    }

    // nodeList, laneAttributes and laneID are required and are dereferenced without a null check,
    // so they must be set before this method is called.
    buffer.Context.EventDispatcher.StartElement("nodeList", -1);
    seqSize = nodeList.Encode(buffer, true);
    size += buffer.EncodeTagAndLength(128, 32, 6, seqSize);
    size += seqSize;
    buffer.Context.EventDispatcher.EndElement("nodeList", -1);

    if (maneuvers != null) {
      buffer.Context.EventDispatcher.StartElement("maneuvers", -1);
      seqSize = maneuvers.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 0, 5, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("maneuvers", -1);
    }

    buffer.Context.EventDispatcher.StartElement("laneAttributes", -1);
    seqSize = laneAttributes.Encode(buffer, false);
    size += buffer.EncodeTagAndLength(128, 32, 4, seqSize);
    size += seqSize;
    buffer.Context.EventDispatcher.EndElement("laneAttributes", -1);

    if (egressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("egressApproach", -1);
      seqSize = egressApproach.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 0, 3, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("egressApproach", -1);
    }

    if (ingressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("ingressApproach", -1);
      seqSize = ingressApproach.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 0, 2, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("ingressApproach", -1);
    }

    if (name != null) {
      buffer.Context.EventDispatcher.StartElement("name", -1);
      seqSize = name.Encode(buffer, false);
      size += buffer.EncodeTagAndLength(128, 0, 1, seqSize);
      size += seqSize;
      buffer.Context.EventDispatcher.EndElement("name", -1);
    }

    buffer.Context.EventDispatcher.StartElement("laneID", -1);
    seqSize = laneID.Encode(buffer, false);
    size += buffer.EncodeTagAndLength(128, 0, 0, seqSize);
    size += seqSize;
    buffer.Context.EventDispatcher.EndElement("laneID", -1);

    if (explicitTagging) {
      // The SEQUENCE header length covers every member header and content summed above; with
      // implicit tagging no outer header is written and size covers the members alone.
      size += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, size);
    } // if explicitTagging
    return size;
  } // Encode

  // JSON Encode/Decode methods
  public override void Encode (Asn1JsonOutputStream outstream) 
  {
    // Builds a JSON object in which laneID comes first with no leading comma and every later
    // member gets a comma and a fresh indent, so the separators stay correct whichever optional
    // members are missing.
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    // Required members are checked just before they would be written, so a missing one throws
    // after part of the object is already in outstream.
    if (laneID == null) throw new Asn1MissingRequiredException
      ("laneID");
    outstream.Write ("\"");
    outstream.Write ("laneID");
    outstream.Write ("\":");
    laneID.Encode(outstream);

    if (name != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("name");
      outstream.Write ("\":");
      name.Encode(outstream);
    }

    if (ingressApproach != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("ingressApproach");
      outstream.Write ("\":");
      ingressApproach.Encode(outstream);
    }

    if (egressApproach != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("egressApproach");
      outstream.Write ("\":");
      egressApproach.Encode(outstream);
    }

    if (laneAttributes == null) throw new Asn1MissingRequiredException
      ("laneAttributes");
    outstream.Write (",");
    outstream.Indent();
    outstream.Write ("\"");
    outstream.Write ("laneAttributes");
    outstream.Write ("\":");
    laneAttributes.Encode(outstream);

    if (maneuvers != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("maneuvers");
      outstream.Write ("\":");
      maneuvers.Encode(outstream);
    }

    if (nodeList == null) throw new Asn1MissingRequiredException
      ("nodeList");
    outstream.Write (",");
    outstream.Indent();
    outstream.Write ("\"");
    outstream.Write ("nodeList");
    outstream.Write ("\":");
    nodeList.Encode(outstream);

    if (connectsTo != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("connectsTo");
      outstream.Write ("\":");
      connectsTo.Encode(outstream);
    }

    if (overlays != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("overlays");
      outstream.Write ("\":");
      overlays.Encode(outstream);
    }

    if (regional != null) {
      outstream.Write(",");
      outstream.Indent();
      outstream.Write ("\"");
      outstream.Write ("regional");
      outstream.Write ("\":");
      regional.Encode(outstream);
    }

    // No key is written here for extension content; extElem1 emits its content right after the
    // comma and indent.
    if (extElem1 != null) {
      outstream.Write(",");
      outstream.Indent();
      extElem1.Encode(outstream, false);
    }

    // The level is lowered before the final indent so that the closing brace lines up with the
    // opening one.
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  } // Encode

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    Init ();
    // One flag per known member, at indexes 0 to 9 in declared order, set the first time its key
    // is seen so that a repeated key throws Asn1SetDuplicateException. For example,
    // {"laneID":1,"laneID":2} fails on the second key.
    Boolean[] seqOf = new Boolean[10];

    buffer.ReadCharacter('{');
    // Keys are accepted in any order; an empty object skips the loop and then fails the required
    // check for laneID below.
    if (buffer.NextCharacterIsNot ('}')) {
      for (;;) {
        String elemName = buffer.ReadString ();
        buffer.ReadCharacter (':');
        if (elemName.Equals ("laneID")) {
          if (seqOf[0])
            throw new Asn1SetDuplicateException ("laneID");
          seqOf[0] = true;
          laneID = new LaneID();
          laneID.Decode (buffer);
        }
        else if (elemName.Equals ("name")) {
          if (seqOf[1])
            throw new Asn1SetDuplicateException ("name");
          seqOf[1] = true;
          // An optional member whose value starts with 'n' is read as JSON null and left null, but
          // it still counts as seen for the duplicate check.
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          name = new DescriptiveName();
          name.Decode (buffer);
        }
        }
        else if (elemName.Equals ("ingressApproach")) {
          if (seqOf[2])
            throw new Asn1SetDuplicateException ("ingressApproach");
          seqOf[2] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          ingressApproach = new ApproachID();
          ingressApproach.Decode (buffer);
        }
        }
        else if (elemName.Equals ("egressApproach")) {
          if (seqOf[3])
            throw new Asn1SetDuplicateException ("egressApproach");
          seqOf[3] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          egressApproach = new ApproachID();
          egressApproach.Decode (buffer);
        }
        }
        else if (elemName.Equals ("laneAttributes")) {
          if (seqOf[4])
            throw new Asn1SetDuplicateException ("laneAttributes");
          seqOf[4] = true;
          // Required members have no null branch, so their value always goes straight to the
          // member decoder.
          laneAttributes = new LaneAttributes();
          laneAttributes.Decode (buffer);
        }
        else if (elemName.Equals ("maneuvers")) {
          if (seqOf[5])
            throw new Asn1SetDuplicateException ("maneuvers");
          seqOf[5] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          maneuvers = new AllowedManeuvers();
          maneuvers.Decode (buffer);
        }
        }
        else if (elemName.Equals ("nodeList")) {
          if (seqOf[6])
            throw new Asn1SetDuplicateException ("nodeList");
          seqOf[6] = true;
          nodeList = new NodeListXY();
          nodeList.Decode (buffer);
        }
        else if (elemName.Equals ("connectsTo")) {
          if (seqOf[7])
            throw new Asn1SetDuplicateException ("connectsTo");
          seqOf[7] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          connectsTo = new ConnectsToList();
          connectsTo.Decode (buffer);
        }
        }
        else if (elemName.Equals ("overlays")) {
          if (seqOf[8])
            throw new Asn1SetDuplicateException ("overlays");
          seqOf[8] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          overlays = new OverlayLaneList();
          overlays.Decode (buffer);
        }
        }
        else if (elemName.Equals ("regional")) {
          if (seqOf[9])
            throw new Asn1SetDuplicateException ("regional");
          seqOf[9] = true;
          if (buffer.NextCharacterIs ('n')) buffer.ReadNull ();
          else {
          regional = new GenericLane_regional();
          regional.Decode (buffer);
        }
        }
        else {
          // Any key not named above goes into extElem1, which is created on the first unknown key;
          // unknown keys are not checked for duplicates here.
          if (extElem1 == null) extElem1 = new Asn1OpenExt();
          extElem1.DecodeExtension(buffer, elemName);
        }

        // A comma continues the loop; anything else ends it, and that character must then be the
        // closing brace.
        if (!buffer.NextCharacterIs(','))
          break;
        buffer.ReadCharacter(',');
      } // for (;;)
    }
    buffer.ReadCharacter('}');

    // Required members are checked only after the whole object has been read, because JSON allows
    // them in any position.
    if (laneID == null) throw new Asn1MissingRequiredException
      ("laneID");
    if (laneAttributes == null) throw new Asn1MissingRequiredException
      ("laneAttributes");
    if (nodeList == null) throw new Asn1MissingRequiredException
      ("nodeList");
  } // Decode

  // XER Encode/Decode methods
  public void DecodeDocument (XmlReader reader) {
    // Advances to the first node and requires the content to begin with a start tag, then decodes
    // that element as a top-level one.
    reader.Read();
    if (!reader.IsStartElement()) {
       throw new Asn1Exception ("start tag expected");
    } // if !not start tag
    Decode(reader, false);
  } // decodeDocument

  public void Decode (XmlReader reader, Boolean asGroup) 		  
                       {
    Init();
    // Unless it is decoding as a group, an empty outer element cannot hold laneID, so laneID is
    // reported as missing.
    if (!asGroup && reader.IsEmptyElement)
      throw new Asn1MissingRequiredException
        ("laneID");

    string elemName = null;
    // As a group, the reader already sits on the first member; otherwise it steps past the outer
    // start tag and onto the first member or the outer end tag.
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException("tag expected");
      }
    } // if not groupMember

    // Members must appear in declared order: the first element must be laneID or it is rejected,
    // and having no element at all means laneID is missing.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      if (elemName.Equals("laneID"))
      {
        laneID = new LaneID();
        laneID.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
      }
      else
        throw new Asn1XmlUnexpElemExc (elemName);
    }
    else
      throw new Asn1MissingRequiredException
        ("laneID");
    

    // The three optional members after laneID form a chain in which each match decodes its member
    // and refreshes elemName from the next element, so the later tests see that element. Any of
    // them may be skipped, but an out-of-order one is left for the laneAttributes check to reject.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      if (elemName.Equals("name"))
      {
        name = new DescriptiveName();
        this.name.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
      if (elemName.Equals("ingressApproach"))
      {
        ingressApproach = new ApproachID();
        this.ingressApproach.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
      if (elemName.Equals("egressApproach"))
      {
        egressApproach = new ApproachID();
        this.egressApproach.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
    }

    
    // elemName still holds the last element name read above, so any element other than
    // laneAttributes at this point is rejected as unexpected.
    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("laneAttributes"))
      {
        laneAttributes = new LaneAttributes();
        laneAttributes.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
      }
      else
        throw new Asn1XmlUnexpElemExc (elemName);
    }
    else
      throw new Asn1MissingRequiredException
        ("laneAttributes");
    

    // maneuvers is optional and uses the same refresh pattern, so that the nodeList check sees the
    // element that follows it.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      if (elemName.Equals("maneuvers"))
      {
        maneuvers = new AllowedManeuvers();
        this.maneuvers.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
    }

    
    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("nodeList"))
      {
        nodeList = new NodeListXY();
        nodeList.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
      }
      else
        throw new Asn1XmlUnexpElemExc (elemName);
    }
    else
      throw new Asn1MissingRequiredException
        ("nodeList");
    

    // The last three optional members use the same chain as the one after laneID; any element left
    // after them is not one of the named members.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      if (elemName.Equals("connectsTo"))
      {
        connectsTo = new ConnectsToList();
        this.connectsTo.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
      if (elemName.Equals("overlays"))
      {
        overlays = new OverlayLaneList();
        this.overlays.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
      if (elemName.Equals("regional"))
      {
        regional = new GenericLane_regional();
        this.regional.Decode (reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
      }
    }

    // Parse ANY element
    int unknownIndex = 0;
    // Every remaining element is captured whole as character data into an open type and stored in
    // extElem1 at indexes 0, 1, 2 and so on, so unknown content survives a decode.
    while (reader.NodeType == XmlNodeType.Element) {
      Asn1OpenType openType = new Asn1OpenType();
          openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 
                               3);            
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException("tag expected");
      }
      if (extElem1 == null) extElem1 = new Asn1OpenExt();
      extElem1.SetOpenType(openType, unknownIndex);
      unknownIndex++;
    }

    // Outside a group, only the outer end tag may follow; it is consumed so the reader moves past
    // this element.
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) {
        throw new Asn1XmlUnexpElemExc (reader.LocalName);
      }
      reader.Read();
    }
  } // decode

  /// <summary>
  /// Uses the name GenericLane when the caller gives none. Member elements are nested one level
  /// deeper and written in declared order, and laneID, laneAttributes and nodeList are dereferenced
  /// without null checks.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "GenericLane";
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();

    buffer.Context.EventDispatcher.StartElement("laneID", -1);
    laneID.Encode (buffer, "laneID");
    buffer.Context.EventDispatcher.EndElement("laneID", -1);

    if (name != null) {
      buffer.Context.EventDispatcher.StartElement("name", -1);
      name.Encode (buffer, "name");
      buffer.Context.EventDispatcher.EndElement("name", -1);
    }

    if (ingressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("ingressApproach", -1);
      ingressApproach.Encode (buffer, "ingressApproach");
      buffer.Context.EventDispatcher.EndElement("ingressApproach", -1);
    }

    if (egressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("egressApproach", -1);
      egressApproach.Encode (buffer, "egressApproach");
      buffer.Context.EventDispatcher.EndElement("egressApproach", -1);
    }

    buffer.Context.EventDispatcher.StartElement("laneAttributes", -1);
    laneAttributes.Encode (buffer, "laneAttributes");
    buffer.Context.EventDispatcher.EndElement("laneAttributes", -1);

    if (maneuvers != null) {
      buffer.Context.EventDispatcher.StartElement("maneuvers", -1);
      maneuvers.Encode (buffer, "maneuvers");
      buffer.Context.EventDispatcher.EndElement("maneuvers", -1);
    }

    buffer.Context.EventDispatcher.StartElement("nodeList", -1);
    nodeList.Encode (buffer, "nodeList");
    buffer.Context.EventDispatcher.EndElement("nodeList", -1);

    if (connectsTo != null) {
      buffer.Context.EventDispatcher.StartElement("connectsTo", -1);
      connectsTo.Encode (buffer, "connectsTo");
      buffer.Context.EventDispatcher.EndElement("connectsTo", -1);
    }

    if (overlays != null) {
      buffer.Context.EventDispatcher.StartElement("overlays", -1);
      overlays.Encode (buffer, "overlays");
      buffer.Context.EventDispatcher.EndElement("overlays", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional.Encode (buffer, "regional");
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    // Unknown extension content is written after regional, the same position from which the XML
    // decoder collects it.
    if (extElem1 != null)
      extElem1.Encode(buffer);

    buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  } // encode

  // PER (X.691) encode/decode methods
  public override void Decode (Asn1PerDecodeBuffer buffer) {
    Init();
    // PER starts with a fixed preamble: one extension bit, then one presence bit for each of the
    // seven optional members in declared order. Required members have no bit.
    Boolean extbit = buffer.DecodeBit("extbit");
    Boolean namePresent = buffer.DecodeBit("namePresent");
    Boolean ingressApproachPresent = buffer.DecodeBit("ingressApproachPresent");
    Boolean egressApproachPresent = buffer.DecodeBit("egressApproachPresent");
    Boolean maneuversPresent = buffer.DecodeBit("maneuversPresent");
    Boolean connectsToPresent = buffer.DecodeBit("connectsToPresent");
    Boolean overlaysPresent = buffer.DecodeBit("overlaysPresent");
    Boolean regionalPresent = buffer.DecodeBit("regionalPresent");	

    // Members then follow in declared order; required ones are always decoded, and optional ones
    // only when their presence bit was set.
    buffer.Context.EventDispatcher.StartElement("laneID", -1);
    laneID = new LaneID();
    laneID.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement("laneID", -1);
    if (namePresent) {
      buffer.Context.EventDispatcher.StartElement("name", -1);
      name = new DescriptiveName();
      name.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("name", -1);
    }
    else
      name = null;

    if (ingressApproachPresent) {
      buffer.Context.EventDispatcher.StartElement("ingressApproach", -1);
      ingressApproach = new ApproachID();
      ingressApproach.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("ingressApproach", -1);
    }
    else
      ingressApproach = null;

    if (egressApproachPresent) {
      buffer.Context.EventDispatcher.StartElement("egressApproach", -1);
      egressApproach = new ApproachID();
      egressApproach.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("egressApproach", -1);
    }
    else
      egressApproach = null;

    buffer.Context.EventDispatcher.StartElement("laneAttributes", -1);
    laneAttributes = new LaneAttributes();
    laneAttributes.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement("laneAttributes", -1);
    if (maneuversPresent) {
      buffer.Context.EventDispatcher.StartElement("maneuvers", -1);
      maneuvers = new AllowedManeuvers();
      maneuvers.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("maneuvers", -1);
    }
    else
      maneuvers = null;

    buffer.Context.EventDispatcher.StartElement("nodeList", -1);
    nodeList = new NodeListXY();
    nodeList.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement("nodeList", -1);
    if (connectsToPresent) {
      buffer.Context.EventDispatcher.StartElement("connectsTo", -1);
      connectsTo = new ConnectsToList();
      connectsTo.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("connectsTo", -1);
    }
    else
      connectsTo = null;

    if (overlaysPresent) {
      buffer.Context.EventDispatcher.StartElement("overlays", -1);
      overlays = new OverlayLaneList();
      overlays.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("overlays", -1);
    }
    else
      overlays = null;

    if (regionalPresent) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional = new GenericLane_regional();
      regional.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }
    else
      regional = null;

	  // extension fields are present
    if (extbit) {
      // After the root members come a count of extensions and one bit per extension that tells
      // whether it is present.
      int extCount = buffer.DecodeSmallLength();
      int lastExt = 0;
      int bitOffset = ((Asn1DecodeBitBuffer)buffer).BitOffset;
      bool [] unknownExt = new bool[extCount];
      while (lastExt < extCount) {
        unknownExt[lastExt++] = buffer.DecodeBit("unknown");
      }
      // lastExt is reset so that the loop below walks the same positions the bits were read for.
      lastExt = 0;

      if (lastExt < extCount) {
        extElem1 = new Asn1OpenExt();
        int unknownIndex = 0;
        for (;lastExt < extCount; ++lastExt) {
          // A present extension is decoded as an open type and an absent one gets a null
          // placeholder, so index i in extElem1 matches extension position i. Example: bits 1,0,1
          // give a decoded value at 0, null at 1 and a decoded value at 2.
          if (unknownExt[lastExt]) {
            buffer.Context.EventDispatcher.StartElement("...", -1);
            extElem1.DecodeOpenType(buffer, true, unknownIndex++);
            buffer.Context.EventDispatcher.EndElement("...", -1);
          }
          else
            extElem1.SetOpenType(null, unknownIndex++);
        }
      }

      buffer.ByteAlign ();
    }
  } // decode

  public override void Encode (Asn1PerEncodeBuffer buffer){
    // The extension bit is set only when extElem1 holds at least one entry, so an empty extElem1
    // is encoded as if there were none.
    bool extensionBit = ((extElem1 != null) && (extElem1.mValue.Count != 0));
    buffer.EncodeBit (extensionBit, "extbit");
    // Presence bits go out in the order PER decode reads them. With only name and maneuvers set,
    // the preamble is 0,1,0,0,1,0,0,0.
    buffer.EncodeBit (name != null, null);
    buffer.EncodeBit (ingressApproach != null, null);
    buffer.EncodeBit (egressApproach != null, null);
    buffer.EncodeBit (maneuvers != null, null);
    buffer.EncodeBit (connectsTo != null, null);
    buffer.EncodeBit (overlays != null, null);
    buffer.EncodeBit (regional != null, null);

    // Each required member is checked here, and a missing one throws Asn1MissingRequiredException
    // after the preamble bits have already been written to the buffer.
    if (laneID != null) {
      buffer.Context.EventDispatcher.StartElement("laneID", -1);
      laneID.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("laneID", -1);
    }
    else throw new Asn1MissingRequiredException("laneID");

    if (name != null) {
      buffer.Context.EventDispatcher.StartElement("name", -1);
      name.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("name", -1);
    }

    if (ingressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("ingressApproach", -1);
      ingressApproach.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("ingressApproach", -1);
    }

    if (egressApproach != null) {
      buffer.Context.EventDispatcher.StartElement("egressApproach", -1);
      egressApproach.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("egressApproach", -1);
    }

    if (laneAttributes != null) {
      buffer.Context.EventDispatcher.StartElement("laneAttributes", -1);
      laneAttributes.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("laneAttributes", -1);
    }
    else throw new Asn1MissingRequiredException("laneAttributes");

    if (maneuvers != null) {
      buffer.Context.EventDispatcher.StartElement("maneuvers", -1);
      maneuvers.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("maneuvers", -1);
    }

    if (nodeList != null) {
      buffer.Context.EventDispatcher.StartElement("nodeList", -1);
      nodeList.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("nodeList", -1);
    }
    else throw new Asn1MissingRequiredException("nodeList");

    if (connectsTo != null) {
      buffer.Context.EventDispatcher.StartElement("connectsTo", -1);
      connectsTo.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("connectsTo", -1);
    }

    if (overlays != null) {
      buffer.Context.EventDispatcher.StartElement("overlays", -1);
      overlays.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("overlays", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    if (extensionBit) {
      // The count is the full size of extElem1.mValue, written before the per-extension bits and
      // then the encodings, which mirrors what PER decode reads.
      int extBits = 0;
      if (extElem1 != null)
        extBits += extElem1.mValue.Count;
      buffer.EncodeSmallLength(extBits);
      if (extElem1 != null)
        if (extElem1.mValue.Count > 0)
          extElem1.EncodeExtBits(buffer);

      if (extElem1 != null)
        if (extElem1.mValue.Count > 0)
          extElem1.Encode(buffer);

    }
  } // encode

	/// <summary>
	/// Writes a brace-delimited tree with each child one indent level deeper than its parent; null
	/// members are left out entirely.
	/// </summary>
	public override void Print (TextWriter _out, String _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");

    if (laneID != null) {
      laneID.Print (_out, "laneID", _level + 1);
    }

    if (name != null) {
      name.Print (_out, "name", _level + 1);
    }

    if (ingressApproach != null) {
      ingressApproach.Print (_out, "ingressApproach", _level + 1);
    }

    if (egressApproach != null) {
      egressApproach.Print (_out, "egressApproach", _level + 1);
    }

    if (laneAttributes != null) {
      laneAttributes.Print (_out, "laneAttributes", _level + 1);
    }

    if (maneuvers != null) {
      maneuvers.Print (_out, "maneuvers", _level + 1);
    }

    if (nodeList != null) {
      nodeList.Print (_out, "nodeList", _level + 1);
    }

    if (connectsTo != null) {
      connectsTo.Print (_out, "connectsTo", _level + 1);
    }

    if (overlays != null) {
      overlays.Print (_out, "overlays", _level + 1);
    }

    if (regional != null) {
      regional.Print (_out, "regional", _level + 1);
    }

    if (extElem1 != null) {
      // The extension label gets the open type's name in parentheses when that name is non-empty,
      // for example "extElem1 (SomeType)"; otherwise it is just extElem1.
      String openTypeName = extElem1.AsnTypeName;
      if ((openTypeName != null) && (!openTypeName.Equals("")))
        openTypeName = " (" + openTypeName + ")";
      else
        openTypeName = "";
      extElem1.Print(_out, "extElem1" + openTypeName, _level + 1);
    }

    Indent(_out, _level);
    _out.WriteLine("}");
  }


  // Variables
  public LaneID laneID;
  /// <summary>
  /// Optional members: null means absent, and every encoder then either skips the member or writes
  /// a cleared presence bit.
  /// </summary>
  public DescriptiveName name;
  public ApproachID ingressApproach;
  public ApproachID egressApproach;
  /// <summary>
  /// laneAttributes, like laneID and nodeList, is required by every encoder.
  /// </summary>
  public LaneAttributes laneAttributes;
  public AllowedManeuvers maneuvers;
  public NodeListXY nodeList;
  public ConnectsToList connectsTo;
  public OverlayLaneList overlays;
  public GenericLane_regional regional;
  /// <summary>
  /// Holds components the decoders did not recognize so that the encoders can write them back; it
  /// stays null when there were none.
  /// </summary>
  public Asn1OpenExt extElem1;

  /// <summary>
  /// Fixed type name for this class; Print reads the same property on extElem1 to label extension
  /// content.
  /// </summary>
  public String AsnTypeName { 
    get { 
      return "GenericLane";
    } 
  }
}
} // end namespace braroro.elvovia.its.etsi.ts
