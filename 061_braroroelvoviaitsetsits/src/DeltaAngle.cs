/*
 * Wraps an integer that must lie between -150 and 150 and encodes it as BER, JSON, PER or XML
 * through the Asn1Integer base. The BER, JSON and XML paths check the bound after decoding and
 * before encoding, throwing Asn1ConsVioException with the value. The PER path passes the same
 * bounds to the base codec instead.
 */
using System;
using braroro.elvovia.its.etsi.ts;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class DeltaAngle : Asn1Integer, Asn1XerDecodeMethod {

    /// <summary>
    /// Runs once before the type is first used, passing the values held by _DSRCValues to the
    /// Asn1Type setters.
    /// </summary>
    static DeltaAngle() {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public DeltaAngle() : base() {}

    public DeltaAngle(Int64 value_) : base(value_) {}

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      base.Decode(buffer, explicitTagging, implicitLength);
      // Both ends are inclusive: 150 and -150 are accepted, while 151 or -151 throws after the
      // base has stored it.
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      base.Decode(buffer);
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
      // The range goes to the base as arguments instead of through a separate check, so PER uses
      // the same -150..150 bounds.
      base.Decode(buffer, -150, 150);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, -150, 150);
    }

    public void DecodeDocument(System.Xml.XmlReader reader)  {
      reader.Read();
      if (!reader.IsStartElement()) 
        throw new Asn1Exception("start tag expected");

      Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      // The element's whole text is read and parsed by DecodeXER before the range check; asGroup
      // is not used.
      String _charString = reader.ReadElementContentAsString();
      DecodeXER(_charString, null);
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      if (mValue < -150 || mValue > 150)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(buffer, elemName);
    }


    public override string AsnTypeName {
        get {
            return ("DeltaAngle");
        }
    }
};
}
