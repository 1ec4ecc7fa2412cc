/*
 * Stores a whole number limited to 0..134217727 and converts it to and from JSON, PER and XML,
 * enforcing the bounds on each path. The encoders check mValue before writing anything. The JSON
 * and XML decoders check only after the base class has stored the value, so a rejected value is
 * still in mValue when the exception is thrown. The PER paths hand the bounds to the base class
 * instead of checking them here.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Identifier of a protected communication zone (ITS-Container).
/// <code>
/// ProtectedZoneID ::= INTEGER (0.. 134217727)
/// </code>
/// </summary>
public class ProtectedZoneID : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "ProtectedZoneID"; } }

  static ProtectedZoneID() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public ProtectedZoneID() : base() {
  }

  public ProtectedZoneID(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    // A JSON number such as 134217728 is read in full first and only then rejected here.
    if (mValue < 0L || mValue > 134217727L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 134217727L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // The bounds go to the base class, which reads the value within this range. Unlike the other
    // decoders, no separate check follows.
    base.Decode(buffer, 0L, 134217727L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 134217727L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 134217727L);
  }

  public void DecodeDocument(XmlReader reader) {
    // Read moves onto the first node. IsStartElement then skips the declaration, whitespace and
    // comments before it tests for a start tag.
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 134217727L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 134217727L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
