/*
 * Holds three ASN.1 value types and converts each between objects and BER, JSON, PER and XER
 * encodings. EnergyStorageType is a bit string kept at seven named bits. EngineCharacteristics is
 * an integer limited to 0 through 255. EnvironmentalCharacteristics is a sequence of two required
 * enumerated fields. The two simple types check their constraint before handing an encode to the
 * Asn1 runtime base class, and after the base class has decoded; under PER the bounds go into the
 * base call instead. XML input enters through DecodeDocument, which finds the first start tag and
 * passes control to Decode(XmlReader, bool).
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// The named bits occupy positions 0 to 6, so a legal value has exactly seven bits. The BER, JSON
/// and XER paths enforce this themselves: they clear bit 6 when fewer bits are present and throw
/// Asn1ConsVioException when there are more. PER passes 7 as both size bounds instead.
/// </summary>
public class EnergyStorageType : Asn1BitString, Asn1XerDecodeMethod {
  public static readonly int hydrogenStorage = 0;
  public static readonly int electricEnergyStorage = 1;
  public static readonly int liquidPropaneGas = 2;
  public static readonly int compressedNaturalGas = 3;
  public static readonly int diesel = 4;
  public static readonly int gasoline = 5;
  public static readonly int ammonia = 6;

  public string AsnTypeName { get { return "EnergyStorageType"; } }

  /// <summary>
  /// Runs once before the type is first used and passes _ITS_ContainerValues._rtkey and
  /// _licLocation to the Asn1Type setters; each instance constructor repeats the same two calls.
  /// </summary>
  static EnergyStorageType() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public EnergyStorageType () {
    // One byte of storage holds all seven named bits.
    mValue = new byte[1];
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  /// <summary>
  /// Treats every bit of the array as significant: a one-byte array gives a length of 8 bits.
  /// </summary>
  public EnergyStorageType (byte[] data) : this(data.Length * 8, data) {
  }

  public EnergyStorageType (int numbits_, byte[] data) : 
    base(numbits_, data) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public EnergyStorageType (bool[] bitValues) : base (bitValues) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public EnergyStorageType (String value_) : base(value_) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public EnergyStorageType (BitArray bitArray) : base(bitArray) {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  /// <summary>
  /// Lets the base class read the bits, then applies the length rule. A 5-bit value gets Set(6,
  /// false), which clears the ammonia position, while an 8-bit value is rejected.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
  int implicitLength) {
    base.Decode(buffer, explicitTagging, implicitLength);
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
  }

  public override int Encode(Asn1BerEncodeBuffer buffer, 
                      bool explicitTagging) {
    // The same length rule as decoding is checked before base.Encode, so a value that is too long
    // makes this call throw without writing anything.
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
    return base.Encode(buffer, explicitTagging);
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    // DecodeString is given 7 as the expected bit count, and the length rule is still applied to
    // whatever it produced.
    base.DecodeString(buffer, 7);
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
    base.EncodeAsString(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // No separate check is needed here, because 7 is passed as both the lower and the upper size
    // bound.
    base.Decode(buffer, 7, 7);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    base.Encode(buffer, 7, 7);
  }

  /// <summary>
  /// Advances the reader once and requires a start element. XmlReader.IsStartElement first moves
  /// past whitespace, comments and an XML declaration, so these may come before the root.
  /// </summary>
  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // Reads the element's text content, which leaves the reader after the end tag, then parses
    // that text through DecodeXER; asGroup plays no part for this type.
    String dummy = reader.ReadElementContentAsString();
    DecodeXER(dummy, null);
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
  }

  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    // A null element name defaults to the type name.
    if (elemName == null)
      elemName = "EnergyStorageType";
    if (Length < 7) {
      Set(6 /*ammonia*/, false);
    }
    else if (Length > 7) {
      throw new Asn1ConsVioException("Length", Length);
    }
    base.Encode(buffer, elemName);
  }
} // EnergyStorageType

/// <summary>
/// An integer constrained to 0..255. The named constants 0 to 9 are values it may hold, but any
/// value in that range is accepted.
/// </summary>
public class EngineCharacteristics : Asn1Integer, Asn1XerDecodeMethod {
  public const int noEntry = 0;

  public const int noEngine = 1;

  public const int petrolUnleaded = 2;

  public const int petrolLeaded = 3;

  public const int diesel = 4;

  public const int lPG = 5;

  public const int battery = 6;

  public const int solar = 7;

  public const int hybrid = 8;

  public const int hydrogen = 9;

  public string AsnTypeName { get { return "EngineCharacteristics"; } }

  static EngineCharacteristics() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
  }

  public EngineCharacteristics () {
  }

  public EngineCharacteristics (long value_) : 
    base(value_) {
  }

  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
  int implicitLength) {
    base.Decode(buffer, explicitTagging, implicitLength);
    // The range is checked after the base decode, so a decoded 300 is already stored in mValue
    // when the exception is thrown.
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
  }

  public override int Encode(Asn1BerEncodeBuffer buffer, 
                      bool explicitTagging) {
    // Checked before encoding, so -1 or 256 produce no output.
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
    return base.Encode(buffer, explicitTagging);
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The bounds 0 and 255 go to the base PER routine instead of a separate check; that range
    // spans 256 values.
    base.Decode(buffer, 0, 255);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    base.Encode(buffer, 0, 255);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    String dummy = reader.ReadElementContentAsString();
    DecodeXER(dummy, null);
    // The same text-content read as the bit string, followed by the range check.
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
  }

  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (mValue < 0 || mValue > 255) {
      throw new Asn1ConsVioException("mValue", mValue);
    }
    base.Encode(buffer, elemName);
  }
} // EngineCharacteristics

/// <summary>
/// A sequence of two required enumerated fields, euroValue and copValue, where null means not set.
/// The JSON and PER encoders throw Asn1MissingRequiredException when a field is null.
/// </summary>
public class EnvironmentalCharacteristics : Asn1Seq, Asn1XerDecodeMethod {
  public EuroValue euroValue;

  public CopValue copValue;

  public string AsnTypeName { get { return "EnvironmentalCharacteristics"; } }

  static EnvironmentalCharacteristics() {
    Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
    Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
  }

  /// <summary>
  /// Clears both fields through Init. The two-argument constructor assigns the fields directly and
  /// leaves null checks to the encoders.
  /// </summary>
  public EnvironmentalCharacteristics () {
    Init();
  }

  public EnvironmentalCharacteristics (
          EuroValue euroValue_, 
          CopValue copValue_) {
    euroValue = euroValue_;
    copValue = copValue_;
  }

  /// <summary>
  /// Called at the start of every Decode, so a value left over from an earlier decode is discarded
  /// first.
  /// </summary>
  public void Init() {
    euroValue = null;
    copValue = null;
  }

  public override bool Equals (Object obj) {
    // Two instances are equal when each field is null in both or equal by that field's Equals; the
    // reference check returns early for self-comparison.
    if (this == obj) return true;
    if (!(obj is EnvironmentalCharacteristics)) return false;
    EnvironmentalCharacteristics cmp = 
                            (EnvironmentalCharacteristics) obj;
    if (euroValue == null) {
      if (cmp.euroValue != null) return false;
    }
    else if (!euroValue.Equals(cmp.euroValue)) return false;
    if (copValue == null) {
      if (cmp.copValue != null) return false;
    }
    else if (!copValue.Equals(cmp.copValue)) return false;
    return true;
  }

  public override int GetHashCode () {
    // Starts at 1 and folds in each non-null field with a factor of 31. With field hashes 3 and 5,
    // the result is 31*(31*1+3)+5 = 1059. A null field is skipped rather than mixed in as zero.
    int hashCode = 1;
    if (euroValue != null) 
      hashCode = 31 * hashCode + euroValue.GetHashCode();
    if (copValue != null) 
      hashCode = 31 * hashCode + copValue.GetHashCode();
    return hashCode;
  }

  public override int GetElementCount() {
    return 2;
  }

  /// <summary>
  /// Index 0 is euroValue and index 1 is copValue, matching GetElementName; any other index gives
  /// null.
  /// </summary>
  public override Object GetElementValue (int index) {
    switch (index) {
      case  0:
        return this.euroValue;

      case  1:
        return this.copValue;

      default:
        return null;
    }
  }

  public override String GetElementName(int index) {
    switch (index) {
      case  0:
        return "euroValue";

      case  1:
        return "copValue";

      default:
        return null;
    }
  }

  public override void Decode (Asn1BerDecodeBuffer buffer,
                        bool explicitTagging, int implicitLength)
  {
    // With explicit tagging, MatchTag consumes the SEQUENCE header and yields the content length.
    // Otherwise the caller has already read the header and passes implicitLength.
    int limit = explicitTagging ? 
             MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
    Init();
    Asn1BerDecodeContext context = 
                 new Asn1BerDecodeContext(buffer, limit);
    IntHolder len = new IntHolder();
    // Elements must come in order with class 128 (context-specific), primitive form, and tag
    // number 0 for euroValue, then 1 for copValue. A missing or out-of-order element throws
    // Asn1MissingRequiredException.
    if (context.MatchElemTag ((short)128, (short)0,  0, len, true)) {
      int start = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("euroValue", -1);
      int val = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, len.mValue);
      euroValue = EuroValue.ValueOf(val);
      buffer.Context.EventDispatcher.EndElement("euroValue", -1);
      // The bytes consumed must equal the element's declared length, unless that length is
      // indefinite.
      if ((buffer.ByteCount - start) != len.mValue && 
                                   len.mValue != Asn1Type.INDEFINITE_LENGTH) {
        throw new Asn1InvalidLengthException();
      }
    }
    else {
      throw new Asn1MissingRequiredException(buffer);
    }
    if (context.MatchElemTag ((short)128, (short)0,  1, len, true)) {
      int start = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("copValue", -1);
      int val = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, len.mValue);
      copValue = CopValue.ValueOf(val);
      buffer.Context.EventDispatcher.EndElement("copValue", -1);
      if ((buffer.ByteCount - start) != len.mValue && 
                                   len.mValue != Asn1Type.INDEFINITE_LENGTH) {
        throw new Asn1InvalidLengthException();
      }
    }
    else {
      throw new Asn1MissingRequiredException(buffer);
    }
    // An explicitly tagged sequence of indefinite length ends with an end-of-contents marker,
    // which is consumed here.
    if (explicitTagging && limit == Asn1Type.INDEFINITE_LENGTH) {
      Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    }
  }

  public override int Encode (Asn1BerEncodeBuffer buffer, 
                       bool explicitTagging)
  {
    // Fields are written in the reverse of decode order. First comes copValue's content, then its
    // [1] tag and length, then euroValue with [0], and the SEQUENCE header last. Decode expects
    // [0] first, so the buffer lays out bytes from the end toward the front, and each length is
    // known before its tag is written.
    int encodedLength = 0;

    buffer.Context.EventDispatcher.StartElement("copValue", -1);
    int len = copValue.Encode(buffer, false);
    encodedLength += buffer.EncodeTagAndLength ((short)128, (short)0,  1, len);
    // The running total becomes the SEQUENCE length. For example, two elements of 3 bytes each
    // give 6, and the header bytes are added on top of that.
    encodedLength += len;
    buffer.Context.EventDispatcher.EndElement("copValue", -1);
    buffer.Context.EventDispatcher.StartElement("euroValue", -1);
    len = euroValue.Encode(buffer, false);
    encodedLength += buffer.EncodeTagAndLength ((short)128, (short)0,  0, len);
    encodedLength += len;
    buffer.Context.EventDispatcher.EndElement("euroValue", -1);
    if (explicitTagging) {
      encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
    }
    return encodedLength;
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    Init();
    // bitVal records which members have been seen. Members may therefore come in either order, but
    // a repeated one raises Asn1SetDuplicateException.
    bool[] bitVal = new bool[2];
    buffer.ReadCharacter('{');
    // An empty object skips the loop and then fails the required-field checks after the closing
    // brace.
    if (buffer.NextCharacterIsNot('}')) {
      for (;;) {
        String localElemName_ = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (localElemName_.Equals("euroValue")) {
          if (bitVal[0]) {
            throw new Asn1SetDuplicateException("euroValue");

          }
          bitVal[0] = true;
          euroValue = EuroValue.ValueOf(EuroValue.ParseJSONValue(buffer.ReadString()));
        }
        else if (localElemName_.Equals("copValue")) {
          if (bitVal[1]) {
            throw new Asn1SetDuplicateException("copValue");

          }
          bitVal[1] = true;
          copValue = CopValue.ValueOf(CopValue.ParseJSONValue(buffer.ReadString()));
        }
        else {
          throw new Asn1Exception("unexpected elem: " + localElemName_);
        }
        // A comma means another member follows; anything else ends the loop and must be the
        // closing brace.
        if (buffer.NextCharacterIs(',')) {
          buffer.ReadCharacter(',');
        } else break;
      }
    }
    buffer.ReadCharacter('}');
    if (euroValue == null) {
      throw new Asn1MissingRequiredException("euroValue");
    }
    if (copValue == null) {
      throw new Asn1MissingRequiredException("copValue");
    }
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    // Writes euroValue first and copValue second, separated by a comma, with IncrLevel and
    // DecrLevel around them to control indentation.
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();
    if (euroValue == null) {
      throw new Asn1MissingRequiredException("euroValue");
    }
    outstream.Write('"');
    outstream.Write("euroValue");
    outstream.Write("\":");
    euroValue.Encode(outstream);
    if (copValue == null) {
      throw new Asn1MissingRequiredException("copValue");
    }
    outstream.Write(',');
    outstream.Indent();
    outstream.Write('"');
    outstream.Write("copValue");
    outstream.Write("\":");
    copValue.Encode(outstream);
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  /// <summary>
  /// No presence bits are read for this sequence. Both enumerated values are read back to back in
  /// field order, and Encode writes them in the same order.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    Init();
    buffer.Context.EventDispatcher.StartElement("euroValue", -1);
    int val = EuroValue.DecodeEnumValue(buffer);
    euroValue = EuroValue.ValueOf(val);
    buffer.Context.EventDispatcher.EndElement("euroValue", -1);
    buffer.Context.EventDispatcher.StartElement("copValue", -1);
    val = CopValue.DecodeEnumValue(buffer);
    copValue = CopValue.ValueOf(val);
    buffer.Context.EventDispatcher.EndElement("copValue", -1);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Both fields must be set; a null one throws before anything is written for it.
    if (euroValue != null) {
      buffer.Context.EventDispatcher.StartElement("euroValue", -1);
      euroValue.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("euroValue", -1);
    }
    else {
      throw new Asn1MissingRequiredException("euroValue");
    }
    if (copValue != null) {
      buffer.Context.EventDispatcher.StartElement("copValue", -1);
      copValue.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("copValue", -1);
    }
    else {
      throw new Asn1MissingRequiredException("copValue");
    }
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }

  /// <summary>
  /// Expects each field as an element wrapping one empty child whose local name is the enumeration
  /// identifier, as in &lt;euroValue&gt;&lt;x/&gt;&lt;/euroValue&gt;. That name goes through
  /// ParseValue and then ValueOf. With asGroup false, the reader starts on the outer element and
  /// this method reads past its end tag. With asGroup true, it starts on the first field and leaves
  /// the outer element to the caller.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    Init();

    // An empty outer element with asGroup false holds no fields, so it is reported as a missing
    // euroValue.
    if (asGroup || !reader.IsEmptyElement) {
      System.String localName_;
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException("tag expected");
        }
      }
      if (reader.NodeType == XmlNodeType.Element) {
        localName_ = reader.LocalName;
        if (localName_.Equals("euroValue")) {
          if (reader.IsEmptyElement) {
            throw new Asn1Exception("unexpected empty element");
          }
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          if (reader.NodeType != XmlNodeType.Element) {
            throw new Asn1Exception("empty element content");
          }
          String dummy = reader.LocalName;
          // A child written with separate start and end tags must have nothing between them.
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
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          // After the empty child, the next node must be the field's own end tag.
          if (reader.NodeType != XmlNodeType.EndElement) {
            throw new Asn1Exception("end of element content expected");
          }
          reader.Read();
          int val = EuroValue.ParseValue(dummy);
          euroValue = EuroValue.ValueOf(val);
          // After euroValue's end tag, the reader moves to the next element or end tag, which the
          // copValue block then inspects.
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
        }
        else {
          throw new Asn1XmlUnexpElemExc(localName_);
        }
      }
      else {
        throw new Asn1MissingRequiredException("euroValue");
      }
      if (reader.NodeType == XmlNodeType.Element) {
        localName_ = reader.LocalName;
        if (localName_.Equals("copValue")) {
          if (reader.IsEmptyElement) {
            throw new Asn1Exception("unexpected empty element");
          }
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          if (reader.NodeType != XmlNodeType.Element) {
            throw new Asn1Exception("empty element content");
          }
          String dummy = reader.LocalName;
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
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          if (reader.NodeType != XmlNodeType.EndElement) {
            throw new Asn1Exception("end of element content expected");
          }
          reader.Read();
          int val = CopValue.ParseValue(dummy);
          copValue = CopValue.ValueOf(val);
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
        }
        else {
          throw new Asn1XmlUnexpElemExc(localName_);
        }
      }
      else {
        throw new Asn1MissingRequiredException("copValue");
      }
      // Anything other than the outer end tag here would be a third element and is rejected; Read
      // then steps past that end tag.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    }
    else {
      throw new Asn1MissingRequiredException("euroValue");
    }
  }

  /// <summary>
  /// Writes both fields as named child elements inside the outer element. The casts require the
  /// encoder to be an Asn1XmlXerEncoder; any other encoder raises InvalidCastException.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null)
      elemName = "EnvironmentalCharacteristics";
    buffer.EncodeStartElement(elemName);
    ((Asn1XmlXerEncoder) buffer).IncrLevel();
    buffer.Context.EventDispatcher.StartElement("euroValue", -1);
    euroValue.Encode(buffer, "euroValue");
    buffer.Context.EventDispatcher.EndElement("euroValue", -1);
    buffer.Context.EventDispatcher.StartElement("copValue", -1);
    copValue.Encode(buffer, "copValue");
    buffer.Context.EventDispatcher.EndElement("copValue", -1);
    ((Asn1XmlXerEncoder) buffer).DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Null fields are left out, so an unset value prints only its name and braces.
  /// </summary>
  public override void Print(TextWriter _out, String _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (euroValue != null) {
      euroValue.Print(_out, "euroValue", _level + 1);
    }
    if (copValue != null) {
      copValue.Print(_out, "copValue", _level + 1);
    }
    Indent(_out, _level);
    _out.WriteLine("}");
  }
} // EnvironmentalCharacteristics
} // braroro.elvovia.its.etsi.ts
