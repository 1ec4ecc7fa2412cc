/*
 * Holds one value of an extensible ASN.1 enumeration with four root values (0 to 3) and converts
 * it to and from PER bits, JSON text and XML. Each root value has one shared instance, which
 * ValueOf hands out; numbers beyond the root get fresh instances. The nested Decoder turns a PER
 * index or a value name into a number and passes it to ValueOf. PER encoding writes an extension
 * bit, then either a root index or an offset past the four root values; JSON and XML use the
 * value's name.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class RTCM_Revision : Asn1Enumerated {
  /// <summary>
  /// Returns the shared root instance for 0; the next three accessors do the same for 1, 2 and 3.
  /// </summary>
  public static RTCM_Revision unknown() {
    return _unknown;
  }
  public static RTCM_Revision rtcmRev2() {
    return _rtcmRev2;
  }
  public static RTCM_Revision rtcmRev3() {
    return _rtcmRev3;
  }
  public static RTCM_Revision reserved() {
    return _reserved;
  }
  /// <summary>
  /// Returns the shared instance holding __UNDEFINED, which ValueOf hands out for every negative
  /// number.
  /// </summary>
  protected static RTCM_Revision __undefined_() {
    return __undefined;
  }
  /// <summary>
  /// The root numbers equal their PER indices, so the switches in DecodeEnumValue and Encode map
  /// each index to itself.
  /// </summary>
  public const int _UNKNOWN = 0;
  public const int _RTCMREV2 = 1;
  public const int _RTCMREV3 = 2;
  public const int _RESERVED = 3;
  /// <summary>
  /// Returned by ParseValue for a name it does not know; ValueOf turns it into the shared undefined
  /// instance.
  /// </summary>
  public const int __UNDEFINED = -999;

  /// <summary>
  /// Decoder has no fields, so this one instance can be shared.
  /// </summary>
  public static readonly Decoder DECODER =
    new Decoder();

  /// <summary>
  /// Passes values from _DSRCValues to the runtime once, before the type is first used.
  /// </summary>
  static RTCM_Revision() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }
  protected RTCM_Revision (int value_) : base (value_) {
  }
  /// <summary>
  /// Example: 2 gives the shared rtcmRev3 instance, 7 gives a new instance holding 7, and -5 gives
  /// the shared undefined instance.
  /// </summary>
  public static RTCM_Revision ValueOf(int _value) {
    switch (_value) {
    case 0: return unknown();
    case 1: return rtcmRev2();
    case 2: return rtcmRev3();
    case 3: return reserved();
    }
    // Unknown non-negative numbers are kept as they are; negative ones map to the shared undefined
    // instance.
    if (_value >= 0) {
      return new RTCM_Revision(_value);
    }
    return __undefined_();
  }
  /// <summary>
  /// Writes the value's name as a JSON string; for example, 1 is written as "rtcmRev2".
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream) {
    outstream.EncodeString (ToJSONString());
  }
  /// <summary>
  /// Returns the plain number, not an instance; Decoder passes it to ValueOf. Example: bit 0 then
  /// index 2 gives 2; bit 1 then small number 3 gives 4 + 3 = 7.
  /// </summary>
  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int _value;
    int _decodedEnum;
    // A leading extension bit of 1 means a value from outside the root. It is read as a small
    // non-negative whole number and numbered on from the 4 root values.
    if (buffer.DecodeBit("extbit")) {
      _value = buffer.DecodeSmallNonNegWholeNumber();
      _decodedEnum = 4 + _value;
    }
    else {
      // Any root index outside the four known entries is rejected rather than mapped.
      _value = (int)buffer.DecodeConsWholeNumber(4);
      switch (_value) {
      case 0:
        _decodedEnum = _UNKNOWN;
        break;
      case 1:
        _decodedEnum = _RTCMREV2;
        break;
      case 2:
        _decodedEnum = _RTCMREV3;
        break;
      case 3:
        _decodedEnum = _RESERVED;
        break;
      default:
        throw new Asn1InvalidEnumException((long)_value);
      }
    }
    buffer.TypeCode = (short) 10;
    return _decodedEnum;
  }
  /// <summary>
  /// Example: value 6 writes extension bit 1 and small number 2, which DecodeEnumValue reads back
  /// as 4 + 2 = 6.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer) {
    int _value;
    bool _extended = false;
    switch (mValue) {
    case 0:
     _value = 0;
    break;

    case 1:
     _value = 1;
    break;

    case 2:
     _value = 2;
    break;

    case 3:
     _value = 3;
    break;

    // Other non-negative values go down the extension path; negative ones, including __UNDEFINED
    // (-999), cannot be encoded. That encoder is only given a non-negative number.
    default:
      if (mValue < 0) {
        throw new Asn1InvalidEnumException((long)mValue);
      }
      _value = mValue - 4;
      _extended = true;
      break;
    }

    buffer.EncodeBit(_extended, "extbit");
    if (_extended) {
      buffer.EncodeSmallNonNegWholeNumber(_value);
    }
    else {
      buffer.EncodeConsWholeNumber(_value, 4);
    }
  }
  /// <summary>
  /// Root values are written as a named value under elemName, which defaults to "RTCM-Revision";
  /// other numbers fall through to the base encoder.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName) {
    if (elemName == (string)null) {
      elemName = "RTCM-Revision";
    }

    if (mValue== _UNKNOWN) {
      buffer.EncodeNamedValue("unknown", elemName);
    }
    else if (mValue== _RTCMREV2) {
      buffer.EncodeNamedValue("rtcmRev2", elemName);
    }
    else if (mValue== _RTCMREV3) {
      buffer.EncodeNamedValue("rtcmRev3", elemName);
    }
    else if (mValue== _RESERVED) {
      buffer.EncodeNamedValue("reserved", elemName);
    }
    else {
      base.Encode (buffer, elemName);
    }
  }

  /// <summary>
  /// Any number outside the root, including extension values and __UNDEFINED, gives "UNDEFINED".
  /// </summary>
  public override string ToString () {
    if (mValue == _UNKNOWN)
      return "unknown";
    else if (mValue == _RTCMREV2)
      return "rtcmRev2";
    else if (mValue == _RTCMREV3)
      return "rtcmRev3";
    else if (mValue == _RESERVED)
      return "reserved";
    return "UNDEFINED";
  }

  /// <summary>
  /// Matching is exact and case-sensitive, and an unknown name yields __UNDEFINED rather than an
  /// exception. A null argument throws, because Equals is called on it.
  /// </summary>
  public static int ParseValue(string value_) {
    if (value_.Equals("unknown"))
      return _UNKNOWN;
    else if (value_.Equals("rtcmRev2"))
      return _RTCMREV2;
    else if (value_.Equals("rtcmRev3"))
      return _RTCMREV3;
    else if (value_.Equals("reserved"))
      return _RESERVED;
    return __UNDEFINED;
  }

  /// <summary>
  /// Virtual, so a subclass can change the JSON text; here it is the same as ToString.
  /// </summary>
  public virtual string ToJSONString () {
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  /// <summary>
  /// Writes a single indented line, for example "rev = rtcmRev3".
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    this.Indent(_out, _level );
    _out.WriteLine
      ( _varName + " = " + ToString()
        );
  }
  /// <summary>
  /// ValueOf returns these shared instances, so callers receive the same object for the same root
  /// value.
  /// </summary>
  private static RTCM_Revision _unknown = new RTCM_Revision( _UNKNOWN);
  private static RTCM_Revision _rtcmRev2 = new RTCM_Revision( _RTCMREV2);
  private static RTCM_Revision _rtcmRev3 = new RTCM_Revision( _RTCMREV3);
  private static RTCM_Revision _reserved = new RTCM_Revision( _RESERVED);
  private static RTCM_Revision __undefined = new RTCM_Revision( __UNDEFINED);

  public string AsnTypeName {
    get { return "RTCM-Revision"; }
  }

  public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {
    public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
      return ValueOf(DecodeEnumValue (buffer));
    }

    public Asn1Type Decode(Asn1JsonDecodeBuffer buffer) {
      return ValueOf (ParseJSONValue (buffer.ReadString()));
    }

    /// <summary>
    /// The value arrives as an empty element named after it, e.g.
    /// &lt;RTCM-Revision&gt;&lt;rtcmRev3/&gt;&lt;/RTCM-Revision&gt;. If asGroup is false, the
    /// reader starts on the outer element and first steps to the child; if it is true, the reader
    /// is already on the named element.
    /// </summary>
    public Asn1Type Decode(XmlReader reader, bool asGroup) {
      if (!asGroup) { /* leaf element - read value and check for closure */
        if (reader.IsEmptyElement) {
          throw new Asn1Exception("unexpected empty element");
        }
        reader.Read ();
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element)
          && (reader.NodeType != XmlNodeType.EndElement))
            throw new XmlException ("tag expected");

        if (reader.NodeType != XmlNodeType.Element) {
          throw new Asn1Exception("empty element content");
        }
      }
      // The named element must either be self-closing or contain nothing but its end tag.
      String tagStr = reader.LocalName;
      if (!reader.IsEmptyElement) {
        reader.Read ();
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element)
          && (reader.NodeType != XmlNodeType.EndElement))
            throw new XmlException ("tag expected");
        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception
             ("non-empty element content");
        }
      }
      // The outer element's end tag must come next, with no sibling elements in between.
      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element)
          && (reader.NodeType != XmlNodeType.EndElement))
            throw new XmlException ("tag expected");

        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception
            ("end of element content expected");
        }
      }
      // Moves past the last tag consumed, so the caller's reader continues at the following node.
      reader.Read ();
      return RTCM_Revision.ValueOf(RTCM_Revision.ParseValue(tagStr));
    }
  }
}
}
