using System;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/** <summary> 
  *  Class "CenDsrcTollingZoneID"
  *  ASN.1 Syntax:
  *
  *  CenDsrcTollingZoneID ::= ProtectedZoneID
  *
  *  ASN.1 Type: ProtectedZoneID
  * </summary>
  */
public class CenDsrcTollingZoneID : ProtectedZoneID {
  public string AsnTypeName {
    get {
      return "CenDsrcTollingZoneID";
    }
  }

  /* Constructors */

  static CenDsrcTollingZoneID () {
    // The static constructor registers the runtime key and licence location with the ASN.1 runtime
    // before any instance of this type is used.
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public CenDsrcTollingZoneID () : base () {}

  public CenDsrcTollingZoneID (long value_) : base (value_) {}

  public override void Decode
    (Asn1PerDecodeBuffer buffer) {
    // Packed encoding and decoding add nothing here and defer entirely to ProtectedZoneID.
    base.Decode (buffer);
  } /* Decode() */

  public override void Encode
    (Asn1PerEncodeBuffer buffer) {
    base.Encode (buffer);
  } /* Encode() */

  public override void Encode
    (Asn1XerEncoder buffer, string elemName) {
    // A null element name falls back to the type name, so XER output always has a tag.
    if (elemName == null) {
      elemName = "CenDsrcTollingZoneID";
    }
    base.Encode (buffer, elemName);
  } /* Encode() */

} // end of class "CenDsrcTollingZoneID"

} // end of namespace braroro.elvovia.its.etsi.ts
