/*
 * Represents one value of the SegmentAttributeXY enumeration, 38 named lane-segment attributes, as
 * a shared instance per value. It converts that value to and from PER bits, JSON strings and XER
 * named values. The static constructor creates one instance per entry of _names and stores it in
 * _values, and every factory method and ValueOf returns one of those cached objects. Each value
 * number is at once an index into _names and into _values, so the constant list, the name list and
 * the encoder bounds must stay in step: inserting a name in the middle renumbers every later
 * value.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Attribute of a lane segment (DSRC).
/// <code>
/// SegmentAttributeXY ::= ENUMERATED {
///   reserved, doNotBlock, whiteLine, mergingLaneLeft, mergingLaneRight, curbOnLeft, curbOnRight,
///   loadingzoneOnLeft, loadingzoneOnRight, turnOutPointOnLeft, turnOutPointOnRight, adjacentParkingOnLeft,
///   adjacentParkingOnRight, adjacentBikeLaneOnLeft, adjacentBikeLaneOnRight, sharedBikeLane, bikeBoxInFront,
///   transitStopOnLeft, transitStopOnRight, transitStopInLane, sharedWithTrackedVehicle, safeIsland,
///   lowCurbsPresent, rumbleStripPresent, audibleSignalingPresent, adaptiveTimingPresent, rfSignalRequestPresent,
///   partialCurbIntrusion, taperToLeft, taperToRight, taperToCenterLine, parallelParking, headInParking,
///   freeParking, timeRestrictionsOnParking, costToPark, midBlockCurbPresent, unEvenPavementPresent, ...
/// }
/// </code>
/// </summary>
public class SegmentAttributeXY : Asn1Enumerated {
  /// <summary>
  /// Value numbers 0..37 in declaration order; each equals the position of its name in _names,
  /// which ToString, ParseValue and the XER encoder rely on.
  /// </summary>
  public const int _RESERVED                  = 0;
  public const int _DONOTBLOCK                = 1;
  public const int _WHITELINE                 = 2;
  public const int _MERGINGLANELEFT           = 3;
  public const int _MERGINGLANERIGHT          = 4;
  public const int _CURBONLEFT                = 5;
  public const int _CURBONRIGHT               = 6;
  public const int _LOADINGZONEONLEFT         = 7;
  public const int _LOADINGZONEONRIGHT        = 8;
  public const int _TURNOUTPOINTONLEFT        = 9;
  public const int _TURNOUTPOINTONRIGHT       = 10;
  public const int _ADJACENTPARKINGONLEFT     = 11;
  public const int _ADJACENTPARKINGONRIGHT    = 12;
  public const int _ADJACENTBIKELANEONLEFT    = 13;
  public const int _ADJACENTBIKELANEONRIGHT   = 14;
  public const int _SHAREDBIKELANE            = 15;
  public const int _BIKEBOXINFRONT            = 16;
  public const int _TRANSITSTOPONLEFT         = 17;
  public const int _TRANSITSTOPONRIGHT        = 18;
  public const int _TRANSITSTOPINLANE         = 19;
  public const int _SHAREDWITHTRACKEDVEHICLE  = 20;
  public const int _SAFEISLAND                = 21;
  public const int _LOWCURBSPRESENT           = 22;
  public const int _RUMBLESTRIPPRESENT        = 23;
  public const int _AUDIBLESIGNALINGPRESENT   = 24;
  public const int _ADAPTIVETIMINGPRESENT     = 25;
  public const int _RFSIGNALREQUESTPRESENT    = 26;
  public const int _PARTIALCURBINTRUSION      = 27;
  public const int _TAPERTOLEFT               = 28;
  public const int _TAPERTORIGHT              = 29;
  public const int _TAPERTOCENTERLINE         = 30;
  public const int _PARALLELPARKING           = 31;
  public const int _HEADINPARKING             = 32;
  public const int _FREEPARKING               = 33;
  public const int _TIMERESTRICTIONSONPARKING = 34;
  public const int _COSTTOPARK                = 35;
  public const int _MIDBLOCKCURBPRESENT       = 36;
  public const int _UNEVENPAVEMENTPRESENT     = 37;
  /// <summary>
  /// -999 lies outside every valid index, so it marks a number or name that matches no value.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "reserved", "doNotBlock", "whiteLine", "mergingLaneLeft", "mergingLaneRight", "curbOnLeft", "curbOnRight",
    "loadingzoneOnLeft", "loadingzoneOnRight", "turnOutPointOnLeft", "turnOutPointOnRight", "adjacentParkingOnLeft",
    "adjacentParkingOnRight", "adjacentBikeLaneOnLeft", "adjacentBikeLaneOnRight", "sharedBikeLane", "bikeBoxInFront",
    "transitStopOnLeft", "transitStopOnRight", "transitStopInLane", "sharedWithTrackedVehicle", "safeIsland",
    "lowCurbsPresent", "rumbleStripPresent", "audibleSignalingPresent", "adaptiveTimingPresent",
    "rfSignalRequestPresent", "partialCurbIntrusion", "taperToLeft", "taperToRight", "taperToCenterLine",
    "parallelParking", "headInParking", "freeParking", "timeRestrictionsOnParking", "costToPark",
    "midBlockCurbPresent", "unEvenPavementPresent"
  };
  /// <summary>
  /// One cached instance per named value, sized from _names so both arrays always hold 38 entries.
  /// </summary>
  private static readonly SegmentAttributeXY[] _values = new SegmentAttributeXY[_names.Length];
  /// <summary>
  /// Shared result of ValueOf for any number outside 0..37; ToString on it gives "UNDEFINED".
  /// </summary>
  private static readonly SegmentAttributeXY __undefined = new SegmentAttributeXY(__UNDEFINED);

  /// <summary>
  /// Field initialisers run before this body, so _values already has its 38 slots when the loop
  /// fills slot i with the instance whose value is i.
  /// </summary>
  static SegmentAttributeXY() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new SegmentAttributeXY(i);
  }

  /// <summary>
  /// The constructor is protected, so code outside the class and its subclasses gets instances only
  /// through the factory methods or ValueOf.
  /// </summary>
  protected SegmentAttributeXY(int value_) : base(value_) {}

  /// <summary>
  /// Each factory method returns the cached instance, so two calls give the same object rather than
  /// equal copies.
  /// </summary>
  public static SegmentAttributeXY reserved() { return _values[_RESERVED]; }
  public static SegmentAttributeXY doNotBlock() { return _values[_DONOTBLOCK]; }
  public static SegmentAttributeXY whiteLine() { return _values[_WHITELINE]; }
  public static SegmentAttributeXY mergingLaneLeft() { return _values[_MERGINGLANELEFT]; }
  public static SegmentAttributeXY mergingLaneRight() { return _values[_MERGINGLANERIGHT]; }
  public static SegmentAttributeXY curbOnLeft() { return _values[_CURBONLEFT]; }
  public static SegmentAttributeXY curbOnRight() { return _values[_CURBONRIGHT]; }
  public static SegmentAttributeXY loadingzoneOnLeft() { return _values[_LOADINGZONEONLEFT]; }
  public static SegmentAttributeXY loadingzoneOnRight() { return _values[_LOADINGZONEONRIGHT]; }
  public static SegmentAttributeXY turnOutPointOnLeft() { return _values[_TURNOUTPOINTONLEFT]; }
  public static SegmentAttributeXY turnOutPointOnRight() { return _values[_TURNOUTPOINTONRIGHT]; }
  public static SegmentAttributeXY adjacentParkingOnLeft() { return _values[_ADJACENTPARKINGONLEFT]; }
  public static SegmentAttributeXY adjacentParkingOnRight() { return _values[_ADJACENTPARKINGONRIGHT]; }
  public static SegmentAttributeXY adjacentBikeLaneOnLeft() { return _values[_ADJACENTBIKELANEONLEFT]; }
  public static SegmentAttributeXY adjacentBikeLaneOnRight() { return _values[_ADJACENTBIKELANEONRIGHT]; }
  public static SegmentAttributeXY sharedBikeLane() { return _values[_SHAREDBIKELANE]; }
  public static SegmentAttributeXY bikeBoxInFront() { return _values[_BIKEBOXINFRONT]; }
  public static SegmentAttributeXY transitStopOnLeft() { return _values[_TRANSITSTOPONLEFT]; }
  public static SegmentAttributeXY transitStopOnRight() { return _values[_TRANSITSTOPONRIGHT]; }
  public static SegmentAttributeXY transitStopInLane() { return _values[_TRANSITSTOPINLANE]; }
  public static SegmentAttributeXY sharedWithTrackedVehicle() { return _values[_SHAREDWITHTRACKEDVEHICLE]; }
  public static SegmentAttributeXY safeIsland() { return _values[_SAFEISLAND]; }
  public static SegmentAttributeXY lowCurbsPresent() { return _values[_LOWCURBSPRESENT]; }
  public static SegmentAttributeXY rumbleStripPresent() { return _values[_RUMBLESTRIPPRESENT]; }
  public static SegmentAttributeXY audibleSignalingPresent() { return _values[_AUDIBLESIGNALINGPRESENT]; }
  public static SegmentAttributeXY adaptiveTimingPresent() { return _values[_ADAPTIVETIMINGPRESENT]; }
  public static SegmentAttributeXY rfSignalRequestPresent() { return _values[_RFSIGNALREQUESTPRESENT]; }
  public static SegmentAttributeXY partialCurbIntrusion() { return _values[_PARTIALCURBINTRUSION]; }
  public static SegmentAttributeXY taperToLeft() { return _values[_TAPERTOLEFT]; }
  public static SegmentAttributeXY taperToRight() { return _values[_TAPERTORIGHT]; }
  public static SegmentAttributeXY taperToCenterLine() { return _values[_TAPERTOCENTERLINE]; }
  public static SegmentAttributeXY parallelParking() { return _values[_PARALLELPARKING]; }
  public static SegmentAttributeXY headInParking() { return _values[_HEADINPARKING]; }
  public static SegmentAttributeXY freeParking() { return _values[_FREEPARKING]; }
  public static SegmentAttributeXY timeRestrictionsOnParking() { return _values[_TIMERESTRICTIONSONPARKING]; }
  public static SegmentAttributeXY costToPark() { return _values[_COSTTOPARK]; }
  public static SegmentAttributeXY midBlockCurbPresent() { return _values[_MIDBLOCKCURBPRESENT]; }
  public static SegmentAttributeXY unEvenPavementPresent() { return _values[_UNEVENPAVEMENTPRESENT]; }

  /// <summary>
  /// Out-of-range input gives a result instead of an exception: ValueOf(37) gives
  /// unEvenPavementPresent, while ValueOf(38) or ValueOf(-5) gives the shared undefined instance.
  /// </summary>
  public static SegmentAttributeXY ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "SegmentAttributeXY"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // The leading bit separates root values from extension values and must be read before the
    // number that follows it.
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 38 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // _values holds only the 38 root values, so 38 + index is never below its length, and any
      // extension value decodes to __UNDEFINED rather than throwing.
      value_ = (38 + index < _values.Length) ? 38 + index : __UNDEFINED;
    }
    else {
      // Thirty-eight root values need a 6-bit field, which can also carry 38 through 63.
      index = (int)buffer.DecodeConsWholeNumber(38);
      // Rejects the in-field numbers 38..63 that name no root value, so a malformed stream fails
      // here rather than producing an index past _names.
      if (index >= 38) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Only 0..37 pass this check, so the extension bit is always false and each value is sent as a
    // constrained number; for example, safeIsland (21) is written as bit 0 followed by 21.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    bool extbit = mValue >= 38;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 38);
    else buffer.EncodeConsWholeNumber(mValue, 38);
  }

  /// <summary>
  /// The JSON form is the value name in quotes, for example "costToPark"; an undefined value is
  /// written as "UNDEFINED".
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  /// <summary>
  /// A known value is written as its ASN.1 identifier under elemName, which defaults to the type
  /// name; any other value falls back to the base encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "SegmentAttributeXY";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  /// <summary>
  /// Used for printing and for the JSON form, so changing a name here changes both outputs.
  /// </summary>
  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Exact, case-sensitive match against _names: "whiteLine" gives 2, while "WhiteLine", an unknown
  /// name or null gives __UNDEFINED.
  /// </summary>
  public static int ParseValue(string value_) {
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  /// <summary>
  /// Virtual, so a subclass can change the JSON text without touching ToString.
  /// </summary>
  public virtual string ToJSONString() {
    return ToString();
  }

  /// <summary>
  /// JSON names are the same identifiers, so this reuses the XER/text lookup unchanged.
  /// </summary>
  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  /// <summary>
  /// Writes one indented "name = value" line, for example "attr = doNotBlock"; _level sets the
  /// indentation through Indent.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
