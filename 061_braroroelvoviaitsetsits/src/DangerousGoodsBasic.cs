/*
 * Represents the twenty dangerous goods classes 0..19 as shared instances with their names, and
 * converts them for PER, JSON and XML. Each value's constant, factory method and name sit at the
 * same index, so the static constructor can build the instance table straight from the name table.
 * PER carries a whole number constrained to 20 values with no extension bit, while JSON and XML
 * carry the name. Out-of-range input becomes the -999 undefined marker, which ToString shows as
 * UNDEFINED and the PER encoder refuses.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// UN dangerous goods class (ITS-Container).
/// <code>
/// DangerousGoodsBasic ::= ENUMERATED {
///   explosives1 (0), explosives2 (1), explosives3 (2), explosives4 (3), explosives5 (4), explosives6 (5),
///   flammableGases (6), nonFlammableGases (7), toxicGases (8), flammableLiquids (9), flammableSolids (10),
///   substancesLiableToSpontaneousCombustion (11), substancesEmittingFlammableGasesUponContactWithWater (12),
///   oxidizingSubstances (13), organicPeroxides (14), toxicSubstances (15), infectiousSubstances (16),
///   radioactiveMaterial (17), corrosiveSubstances (18), miscellaneousDangerousSubstances (19)
/// }
/// </code>
/// </summary>
public class DangerousGoodsBasic : Asn1Enumerated {
  /// <summary>
  /// Each constant is also the index into _names and _values, so renumbering one breaks the name
  /// and instance lookups.
  /// </summary>
  public const int _EXPLOSIVES1                                          = 0;
  public const int _EXPLOSIVES2                                          = 1;
  public const int _EXPLOSIVES3                                          = 2;
  public const int _EXPLOSIVES4                                          = 3;
  public const int _EXPLOSIVES5                                          = 4;
  public const int _EXPLOSIVES6                                          = 5;
  public const int _FLAMMABLEGASES                                       = 6;
  public const int _NONFLAMMABLEGASES                                    = 7;
  public const int _TOXICGASES                                           = 8;
  public const int _FLAMMABLELIQUIDS                                     = 9;
  public const int _FLAMMABLESOLIDS                                      = 10;
  public const int _SUBSTANCESLIABLETOSPONTANEOUSCOMBUSTION              = 11;
  public const int _SUBSTANCESEMITTINGFLAMMABLEGASESUPONCONTACTWITHWATER = 12;
  public const int _OXIDIZINGSUBSTANCES                                  = 13;
  public const int _ORGANICPEROXIDES                                     = 14;
  public const int _TOXICSUBSTANCES                                      = 15;
  public const int _INFECTIOUSSUBSTANCES                                 = 16;
  public const int _RADIOACTIVEMATERIAL                                  = 17;
  public const int _CORROSIVESUBSTANCES                                  = 18;
  public const int _MISCELLANEOUSDANGEROUSSUBSTANCES                     = 19;
  /// <summary>
  /// Lies outside 0..19, so it cannot collide with a named value.
  /// </summary>
  public const int __UNDEFINED = -999;

  // Value names, indexed by value.
  private static readonly string[] _names = {
    "explosives1", "explosives2", "explosives3", "explosives4", "explosives5", "explosives6", "flammableGases",
    "nonFlammableGases", "toxicGases", "flammableLiquids", "flammableSolids",
    "substancesLiableToSpontaneousCombustion", "substancesEmittingFlammableGasesUponContactWithWater",
    "oxidizingSubstances", "organicPeroxides", "toxicSubstances", "infectiousSubstances", "radioactiveMaterial",
    "corrosiveSubstances", "miscellaneousDangerousSubstances"
  };
  /// <summary>
  /// Sized from _names, which is declared above it; static initializers run in textual order, so
  /// moving _names below would make this initializer fail on a null array.
  /// </summary>
  private static readonly DangerousGoodsBasic[] _values = new DangerousGoodsBasic[_names.Length];
  /// <summary>
  /// Shared instance returned by ValueOf for any value without a name.
  /// </summary>
  private static readonly DangerousGoodsBasic __undefined = new DangerousGoodsBasic(__UNDEFINED);

  static DangerousGoodsBasic() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    // Fills the table after the initializers above, so the factory methods below find their
    // instances ready.
    for (int i = 0; i < _values.Length; i++) _values[i] = new DangerousGoodsBasic(i);
  }

  /// <summary>
  /// Protected, so code outside this class and its subclasses obtains values through the factory
  /// methods or ValueOf and shares their instances.
  /// </summary>
  protected DangerousGoodsBasic(int value_) : base(value_) {}

  /// <summary>
  /// Each factory returns the shared instance from _values, so repeated calls give the same object.
  /// </summary>
  public static DangerousGoodsBasic explosives1() { return _values[_EXPLOSIVES1]; }
  public static DangerousGoodsBasic explosives2() { return _values[_EXPLOSIVES2]; }
  public static DangerousGoodsBasic explosives3() { return _values[_EXPLOSIVES3]; }
  public static DangerousGoodsBasic explosives4() { return _values[_EXPLOSIVES4]; }
  public static DangerousGoodsBasic explosives5() { return _values[_EXPLOSIVES5]; }
  public static DangerousGoodsBasic explosives6() { return _values[_EXPLOSIVES6]; }
  public static DangerousGoodsBasic flammableGases() { return _values[_FLAMMABLEGASES]; }
  public static DangerousGoodsBasic nonFlammableGases() { return _values[_NONFLAMMABLEGASES]; }
  public static DangerousGoodsBasic toxicGases() { return _values[_TOXICGASES]; }
  public static DangerousGoodsBasic flammableLiquids() { return _values[_FLAMMABLELIQUIDS]; }
  public static DangerousGoodsBasic flammableSolids() { return _values[_FLAMMABLESOLIDS]; }
  public static DangerousGoodsBasic substancesLiableToSpontaneousCombustion() { return _values[_SUBSTANCESLIABLETOSPONTANEOUSCOMBUSTION]; }
  public static DangerousGoodsBasic substancesEmittingFlammableGasesUponContactWithWater() { return _values[_SUBSTANCESEMITTINGFLAMMABLEGASESUPONCONTACTWITHWATER]; }
  public static DangerousGoodsBasic oxidizingSubstances() { return _values[_OXIDIZINGSUBSTANCES]; }
  public static DangerousGoodsBasic organicPeroxides() { return _values[_ORGANICPEROXIDES]; }
  public static DangerousGoodsBasic toxicSubstances() { return _values[_TOXICSUBSTANCES]; }
  public static DangerousGoodsBasic infectiousSubstances() { return _values[_INFECTIOUSSUBSTANCES]; }
  public static DangerousGoodsBasic radioactiveMaterial() { return _values[_RADIOACTIVEMATERIAL]; }
  public static DangerousGoodsBasic corrosiveSubstances() { return _values[_CORROSIVESUBSTANCES]; }
  public static DangerousGoodsBasic miscellaneousDangerousSubstances() { return _values[_MISCELLANEOUSDANGEROUSSUBSTANCES]; }

  /// <summary>
  /// Returns __undefined for anything outside 0..19, e.g. ValueOf(20) or ValueOf(-1), instead of
  /// throwing.
  /// </summary>
  public static DangerousGoodsBasic ValueOf(int _value) {
    return (_value >= 0 && _value < _values.Length) ? _values[_value] : __undefined;
  }

  public string AsnTypeName {
    get { return "DangerousGoodsBasic"; }
  }

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
    int index;
    int value_;
    // The type has no extension marker, so no extension bit precedes the value.
    index = (int)buffer.DecodeConsWholeNumber(20);
    // An index of 20 or more is rejected; any other index is the value itself.
    if (index >= 20) throw new Asn1InvalidEnumException(index);
    value_ = index;
    buffer.TypeCode = 10;
    return value_;
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    // Rejects the undefined marker and every value above 19 before anything is written.
    if (mValue < 0 || mValue >= _values.Length) throw new Asn1InvalidEnumException(mValue);
    // For example radioactiveMaterial (17) is written as 17 within the 20 values 0..19.
    buffer.EncodeConsWholeNumber(mValue, 20);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.EncodeString(ToJSONString());
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) elemName = "DangerousGoodsBasic";
    // Named values go out by name; any other value falls back to the base encoder.
    if (mValue >= 0 && mValue < _names.Length) buffer.EncodeNamedValue(_names[mValue], elemName);
    else base.Encode(buffer, elemName);
  }

  public override string ToString() {
    // Values without a name print as UNDEFINED rather than throwing.
    return (mValue >= 0 && mValue < _names.Length) ? _names[mValue] : "UNDEFINED";
  }

  public static int ParseValue(string value_) {
    // This is an exact, case-sensitive lookup: "toxicGases" gives 8, while unknown or differently
    // cased text gives -999.
    int index = Array.IndexOf(_names, value_);
    return index < 0 ? __UNDEFINED : index;
  }

  public virtual string ToJSONString() {
    // JSON uses the same names as ToString, so ParseJSONValue turns this text back into the value.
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
