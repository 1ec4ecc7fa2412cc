/*
 * Holds one enumerated value: one of twelve named root values numbered 0 to 11, or an undefined
 * sentinel of -999. It converts that value to and from PER bits, JSON strings and XML element
 * names. Values returned by ValueOf and by the decoders come from a fixed set of shared instances
 * built in the static constructor, so decoding never allocates. The PER path splits into
 * DecodeEnumValue, which yields a plain number, and the nested Decoder, which passes that number
 * through ValueOf; the JSON and XML paths likewise go through ParseValue and then ValueOf. Names
 * and numbers are kept in step by four parallel switches (ValueOf, both PER methods and ToString)
 * and by the if-chains in ParseValue and the XER encoder.
 */
using System;
using System.Text;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

using static Braroro.Ccam.Etsi.Ts103.DSRCReqd;
using static Braroro.Ccam.Etsi.Ts103.DSRCOpt;
using static Braroro.Ccam.Etsi.Ts103.IVIReqd;
using static Braroro.Ccam.Etsi.Ts103.IVIOpt;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.DSRCValues;
using static Braroro.Ccam.Etsi.Ts103.DSRCJER;
using static Braroro.Ccam.Etsi.Ts103.DSRCUPER;
using static Braroro.Ccam.Etsi.Ts103.DSRCUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.IVIValues;
using static Braroro.Ccam.Etsi.Ts103.IVIJER;
using static Braroro.Ccam.Etsi.Ts103.IVIUPER;
using static Braroro.Ccam.Etsi.Ts103.IVIUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.RegionalValues;

namespace Braroro.Ccam.Etsi.Ts103{

public class NodeAttributeXY : Com.Garlabex.Asn1.Runtime.Asn1Enumerated { 
  public const int _RESERVED = 0;
  public const int _STOPLINE = 1;
  public const int _ROUNDEDCAPSTYLEA = 2;
  public const int _ROUNDEDCAPSTYLEB = 3;
  public const int _MERGEPOINT = 4;
  public const int _DIVERGEPOINT = 5;
  public const int _DOWNSTREAMSTOPLINE = 6;
  public const int _DOWNSTREAMSTARTNODE = 7;
  public const int _CLOSEDTOTRAFFIC = 8;
  public const int _SAFEISLAND = 9;
  public const int _CURBPRESENTATSTEPOFF = 10;
  public const int _HYDRANTPRESENT = 11;
  /// <summary>
  /// Sentinel for any number without a name. ParseValue returns it for an unknown name and
  /// DecodeEnumValue returns it for an extension, and ValueOf maps it, like every other unnamed
  /// number, to the shared undefined instance.
  /// </summary>
  public const int __UNDEFINED = -999;
  
  /// <summary>
  /// One shared instance per named value, plus one for the sentinel. The accessors below and
  /// ValueOf hand these out, so two lookups of the same number return the same object.
  /// </summary>
  private static NodeAttributeXY _reserved;
  private static NodeAttributeXY _stopLine;
  private static NodeAttributeXY _roundedCapStyleA;
  private static NodeAttributeXY _roundedCapStyleB;
  private static NodeAttributeXY _mergePoint;
  private static NodeAttributeXY _divergePoint;
  private static NodeAttributeXY _downstreamStopLine;
  private static NodeAttributeXY _downstreamStartNode;
  private static NodeAttributeXY _closedToTraffic;
  private static NodeAttributeXY _safeIsland;
  private static NodeAttributeXY _curbPresentAtStepOff;
  private static NodeAttributeXY _hydrantPresent;
  private static NodeAttributeXY __undefined;

  /// <summary>
  /// Shared decoder for PER, JSON and XML input; it is assigned after the instances above, so
  /// ValueOf can already return them when it is first used.
  /// </summary>
  public static readonly NodeAttributeXY.Decoder DECODER;

  public string AsnTypeName { get {return "NodeAttributeXY";} }


  
  /// <summary>
  /// Builds every shared instance once, before any static member is used, so the accessors and
  /// ValueOf never return null. It then passes two values from _DSRCValues to the static setters on
  /// Asn1Type.
  /// </summary>
  static NodeAttributeXY () {
    _reserved = new NodeAttributeXY(_RESERVED);
    _stopLine = new NodeAttributeXY(_STOPLINE);
    _roundedCapStyleA = new NodeAttributeXY(_ROUNDEDCAPSTYLEA);
    _roundedCapStyleB = new NodeAttributeXY(_ROUNDEDCAPSTYLEB);
    _mergePoint = new NodeAttributeXY(_MERGEPOINT);
    _divergePoint = new NodeAttributeXY(_DIVERGEPOINT);
    _downstreamStopLine = new NodeAttributeXY(_DOWNSTREAMSTOPLINE);
    _downstreamStartNode = new NodeAttributeXY(_DOWNSTREAMSTARTNODE);
    _closedToTraffic = new NodeAttributeXY(_CLOSEDTOTRAFFIC);
    _safeIsland = new NodeAttributeXY(_SAFEISLAND);
    _curbPresentAtStepOff = new NodeAttributeXY(_CURBPRESENTATSTEPOFF);
    _hydrantPresent = new NodeAttributeXY(_HYDRANTPRESENT);
    __undefined = new NodeAttributeXY(__UNDEFINED);
    DECODER = new NodeAttributeXY.Decoder();
  
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

  /// <summary>
  /// Protected, so outside callers obtain values through ValueOf or the named accessors rather than
  /// creating extra instances with the same number.
  /// </summary>
  protected NodeAttributeXY(int value_) : base(value_){}

  public static NodeAttributeXY reserved() { return _reserved; } 
  public static NodeAttributeXY stopLine() { return _stopLine; } 
  public static NodeAttributeXY roundedCapStyleA() { return _roundedCapStyleA; } 
  public static NodeAttributeXY roundedCapStyleB() { return _roundedCapStyleB; } 
  public static NodeAttributeXY mergePoint() { return _mergePoint; } 
  public static NodeAttributeXY divergePoint() { return _divergePoint; } 
  public static NodeAttributeXY downstreamStopLine() { return _downstreamStopLine; } 
  public static NodeAttributeXY downstreamStartNode() { return _downstreamStartNode; } 
  public static NodeAttributeXY closedToTraffic() { return _closedToTraffic; } 
  public static NodeAttributeXY safeIsland() { return _safeIsland; } 
  public static NodeAttributeXY curbPresentAtStepOff() { return _curbPresentAtStepOff; } 
  public static NodeAttributeXY hydrantPresent() { return _hydrantPresent; } 
  protected static NodeAttributeXY __undefined_() { return __undefined; } 
    
  /// <summary>
  /// Maps a number to its shared instance. Any number outside 0 to 11, including the value
  /// DecodeEnumValue returns for an extension, yields the undefined instance whose value is -999, not a new
  /// object.
  /// </summary>
  public static NodeAttributeXY ValueOf (int _value) {
    switch (_value) {
    case _RESERVED:
      return reserved();
    case _STOPLINE:
      return stopLine();
    case _ROUNDEDCAPSTYLEA:
      return roundedCapStyleA();
    case _ROUNDEDCAPSTYLEB:
      return roundedCapStyleB();
    case _MERGEPOINT:
      return mergePoint();
    case _DIVERGEPOINT:
      return divergePoint();
    case _DOWNSTREAMSTOPLINE:
      return downstreamStopLine();
    case _DOWNSTREAMSTARTNODE:
      return downstreamStartNode();
    case _CLOSEDTOTRAFFIC:
      return closedToTraffic();
    case _SAFEISLAND:
      return safeIsland();
    case _CURBPRESENTATSTEPOFF:
      return curbPresentAtStepOff();
    case _HYDRANTPRESENT:
      return hydrantPresent();
    default: 
      return __undefined_();
    }
  }

  /// <summary>
  /// The JSON form is a string holding the name from ToJSONString, e.g. "mergePoint" for 4; the
  /// undefined instance writes "UNDEFINED".
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(this.ToJSONString());
  }

  /// <summary>
  /// PER form: one extension bit, then either a constrained index over the twelve root values (4
  /// bits) or, for an extension, a small non-negative whole number that yields __UNDEFINED.
  /// </summary>
  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int nIndex, value_;
    // Example: bit 0 then index 9 gives 9, safeIsland; bit 1 then a small whole number 15 gives
    // __UNDEFINED. The number read on that path is not kept, so all extensions decode to the same
    // value.
    if (buffer.DecodeBit("extbit")) {
      nIndex = buffer.DecodeSmallNonNegWholeNumber();
      value_ = __UNDEFINED; /* extension */
    } else {
      // In the root form, an index outside 0 to 11 has no name and throws instead of mapping to
      // the undefined value.
      nIndex = (int)buffer.DecodeConsWholeNumber(12);
      switch (nIndex) {
      case 0:
        value_ = _RESERVED;
        break;
      case 1:
        value_ = _STOPLINE;
        break;
      case 2:
        value_ = _ROUNDEDCAPSTYLEA;
        break;
      case 3:
        value_ = _ROUNDEDCAPSTYLEB;
        break;
      case 4:
        value_ = _MERGEPOINT;
        break;
      case 5:
        value_ = _DIVERGEPOINT;
        break;
      case 6:
        value_ = _DOWNSTREAMSTOPLINE;
        break;
      case 7:
        value_ = _DOWNSTREAMSTARTNODE;
        break;
      case 8:
        value_ = _CLOSEDTOTRAFFIC;
        break;
      case 9:
        value_ = _SAFEISLAND;
        break;
      case 10:
        value_ = _CURBPRESENTATSTEPOFF;
        break;
      case 11:
        value_ = _HYDRANTPRESENT;
        break;
      default:
        throw new Asn1InvalidEnumException(nIndex);
      }
    }
    // Set on both the root and the extension path, after all bits for the value have been read.
    buffer.TypeCode = (short)10;
    return value_;
  }

  /// <summary>
  /// Writes the extension bit first and then the index in the matching form, so DecodeEnumValue
  /// reads them back in the same order. Example: closedToTraffic (8) gives bit 0, then 8 as a
  /// constrained number over 12 values; a raw value of 20 gives bit 1, then 20 as a small
  /// non-negative whole number.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    int nIndex;
    bool isext = false; /* value of extbit */

    switch (mValue) {
    case _RESERVED:
      nIndex = 0;
      break;
    case _STOPLINE:
      nIndex = 1;
      break;
    case _ROUNDEDCAPSTYLEA:
      nIndex = 2;
      break;
    case _ROUNDEDCAPSTYLEB:
      nIndex = 3;
      break;
    case _MERGEPOINT:
      nIndex = 4;
      break;
    case _DIVERGEPOINT:
      nIndex = 5;
      break;
    case _DOWNSTREAMSTOPLINE:
      nIndex = 6;
      break;
    case _DOWNSTREAMSTARTNODE:
      nIndex = 7;
      break;
    case _CLOSEDTOTRAFFIC:
      nIndex = 8;
      break;
    case _SAFEISLAND:
      nIndex = 9;
      break;
    case _CURBPRESENTATSTEPOFF:
      nIndex = 10;
      break;
    case _HYDRANTPRESENT:
      nIndex = 11;
      break;
    // Any other non-negative value is written as an extension, using its raw value as the index;
    // a negative one, such as the undefined sentinel, has no index and throws.
    default:
      if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
      nIndex = mValue;
      isext = true;
      break;
    }
    buffer.EncodeBit(isext, "extbit");
    if (isext)
      buffer.EncodeSmallNonNegWholeNumber(nIndex);
    else
      buffer.EncodeConsWholeNumber(nIndex, 12);
  }

  /// <summary>
  /// Named values are written through EncodeNamedValue with the same names ParseValue accepts. Any
  /// other number, including -999, falls to the base class encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "NodeAttributeXY";

    if (mValue == _RESERVED) buffer.EncodeNamedValue("reserved", elemName); // value 0
    else if (mValue == _STOPLINE) buffer.EncodeNamedValue("stopLine", elemName); // value 1
    else if (mValue == _ROUNDEDCAPSTYLEA) buffer.EncodeNamedValue("roundedCapStyleA", elemName); // value 2
    else if (mValue == _ROUNDEDCAPSTYLEB) buffer.EncodeNamedValue("roundedCapStyleB", elemName); // value 3
    else if (mValue == _MERGEPOINT) buffer.EncodeNamedValue("mergePoint", elemName); // value 4
    else if (mValue == _DIVERGEPOINT) buffer.EncodeNamedValue("divergePoint", elemName); // value 5
    else if (mValue == _DOWNSTREAMSTOPLINE) buffer.EncodeNamedValue("downstreamStopLine", elemName); // value 6
    else if (mValue == _DOWNSTREAMSTARTNODE) buffer.EncodeNamedValue("downstreamStartNode", elemName); // value 7
    else if (mValue == _CLOSEDTOTRAFFIC) buffer.EncodeNamedValue("closedToTraffic", elemName); // value 8
    else if (mValue == _SAFEISLAND) buffer.EncodeNamedValue("safeIsland", elemName); // value 9
    else if (mValue == _CURBPRESENTATSTEPOFF) buffer.EncodeNamedValue("curbPresentAtStepOff", elemName); // value 10
    else if (mValue == _HYDRANTPRESENT) buffer.EncodeNamedValue("hydrantPresent", elemName); // value 11
    else base.Encode(buffer, elemName);
  }  

  /// <summary>
  /// These names must match ParseValue exactly, because JSON and XML decoding compare them with
  /// case-sensitive Equals; anything unnamed prints as "UNDEFINED".
  /// </summary>
  public override string ToString() {
    switch (mValue) {
    case _RESERVED:
      return "reserved";
    case _STOPLINE:
      return "stopLine";
    case _ROUNDEDCAPSTYLEA:
      return "roundedCapStyleA";
    case _ROUNDEDCAPSTYLEB:
      return "roundedCapStyleB";
    case _MERGEPOINT:
      return "mergePoint";
    case _DIVERGEPOINT:
      return "divergePoint";
    case _DOWNSTREAMSTOPLINE:
      return "downstreamStopLine";
    case _DOWNSTREAMSTARTNODE:
      return "downstreamStartNode";
    case _CLOSEDTOTRAFFIC:
      return "closedToTraffic";
    case _SAFEISLAND:
      return "safeIsland";
    case _CURBPRESENTATSTEPOFF:
      return "curbPresentAtStepOff";
    case _HYDRANTPRESENT:
      return "hydrantPresent";
    default:
      return "UNDEFINED";
    }
  }

  /// <summary>
  /// Equals here is ordinal and case-sensitive, so "StopLine" or " stopLine" is not matched and
  /// yields __UNDEFINED rather than an error. "UNDEFINED" also falls through to __UNDEFINED. A null
  /// argument throws NullReferenceException on the first comparison.
  /// </summary>
  public static int ParseValue(string value_) {
    if (value_.Equals("reserved")) return _RESERVED;
    else if (value_.Equals("stopLine")) return _STOPLINE;
    else if (value_.Equals("roundedCapStyleA")) return _ROUNDEDCAPSTYLEA;
    else if (value_.Equals("roundedCapStyleB")) return _ROUNDEDCAPSTYLEB;
    else if (value_.Equals("mergePoint")) return _MERGEPOINT;
    else if (value_.Equals("divergePoint")) return _DIVERGEPOINT;
    else if (value_.Equals("downstreamStopLine")) return _DOWNSTREAMSTOPLINE;
    else if (value_.Equals("downstreamStartNode")) return _DOWNSTREAMSTARTNODE;
    else if (value_.Equals("closedToTraffic")) return _CLOSEDTOTRAFFIC;
    else if (value_.Equals("safeIsland")) return _SAFEISLAND;
    else if (value_.Equals("curbPresentAtStepOff")) return _CURBPRESENTATSTEPOFF;
    else if (value_.Equals("hydrantPresent")) return _HYDRANTPRESENT;
    return __UNDEFINED;
  }

  public virtual string ToJSONString() {
    return this.ToString();
  }
  
  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }
  
  /// <summary>
  /// Writes one indented line such as "x = stopLine"; the concatenation calls ToString.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + this);
  }
 
  
  /// <summary>
  /// Adapts the three decoding paths to the shared instances: each reads a number or a name and
  /// hands it to ValueOf. Unknown names and PER extensions therefore yield the undefined instance,
  /// while a bad root PER index throws.
  /// </summary>
  public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {

    public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
      return NodeAttributeXY.ValueOf(DecodeEnumValue(buffer));
    }
	    
    public Asn1Type Decode(Asn1JsonDecodeBuffer buffer) {
      // A string that ParseValue does not list produces the undefined instance, not an exception.
      return NodeAttributeXY.ValueOf(ParseJSONValue(buffer.ReadString())); 
    }
    
    /// <summary>
    /// Without asGroup, the reader is on a wrapper element and the value is its single empty child,
    /// e.g. &lt;NodeAttributeXY&gt;&lt;stopLine/&gt;&lt;/NodeAttributeXY&gt;. With asGroup, the
    /// reader is already on the value element. Text or child content inside the value element
    /// throws.
    /// </summary>
    public Asn1Type Decode(XmlReader reader, bool asGroup) {
      if (!asGroup) { 
        if (reader.IsEmptyElement) 
             throw new Asn1Exception("unexpected empty element"); 
        reader.Read(); reader.MoveToContent(); 
        if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
            throw new XmlException("tag expected"); 
        if (reader.NodeType != XmlNodeType.Element)
             throw new Asn1Exception("empty element content");
      }
      string tagName = reader.LocalName;
      if (!reader.IsEmptyElement) {
        reader.Read(); reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
            throw new XmlException("tag expected"); 
        if (reader.NodeType != XmlNodeType.EndElement)
             throw new Asn1Exception("non-empty element content");
      }
      // Without asGroup, steps past the value element and requires the wrapper's end tag, so a
      // second child such as <stopLine/><mergePoint/> throws.
      if (!asGroup) { 
      reader.Read(); reader.MoveToContent();
      if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
            throw new XmlException("tag expected"); 
      if (reader.NodeType != XmlNodeType.EndElement)
           throw new Asn1Exception("end of element content expected");
      }
      // Moves the reader past the last consumed node. The tag name was saved earlier because the
      // reader no longer points at that element here.
      reader.Read();
      return NodeAttributeXY.ValueOf(ParseValue(tagName));
    }  
  }
}
}
