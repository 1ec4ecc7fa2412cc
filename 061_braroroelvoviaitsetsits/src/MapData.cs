namespace braroro.elvovia.its.etsi.ts {

using System;
using System.Xml;
using System.Text;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

/**
 * An MapData object (ASN.1 SEQUENCE type).
 */
public class MapData : Asn1Seq, Asn1XerDecodeMethod {
  /** Length value that marks an indefinite length encoding */
  private const int IndefiniteLength = -9999;

  /** Value of optional element {@code timeStamp}, or {@code null} if not present */
  public MinuteOfTheYear timeStamp;
  /** Value of mandatory element {@code msgIssueRevision} */
  public MsgCount msgIssueRevision;
  /** Value of optional element {@code layerType}, or {@code null} if not present */
  public LayerType layerType;
  /** Value of optional element {@code layerID}, or {@code null} if not present */
  public LayerID layerID;
  /** Value of optional element {@code intersections}, or {@code null} if not present */
  public IntersectionGeometryList intersections;
  /** Value of optional element {@code roadSegments}, or {@code null} if not present */
  public RoadSegmentList roadSegments;
  /** Value of optional element {@code dataParameters}, or {@code null} if not present */
  public DataParameters dataParameters;
  /** Value of optional element {@code restrictionList}, or {@code null} if not present */
  public RestrictionClassList restrictionList;
  /** Value of optional element {@code regional}, or {@code null} if not present */
  public MapData_regional regional;
  /** Present if ASN.1 type has extension marker */
  public Asn1OpenExt extElem1;

  /* @return The type name "MapData" as defined in the ASN.1 source file */
  public string AsnTypeName {
    get {
      return "MapData";
    }
  }

  /// <summary>
  /// The runtime key and licence location are set once per type, before any instance is used.
  /// </summary>
  static MapData() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  /**
   * Constructor.  Use this constructor to initialize the object
   * to an unspecified state.  This is suitable for decoding or other
   * uses where the object's components will be set later.
   */
  public MapData() =>
    Init();

  /**
   * Constructor.  Use this to create the object and initialize all
   * components at the same time.
   * @param timeStamp_ A {@code MinuteOfTheYear} object for element {@code timeStamp}
   * @param msgIssueRevision_ A {@code MsgCount} object for element {@code msgIssueRevision}
   * @param layerType_ A {@code LayerType} object for element {@code layerType}
   * @param layerID_ A {@code LayerID} object for element {@code layerID}
   * @param intersections_ A {@code IntersectionGeometryList} object for element {@code intersections}
   * @param roadSegments_ A {@code RoadSegmentList} object for element {@code roadSegments}
   * @param dataParameters_ A {@code DataParameters} object for element {@code dataParameters}
   * @param restrictionList_ A {@code RestrictionClassList} object for element {@code restrictionList}
   * @param regional_ A {@code MapData_regional} object for element {@code regional}
   */
  public MapData(MinuteOfTheYear timeStamp_, MsgCount msgIssueRevision_,
                 LayerType layerType_, LayerID layerID_,
                 IntersectionGeometryList intersections_, RoadSegmentList roadSegments_,
                 DataParameters dataParameters_, RestrictionClassList restrictionList_,
                 MapData_regional regional_) {

    /* Copy initializers */
    timeStamp = timeStamp_;
    msgIssueRevision = msgIssueRevision_;
    layerType = layerType_;
    layerID = layerID_;
    intersections = intersections_;
    roadSegments = roadSegments_;
    dataParameters = dataParameters_;
    restrictionList = restrictionList_;
    regional = regional_;
  }

  /**
   * Constructor. Use this to create the object with mandatory elements
   * initialized and all optional elements uninitialized.
   * @param msgIssueRevision_ A {@code MsgCount} object for element {@code msgIssueRevision}
   */
  public MapData(MsgCount msgIssueRevision_) {
    /* Copy initializers */
    msgIssueRevision = msgIssueRevision_;
  }

  /**
   * Constructor.  Use this to create the object and initialize all
   * components at the same time.  This constructor will create
   * wrapper objects around the given primitive parameters as
   * needed.
   * @param timeStamp_ A {@code long} value for element {@code timeStamp}
   * @param msgIssueRevision_ A {@code long} value for element {@code msgIssueRevision}
   * @param layerType_ A {@code LayerType} object for element {@code layerType}
   * @param layerID_ A {@code long} value for element {@code layerID}
   * @param intersections_ A {@code IntersectionGeometryList} object for element {@code intersections}
   * @param roadSegments_ A {@code RoadSegmentList} object for element {@code roadSegments}
   * @param dataParameters_ A {@code DataParameters} object for element {@code dataParameters}
   * @param restrictionList_ A {@code RestrictionClassList} object for element {@code restrictionList}
   * @param regional_ A {@code MapData_regional} object for element {@code regional}
   */
  public MapData(long timeStamp_, long msgIssueRevision_,
                 LayerType layerType_, long layerID_,
                 IntersectionGeometryList intersections_, RoadSegmentList roadSegments_,
                 DataParameters dataParameters_, RestrictionClassList restrictionList_,
                 MapData_regional regional_) {

    /* Create wrapper objects as needed */
    timeStamp = new MinuteOfTheYear(timeStamp_);
    msgIssueRevision = new MsgCount(msgIssueRevision_);
    layerType = layerType_;
    layerID = new LayerID(layerID_);

    /* Copy initializers */
    intersections = intersections_;
    roadSegments = roadSegments_;
    dataParameters = dataParameters_;
    restrictionList = restrictionList_;
    regional = regional_;
  }

  /**
   * Constructor. Use this to create the object with mandatory elements
   * initialized and all optional elements uninitialized.  This constructor
   * will create wrapper objects around the given primitive parameters as
   * needed.
   * @param msgIssueRevision_ A {@code long} value for element {@code msgIssueRevision}
   */
  public MapData(long msgIssueRevision_) {
    /* Create wrapper objects as needed */
    msgIssueRevision = new MsgCount(msgIssueRevision_);
  }

  /**
   * Initialize all ASN.1 elements in this object.
   */
  public void Init() {
    // Every decoder calls this first, so fields left over from an earlier decode never survive
    // into a new one.
    timeStamp = null;
    msgIssueRevision = null;
    layerType = null;
    layerID = null;
    intersections = null;
    roadSegments = null;
    dataParameters = null;
    restrictionList = null;
    regional = null;
    extElem1 = null;
  }

  /**
   * Returns true if this object is equal to received object
   * @return True if this object is equal to the parameter object
   */
  public override bool Equals(object obj) {
    // Equality is field by field, with two nulls counted as equal, and includes unknown extension
    // content.
    if (this == obj) {
      return true;
    }

    if (!(obj is MapData)) {
      return false;
    }

    MapData other = (MapData)obj;

    if ((object)this.timeStamp == null) {
      if ((object)other.timeStamp != null) {
        return false;
      }
    } else if (!this.timeStamp.Equals(other.timeStamp)) {
      return false;
    }

    if ((object)this.msgIssueRevision == null) {
      if ((object)other.msgIssueRevision != null) {
        return false;
      }
    } else if (!this.msgIssueRevision.Equals(other.msgIssueRevision)) {
      return false;
    }

    if ((object)this.layerType == null) {
      if ((object)other.layerType != null) {
        return false;
      }
    } else if (!this.layerType.Equals(other.layerType)) {
      return false;
    }

    if ((object)this.layerID == null) {
      if ((object)other.layerID != null) {
        return false;
      }
    } else if (!this.layerID.Equals(other.layerID)) {
      return false;
    }

    if ((object)this.intersections == null) {
      if ((object)other.intersections != null) {
        return false;
      }
    } else if (!this.intersections.Equals(other.intersections)) {
      return false;
    }

    if ((object)this.roadSegments == null) {
      if ((object)other.roadSegments != null) {
        return false;
      }
    } else if (!this.roadSegments.Equals(other.roadSegments)) {
      return false;
    }

    if ((object)this.dataParameters == null) {
      if ((object)other.dataParameters != null) {
        return false;
      }
    } else if (!this.dataParameters.Equals(other.dataParameters)) {
      return false;
    }

    if ((object)this.restrictionList == null) {
      if ((object)other.restrictionList != null) {
        return false;
      }
    } else if (!this.restrictionList.Equals(other.restrictionList)) {
      return false;
    }

    if ((object)this.regional == null) {
      if ((object)other.regional != null) {
        return false;
      }
    } else if (!this.regional.Equals(other.regional)) {
      return false;
    }

    if ((object)this.extElem1 == null) {
      if ((object)other.extElem1 != null) {
        return false;
      }
    } else if (!this.extElem1.Equals(other.extElem1)) {
      return false;
    }

    return true;
  }

  /**
   * Return a hash code value for this object
   */
  public override int GetHashCode() {
    // The hash follows the usual multiply-by-31 scheme. Null fields are skipped rather than mixed
    // in as 0, which keeps it consistent with Equals.
    int hashCode = 1;
    if ((object)timeStamp != null) {
       hashCode = 31 * hashCode + timeStamp.GetHashCode();
    }
    if ((object)msgIssueRevision != null) {
       hashCode = 31 * hashCode + msgIssueRevision.GetHashCode();
    }
    if ((object)layerType != null) {
       hashCode = 31 * hashCode + layerType.GetHashCode();
    }
    if ((object)layerID != null) {
       hashCode = 31 * hashCode + layerID.GetHashCode();
    }
    if ((object)intersections != null) {
       hashCode = 31 * hashCode + intersections.GetHashCode();
    }
    if ((object)roadSegments != null) {
       hashCode = 31 * hashCode + roadSegments.GetHashCode();
    }
    if ((object)dataParameters != null) {
       hashCode = 31 * hashCode + dataParameters.GetHashCode();
    }
    if ((object)restrictionList != null) {
       hashCode = 31 * hashCode + restrictionList.GetHashCode();
    }
    if ((object)regional != null) {
       hashCode = 31 * hashCode + regional.GetHashCode();
    }
    if ((object)extElem1 != null) {
       hashCode = 31 * hashCode + extElem1.GetHashCode();
    }
    return hashCode;
  }

  /**
   * The number of potential element values for elements in this object.
   * This is different from the number of actual element values which
   * could have been contained in a message of this type.
   * @return The total number of elements in this object
   */
  public override int GetElementCount() {
    // Ten slots: nine named elements plus the extension holder at index 9.
    return 10;
  }

  /**
   * ASN.1 meta-data - Access the ASN.1 element at the given index
   * @param index The index of the element to return
   * @return The element value in this object or {@code null} if
   * either the value is not present (optional element) or the
   * index was out of bounds
   */
  public override object GetElementValue(int index) {
    switch (index)  {
      case 0: return timeStamp;
      case 1: return msgIssueRevision;
      case 2: return layerType;
      case 3: return layerID;
      case 4: return intersections;
      case 5: return roadSegments;
      case 6: return dataParameters;
      case 7: return restrictionList;
      case 8: return regional;
      case 9: return extElem1;
    }
    return null;
  }

  /**
   * ASN.1 meta-data - Access the name of the ASN.1 element at the given index
   * @param index The index of the element to return
   * @return The name of the associated element or {@code null} if
   * the index was out of bounds.  Will also return {@code null}
   * for the extension marker element.
   */
  public override string GetElementName(int index) {
    switch (index)  {
      case 0: return "timeStamp";
      case 1: return "msgIssueRevision";
      case 2: return "layerType";
      case 3: return "layerID";
      case 4: return "intersections";
      case 5: return "roadSegments";
      case 6: return "dataParameters";
      case 7: return "restrictionList";
      case 8: return "regional";
      // Index 9 is the extension holder, which has no ASN.1 element name.
      case 9: return null;  /* Extension marker element */
    }
    return null;
  }

  /**
   * Decode the BER/DER content of this object from a binary input buffer
   * @param buffer The input {@code Asn1BerDecodeBuffer} for reading from the encoding.
   * @param explicitTagging If {@code true} (the default) then expect/use
   * an explicitly defined tag/length for this construct.  If {@code false},
   * the tag/length for this construct was already decoded by the enclosing
   * construct and will not be read from the input buffer.
   * @param implicitLength The length of the encoded message content for
   * this object from the precending implicit tag
   * @exception Asn1Exception Decoding exception (e.g. invalid encoding)
   * @exception IOException I/O error in buffer processing
   */
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    // When explicitTagging is false, the enclosing construct has already read this tag and its
    // length is passed in.
    int vlen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

    /* Initialize all elements to known state */
    Init();

    /* Decode the components from the SEQUENCE */
    Asn1BerDecodeContext berdc = new Asn1BerDecodeContext(buffer, vlen);

    IntHolder lenHolder = new IntHolder();
    // Elements are context-tagged [0]..[8] and must appear in this order. A tag seen out of order
    // is not matched here and ends up in the extension holder, or fails a later match.
    if (berdc.MatchElemTag(0x80, 0x0, 0, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "timeStamp" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      timeStamp = new MinuteOfTheYear();
      timeStamp.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);

      // The child must consume exactly the length announced by its tag. Only the indefinite-length
      // marker is exempt, because its real extent is unknown until end-of-contents.
      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }
    } else {
      timeStamp = null;
    }

    if (berdc.MatchElemTag(0x80, 0x0, 1, lenHolder, true)) {
      int tmplen;

      /* Decode element "msgIssueRevision" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("msgIssueRevision", -1);
      msgIssueRevision = new MsgCount();
      msgIssueRevision.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("msgIssueRevision", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }
    } else throw new Asn1MissingRequiredException(buffer); // Must be present in message

    if (berdc.MatchElemTag(0x80, 0x0, 2, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "layerType" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("layerType", -1);
      int enumVal = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, lenHolder.mValue);
      layerType = LayerType.ValueOf(enumVal);
      buffer.Context.EventDispatcher.EndElement("layerType", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }
    } else {
      layerType = null;
    }

    if (berdc.MatchElemTag(0x80, 0x0, 3, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "layerID" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("layerID", -1);
      layerID = new LayerID();
      layerID.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("layerID", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }
    } else {
      layerID = null;
    }

    // Constructed elements use 0x20 in their tag and may have an indefinite length. In that case
    // their end-of-contents octets are consumed here after the child decode.
    if (berdc.MatchElemTag(0x80, 0x20, 4, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "intersections" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("intersections", -1);
      intersections = new IntersectionGeometryList();
      intersections.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("intersections", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }

      if (lenHolder.mValue == IndefiniteLength)
      {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    } else {
      intersections = null;
    }

    if (berdc.MatchElemTag(0x80, 0x20, 5, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "roadSegments" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("roadSegments", -1);
      roadSegments = new RoadSegmentList();
      roadSegments.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("roadSegments", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }

      if (lenHolder.mValue == IndefiniteLength)
      {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    } else {
      roadSegments = null;
    }

    if (berdc.MatchElemTag(0x80, 0x20, 6, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "dataParameters" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("dataParameters", -1);
      dataParameters = new DataParameters();
      dataParameters.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("dataParameters", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }

      if (lenHolder.mValue == IndefiniteLength)
      {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    } else {
      dataParameters = null;
    }

    if (berdc.MatchElemTag(0x80, 0x20, 7, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "restrictionList" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("restrictionList", -1);
      restrictionList = new RestrictionClassList();
      restrictionList.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("restrictionList", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }

      if (lenHolder.mValue == IndefiniteLength)
      {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    } else {
      restrictionList = null;
    }

    if (berdc.MatchElemTag(0x80, 0x20, 8, lenHolder, true)) {
      int tmplen;

      /* Decode optional element "regional" */
      tmplen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional = new MapData_regional();
      regional.Decode(buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement("regional", -1);

      if (buffer.ByteCount - tmplen != lenHolder.mValue)
      {
        if (lenHolder.mValue != IndefiniteLength)
        {
          throw new Asn1InvalidLengthException();
        }
      }

      if (lenHolder.mValue == IndefiniteLength)
      {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    } else {
      regional = null;
    }

    /* Check for any extensions and decode if present */
    if (!berdc.Expired()) {
      extElem1 = new Asn1OpenExt();

      while (!berdc.Expired()) {
        extElem1.DecodeEventComponent(buffer);
      }
    } else extElem1 = null;

    if (explicitTagging) {
      // With indefinite outer length the SEQUENCE is closed by its own end-of-contents, which must
      // be consumed so the caller's position is right.
      if (vlen == IndefiniteLength) {  /* Decode end of contents if tagging was indefinite */
        MatchTag(buffer, Asn1Tag.EOC);
      }
    }
  }

  /**
   * Encode the BER content of this object into a binary output buffer
   * in Distinguished Encoding Rules (DER).
   * @param buffer The output {@code Asn1BerEncodeBuffer} for writing the encoding.
   * @param explicitTagging If {@code true} (the default) then generate
   * explicit tag/length for this construct.
   * @return The total length of this BER/DER encoding of this value.
   * @exception IOException I/O error in buffer processing
   */
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    // BER encoding writes backwards into the buffer, so elements are emitted in reverse
    // declaration order. Extensions come first and timeStamp comes last, and the resulting bytes
    // read forward in declaration order.
    int totalLen = 0;
    int len;

    /* Dump any trailing extension elements first */

    if (extElem1 != null) {
      buffer.Context.EventDispatcher.StartElement("extElem1", -1);
      len = extElem1.Encode(buffer, false);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("extElem1", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      len = regional.Encode(buffer, false);
      // The tag and length go in after the content because the length is only known once the
      // content has been written. For example, a 3-byte content adds a 2-byte context tag [8]
      // constructed header, so totalLen grows by 5.
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 8, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    if (restrictionList != null) {
      buffer.Context.EventDispatcher.StartElement("restrictionList", -1);
      len = restrictionList.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 7, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("restrictionList", -1);
    }

    if (dataParameters != null) {
      buffer.Context.EventDispatcher.StartElement("dataParameters", -1);
      len = dataParameters.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 6, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("dataParameters", -1);
    }

    if (roadSegments != null) {
      buffer.Context.EventDispatcher.StartElement("roadSegments", -1);
      len = roadSegments.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 5, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("roadSegments", -1);
    }

    if (intersections != null) {
      buffer.Context.EventDispatcher.StartElement("intersections", -1);
      len = intersections.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 4, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("intersections", -1);
    }

    if (layerID != null) {
      buffer.Context.EventDispatcher.StartElement("layerID", -1);
      len = layerID.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x0, 3, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("layerID", -1);
    }

    if (layerType != null) {
      buffer.Context.EventDispatcher.StartElement("layerType", -1);
      len = layerType.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x0, 2, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("layerType", -1);
    }

    buffer.Context.EventDispatcher.StartElement("msgIssueRevision", -1);
    // msgIssueRevision is encoded without a null check, so an unset mandatory element fails here
    // instead of raising Asn1MissingRequiredException as the JSON and PER encoders do.
    len = msgIssueRevision.Encode(buffer, false);
    totalLen += buffer.EncodeTagAndLength(0x80, 0x0, 1, len);
    totalLen += len;
    buffer.Context.EventDispatcher.EndElement("msgIssueRevision", -1);

    if (timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      len = timeStamp.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x0, 0, len);
      totalLen += len;
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
    }

    if (explicitTagging) {
      // The outer SEQUENCE header covers everything written above and is added only when the
      // caller has not already supplied an implicit tag.
      totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
    }

    return totalLen;
  }

  /* Decode from JavaScript Object Notation (JSON) */
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    /* Initialize all elements to known state */
    Init();

    // One flag per named element, in declaration order, so a repeated key is rejected rather than
    // silently overwriting an earlier value.
    bool[] childFound = new bool[9];

    buffer.ReadCharacter('{');
    if (buffer.NextCharacterIsNot('}')) {

    do {
      string attrName = buffer.ReadString();
      buffer.ReadCharacter(':');

      if (attrName.Equals("timeStamp")) {
        if (childFound[0]) {
          throw new Asn1SetDuplicateException("timeStamp");
        }
        childFound[0] = true;
        // A JSON null for an optional element leaves the field null, the same as omitting the key.
        // msgIssueRevision has no such branch.
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          timeStamp = new MinuteOfTheYear();
          timeStamp.Decode(buffer);
        }
      } else if (attrName.Equals("msgIssueRevision")) {
        if (childFound[1]) {
          throw new Asn1SetDuplicateException("msgIssueRevision");
        }
        childFound[1] = true;
        msgIssueRevision = new MsgCount();
        msgIssueRevision.Decode(buffer);
      } else if (attrName.Equals("layerType")) {
        if (childFound[2]) {
          throw new Asn1SetDuplicateException("layerType");
        }
        childFound[2] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          layerType = LayerType.ValueOf(LayerType.ParseJSONValue(buffer.ReadString()));
        }
      } else if (attrName.Equals("layerID")) {
        if (childFound[3]) {
          throw new Asn1SetDuplicateException("layerID");
        }
        childFound[3] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          layerID = new LayerID();
          layerID.Decode(buffer);
        }
      } else if (attrName.Equals("intersections")) {
        if (childFound[4]) {
          throw new Asn1SetDuplicateException("intersections");
        }
        childFound[4] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          intersections = new IntersectionGeometryList();
          intersections.Decode(buffer);
        }
      } else if (attrName.Equals("roadSegments")) {
        if (childFound[5]) {
          throw new Asn1SetDuplicateException("roadSegments");
        }
        childFound[5] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          roadSegments = new RoadSegmentList();
          roadSegments.Decode(buffer);
        }
      } else if (attrName.Equals("dataParameters")) {
        if (childFound[6]) {
          throw new Asn1SetDuplicateException("dataParameters");
        }
        childFound[6] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          dataParameters = new DataParameters();
          dataParameters.Decode(buffer);
        }
      } else if (attrName.Equals("restrictionList")) {
        if (childFound[7]) {
          throw new Asn1SetDuplicateException("restrictionList");
        }
        childFound[7] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          restrictionList = new RestrictionClassList();
          restrictionList.Decode(buffer);
        }
      } else if (attrName.Equals("regional")) {
        if (childFound[8]) {
          throw new Asn1SetDuplicateException("regional");
        }
        childFound[8] = true;
        if (buffer.NextCharacterIs('n')) {
          buffer.ReadNull();
        }
        else {
          regional = new MapData_regional();
          regional.Decode(buffer);
        }
      } else {
        /* Lazy create extension holder */
        if (extElem1 == null) {
          extElem1 = new Asn1OpenExt();
        }

        /* Retain unknown members in extension holder */
        extElem1.DecodeExtension(buffer, attrName);
      }
      if (!buffer.NextCharacterIs(',')) {
        break;
      }
      buffer.ReadCharacter(',');
    } while (true);
    }

    buffer.ReadCharacter('}');

    // Checked after the closing brace because JSON members may arrive in any order.
    if ((object)msgIssueRevision == null) {
      throw new Asn1MissingRequiredException("msgIssueRevision");
    }
  }

  /* Encode to JavaScript Object Notation (JSON) */
  public override void Encode(Asn1JsonOutputStream outstream) {
    bool comma = false;

    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    if (timeStamp != null) {
      outstream.Write('\"');
      outstream.Write("timeStamp");
      outstream.Write('\"');
      outstream.Write(':');

      timeStamp.Encode(outstream);
      comma = true;
    }

    // This check sits after timeStamp is written, so an unset msgIssueRevision fails after partial
    // output has already reached the stream.
    if (msgIssueRevision == null) {
      throw new Asn1MissingRequiredException("msgIssueRevision");
    }

    if (comma) {
      outstream.Write(',');
      outstream.Indent();
    }
    outstream.Write('\"');
    outstream.Write("msgIssueRevision");
    outstream.Write('\"');
    outstream.Write(':');

    msgIssueRevision.Encode(outstream);
    // Every later member starts with a comma unconditionally, which relies on the mandatory
    // msgIssueRevision always having been written just before.
    comma = true;

    if (layerType != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("layerType");
      outstream.Write('\"');
      outstream.Write(':');

      layerType.Encode(outstream);
    }

    if (layerID != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("layerID");
      outstream.Write('\"');
      outstream.Write(':');

      layerID.Encode(outstream);
    }

    if (intersections != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("intersections");
      outstream.Write('\"');
      outstream.Write(':');

      intersections.Encode(outstream);
    }

    if (roadSegments != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("roadSegments");
      outstream.Write('\"');
      outstream.Write(':');

      roadSegments.Encode(outstream);
    }

    if (dataParameters != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("dataParameters");
      outstream.Write('\"');
      outstream.Write(':');

      dataParameters.Encode(outstream);
    }

    if (restrictionList != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("restrictionList");
      outstream.Write('\"');
      outstream.Write(':');

      restrictionList.Encode(outstream);
    }

    if (regional != null) {
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('\"');
      outstream.Write("regional");
      outstream.Write('\"');
      outstream.Write(':');

      regional.Encode(outstream);
    }

    if (extElem1 != null) {
      outstream.Write(',');
      outstream.Indent();
      extElem1.Encode(outstream, false);
    }

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  /**
   * Decode the PER content of this object from a binary input buffer
   * @param buffer The input {@code Asn1PerDecodeBuffer} for reading from the encoding.
   * @exception Asn1Exception Decoding exception (e.g. invalid encoding)
   * @exception IOException I/O error in buffer processing
   */
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    /* Initialize all elements to known state */
    Init();

    // The field order here must match Encode(Asn1PerEncodeBuffer): extension bit, then one
    // presence bit per optional element in declaration order, then element values.
    // msgIssueRevision has no presence bit because it is mandatory.
    bool hasExt = buffer.DecodeBit("extbit");    /* Extension bit */

    bool timeStampPresent = buffer.DecodeBit("timeStampPresent");    /* timeStamp present? */
    bool layerTypePresent = buffer.DecodeBit("layerTypePresent");    /* layerType present? */
    bool layerIDPresent = buffer.DecodeBit("layerIDPresent");    /* layerID present? */
    bool intersectionsPresent = buffer.DecodeBit("intersectionsPresent");    /* intersections present? */
    bool roadSegmentsPresent = buffer.DecodeBit("roadSegmentsPresent");    /* roadSegments present? */
    bool dataParametersPresent = buffer.DecodeBit("dataParametersPresent");    /* dataParameters present? */
    bool restrictionListPresent = buffer.DecodeBit("restrictionListPresent");    /* restrictionList present? */
    bool regionalPresent = buffer.DecodeBit("regionalPresent");    /* regional present? */

    if (timeStampPresent) {
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      timeStamp = new MinuteOfTheYear();
      timeStamp.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
    }

    /* Decode element "msgIssueRevision" */
    buffer.Context.EventDispatcher.StartElement("msgIssueRevision", -1);
    msgIssueRevision = new MsgCount();
    msgIssueRevision.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("msgIssueRevision", -1);

    if (layerTypePresent) {
      buffer.Context.EventDispatcher.StartElement("layerType", -1);
      int enumVal = LayerType.DecodeEnumValue(buffer);
      layerType = LayerType.ValueOf(enumVal);
      buffer.Context.EventDispatcher.EndElement("layerType", -1);
    }

    if (layerIDPresent) {
      buffer.Context.EventDispatcher.StartElement("layerID", -1);
      layerID = new LayerID();
      layerID.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("layerID", -1);
    }

    if (intersectionsPresent) {
      buffer.Context.EventDispatcher.StartElement("intersections", -1);
      intersections = new IntersectionGeometryList();
      intersections.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("intersections", -1);
    }

    if (roadSegmentsPresent) {
      buffer.Context.EventDispatcher.StartElement("roadSegments", -1);
      roadSegments = new RoadSegmentList();
      roadSegments.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("roadSegments", -1);
    }

    if (dataParametersPresent) {
      buffer.Context.EventDispatcher.StartElement("dataParameters", -1);
      dataParameters = new DataParameters();
      dataParameters.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("dataParameters", -1);
    }

    if (restrictionListPresent) {
      buffer.Context.EventDispatcher.StartElement("restrictionList", -1);
      restrictionList = new RestrictionClassList();
      restrictionList.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("restrictionList", -1);
    }

    if (regionalPresent) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional = new MapData_regional();
      regional.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    /* Decode any extension additions as open types */
    if (hasExt) {
      int extBits;

      // The count of extension additions comes first, then one presence bit per addition, then the
      // open-type values for the additions whose bit is set.
      extBits = buffer.DecodeSmallLength();
      int j = 0;
      bool[] temp = new bool[extBits];
      while (j < extBits) {
        temp[j++] = buffer.DecodeBit("unknown");
      }

      // j is reset to 0 after the bit loop, so this test is true whenever at least one extension
      // bit was announced.
      j = 0;

      if (j < extBits) {
        extElem1 = new Asn1OpenExt();

        int idx = 0;
        while (j < extBits) {
          if (temp[j]) {
            buffer.Context.EventDispatcher.StartElement("...", -1);
            extElem1.DecodeOpenType(buffer, true, idx++);
            buffer.Context.EventDispatcher.EndElement("...", -1);
          }
          else {
            // Absent additions still take an index slot, so positions in extElem1 stay aligned
            // with the extension bit positions. With bits 1,0,1, slots 0 and 2 hold values and
            // slot 1 holds null.
            extElem1.SetOpenType(null, idx++);
          }

          j++;
        }
      }
      // Padding after the extension additions is skipped here so that the next read starts on an
      // octet boundary.
      buffer.ByteAlign();
    }
  }

  /**
   * Encode the PER content of this object to binary output buffer.
   * @param buffer The output {@code Asn1PerEncodeBuffer} for writing the encoding.
   * @exception Asn1Exception Encoding exception (e.g. validation constraint error)
   * @exception IOException I/O error in buffer processing
   */
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // An extension holder that exists but holds no values counts as absent, so the extension bit
    // stays 0 and no extension length or bits follow.
    bool hasExt = extElem1 != null && extElem1.mValue.Count != 0;

    /* Encode extension bit */
    buffer.EncodeBit(hasExt, "extbit");

    /* Encode "timeStamp" presence bit */
    buffer.EncodeBit(timeStamp != null, null);

    /* Encode "layerType" presence bit */
    buffer.EncodeBit(layerType != null, null);

    /* Encode "layerID" presence bit */
    buffer.EncodeBit(layerID != null, null);

    /* Encode "intersections" presence bit */
    buffer.EncodeBit(intersections != null, null);

    /* Encode "roadSegments" presence bit */
    buffer.EncodeBit(roadSegments != null, null);

    /* Encode "dataParameters" presence bit */
    buffer.EncodeBit(dataParameters != null, null);

    /* Encode "restrictionList" presence bit */
    buffer.EncodeBit(restrictionList != null, null);

    /* Encode "regional" presence bit */
    buffer.EncodeBit(regional != null, null);

    if (timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      timeStamp.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
    }

    if (msgIssueRevision != null) {
      buffer.Context.EventDispatcher.StartElement("msgIssueRevision", -1);
      msgIssueRevision.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("msgIssueRevision", -1);
    } else throw new Asn1MissingRequiredException("msgIssueRevision");

    if (layerType != null) {
      buffer.Context.EventDispatcher.StartElement("layerType", -1);
      layerType.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("layerType", -1);
    }

    if (layerID != null) {
      buffer.Context.EventDispatcher.StartElement("layerID", -1);
      layerID.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("layerID", -1);
    }

    if (intersections != null) {
      buffer.Context.EventDispatcher.StartElement("intersections", -1);
      intersections.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("intersections", -1);
    }

    if (roadSegments != null) {
      buffer.Context.EventDispatcher.StartElement("roadSegments", -1);
      roadSegments.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("roadSegments", -1);
    }

    if (dataParameters != null) {
      buffer.Context.EventDispatcher.StartElement("dataParameters", -1);
      dataParameters.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("dataParameters", -1);
    }

    if (restrictionList != null) {
      buffer.Context.EventDispatcher.StartElement("restrictionList", -1);
      restrictionList.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("restrictionList", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    /* Encode extension bits and components */
    if (hasExt) {
      int nComps = 0;

      /* Add in any extension open types sent */
      if (extElem1 != null) {
        nComps += extElem1.mValue.Count;
      }

      // The addition count is written before the bits field, matching the read order in
      // Decode(Asn1PerDecodeBuffer).
      buffer.EncodeSmallLength(nComps);

      /* Encode extension bits field */
      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.EncodeExtBits(buffer);
      }

      /* Encode open type field in extension addition group */
      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.Encode(buffer);
      }
    }
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();

    if (!reader.IsStartElement()) { throw new Asn1Exception("start tag expected"); }

    // The document form reads the root element's start tag as this MapData's own element.
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    /* Initialize all elements to known state */
    Init();

    // An empty MapData element cannot hold the mandatory msgIssueRevision, so it is rejected at
    // once.
    if (!asGroup && reader.IsEmptyElement) { throw new Asn1MissingRequiredException("msgIssueRevision"); }

    string elemName = null;
    if (!asGroup)
    {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }
    }

    // XML elements must follow declaration order. Each optional step matches only its own name,
    // and elemName carries the current child's name forward to the next step.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals("timeStamp")) {
        /* Decode optional element timeStamp */
        timeStamp = new MinuteOfTheYear();
        timeStamp.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    /* Check required element msgIssueRevision */
    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("msgIssueRevision")) {
        msgIssueRevision = new MsgCount();
        msgIssueRevision.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }
      } else throw new Asn1XmlUnexpElemExc(elemName);
    } else throw new Asn1MissingRequiredException("msgIssueRevision");

    if (reader.NodeType == XmlNodeType.Element) {
    elemName = reader.LocalName;

      if (elemName.Equals("layerType")) {
        /* Decode optional element layerType */
        if (reader.IsEmptyElement) { throw new Asn1Exception("unexpected empty element"); }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        // layerType is written as a single empty child element whose local name is the enumeration
        // identifier, e.g. <layerType><a/></layerType>. Text content and nested content are
        // rejected.
        if (reader.NodeType != XmlNodeType.Element) { throw new Asn1Exception("empty element content"); }

        string enumValStr = reader.LocalName;

        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

          if (reader.NodeType != XmlNodeType.EndElement) { throw new Asn1Exception("non-empty element content"); }
        }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType != XmlNodeType.EndElement) { throw new Asn1Exception("end of element content expected"); }

        reader.Read();
        int enumVal = LayerType.ParseValue(enumValStr);
        layerType = LayerType.ValueOf(enumVal);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("layerID")) {
      /* Decode optional element layerID */
        layerID = new LayerID();
        layerID.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("intersections")) {
      /* Decode optional element intersections */
        intersections = new IntersectionGeometryList();
        intersections.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("roadSegments")) {
        /* Decode optional element roadSegments */
        roadSegments = new RoadSegmentList();
        roadSegments.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("dataParameters")) {
        /* Decode optional element dataParameters */
        dataParameters = new DataParameters();
        dataParameters.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }
    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("restrictionList")) {
      /* Decode optional element restrictionList */
        restrictionList = new RestrictionClassList();
        restrictionList.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals("regional")) {
        /* Decode optional element regional */
        regional = new MapData_regional();
        regional.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

        if (reader.NodeType == XmlNodeType.Element) { elemName = reader.LocalName; }
      }
    }

    /* Check for any extensions and decode if present */
    int extElemIndex = 0;

    // Every element left over after regional is captured raw as an open type and stored in the
    // extension holder by position.
    while (reader.NodeType == XmlNodeType.Element) {  /* Decode open type element */
      Asn1OpenType openType = new Asn1OpenType();
      openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) { throw new XmlException("tag expected"); }

      /* Lazy create extension holder if needed */
      if (extElem1 == null) {
        extElem1 = new Asn1OpenExt();
      }
      extElem1.SetOpenType(openType, extElemIndex);
      extElemIndex++;
    }
    if (!asGroup)
    {
      // When not decoding as a group, only the end tag of this MapData may remain; that end tag is
      // consumed here.
      if (reader.NodeType == XmlNodeType.Element) { throw new Asn1XmlUnexpElemExc(reader.LocalName); }
      reader.Read();
    }
  }

  /**
   * Encode this object in ASN.1 XML Encoding Rules (XER) to a binary output buffer
   * @param buffer The output {@code Asn1ByteOutputStream} for writing the encoding.
   * @param elemName The name of the ASN.1 element that should be used in the XML start/end tag
   * @exception Asn1Exception Decoding exception (e.g. invalid encoding)
   * @exception IOException I/O error in buffer processing
   */
  public override void Encode(Asn1XerEncoder buffer, string elemName) {

    // With no name given, the type name is used as the root element.
    if (elemName == null) { elemName = "MapData"; }

    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    if (timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      timeStamp.Encode(buffer, "timeStamp");
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
    }

    buffer.Context.EventDispatcher.StartElement("msgIssueRevision", -1);
    msgIssueRevision.Encode(buffer, "msgIssueRevision");
    buffer.Context.EventDispatcher.EndElement("msgIssueRevision", -1);

    if (layerType != null) {
      buffer.Context.EventDispatcher.StartElement("layerType", -1);
      layerType.Encode(buffer, "layerType");
      buffer.Context.EventDispatcher.EndElement("layerType", -1);
    }

    if (layerID != null) {
      buffer.Context.EventDispatcher.StartElement("layerID", -1);
      layerID.Encode(buffer, "layerID");
      buffer.Context.EventDispatcher.EndElement("layerID", -1);
    }

    if (intersections != null) {
      buffer.Context.EventDispatcher.StartElement("intersections", -1);
      intersections.Encode(buffer, "intersections");
      buffer.Context.EventDispatcher.EndElement("intersections", -1);
    }

    if (roadSegments != null) {
      buffer.Context.EventDispatcher.StartElement("roadSegments", -1);
      roadSegments.Encode(buffer, "roadSegments");
      buffer.Context.EventDispatcher.EndElement("roadSegments", -1);
    }

    if (dataParameters != null) {
      buffer.Context.EventDispatcher.StartElement("dataParameters", -1);
      dataParameters.Encode(buffer, "dataParameters");
      buffer.Context.EventDispatcher.EndElement("dataParameters", -1);
    }

    if (restrictionList != null) {
      buffer.Context.EventDispatcher.StartElement("restrictionList", -1);
      restrictionList.Encode(buffer, "restrictionList");
      buffer.Context.EventDispatcher.EndElement("restrictionList", -1);
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement("regional", -1);
      regional.Encode(buffer, "regional");
      buffer.Context.EventDispatcher.EndElement("regional", -1);
    }

    /* Encode any extension sequence components */
    if (extElem1 != null) {
      extElem1.Encode(buffer);
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    this.Indent(_out, _level);
    _out.WriteLine(_varName + " {");

    if (timeStamp != null) {
      timeStamp.Print(_out, "timeStamp", _level + 1);
    }
    if (msgIssueRevision != null) {
      msgIssueRevision.Print(_out, "msgIssueRevision", _level + 1);
    }
    if (layerType != null) {
      layerType.Print(_out, "layerType", _level + 1);
    }
    if (layerID != null) {
      layerID.Print(_out, "layerID", _level + 1);
    }
    if (intersections != null) {
      intersections.Print(_out, "intersections", _level + 1);
    }
    if (roadSegments != null) {
      roadSegments.Print(_out, "roadSegments", _level + 1);
    }
    if (dataParameters != null) {
      dataParameters.Print(_out, "dataParameters", _level + 1);
    }
    if (restrictionList != null) {
      restrictionList.Print(_out, "restrictionList", _level + 1);
    }
    if (regional != null) {
      regional.Print(_out, "regional", _level + 1);
    }
    if (extElem1 != null)  {
      string typeStr = extElem1.AsnTypeName;
      // The type name is appended to the label only when it is non-empty.
      if (typeStr == null || typeStr.Equals(""))
        typeStr = "";
      else
        typeStr = " (" + typeStr + ")";

      extElem1.Print(_out, "extElem1" + typeStr, _level + 1);
    }

    this.Indent(_out, _level);
    _out.WriteLine("}");
  }
}
}
