using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Characteristics of a whole train of vehicles (IVI); the ASN.1 type is TractorCharacteristics
/// under another name, so the class adds only its name and key.
/// <code>
/// TrainCharacteristics ::= TractorCharacteristics
/// </code>
/// </summary>
public class TrainCharacteristics : TractorCharacteristics {
  public new string AsnTypeName { get { return "TrainCharacteristics"; } }

  static TrainCharacteristics() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
  }

  public TrainCharacteristics() : base() {
  }

  public TrainCharacteristics(TractorCharacteristics_equalTo equalTo_, TractorCharacteristics_notEqualTo notEqualTo_, TractorCharacteristics_ranges ranges_)
    : base(equalTo_, notEqualTo_, ranges_) {
  }
}
}
