/*
 * Holds a count limited to 0..65535 and checks that range on every JSON, PER and XER path. The
 * check runs before each encode and after JSON and XER decoding, and inside the base PER decoder
 * through the bounds it is given. Example: 120 encodes normally, while -1 or 65536 throw
 * Asn1ConsVioException before anything is written.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/// <summary>
/// Number of parking slots of a facility (PAM-PDU-Descriptions).
/// <code>
/// TotalSlots ::= INTEGER (0..65535)
/// </code>
/// </summary>
public class TotalSlots : Asn1Integer, Asn1XerDecodeMethod {
  public override string AsnTypeName { get { return "TotalSlots"; } }

  static TotalSlots() {
    Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
    Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
  }

  public TotalSlots() : base() {
  }

  public TotalSlots(long value_) : base(value_) {
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    // The base decoder sets mValue first and the range is tested afterwards, so a failure leaves
    // the out-of-range value in place.
    base.Decode(buffer);
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, 0L, 65535L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, 0L, 65535L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    // Reads the element's text, which moves the reader past its end tag, then parses and checks
    // it.
    DecodeXER(reader.ReadElementContentAsString(), null);
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
  }

  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    if (mValue < 0L || mValue > 65535L)
      throw new Asn1ConsVioException("mValue", mValue);
    base.Encode(buffer, elemName);
  }
}
}
