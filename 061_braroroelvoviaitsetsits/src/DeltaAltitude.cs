/*
 * Wraps an integer that must lie between -12700 and 12800 and encodes it as BER, JSON, PER or XML
 * through the Asn1Integer base. The BER, JSON and XML paths check the bound after each decode and
 * before each encode, throwing Asn1ConsVioException with the offending value. The PER path instead
 * hands the same bounds to the base codec.
 */
using System;
using braroro.elvovia.its.etsi.ts;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class DeltaAltitude : Asn1Integer, Asn1XerDecodeMethod {

    /// <summary>
    /// Runs once before the type is first used, passing the values held by _ITS_ContainerValues to
    /// the Asn1Type setters.
    /// </summary>
    static DeltaAltitude() {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public DeltaAltitude() : base() {}

    public DeltaAltitude(Int64 value_) : base(value_) {}

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      base.Decode(buffer, explicitTagging, implicitLength);
      // The check runs after the base has already stored the decoded value, so a rejected value
      // stays in mValue when the exception is thrown.
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      base.Decode(buffer);
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
      // The range goes to the base as arguments rather than through a separate check, so PER works
      // from the same -12700..12800 bounds.
      base.Decode(buffer, -12700, 12800);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, -12700, 12800);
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
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      if (mValue < -12700 || mValue > 12800)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(buffer, elemName);
    }


    public override string AsnTypeName {
        get {
            return ("DeltaAltitude");
        }
    }
    public const int oneCentimeterDown = -1;
    public const int oneCentimeterUp = 1;
    /// <summary>
    /// unavailable equals the upper bound, so 12800 passes every range check, while 12801 or -12701
    /// is rejected.
    /// </summary>
    public const int unavailable = 12800;
};
}
