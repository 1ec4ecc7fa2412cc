/*
 * Represents a closed enumeration of ten signal phase states as shared instances. The static
 * constructor creates one per value, ValueOf and the named factories return them, and numbers
 * outside 0..9 map to one object holding -999. The type has no extension marker, so PER writes no
 * leading bit: Encode emits the value as a constrained number over ten, and DecodeEnumValue reads
 * it back the same way. JSON, XER, ToString and Print use the hyphenated names in _names, and
 * ParseValue maps those names back to numbers.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Signal phase state of a movement (DSRC).
/// <code>
/// MovementPhaseState ::= ENUMERATED {
///   unavailable (0), dark (1), stop-Then-Proceed (2), stop-And-Remain (3), pre-Movement (4),
///   permissive-Movement-Allowed (5), protected-Movement-Allowed (6), permissive-clearance (7),
///   protected-clearance (8), caution-Conflicting-Traffic (9)
/// }
/// </code>
/// </summary>
public class MovementPhaseState : Asn1Enumerated {
  public const int _UNAVAILABLE                 = 0;
  public const int _DARK                        = 1;
  public const int _STOP_THEN_PROCEED           = 2;
  public const int _STOP_AND_REMAIN             = 3;
  public const int _PRE_MOVEMENT                = 4;
  public const int _PERMISSIVE_MOVEMENT_ALLOWED = 5;
  public const int _PROTECTED_MOVEMENT_ALLOWED  = 6;
  public const int _PERMISSIVE_CLEARANCE        = 7;
  public const int _PROTECTED_CLEARANCE         = 8;
  public const int _CAUTION_CONFLICTING_TRAFFIC = 9;
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "unavailable", "dark", "stop-Then-Proceed", "stop-And-Remain", "pre-Movement", "permissive-Movement-Allowed",
    "protected-Movement-Allowed", "permissive-clearance", "protected-clearance", "caution-Conflicting-Traffic"
  };
  /// <summary>
  /// Filled in index order by the static constructor, so entry i carries value i, and its length of
  /// ten bounds every lookup.
  /// </summary>
  private static readonly MovementPhaseState[] _values = new MovementPhaseState[_names.Length];
  private static readonly MovementPhaseState __undefined = new MovementPhaseState(__UNDEFINED);

  static MovementPhaseState() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    for (int i = 0; i < _values.Length; i++) _values[i] = new MovementPhaseState(i);
  }

  protected MovementPhaseState(int value_) : base(value_) {}

  public static MovementPhaseState unavailable() { return _values[_UNAVAILABLE]; }
  public static MovementPhaseState dark() { return _values[_DARK]; }
  /// <summary>
  /// Factory names use underscores where the value names in _names use hyphens.
  /// </summary>
  public static MovementPhaseState stop_Then_Proceed() { return _values[_STOP_THEN_PROCEED]; }
  public static MovementPhaseState stop_And_Remain() { return _values[_STOP_AND_REMAIN]; }
  public static MovementPhaseState pre_Movement() { return _values[_PRE_MOVEMENT]; }
  public static MovementPhaseState permissive_Movement_Allowed() { return _values[_PERMISSIVE_MOVEMENT_ALLOWED]; }
  public static MovementPhaseState protected_Movement_Allowed() { return _values[_PROTECTED_MOVEMENT_ALLOWED]; }
  public static MovementPhaseState permissive_clearance() { return _values[_PERMISSIVE_CLEARANCE]; }
  public static MovementPhaseState protected_clearance() { return _values[_PROTECTED_CLEARANCE]; }
  public static MovementPhaseState caution_Conflicting_Traffic() { return _values[_CAUTION_CONFLICTING_TRAFFIC]; }

  public static MovementPhaseState ValueOf(int _value) {
    // Numbers outside 0..9 return the shared undefined object instead of throwing.
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "MovementPhaseState"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // With no extension marker there is no leading bit: the index is read directly over ten
    // values, and anything from 10 up throws.
    index = (int)buffer.DecodeConsWholeNumber(10);
    if (index >= 10) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // Example: protected-clearance (8) passes the range check and is written as 8 constrained over
    // ten values, with nothing before it.
    buffer.EncodeConsWholeNumber(mValue, 10);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "MovementPhaseState";
    // Values without a name, such as -999, are passed to the base XER encoding instead.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // Names must match the hyphenated form exactly: "stop-Then-Proceed" gives 2, while
    // "stop_Then_Proceed" gives -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    return ToString();
  }

  public static int ParseJSONValue(string value_) {
    return ParseValue(value_);
  }

  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }
}
}
