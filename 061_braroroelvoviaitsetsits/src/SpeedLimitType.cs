/*
 * Represents one value of the SpeedLimitType enumeration, 13 kinds of speed limit, as a shared
 * instance per value. It converts that value to and from PER bits, JSON strings and XER named
 * values. The static constructor builds one instance per entry of _names in _values, and the
 * factory methods and ValueOf return those cached objects. Each value number is also an index into
 * _names and _values, so the constants, the name list and the codec bounds must change together.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Kind of regulatory speed limit (DSRC).
/// <code>
/// SpeedLimitType ::= ENUMERATED {
///   unknown, maxSpeedInSchoolZone, maxSpeedInSchoolZoneWhenChildrenArePresent, maxSpeedInConstructionZone,
///   vehicleMinSpeed, vehicleMaxSpeed, vehicleNightMaxSpeed, truckMinSpeed, truckMaxSpeed, truckNightMaxSpeed,
///   vehiclesWithTrailersMinSpeed, vehiclesWithTrailersMaxSpeed, vehiclesWithTrailersNightMaxSpeed, ...
/// }
/// </code>
/// </summary>
public class SpeedLimitType : Asn1Enumerated {
  /// <summary>
  /// Value numbers 0..12 in declaration order; each equals the position of its name in _names.
  /// </summary>
  public const int _UNKNOWN                                    = 0;
  public const int _MAXSPEEDINSCHOOLZONE                       = 1;
  public const int _MAXSPEEDINSCHOOLZONEWHENCHILDRENAREPRESENT = 2;
  public const int _MAXSPEEDINCONSTRUCTIONZONE                 = 3;
  public const int _VEHICLEMINSPEED                            = 4;
  public const int _VEHICLEMAXSPEED                            = 5;
  public const int _VEHICLENIGHTMAXSPEED                       = 6;
  public const int _TRUCKMINSPEED                              = 7;
  public const int _TRUCKMAXSPEED                              = 8;
  public const int _TRUCKNIGHTMAXSPEED                         = 9;
  public const int _VEHICLESWITHTRAILERSMINSPEED               = 10;
  public const int _VEHICLESWITHTRAILERSMAXSPEED               = 11;
  public const int _VEHICLESWITHTRAILERSNIGHTMAXSPEED          = 12;
  /// <summary>
  /// -999 lies outside every valid index, so it marks a number or name that matches no value.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "unknown", "maxSpeedInSchoolZone", "maxSpeedInSchoolZoneWhenChildrenArePresent", "maxSpeedInConstructionZone",
    "vehicleMinSpeed", "vehicleMaxSpeed", "vehicleNightMaxSpeed", "truckMinSpeed", "truckMaxSpeed",
    "truckNightMaxSpeed", "vehiclesWithTrailersMinSpeed", "vehiclesWithTrailersMaxSpeed",
    "vehiclesWithTrailersNightMaxSpeed"
  };
  /// <summary>
  /// One cached instance per named value, sized from _names so the two arrays have equal length.
  /// </summary>
  private static readonly SpeedLimitType[] _values = new SpeedLimitType[_names.Length];
  /// <summary>
  /// Shared result of ValueOf for any number outside 0..12.
  /// </summary>
  private static readonly SpeedLimitType __undefined = new SpeedLimitType(__UNDEFINED);

  /// <summary>
  /// Field initialisers run before this body, so _values already has its 13 slots when the loop
  /// fills them.
  /// </summary>
  static SpeedLimitType() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new SpeedLimitType(i);
  }

  protected SpeedLimitType(int value_) : base(value_) {}

  public static SpeedLimitType unknown() { return _values[_UNKNOWN]; }
  public static SpeedLimitType maxSpeedInSchoolZone() { return _values[_MAXSPEEDINSCHOOLZONE]; }
  public static SpeedLimitType maxSpeedInSchoolZoneWhenChildrenArePresent() { return _values[_MAXSPEEDINSCHOOLZONEWHENCHILDRENAREPRESENT]; }
  public static SpeedLimitType maxSpeedInConstructionZone() { return _values[_MAXSPEEDINCONSTRUCTIONZONE]; }
  public static SpeedLimitType vehicleMinSpeed() { return _values[_VEHICLEMINSPEED]; }
  public static SpeedLimitType vehicleMaxSpeed() { return _values[_VEHICLEMAXSPEED]; }
  public static SpeedLimitType vehicleNightMaxSpeed() { return _values[_VEHICLENIGHTMAXSPEED]; }
  public static SpeedLimitType truckMinSpeed() { return _values[_TRUCKMINSPEED]; }
  public static SpeedLimitType truckMaxSpeed() { return _values[_TRUCKMAXSPEED]; }
  public static SpeedLimitType truckNightMaxSpeed() { return _values[_TRUCKNIGHTMAXSPEED]; }
  public static SpeedLimitType vehiclesWithTrailersMinSpeed() { return _values[_VEHICLESWITHTRAILERSMINSPEED]; }
  public static SpeedLimitType vehiclesWithTrailersMaxSpeed() { return _values[_VEHICLESWITHTRAILERSMAXSPEED]; }
  public static SpeedLimitType vehiclesWithTrailersNightMaxSpeed() { return _values[_VEHICLESWITHTRAILERSNIGHTMAXSPEED]; }

  /// <summary>
  /// Out-of-range input gives a result instead of an exception: ValueOf(12) gives
  /// vehiclesWithTrailersNightMaxSpeed, while ValueOf(13) gives the shared undefined instance.
  /// </summary>
  public static SpeedLimitType ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "SpeedLimitType"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // The leading bit separates root values from extension values and decides how the rest is
    // read.
    if (buffer.DecodeBit("extbit")) {
      // Extension values are numbered on from the 13 root value(s).
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      // _values holds only the 13 root values, so 13 + index is never below its length, and every
      // extension value decodes to __UNDEFINED.
      value_ = (13 + index < _values.Length) ? 13 + index : __UNDEFINED;
    }
    else {
      // Thirteen root values need a 4-bit field, which can also carry 13, 14 or 15.
      index = (int)buffer.DecodeConsWholeNumber(13);
      // Rejects those three in-field numbers, so a malformed stream fails here instead of yielding
      // an index past _names.
      if (index >= 13) throw new Asn1InvalidEnumException(index);
      value_ = index;
    }
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Only 0..12 pass, so the extension bit is always false; for example, truckMaxSpeed (8) is
    // written as bit 0 followed by 8.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    bool extbit = mValue >= 13;
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) buffer.EncodeSmallNonNegWholeNumber(mValue - 13);
    else buffer.EncodeConsWholeNumber(mValue, 13);
  }

  /// <summary>
  /// The JSON form is the value name as a string; an undefined value becomes "UNDEFINED".
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  /// <summary>
  /// A known value is written as its identifier under elemName, which defaults to the type name;
  /// any other value falls back to the base encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "SpeedLimitType";
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  /// <summary>
  /// Exact, case-sensitive match: "truckMinSpeed" gives 7, while any other spelling gives
  /// __UNDEFINED.
  /// </summary>
  public static int ParseValue(string value_) {
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  /// <summary>
  /// Writes one indented "name = value" line.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
