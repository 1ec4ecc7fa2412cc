/*
 * Holds one DangerousGoodsExtended SEQUENCE value: a goods category, a number limited to 0..9999,
 * three flags and three optional fields. It converts that value to and from BER, JSON, PER and
 * XER. Each decoder calls Init before reading any field, then fills the fields and throws when a
 * required field is missing or a number or string length falls outside its bounds. The BER, PER
 * and XER decoders expect the fields in declaration order, while the JSON decoder accepts any
 * order. Each encoder omits null optional fields and keeps data it does not recognise in extElem1.
 * Equals, GetHashCode, the element accessors and Print all walk the eight fields and extElem1.
 */
using asnlib = Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {


using asnlib = Com.Garlabex.Asn1.Runtime;

using Asn1JsonTag = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer.Asn1JsonTag;

using Asn1XerTag = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeBuffer.Asn1XerTag;

using Asn1OerTag = Com.Garlabex.Asn1.Runtime.Asn1OerDecodeBuffer.Asn1OerTag;

/**
 * This class can contain an ASN.1 value of type
 * <i><b>DangerousGoodsExtended</b></i>.  It contains
 * all C# data types necessary to represent an ASN.1 <br>
 * SEQUENCE type.  The ASN.1 specification is shown below.<br><br>
<pre>
DangerousGoodsExtended ::= SEQUENCE {
    dangerousGoodsType DangerousGoodsBasic ,
    unNumber INTEGER (0..9999),
    elevatedTemperature BOOLEAN ,
    tunnelsRestricted BOOLEAN ,
    limitedQuantity BOOLEAN ,
    emergencyActionCode IA5String (SIZE (1..24 , ...)) OPTIONAL,
    phoneNumber PhoneNumber OPTIONAL,
    companyName UTF8String (SIZE (1..24 , ...)) OPTIONAL,
    ...
}
</pre>
 * @see DangerousGoodsBasic
 * @see UTF8String
 * @see IA5String
 */
public class DangerousGoodsExtended : asnlib.Asn1Seq, asnlib.Asn1XerDecodeMethod {

  /// <summary>
  /// Required. Every decoder sets it through DangerousGoodsBasic.ValueOf from an integer it has
  /// parsed or read.
  /// </summary>
  public DangerousGoodsBasic dangerousGoodsType;
  /// <summary>
  /// Required, with an allowed range of 0..9999. BER, JSON and XER check the range explicitly in
  /// both directions; PER passes 0 and 9999 as bounds to the integer's own Decode and Encode.
  /// </summary>
  public asnlib.Asn1Integer unNumber;
  public asnlib.Asn1Boolean elevatedTemperature;
  public asnlib.Asn1Boolean tunnelsRestricted;
  public asnlib.Asn1Boolean limitedQuantity;
  /// <summary>
  /// Optional; null means absent. When present, its Length must be 1..24 on every encode and decode
  /// path.
  /// </summary>
  public asnlib.Asn1IA5String emergencyActionCode;
  /// <summary>
  /// Optional; null means absent. Unlike the two optional strings, its content rules are left to
  /// PhoneNumber's own codec methods.
  /// </summary>
  public PhoneNumber phoneNumber;
  /// <summary>
  /// Optional; null means absent. When present, its Length must be 1..24, as for
  /// emergencyActionCode.
  /// </summary>
  public asnlib.Asn1UTF8String companyName;
  /// <summary>
  /// Collects extension data the decoders find beyond the known fields, and the encoders write it
  /// back out. It stays null when there is none, and the PER encoder also treats an empty one as
  /// none.
  /// </summary>
  public asnlib.Asn1OpenExt extElem1;

  public string AsnTypeName {
    get {
      // Constant type name. The XER encoder uses the same literal as its default element name when
      // none is given.
      return "DangerousGoodsExtended";
    }
  }

  /*
   * ASN.1 meta-data
   */

  static DangerousGoodsExtended() {
    // Passes two values from _ITS_ContainerValues to Asn1Type once, before the first instance of
    // this class is created.
    asnlib.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    asnlib.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  /**
   * Default constructor for the class.  This
   * method initializes explicitly specified default values,
   * but otherwise does not set any other member fields.  If the sequence/choice
   * is defined with extensions, any fields available
   * in the extensions are NOT set.
   **/
  public DangerousGoodsExtended() {
    // All fields start null, so a required field that a decoder or caller never sets stays null.
    // Later encoding then throws or fails on it.
    Init();
  }

  /**
    * Constructor for the class.  This constructor assigns a
    * value to each element of the class.
    * It sets any extended fields to null.
  **/
  public DangerousGoodsExtended(DangerousGoodsBasic dangerousGoodsType_, asnlib.Asn1Integer unNumber_, asnlib.Asn1Boolean elevatedTemperature_, asnlib.Asn1Boolean tunnelsRestricted_, asnlib.Asn1Boolean limitedQuantity_, asnlib.Asn1IA5String emergencyActionCode_, PhoneNumber phoneNumber_, asnlib.Asn1UTF8String companyName_)
  {
    // Stores the given references as they are. No range or length is checked here; bad values are
    // only rejected when the object is encoded.
    dangerousGoodsType = dangerousGoodsType_;
    unNumber = unNumber_;
    elevatedTemperature = elevatedTemperature_;
    tunnelsRestricted = tunnelsRestricted_;
    limitedQuantity = limitedQuantity_;
    emergencyActionCode = emergencyActionCode_;
    phoneNumber = phoneNumber_;
    companyName = companyName_;
  } //end constructor


  /**
    * Constructor for the class.  This constructor assigns a
    * value to each element of the class.
    * It sets any fields available in extensions,
    * if defined, to null.
  **/
  public DangerousGoodsExtended(DangerousGoodsBasic dangerousGoodsType_, asnlib.Asn1Integer unNumber_, asnlib.Asn1Boolean elevatedTemperature_, asnlib.Asn1Boolean tunnelsRestricted_, asnlib.Asn1Boolean limitedQuantity_)
  {
    // The optional fields and extElem1 are never assigned here, so they keep their null defaults
    // and are treated as absent by every encoder.
    dangerousGoodsType = dangerousGoodsType_;
    unNumber = unNumber_;
    elevatedTemperature = elevatedTemperature_;
    tunnelsRestricted = tunnelsRestricted_;
    limitedQuantity = limitedQuantity_;
  } //end constructor

  /**
    * Constructor for the class.  This constructor assigns a
    * value to each element of the class; i.e. it
    * assigns a value to each element of the ASN.1
    * specification SEQUENCE type.
    * The primitive C# types, like <i>bool</i>
    * and <i>long</i> in this signature, are wrapped in
    * their corresponding ASN.1 runtime types.
    *
  **/
  public DangerousGoodsExtended(DangerousGoodsBasic dangerousGoodsType_, long unNumber_, bool elevatedTemperature_, bool tunnelsRestricted_, bool limitedQuantity_, string emergencyActionCode_, string phoneNumber_, string companyName_)
  {
    // Wraps each primitive in its runtime type. A number such as 12000 is accepted here and only
    // throws later, when any encoder checks the 0..9999 range.
    dangerousGoodsType = dangerousGoodsType_;
    unNumber = new asnlib.Asn1Integer(unNumber_);
    elevatedTemperature = new asnlib.Asn1Boolean(elevatedTemperature_);
    tunnelsRestricted = new asnlib.Asn1Boolean(tunnelsRestricted_);
    limitedQuantity = new asnlib.Asn1Boolean(limitedQuantity_);
    emergencyActionCode = new asnlib.Asn1IA5String(emergencyActionCode_);
    phoneNumber = new PhoneNumber(phoneNumber_);
    companyName = new asnlib.Asn1UTF8String(companyName_);
  } //end constructor


  /**
    * Constructor for the class.  This constructor assigns a
    * value to each element of the class that is not declared
    * as OPTIONAL and, if the SEQUENCE/CHOICE is extendible, leaves the other fields null.
    * The primitive C# types, like <i>bool</i>
    * and <i>long</i> in this signature, are wrapped in
    * their corresponding ASN.1 runtime types.
    *
  **/
  public DangerousGoodsExtended(DangerousGoodsBasic dangerousGoodsType_, long unNumber_, bool elevatedTemperature_, bool tunnelsRestricted_, bool limitedQuantity_)
  {
    // Same wrapping as the full constructor, but the three optional fields and extElem1 stay null.
    dangerousGoodsType = dangerousGoodsType_;
    unNumber = new asnlib.Asn1Integer(unNumber_);
    elevatedTemperature = new asnlib.Asn1Boolean(elevatedTemperature_);
    tunnelsRestricted = new asnlib.Asn1Boolean(tunnelsRestricted_);
    limitedQuantity = new asnlib.Asn1Boolean(limitedQuantity_);
  } //end constructor


  /**
   * This method initializes to their default values all
   * fields that are part of the mutable portion of the
   * state of this object.  For instance, it sets OPTIONAL fields to null.
   * This method may be
   * useful if your program is using several instances
   * of the same object.
  **/
  public void Init() {
    // Resets every field, including extElem1, so a reused instance carries nothing over from an
    // earlier decode. Each decoder relies on this before it fills fields.
    dangerousGoodsType = null;
    unNumber = null;
    elevatedTemperature = null;
    tunnelsRestricted = null;
    limitedQuantity = null;
    emergencyActionCode = null;
    phoneNumber = null;
    companyName = null;
    extElem1 = null;
  } //end function init

  /**
   * Returns true if <i>obj</i> contains the same data as this object.
   * @param obj an object.
   * @return      <b>true</b> if the input <i>obj</i> contains the
   * same data; <b>false</b> otherwise.
  **/
  public override bool Equals(System.Object obj) {
      // A reference to the same instance is equal without comparing fields.
      if (this == obj) {
          return true;
      }

      // The is test also returns false for null, so Equals(null) is false.
      if (!(obj is DangerousGoodsExtended)) {
          return false;
      }

      DangerousGoodsExtended o = (DangerousGoodsExtended)obj;

    // For each field, null matches only null; otherwise the field's own Equals decides. The same
    // pattern repeats for all nine members.
    if (dangerousGoodsType == null) {
      if (o.dangerousGoodsType != null)
        { return false; }
    }
    else if (!dangerousGoodsType.Equals(o.dangerousGoodsType))
      { return false; }
    if (unNumber == null) {
      if (o.unNumber != null)
        { return false; }
    }
    else if (!unNumber.Equals(o.unNumber))
      { return false; }
    if (elevatedTemperature == null) {
      if (o.elevatedTemperature != null)
        { return false; }
    }
    else if (!elevatedTemperature.Equals(o.elevatedTemperature))
      { return false; }
    if (tunnelsRestricted == null) {
      if (o.tunnelsRestricted != null)
        { return false; }
    }
    else if (!tunnelsRestricted.Equals(o.tunnelsRestricted))
      { return false; }
    if (limitedQuantity == null) {
      if (o.limitedQuantity != null)
        { return false; }
    }
    else if (!limitedQuantity.Equals(o.limitedQuantity))
      { return false; }
    if (emergencyActionCode == null) {
      if (o.emergencyActionCode != null)
        { return false; }
    }
    else if (!emergencyActionCode.Equals(o.emergencyActionCode))
      { return false; }
    if (phoneNumber == null) {
      if (o.phoneNumber != null)
        { return false; }
    }
    else if (!phoneNumber.Equals(o.phoneNumber))
      { return false; }
    if (companyName == null) {
      if (o.companyName != null)
        { return false; }
    }
    else if (!companyName.Equals(o.companyName))
      { return false; }
    // extElem1 is part of equality, so two values with identical known fields but different
    // extension data are not equal.
    if (extElem1 == null) {
      if (o.extElem1 != null)
        { return false; }
    }
    else if (!extElem1.Equals(o.extElem1))
      { return false; }

    return true;
  } //end function equals

  /**
   * Return a hashcode based on the contents of this object.
   * @return     an integer hashcode.
  **/
  public override int GetHashCode() {
    // Starts at 1 and folds each non-null field as 31 * result + hash; null fields are skipped.
    // With only dangerousGoodsType set to hash h, the result is 31 + h. Equal objects have equal
    // non-null fields, so they produce equal hashes.
    int result = 1;

      if (dangerousGoodsType != null)
      { result = 31 * result + dangerousGoodsType.GetHashCode(); }
      if (unNumber != null)
      { result = 31 * result + unNumber.GetHashCode(); }
      if (elevatedTemperature != null)
      { result = 31 * result + elevatedTemperature.GetHashCode(); }
      if (tunnelsRestricted != null)
      { result = 31 * result + tunnelsRestricted.GetHashCode(); }
      if (limitedQuantity != null)
      { result = 31 * result + limitedQuantity.GetHashCode(); }
      if (emergencyActionCode != null)
      { result = 31 * result + emergencyActionCode.GetHashCode(); }
      if (phoneNumber != null)
      { result = 31 * result + phoneNumber.GetHashCode(); }
      if (companyName != null)
      { result = 31 * result + companyName.GetHashCode(); }
      if (extElem1 != null)
      { result = 31 * result + extElem1.GetHashCode(); }

    return result;
  } //end public int GetHashCode

  public override int GetElementCount() {
    // Eight declared fields plus extElem1, matching indexes 0 to 8 in GetElementValue.
    return 9;
  }

  public override object GetElementValue(int index) {
    switch (index) {
      case 0:
        return dangerousGoodsType;
      case 1:
        return unNumber;
      case 2:
        return elevatedTemperature;
      case 3:
        return tunnelsRestricted;
      case 4:
        return limitedQuantity;
      case 5:
        return emergencyActionCode;
      case 6:
        return phoneNumber;
      case 7:
        return companyName;
      case 8:
        return extElem1;
      // Any index outside 0..8, including negative ones, yields null rather than an exception.
      default:
        return null;
    }
  }

  public override string GetElementName(int index) {
    switch (index) {
      case 0:
        return "dangerousGoodsType";
      case 1:
        return "unNumber";
      case 2:
        return "elevatedTemperature";
      case 3:
        return "tunnelsRestricted";
      case 4:
        return "limitedQuantity";
      case 5:
        return "emergencyActionCode";
      case 6:
        return "phoneNumber";
      case 7:
        return "companyName";
      case 8:
        // Index 8 is extElem1 in GetElementValue, but it has no element name here, so callers get
        // null for both index 8 and out-of-range indexes.
        return null;
      default:
        return null;
    }
  }

  /// <summary>
  /// Reads the BER sequence. Each field is matched by its tag number, 0 to 7 in declaration order,
  /// and each read is checked against the length in its header. Leftover content is kept as
  /// extensions.
  /// </summary>
  public override void Decode(asnlib.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    int sequenceLength;
    // With explicit tagging the SEQUENCE tag and its length are read from the buffer. Otherwise
    // the caller has already consumed the tag and passes the length in.
    sequenceLength = explicitTagging ? Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, asnlib.Asn1Tag.SEQUENCE) : implicitLength;

    // Init runs after the outer tag is matched but before any field is read. Optional fields that
    // are absent in this encoding therefore end up null, not stale.
    Init();
    // The context limits field matching to this sequence's content, so MatchElemTag and Expired
    // never run past its end.
    asnlib.Asn1BerDecodeContext
    _container = new asnlib.Asn1BerDecodeContext (buffer, sequenceLength);

    asnlib.IntHolder lenHolder = new asnlib.IntHolder();

    int _bytecnt;

    // Tag 0 must come first. If the next element carries any other tag, decoding stops with a
    // missing-required error, because the fields are matched strictly in order.
    if (_container.MatchElemTag(128, 0, 0, lenHolder, true)) {

      // Marks the position before the content so the bytes consumed can be compared with the
      // header length afterwards.
      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);

      // The enumerated value is read with the header length already known, because its tag was
      // matched as an element tag above.
      int _val = buffer.DecodeEnumValue(Com.Garlabex.Asn1.Runtime.Asn1Enumerated._TAG, false, lenHolder.mValue);
      dangerousGoodsType = DangerousGoodsBasic.ValueOf(_val);

      buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);

      // The bytes the field decode consumed must equal its header length. For example, a header of
      // 2 with only 1 byte consumed throws. The check is skipped when the length is -9999, the
      // same marker that makes Decode read a closing EOC tag at the end.
      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    } else {
      throw new asnlib.Asn1MissingRequiredException(buffer);
    }

    if (_container.MatchElemTag(128, 0, 1, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("unNumber", -1);

      unNumber = new asnlib.Asn1Integer();
      unNumber.Decode(buffer, false, lenHolder.mValue);

      // The range is checked after decoding, so a well-formed integer such as 10000 still throws
      // with the field name and value.
      if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
        throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
      }

      buffer.Context.EventDispatcher.EndElement("unNumber", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    } else {
      throw new asnlib.Asn1MissingRequiredException(buffer);
    }

    if (_container.MatchElemTag(128, 0, 2, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("elevatedTemperature", -1);

      elevatedTemperature = new asnlib.Asn1Boolean();
      elevatedTemperature.Decode(buffer, false, lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement("elevatedTemperature", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    } else {
      throw new asnlib.Asn1MissingRequiredException(buffer);
    }

    if (_container.MatchElemTag(128, 0, 3, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("tunnelsRestricted", -1);

      tunnelsRestricted = new asnlib.Asn1Boolean();
      tunnelsRestricted.Decode(buffer, false, lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement("tunnelsRestricted", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    } else {
      throw new asnlib.Asn1MissingRequiredException(buffer);
    }

    if (_container.MatchElemTag(128, 0, 4, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("limitedQuantity", -1);

      limitedQuantity = new asnlib.Asn1Boolean();
      limitedQuantity.Decode(buffer, false, lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement("limitedQuantity", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    } else {
      throw new asnlib.Asn1MissingRequiredException(buffer);
    }

    // Optional fields have no else branch. When the tag does not match, nothing is consumed, the
    // field stays null from Init, and the next tag is tried.
    if (_container.MatchElemTag(128, 0, 5, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("emergencyActionCode", -1);

      emergencyActionCode = new asnlib.Asn1IA5String();
      emergencyActionCode.Decode(buffer, false, lenHolder.mValue);

      // Length is checked after decoding, so a 25-character code throws even though the bytes were
      // well formed.
      if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
        throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
      }

      buffer.Context.EventDispatcher.EndElement("emergencyActionCode", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    }

    if (_container.MatchElemTag(128, 0, 6, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("phoneNumber", -1);

      phoneNumber = new PhoneNumber();
      phoneNumber.Decode(buffer, false, lenHolder.mValue);

      buffer.Context.EventDispatcher.EndElement("phoneNumber", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    }

    if (_container.MatchElemTag(128, 0, 7, lenHolder, true)) {

      _bytecnt = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement("companyName", -1);

      companyName = new asnlib.Asn1UTF8String();
      companyName.Decode(buffer, false, lenHolder.mValue);

      if (companyName.Length < 1 || companyName.Length > 24) {
        throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
      }

      buffer.Context.EventDispatcher.EndElement("companyName", -1);

      if ((buffer.ByteCount - _bytecnt) != lenHolder.mValue && lenHolder.mValue != -9999) {
        throw new asnlib.Asn1InvalidLengthException();
      }
    }

/* Extension elements */

    if (!_container.Expired()) {
      // Any content left in the sequence after tag 7 is read component by component into extElem1
      // until the context ends. When nothing is left, extElem1 is explicitly null.
      extElem1 = new asnlib.Asn1OpenExt();
      while(!_container.Expired()){
        extElem1.DecodeEventComponent(buffer);
      }
    }
    else extElem1 = null;

    if (explicitTagging && sequenceLength == -9999) {
      // With explicit tagging and the -9999 length, the sequence ends with an EOC tag, which must
      // be consumed here.
      Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, asnlib.Asn1Tag.EOC);
    }
  } //end function decode

  /// <summary>
  /// Fields are written from last to first, and each tag and length after its content using that
  /// content's byte count. This is the opposite of the order Decode reads them, which fits a buffer
  /// filled from the end, so these blocks must keep their order.
  /// </summary>
  public override int Encode(asnlib.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totalEncodedLen = 0, encodedLen;


/* Extension elements */

    if (extElem1 != null)
    { buffer.Context.EventDispatcher.StartElement("extElem1", -1);
      // Extension data goes in first, so in this write order it ends up after all known fields.
      encodedLen = extElem1.Encode(buffer, false);
      totalEncodedLen += encodedLen;
      buffer.Context.EventDispatcher.EndElement("extElem1", -1);
    }


    if (companyName != null) {

      buffer.Context.EventDispatcher.StartElement("companyName", -1);

      // The length is checked before anything for this field is written.
      if (companyName.Length < 1 || companyName.Length > 24) {
        throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
      }

      encodedLen = companyName.Encode(buffer, false);
      // The tag number, 7 here and 0 to 6 below, must match what Decode expects for the same
      // field.
      totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 7, encodedLen);
      totalEncodedLen += encodedLen;

      buffer.Context.EventDispatcher.EndElement("companyName", -1);
    }
    if (phoneNumber != null) {

      buffer.Context.EventDispatcher.StartElement("phoneNumber", -1);

      encodedLen = phoneNumber.Encode(buffer, false);
      totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 6, encodedLen);
      totalEncodedLen += encodedLen;

      buffer.Context.EventDispatcher.EndElement("phoneNumber", -1);
    }
    if (emergencyActionCode != null) {

      buffer.Context.EventDispatcher.StartElement("emergencyActionCode", -1);

      if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
        throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
      }

      encodedLen = emergencyActionCode.Encode(buffer, false);
      totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 5, encodedLen);
      totalEncodedLen += encodedLen;

      buffer.Context.EventDispatcher.EndElement("emergencyActionCode", -1);
    }


    // Required fields are written without a null test.
    buffer.Context.EventDispatcher.StartElement("limitedQuantity", -1);

    encodedLen = limitedQuantity.Encode(buffer, false);
    totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 4, encodedLen);
    totalEncodedLen += encodedLen;

    buffer.Context.EventDispatcher.EndElement("limitedQuantity", -1);


    buffer.Context.EventDispatcher.StartElement("tunnelsRestricted", -1);

    encodedLen = tunnelsRestricted.Encode(buffer, false);
    totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 3, encodedLen);
    totalEncodedLen += encodedLen;

    buffer.Context.EventDispatcher.EndElement("tunnelsRestricted", -1);


    buffer.Context.EventDispatcher.StartElement("elevatedTemperature", -1);

    encodedLen = elevatedTemperature.Encode(buffer, false);
    totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 2, encodedLen);
    totalEncodedLen += encodedLen;

    buffer.Context.EventDispatcher.EndElement("elevatedTemperature", -1);


    buffer.Context.EventDispatcher.StartElement("unNumber", -1);

    // The range check runs before the integer is written, so an out-of-range number throws rather
    // than producing output that Decode would reject.
    if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
      throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
    }

    encodedLen = unNumber.Encode(buffer, false);
    totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 1, encodedLen);
    totalEncodedLen += encodedLen;

    buffer.Context.EventDispatcher.EndElement("unNumber", -1);


    buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);

    encodedLen = dangerousGoodsType.Encode(buffer, false);
    totalEncodedLen += buffer.EncodeTagAndLength(128, 0, 0, encodedLen);
    totalEncodedLen += encodedLen;

    buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);


    if (explicitTagging) {
      // The outer SEQUENCE header is only added with explicit tagging and covers everything
      // written above. For example, 20 bytes of fields plus a 2-byte header returns 22.
      totalEncodedLen += buffer.EncodeTagAndLength(asnlib.Asn1Tag.SEQUENCE,
            totalEncodedLen);
    }
    return totalEncodedLen;
  } //end function encode

  /// <summary>
  /// Reads a JSON object whose members may come in any order. Each known name maps to one field,
  /// and unknown names go to extElem1. Required fields are checked only after the closing brace.
  /// </summary>
  public override void Decode(asnlib.Asn1JsonDecodeBuffer buffer) {

    Init();

    // One flag per known field, indexes 0 to 7 in declaration order, so a repeated member name
    // throws a duplicate error instead of silently replacing the first value.
    bool[] fieldCheck = new bool[8];

    buffer.ReadCharacter('{');

    // An empty object skips the loop, and the required-field checks below then throw for
    // dangerousGoodsType.
    if (buffer.NextCharacterIsNot('}')) {
      for (;;) {
        string fieldName = buffer.ReadString();
        buffer.ReadCharacter(':');

        if (fieldName.Equals("dangerousGoodsType")) {
          if (fieldCheck[0]) {
            throw new asnlib.Asn1SetDuplicateException("dangerousGoodsType");
          }

          fieldCheck[0] = true;

          // The enumerated value arrives as a JSON string, is turned into its integer by
          // ParseJSONValue, and then into a DangerousGoodsBasic.
          dangerousGoodsType = DangerousGoodsBasic.ValueOf(DangerousGoodsBasic.ParseJSONValue(buffer.ReadString()));



        } else if (fieldName.Equals("unNumber")) {
          if (fieldCheck[1]) {
            throw new asnlib.Asn1SetDuplicateException("unNumber");
          }

          fieldCheck[1] = true;

          unNumber = new asnlib.Asn1Integer();
          unNumber.Decode(buffer);

          // Same 0..9999 rule as the other codecs, applied right after the number is parsed.
          if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
            throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
          }

        } else if (fieldName.Equals("elevatedTemperature")) {
          if (fieldCheck[2]) {
            throw new asnlib.Asn1SetDuplicateException("elevatedTemperature");
          }

          fieldCheck[2] = true;

          elevatedTemperature = new asnlib.Asn1Boolean();
          elevatedTemperature.Decode(buffer);

        } else if (fieldName.Equals("tunnelsRestricted")) {
          if (fieldCheck[3]) {
            throw new asnlib.Asn1SetDuplicateException("tunnelsRestricted");
          }

          fieldCheck[3] = true;

          tunnelsRestricted = new asnlib.Asn1Boolean();
          tunnelsRestricted.Decode(buffer);

        } else if (fieldName.Equals("limitedQuantity")) {
          if (fieldCheck[4]) {
            throw new asnlib.Asn1SetDuplicateException("limitedQuantity");
          }

          fieldCheck[4] = true;

          limitedQuantity = new asnlib.Asn1Boolean();
          limitedQuantity.Decode(buffer);

        } else if (fieldName.Equals("emergencyActionCode")) {
          if (fieldCheck[5]) {
            throw new asnlib.Asn1SetDuplicateException("emergencyActionCode");
          }

          fieldCheck[5] = true;

          // An explicit JSON null for an optional member is consumed and leaves the field null,
          // the same as omitting it. The member still counts as seen for the duplicate check.
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            emergencyActionCode = new asnlib.Asn1IA5String();
            emergencyActionCode.Decode(buffer);

            if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
              throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
            }

          }

        } else if (fieldName.Equals("phoneNumber")) {
          if (fieldCheck[6]) {
            throw new asnlib.Asn1SetDuplicateException("phoneNumber");
          }

          fieldCheck[6] = true;

          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            phoneNumber = new PhoneNumber();
            phoneNumber.Decode(buffer);

          }

        } else if (fieldName.Equals("companyName")) {
          if (fieldCheck[7]) {
            throw new asnlib.Asn1SetDuplicateException("companyName");
          }

          fieldCheck[7] = true;

          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            companyName = new asnlib.Asn1UTF8String();
            companyName.Decode(buffer);

            if (companyName.Length < 1 || companyName.Length > 24) {
              throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
            }

          }

        } else { /* is extension */
          // Any unrecognised member name is treated as an extension. All of them share one
          // extElem1, created on first use, and the name is passed along with the value.
          if (extElem1 == null) {
            extElem1 = new asnlib.Asn1OpenExt();
          }
          extElem1.DecodeExtension(buffer, fieldName);

        }

        // The loop continues only while a comma follows the value just read, so a trailing comma
        // makes the next ReadString fail.
        if (!buffer.NextCharacterIs(','))
          { break; }
        buffer.ReadCharacter(',');
      }
    } //end NextCharacterIsNot

    buffer.ReadCharacter('}');


    // The checks run after parsing, in declaration order. For example, {"unNumber":5} fails on
    // dangerousGoodsType first, since the remaining required fields are never reached.
    if (dangerousGoodsType == null) {
      throw new asnlib.Asn1MissingRequiredException("dangerousGoodsType");
    }

    if (unNumber == null) {
      throw new asnlib.Asn1MissingRequiredException("unNumber");
    }

    if (elevatedTemperature == null) {
      throw new asnlib.Asn1MissingRequiredException("elevatedTemperature");
    }

    if (tunnelsRestricted == null) {
      throw new asnlib.Asn1MissingRequiredException("tunnelsRestricted");
    }

    if (limitedQuantity == null) {
      throw new asnlib.Asn1MissingRequiredException("limitedQuantity");
    }

  } //end function decode

  /// <summary>
  /// Writes the fields in declaration order, required ones first and then any optional fields that
  /// are not null. Each field after the first is preceded by a comma and an indent.
  /// </summary>
  public override void Encode(asnlib.Asn1JsonOutputStream outstream) {
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();


    // The opening brace is already written when a missing required field throws, so the output
    // stream may hold a partial object.
    if (dangerousGoodsType == null) {
      throw new asnlib.Asn1MissingRequiredException("dangerousGoodsType");
    }
    outstream.Write('"');
    outstream.Write("dangerousGoodsType");
    outstream.Write("\":");

    dangerousGoodsType.Encode(outstream);

    if (unNumber == null) {
      throw new asnlib.Asn1MissingRequiredException("unNumber");
    }
    // Only dangerousGoodsType lacks a leading comma. Every later member writes one first, which
    // keeps the separators right whichever optional members are skipped.
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("unNumber");
    outstream.Write("\":");

    if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
      throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
    }
    unNumber.Encode(outstream);

    if (elevatedTemperature == null) {
      throw new asnlib.Asn1MissingRequiredException("elevatedTemperature");
    }
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("elevatedTemperature");
    outstream.Write("\":");

    elevatedTemperature.Encode(outstream);

    if (tunnelsRestricted == null) {
      throw new asnlib.Asn1MissingRequiredException("tunnelsRestricted");
    }
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("tunnelsRestricted");
    outstream.Write("\":");

    tunnelsRestricted.Encode(outstream);

    if (limitedQuantity == null) {
      throw new asnlib.Asn1MissingRequiredException("limitedQuantity");
    }
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("limitedQuantity");
    outstream.Write("\":");

    limitedQuantity.Encode(outstream);

    // A null optional field is skipped entirely, with no key and no null literal.
    if (emergencyActionCode != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("emergencyActionCode");
      outstream.Write("\":");

      if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
        throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
      }
      emergencyActionCode.Encode(outstream);

    }

    if (phoneNumber != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("phoneNumber");
      outstream.Write("\":");

      phoneNumber.Encode(outstream);

    }

    if (companyName != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("companyName");
      outstream.Write("\":");

      if (companyName.Length < 1 || companyName.Length > 24) {
        throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
      }
      companyName.Encode(outstream);

    }

    if (extElem1 != null) {
      outstream.Write(',');
      outstream.Indent();
      // Extension members are written by extElem1 itself, including their names, after the known
      // fields.
      extElem1.Encode(outstream, false);
    }
    // The level is lowered before the final indent so the closing brace lines up with the opening
    // one.
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');

  } //end function Encode

  /// <summary>
  /// Reads a PER sequence: a preamble of one extension bit and three presence bits, then the
  /// required fields, then the optional fields whose bits were set, then any extension additions.
  /// </summary>
  public override void Decode(asnlib.Asn1PerDecodeBuffer buffer) {
    Init();

    // The bit order here, the extension bit then the presence bits in field order, must match the
    // encoder exactly, since PER carries no tags to resync on.
    bool extbit = buffer.DecodeBit("extbit" /* extbit */);

    bool emergencyActionCodePresent = buffer.DecodeBit("emergencyActionCodePresent" /* presence */);

    bool phoneNumberPresent = buffer.DecodeBit("phoneNumberPresent" /* presence */);

    bool companyNamePresent = buffer.DecodeBit("companyNamePresent" /* presence */);


    buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);

    // DangerousGoodsBasic reads its own PER form of the value, which is then mapped to an
    // instance.
    int _val = DangerousGoodsBasic.DecodeEnumValue(buffer);
    dangerousGoodsType = DangerousGoodsBasic.ValueOf(_val);

    buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);


    buffer.Context.EventDispatcher.StartElement("unNumber", -1);

    unNumber = new asnlib.Asn1Integer();
    // The bounds 0 and 9999 are given to the decoder, which uses them to read the number; no
    // separate range check follows.
    unNumber.Decode(buffer, 0, 9999);

    buffer.Context.EventDispatcher.EndElement("unNumber", -1);


    buffer.Context.EventDispatcher.StartElement("elevatedTemperature", -1);

    elevatedTemperature = new asnlib.Asn1Boolean();
    elevatedTemperature.Decode(buffer);

    buffer.Context.EventDispatcher.EndElement("elevatedTemperature", -1);


    buffer.Context.EventDispatcher.StartElement("tunnelsRestricted", -1);

    tunnelsRestricted = new asnlib.Asn1Boolean();
    tunnelsRestricted.Decode(buffer);

    buffer.Context.EventDispatcher.EndElement("tunnelsRestricted", -1);


    buffer.Context.EventDispatcher.StartElement("limitedQuantity", -1);

    limitedQuantity = new asnlib.Asn1Boolean();
    limitedQuantity.Decode(buffer);

    buffer.Context.EventDispatcher.EndElement("limitedQuantity", -1);


    // Only a set presence bit causes bytes to be read. The else branches restate the null that
    // Init already set.
    if (emergencyActionCodePresent) {

      buffer.Context.EventDispatcher.StartElement("emergencyActionCode", -1);

      emergencyActionCode = new asnlib.Asn1IA5String();
      // The size bounds 1 and 24 are passed to the string decoder instead of being checked
      // afterwards as in the other codecs.
      emergencyActionCode.Decode(buffer, null, 1, 24);

      buffer.Context.EventDispatcher.EndElement("emergencyActionCode", -1);
    }
    else emergencyActionCode = null;


    if (phoneNumberPresent) {

      buffer.Context.EventDispatcher.StartElement("phoneNumber", -1);

      phoneNumber = new PhoneNumber();
      phoneNumber.Decode(buffer);

      buffer.Context.EventDispatcher.EndElement("phoneNumber", -1);
    }
    else phoneNumber = null;


    if (companyNamePresent) {

      buffer.Context.EventDispatcher.StartElement("companyName", -1);

      companyName = new asnlib.Asn1UTF8String();
      companyName.Decode(buffer, 1, 24);

      buffer.Context.EventDispatcher.EndElement("companyName", -1);
    }
    else companyName = null;

/* Optional extension marker */
    if (extbit) {
      /* Decode unknown extension fields and discard. */
      int numextbits = buffer.DecodeSmallLength();
      // After the count of extension additions, one presence bit per addition is read into
      // extpresent before any addition's content.
      int extbitcount = 0;
      int extbitoff = buffer.BitOffset;
      bool[] extpresent = new bool[numextbits];
      while (extbitcount < numextbits) {
        extpresent[extbitcount++] = buffer.DecodeBit("unknown" /* extension bits */);
      }
      extbitcount = 0;
      // extbitcount was just reset to 0, so this holds whenever the count is above zero, and
      // extElem1 then gets one slot per addition.
      if (extbitcount < numextbits) {
        extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
        int extIdx = 0;
        for (; extbitcount < numextbits; extbitcount++) {
          if (extpresent[extbitcount]) {

            buffer.Context.EventDispatcher.StartElement("...", -1);
            // Each present addition is read as an open type with discardData set to true; extIdx
            // keeps slot numbers aligned with the bit positions.
            extElem1.DecodeOpenType(buffer, true /*discardData*/, extIdx++);
            buffer.Context.EventDispatcher.EndElement("...", -1);
          }
          else {
            // An absent addition still takes a slot, set to null. For example, bits 1,0,1 fill
            // slots 0, 1 and 2 with data, null and data.
            extElem1.SetOpenType(null, extIdx++);
          }
        }
      }
      // Re-aligns to a byte boundary after the additions so reading continues at a whole byte.
      buffer.ByteAlign();
    }
  } //end function decode

  /// <summary>
  /// Writes the PER preamble bits, then the required fields in order, then the optional fields that
  /// are present, then any extension additions. The order must mirror the PER Decode above.
  /// </summary>
  public override void Encode(asnlib.Asn1PerEncodeBuffer buffer) {
    bool extbit = false;

    // The extension bit is set only when extElem1 exists and holds at least one entry; an empty
    // extElem1 encodes as no extensions.
    if ((extElem1 != null) && (extElem1.mValue.Count != 0)) {
      extbit = true;
    }
    buffer.EncodeBit(extbit, "extbit" /* extBit */);





    // The presence bits follow the optional fields' declaration order and depend only on null
    // tests. They are written before any required field is checked, so a later throw leaves them
    // in the buffer.
    buffer.EncodeBit(emergencyActionCode != null, null);
    buffer.EncodeBit(phoneNumber != null, null);
    buffer.EncodeBit(companyName != null, null);


    // A null required field throws with its name instead of being skipped, because PER has no
    // presence bit for it.
    if (dangerousGoodsType != null) {

      buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);

      dangerousGoodsType.Encode(buffer);

      buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("dangerousGoodsType");
    }


    if (unNumber != null) {

      buffer.Context.EventDispatcher.StartElement("unNumber", -1);

      // The same bounds the decoder uses must be passed here, or the two sides would read
      // different bit widths.
      unNumber.Encode(buffer, 0, 9999);

      buffer.Context.EventDispatcher.EndElement("unNumber", -1);
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("unNumber");
    }


    if (elevatedTemperature != null) {

      buffer.Context.EventDispatcher.StartElement("elevatedTemperature", -1);

      elevatedTemperature.Encode(buffer);

      buffer.Context.EventDispatcher.EndElement("elevatedTemperature", -1);
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("elevatedTemperature");
    }


    if (tunnelsRestricted != null) {

      buffer.Context.EventDispatcher.StartElement("tunnelsRestricted", -1);

      tunnelsRestricted.Encode(buffer);

      buffer.Context.EventDispatcher.EndElement("tunnelsRestricted", -1);
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("tunnelsRestricted");
    }


    if (limitedQuantity != null) {

      buffer.Context.EventDispatcher.StartElement("limitedQuantity", -1);

      limitedQuantity.Encode(buffer);

      buffer.Context.EventDispatcher.EndElement("limitedQuantity", -1);
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("limitedQuantity");
    }


    if (emergencyActionCode != null) {

      buffer.Context.EventDispatcher.StartElement("emergencyActionCode", -1);

      emergencyActionCode.Encode(buffer, null, 1, 24);

      buffer.Context.EventDispatcher.EndElement("emergencyActionCode", -1);
    }


    if (phoneNumber != null) {

      buffer.Context.EventDispatcher.StartElement("phoneNumber", -1);

      phoneNumber.Encode(buffer);

      buffer.Context.EventDispatcher.EndElement("phoneNumber", -1);
    }


    if (companyName != null) {

      buffer.Context.EventDispatcher.StartElement("companyName", -1);

      companyName.Encode(buffer, 1, 24);

      buffer.Context.EventDispatcher.EndElement("companyName", -1);
    }


    /* encode optional extension marker and extension bits. */
    if (extbit) {
      // The addition count comes only from extElem1's entries and is written first, then one bit
      // per addition through EncodeExtBits, then the additions themselves, matching the order
      // Decode reads them.
      int size = 0;

      if (extElem1 != null) {
        size += extElem1.mValue.Count;
      }

      buffer.EncodeSmallLength(size);
      if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
        extElem1.EncodeExtBits(buffer);
      }

      if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
        extElem1.Encode(buffer);
      }
    }
  } //end function encode

  //
  // XER Methods
  //
  public void DecodeDocument(System.Xml.XmlReader reader) {
    // Advances to the first node, which must be a start element; it is then decoded as the
    // enclosing element.
    reader.Read();
    if (!reader.IsStartElement())
      throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");

    Decode(reader, false);
  }

  /// <summary>
  /// With asGroup false the reader sits on the enclosing element, which is entered here and left at
  /// the end. With asGroup true the reader is already on the first field and the enclosing element
  /// is left to the caller.
  /// </summary>
  public void Decode(System.Xml.XmlReader reader, bool asGroup) {

    Init();

    string elemName = null;

    // An empty enclosing element has no fields, so it fails on the first required one.
    if (!asGroup && reader.IsEmptyElement)
      throw new asnlib.Asn1MissingRequiredException("dangerousGoodsType");
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement)
        throw new System.Xml.XmlException("tag expected");
    }


    // Each required field must be the next element with exactly its name. Any other name throws an
    // unexpected-element error, and reaching an end tag throws missing-required.
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      // The enumerated value is written as an empty child element whose name is the value, for
      // example <dangerousGoodsType><someName/></dangerousGoodsType>.
      if (elemName.Equals("dangerousGoodsType")) {
        if (reader.IsEmptyElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
        
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.Element)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");

        // The inner element's name is kept as the value. If that element is not empty, it must
        // close straight away with no content in between.
        string tag = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");

          if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
        }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        // After the inner element, the next node must be the field's own end tag; the Read below
        // moves past it.
        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

        reader.Read();

        // ParseValue turns the captured element name into the integer that ValueOf maps to an
        // instance.
        int _val = DangerousGoodsBasic.ParseValue(tag);
        dangerousGoodsType = DangerousGoodsBasic.ValueOf(_val);

        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");



      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("dangerousGoodsType");
    }


    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals("unNumber")) {

        unNumber = new asnlib.Asn1Integer();
        // Reads the element's text and moves past its end tag; the text is then parsed as an
        // integer and range-checked.
        string tmpString = reader.ReadElementContentAsString();
        unNumber.DecodeXER(tmpString, null);


        if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
          throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
        }

        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("unNumber");
    }


    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      // Booleans use the same empty-child form as the enumerated field:
      // <tunnelsRestricted><true/></tunnelsRestricted> captures tag "true", which is handed to
      // DecodeXER.
      if (elemName.Equals("elevatedTemperature")) {
        elevatedTemperature = new asnlib.Asn1Boolean();

        if (reader.IsEmptyElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.Element)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");

        string tag = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");

          if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
        }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

        reader.Read();
        elevatedTemperature.DecodeXER(tag, null);


        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("elevatedTemperature");
    }


    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals("tunnelsRestricted")) {
        tunnelsRestricted = new asnlib.Asn1Boolean();

        if (reader.IsEmptyElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.Element)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");

        string tag = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");

          if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
        }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

        reader.Read();
        tunnelsRestricted.DecodeXER(tag, null);


        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("tunnelsRestricted");
    }


    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals("limitedQuantity")) {
        limitedQuantity = new asnlib.Asn1Boolean();

        if (reader.IsEmptyElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.Element)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");

        string tag = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");

          if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
        }

        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

        reader.Read();
        limitedQuantity.DecodeXER(tag, null);


        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
    }
    else {
      throw new asnlib.Asn1MissingRequiredException("limitedQuantity");
    }


    // The optional fields are tried in declaration order, each only if the current element name
    // matches. A field that is out of order is not matched here and falls through to the extension
    // loop below.
    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals("emergencyActionCode")) {

        emergencyActionCode = new asnlib.Asn1IA5String();
        string tmpString = reader.ReadElementContentAsString();
        emergencyActionCode.DecodeXER(tmpString, null);


        if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
          throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
        }

        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        // elemName is refreshed only when another element follows. At an end tag it keeps the old
        // name, which does not match any later optional field.
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          elemName = reader.LocalName;
      }

      if (elemName.Equals("phoneNumber")) {

        phoneNumber = new PhoneNumber();
        // PhoneNumber reads its own element, including the start and end tags, since asGroup is
        // false.
        phoneNumber.Decode(reader, false);


        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          elemName = reader.LocalName;
      }

      if (elemName.Equals("companyName")) {

        companyName = new asnlib.Asn1UTF8String();
        string tmpString = reader.ReadElementContentAsString();
        companyName.DecodeXER(tmpString, null);


        if (companyName.Length < 1 || companyName.Length > 24) {
          throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
        }

        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");

        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          elemName = reader.LocalName;
      }
    }

  /* Decode any extensions */

    int i = 0;
    // Every remaining child element, known or not, is captured whole as character data into its
    // own numbered slot of extElem1, created on the first one.
    while (reader.NodeType == System.Xml.XmlNodeType.Element) {
      Com.Garlabex.Asn1.Runtime.Asn1OpenType dummy = new Com.Garlabex.Asn1.Runtime.Asn1OpenType();
    dummy.SetCharData(Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement(
      reader, false, false), 3);
    reader.MoveToContent();
    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
        reader.NodeType != System.Xml.XmlNodeType.EndElement)
      throw new System.Xml.XmlException("tag expected");

    if (extElem1 == null) extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
    extElem1.SetOpenType(dummy, i++);
    
    } //end extensions

    // Outside a group the enclosing element's end tag must come next; a leftover element throws,
    // and the Read steps past the end tag.
    if (!asGroup) {
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
      }

      reader.Read();
    }
  }

  /// <summary>
  /// Writes the fields as child elements in declaration order inside a wrapper element; optional
  /// fields are written only when not null, and extension data comes last.
  /// </summary>
  public override void Encode(asnlib.Asn1XerEncoder buffer, string elemName) {
    // A null element name falls back to the type name, so a top-level value always has a wrapper
    // tag.
    if (elemName == null) elemName = "DangerousGoodsExtended";

    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();


    buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);

    // Required fields are written without a null test.
    dangerousGoodsType.Encode(buffer, "dangerousGoodsType");

    buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);


    buffer.Context.EventDispatcher.StartElement("unNumber", -1);

    if (unNumber.mValue < 0 || unNumber.mValue > 9999) {
      throw new asnlib.Asn1ConsVioException("unNumber.mValue", unNumber.mValue);
    }
    unNumber.Encode(buffer, "unNumber");

    buffer.Context.EventDispatcher.EndElement("unNumber", -1);


    buffer.Context.EventDispatcher.StartElement("elevatedTemperature", -1);

    elevatedTemperature.Encode(buffer, "elevatedTemperature");

    buffer.Context.EventDispatcher.EndElement("elevatedTemperature", -1);


    buffer.Context.EventDispatcher.StartElement("tunnelsRestricted", -1);

    tunnelsRestricted.Encode(buffer, "tunnelsRestricted");

    buffer.Context.EventDispatcher.EndElement("tunnelsRestricted", -1);


    buffer.Context.EventDispatcher.StartElement("limitedQuantity", -1);

    limitedQuantity.Encode(buffer, "limitedQuantity");

    buffer.Context.EventDispatcher.EndElement("limitedQuantity", -1);


    if (emergencyActionCode != null) {

      buffer.Context.EventDispatcher.StartElement("emergencyActionCode", -1);

      // The length is checked after the start event but before any XML for this field is written.
      if (emergencyActionCode.Length < 1 || emergencyActionCode.Length > 24) {
        throw new asnlib.Asn1ConsVioException("emergencyActionCode.Length", emergencyActionCode.Length);
      }
      emergencyActionCode.Encode(buffer, "emergencyActionCode");

      buffer.Context.EventDispatcher.EndElement("emergencyActionCode", -1);

    }

    if (phoneNumber != null) {

      buffer.Context.EventDispatcher.StartElement("phoneNumber", -1);

      phoneNumber.Encode(buffer, "phoneNumber");

      buffer.Context.EventDispatcher.EndElement("phoneNumber", -1);

    }

    if (companyName != null) {

      buffer.Context.EventDispatcher.StartElement("companyName", -1);

      if (companyName.Length < 1 || companyName.Length > 24) {
        throw new asnlib.Asn1ConsVioException("companyName.Length", companyName.Length);
      }
      companyName.Encode(buffer, "companyName");

      buffer.Context.EventDispatcher.EndElement("companyName", -1);

    }

    if (extElem1 != null) {
      // Extension data writes its own elements, with no wrapper name from this method.
      extElem1.Encode(buffer);
    }
    buffer.DecrLevel();
    // The end tag uses the same name as the start tag, including the type-name default.
    buffer.EncodeEndElement(elemName);
  }//end function Encode

  /// <summary>
  /// Prints each non-null field on its own line at one indent level deeper than the opening line,
  /// and closes with a brace at the original level; null fields print nothing.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (dangerousGoodsType != null)
      dangerousGoodsType.Print(_out, "dangerousGoodsType", _level + 1);
    if (unNumber != null)
      unNumber.Print(_out, "unNumber", _level + 1);
    if (elevatedTemperature != null)
      elevatedTemperature.Print(_out, "elevatedTemperature", _level + 1);
    if (tunnelsRestricted != null)
      tunnelsRestricted.Print(_out, "tunnelsRestricted", _level + 1);
    if (limitedQuantity != null)
      limitedQuantity.Print(_out, "limitedQuantity", _level + 1);
    if (emergencyActionCode != null)
      emergencyActionCode.Print(_out, "emergencyActionCode", _level + 1);
    if (phoneNumber != null)
      phoneNumber.Print(_out, "phoneNumber", _level + 1);
    if (companyName != null)
      companyName.Print(_out, "companyName", _level + 1);
    if (extElem1 != null) {
        string s = extElem1.AsnTypeName;
        // The extension's type name is shown in parentheses only when it is non-empty; otherwise
        // the label is just extElem1.
        if (s != null && s.Equals("")==false) {
            s = " (" + s + ")";
        }
        else { 
            s = ""; 
        }
        extElem1.Print(_out, "extElem1" + s, _level + 1);
    }
    Indent(_out, _level); _out.WriteLine("}");
  }
};

}; // namespace braroro.elvovia.its.etsi.ts
