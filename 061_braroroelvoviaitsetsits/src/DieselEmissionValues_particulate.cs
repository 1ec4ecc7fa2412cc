namespace braroro.elvovia.its.etsi.ts {

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;


/**
 * This class contains the ASN.1 type definition for the
 * "DieselEmissionValues-particulate" and provides methods to encode/decode/print the
 * ASN.1 value using Packed Encoding Rules (PER) or Basic Encoding Rules (BER).
 */
public class DieselEmissionValues_particulate : Asn1Seq, Asn1XerDecodeMethod {
  public UnitType unitType;
  public Asn1Integer value_;



  public string AsnTypeName { get { return "SEQUENCE"; } }

  /// <summary>
  /// Sets the runtime key and licence location once, before any instance is used.
  /// </summary>
  static DieselEmissionValues_particulate() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
  }

  /**
   * Default constructor
   */
  public DieselEmissionValues_particulate() {
    Init();
  }

  /**
   * Constructor that takes component(s) as input.
   */
  public DieselEmissionValues_particulate (
    UnitType unitType_,
    Asn1Integer value__
  ) {
    this.unitType = unitType_;
    this.value_ = value__;
  }

  public DieselEmissionValues_particulate (
      UnitType unitType_,
      long value__
    ) {
      this.unitType = unitType_;
      this.value_ = new Asn1Integer(value__);
    }

  /// <summary>
  /// Both members start null so that decoders can detect missing required members.
  /// </summary>
  public void Init() {
    unitType = null;
    value_ = null;
  }

  /// <summary>
  /// Two instances are equal when both members are equal or both are null.
  /// </summary>
  public override bool Equals(object obj) {
    if (this == obj) {
      return true;
    }
    if (!(obj is DieselEmissionValues_particulate)) {
      return false;
    }
    DieselEmissionValues_particulate other = (DieselEmissionValues_particulate)obj;
    if (unitType == null) {
      if (other.unitType != null) {
        return false;
      }
    }
    else if (!unitType.Equals(other.unitType)) {
      return false;
    }
    if (value_ == null) {
      if (other.value_ != null) {
        return false;
      }
    }
    else if (!value_.Equals(other.value_)) {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Combines the member hashes in the same order Equals compares them, skipping null members.
  /// </summary>
  public override int GetHashCode() {
    int hashCode = 1;
    if (unitType != null) {
      hashCode = 31 * hashCode + unitType.GetHashCode();
    }
    if (value_ != null) {
      hashCode = 31 * hashCode + value_.GetHashCode();
    }
    return hashCode;
  }

  public override int GetElementCount() { return 2; }
  /// <summary>
  /// Index 0 is unitType and index 1 is value; any other index yields null.
  /// </summary>
  public override object GetElementValue(int index) {
    switch (index) {
      case 0: return this.unitType;
      case 1: return this.value_;
    }
    return null;
  }
  public override string GetElementName(int index) {
    switch (index) {
      case 0: return "unitType";
      // The external member name is value; the field is named value_ only because value is a C#
      // keyword inside property setters.
      case 1: return "value";
    }
    return null;
  }


  /**
   * This method decodes the ASN.1 type from the Basic Encoding Rules (BER)
   * encoding in the input buffer as per the encoding rules specified in ITU-T
   * Rec. X.690.
   */
  public override void Decode (Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength)
  {
    int implicitAllLength =
!explicitTagging ? implicitLength : MatchTag (buffer, Asn1Tag.SEQUENCE);

    Init();
    Asn1BerDecodeContext classContext = new Asn1BerDecodeContext (buffer, implicitAllLength);
    IntHolder allLength = new IntHolder();

    // Decode unitType
    if (classContext.MatchElemTag ((short)128, 0, 0, allLength, true)) {
      // Byte count before the element, used to measure how much the element consumed.
      int length = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("unitType", -1);
      int enumValue = buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, (int) allLength.mValue);
      this.unitType = UnitType.ValueOf (enumValue);
      buffer.Context.EventDispatcher.EndElement ("unitType", -1);
      // Bytes actually consumed must equal the length in the element header, except when the
      // header gave an indefinite length.
      if (buffer.ByteCount - length != allLength.mValue && allLength.mValue != Asn1Type.INDEFINITE_LENGTH) {
        throw new Asn1InvalidLengthException();
      }
    }
    else {
      throw new Asn1MissingRequiredException (buffer);
    }

    // Decode value
    if (classContext.MatchElemTag ((short)128, 0, 1, allLength, true)) {
      int length = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("value_", -1);
      this.value_ = new Asn1Integer ();
      this.value_.Decode (buffer, false, (int) allLength.mValue);
      // Same 0 to 32767 range as on encode, checked right after decoding so an out-of-range value
      // never survives a decode.
      if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
        throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
      }
      buffer.Context.EventDispatcher.EndElement ("value_", -1);
      if (buffer.ByteCount - length != allLength.mValue && allLength.mValue != Asn1Type.INDEFINITE_LENGTH) {
        throw new Asn1InvalidLengthException();
      }
    }
    else {
      throw new Asn1MissingRequiredException (buffer);
    }

    // With explicit tagging and an indefinite outer length, the contents end with an
    // end-of-contents marker that must be consumed here.
    if (explicitTagging && implicitAllLength == Asn1Type.INDEFINITE_LENGTH) {
      MatchTag (buffer, Asn1Tag.EOC);
    }
  }

  /**
   * This method encodes the ASN.1 type into the Basic Encoding Rules (BER)
   * encoding as per the encoding rules specified in ITU-T
   * Rec. X.690 and writes it to the output stream
   * <code> Asn1BerEncodeBuffer </code>.
   */
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    int size = 0;

    // BER is written back to front, so the last field (value) goes first and its tag is put ahead
    // of its content once the content length is known.
    buffer.Context.EventDispatcher.StartElement ("value_", -1);
    // The allowed range is 0 to 32767 inclusive; for example 32768 or -1 is rejected before any
    // bytes are written.
    if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
      throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
    }
    int encodedLength = this.value_.Encode (buffer, false);
      size += buffer.EncodeTagAndLength ((short)128, (short)0, 1, encodedLength);
      size += encodedLength;
    buffer.Context.EventDispatcher.EndElement ("value_", -1);

    // unitType is encoded after value so that it ends up first in the output, matching the order
    // the BER decoder expects.
    buffer.Context.EventDispatcher.StartElement ("unitType", -1);
    encodedLength = this.unitType.Encode (buffer, false);
      size += buffer.EncodeTagAndLength ((short)128, (short)0, 0, encodedLength);
      size += encodedLength;
    buffer.Context.EventDispatcher.EndElement ("unitType", -1);

    // The outer SEQUENCE tag wraps everything written so far, so it must come last; size then
    // counts the contents plus this tag and length.
    if (explicitTagging) {
      size += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, size);
    }

    return size;
  }

  /**
   * This method decodes the ASN.1 type from the JSON
   * encoding rules in the input buffer.
   */
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    Init();
    // Tracks which members have already been seen so a repeated key raises a duplicate error;
    // index 0 is unitType and index 1 is value.
    bool[] aChoiceVisited = new bool [2];


    buffer.ReadCharacter ((char) '{');
    // An empty object skips the loop and falls through to the missing-required checks below.
    if (buffer.NextCharacterIsNot ((char) '}')) {
      for (;;) {
        String tokenStr = buffer.ReadString();
        buffer.ReadCharacter ((char) ':');
      if (tokenStr.Equals ("unitType")) {
        if (aChoiceVisited[0]) {
          throw new Asn1SetDuplicateException ("unitType");
        }
        aChoiceVisited[0] = true;
        this.unitType = UnitType.ValueOf (UnitType.ParseJSONValue (buffer.ReadString()));
      }
      else if (tokenStr.Equals ("value")) {
        if (aChoiceVisited[1]) {
          throw new Asn1SetDuplicateException ("value");
        }
        aChoiceVisited[1] = true;
        this.value_ = new Asn1Integer();
        this.value_.Decode (buffer);
        if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
          throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
        }
      }
        else {
          throw new Asn1Exception ("unexpected elem: " + tokenStr);
        }

        if (!buffer.NextCharacterIs ((char) ',')) {
          break;
        }
        buffer.ReadCharacter ((char) ',');
      }
    }
    buffer.ReadCharacter ((char) '}');

    // JSON members may come in any order, so presence of both required members is only checked
    // after the whole object is read.
    if (unitType == null) {
        throw new Asn1MissingRequiredException ("unitType");
    }
    if (value_ == null) {
        throw new Asn1MissingRequiredException ("value");
    }
  }

  /**
   * This method encodes the ASN.1 type into the JSON encoding
   * format and writes it to the output stream.
   */
  public override void Encode (Asn1JsonOutputStream outstream)
  {
    outstream.Write ((char) '{');
    outstream.IncrLevel();
    outstream.Indent();

    // Each member is checked for null before its key is written, so a missing member raises an
    // error.
    if (unitType == null) {
      throw new Asn1MissingRequiredException ("unitType");
    }
    outstream.Write ('\"');
    outstream.Write ("unitType");
    outstream.Write ("\":");
    unitType.Encode (outstream);

    if (value_ == null) {
      throw new Asn1MissingRequiredException ("value");
    }
    outstream.Write ((char) ',');
    outstream.Indent();
    outstream.Write ('\"');
    outstream.Write ("value");
    outstream.Write ("\":");
    if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
      throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
    }
    this.value_.Encode (outstream);

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write ((char) '}');

  }

  /**
   * This method decodes the ASN.1 type from the Packed Encoding Rules (PER)
   * encoding in the input buffer as per the encoding rules specified in ITU-T
   * Rec. X.691.
   */
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    Init();

    buffer.Context.EventDispatcher.StartElement ("unitType", -1);
    // PER has no tags, so fields are read strictly in declaration order: unitType first, then
    // value.
    int _unitType = UnitType.DecodeEnumValue (buffer);
    this.unitType = UnitType.ValueOf (_unitType);
    buffer.Context.EventDispatcher.EndElement ("unitType", -1);

    buffer.Context.EventDispatcher.StartElement ("value_", -1);
    this.value_ = new Asn1Integer ();
    // PER decodes value as a constrained whole number in 0 to 32767, so the range is enforced by
    // the decode itself and needs no separate check.
    this.value_.Decode (buffer, 0, 32767L);
    buffer.Context.EventDispatcher.EndElement ("value_", -1);

  }
  /**
   * This method encodes the ASN.1 type into the Packed Encoding Rules (PER)
   * encoding as per the encoding rules specified in ITU-T
   * Rec. X.691 and writes it to the output stream
   * <code> Asn1PerEncodeBuffer </code>.
   */
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // Both members are required; a null member raises an error rather than being skipped.
    if (unitType != null)
    {
      buffer.Context.EventDispatcher.StartElement ("unitType", -1);
      this.unitType.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("unitType", -1);
    }
    else
    {
      throw new Asn1MissingRequiredException ("unitType");
    }
    if (value_ != null)
    {
      buffer.Context.EventDispatcher.StartElement ("value_", -1);
      // The bounds given here must match those on decode or the two sides will disagree on the bit
      // width of the field.
      this.value_.Encode (buffer, 0, 32767L);
      buffer.Context.EventDispatcher.EndElement ("value_", -1);
    }
    else
    {
      throw new Asn1MissingRequiredException ("value_");
    }
  }

  /**
   * This method decodes the ASN.1 type from the XML Encoding Rules (XER)
   * format defined in ITU-T Rec. X.693.
   */
  public void DecodeDocument (XmlReader reader)
  {
    // Moves onto the first node, which must be the outer start element.
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception ("start tag expected");
    }

    Decode (reader, false);
  }

  /**
   * This method decodes the ASN.1 type from the XML Encoding Rules (XER)
   * format defined in ITU-T Rec. X.693.
   * @param {XmlReader} reader - XML input source
   * @param {bool} asGroup - flag indicating whether to consume the
   *        expected start/end tags.
   */
  public void Decode (XmlReader reader, bool asGroup)
  {
    Init();
    // An empty outer element cannot hold the required unitType.
    if (!asGroup && reader.IsEmptyElement) {
      {
        throw new Asn1MissingRequiredException ("unitType");
      }
    }
    String localName = null;
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    }
    if (reader.NodeType == XmlNodeType.Element) {
      localName = reader.LocalName;
      // unitType is written in XER as an empty child element whose name is the enumeration item,
      // for example <unitType><X/></unitType>, so the item name is taken from the inner tag.
      if (localName.Equals ("unitType")) {
        if (reader.IsEmptyElement) {
          throw new Asn1Exception ("unexpected empty element");
        }
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType != XmlNodeType.Element) {
          throw new Asn1Exception ("empty element content");
        }
        String tokenStr = reader.LocalName;
        // The inner item element may be written either as <X/> or as <X></X>; the second form must
        // have no content.
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType != XmlNodeType.EndElement) {
            throw new Asn1Exception ("non-empty element content");
          }
        }
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception ("end of element content expected");
        }
        reader.Read();

        // The enumeration is resolved only after the surrounding tags have been fully consumed.
        int _unitType = UnitType.ParseValue (tokenStr);
        this.unitType = UnitType.ValueOf (_unitType);

        reader.MoveToContent();

        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (localName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("unitType");
    }

    if (reader.NodeType == XmlNodeType.Element) {
      localName = reader.LocalName;
      if (localName.Equals ("value")) {
        this.value_ = new Asn1Integer ();
        String tokenStr;

        // Reads the text and moves past the value end tag in one call.
        tokenStr = reader.ReadElementContentAsString();
        this.value_.DecodeXER (tokenStr, null);
        // Same 0 to 32767 range as the other decoders.
        if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
          throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
        }
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (localName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("value");
    }
    // When not decoding as a group, any further child element is an error, and the closing tag of
    // the outer element is consumed.
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) {
        throw new Asn1XmlUnexpElemExc (reader.LocalName);
      }
      reader.Read();
    }
  }

  /**
   * This method encodes the ASN.1 type into the XML Encoding Rules (XER)
   * format defined in ITU-T Rec. X.693.
   */
  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {
    // Falls back to the element name SEQUENCE when the caller gives none.
    if (elemName == null) {
      elemName = "SEQUENCE";
    }
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement ("unitType", -1);
    this.unitType.Encode (buffer, "unitType");
    buffer.Context.EventDispatcher.EndElement ("unitType", -1);

    buffer.Context.EventDispatcher.StartElement ("value_", -1);
    if ((this.value_.mValue < 0) || (this.value_.mValue > 32767L)) {
      throw new Asn1ConsVioException ("value_.mValue", this.value_.mValue);
    }
    this.value_.Encode (buffer, "value");
    buffer.Context.EventDispatcher.EndElement ("value_", -1);

    buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  }

  /**
   * This method prints the contents of the decoded ASN.1 value in ASN.1 syntax.
   */

  public override void Print (TextWriter _out, String _varName, int _level)
  {
    Indent (_out, _level);
    // Null members are left out of the printed output.
    _out.WriteLine (_varName + " {");
    if (unitType != null) {
      this.unitType.Print (_out, "unitType", _level + 1);
    }

    if (value_ != null) {
      this.value_.Print (_out, "value_", _level + 1);
    }

    Indent (_out, _level);
    _out.WriteLine ("}");
  }
}

} // namespace braroro.elvovia.its.etsi.ts
