using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Radius of a protected communication zone in metres (ITS-Container).
/// <code>
/// ProtectedZoneRadius ::= INTEGER {oneMeter(1)} (1..255,...)
/// </code>
/// </summary>
public class ProtectedZoneRadius : Asn1Integer, Asn1XerDecodeMethod {
  public const long oneMeter = 1L;

  public override string AsnTypeName { get { return "ProtectedZoneRadius"; } }

  static ProtectedZoneRadius() {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public ProtectedZoneRadius() : base() {
  }

  public ProtectedZoneRadius(long value_) : base(value_) {
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Values beyond the root range come after the extension bit as an unconstrained integer.
    if (buffer.DecodeBit("extbit")) base.Decode(buffer);
    else base.Decode(buffer, 1L, 255L);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    bool extbit = (mValue < 1L || mValue > 255L);
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) base.Encode(buffer);
    else base.Encode(buffer, 1L, 255L);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    DecodeXER(reader.ReadElementContentAsString(), null);
  }
}
}
