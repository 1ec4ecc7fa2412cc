/*
 * Stores a whole number limited to 1..32 and converts it to and from JSON, PER and XML. Every
 * encoder rejects an out-of-range mValue before writing. The JSON and XML decoders reject it only
 * after reading, which leaves the bad value in mValue.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Route number of an ISO 14823 attribute (GDD).
/// <code>
/// ROI ::= INTEGER (1..32)
/// </code>
/// </summary>
public class ROI : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "ROI"; } }

  static ROI() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
  }

  public ROI() : base() {
  }

  public ROI(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (mValue < 1L || mValue > 32L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 1L || mValue > 32L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // PER sends a constrained whole number as its offset from the lower bound, so 32 goes out as
    // 31 in five bits.
    base.Decode(buffer, 1L, 32L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 1L || mValue > 32L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 1L, 32L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // ReadElementContentAsString takes the element's text and moves the reader past its end tag.
    // It throws if the element holds child elements.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 1L || mValue > 32L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 1L || mValue > 32L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
