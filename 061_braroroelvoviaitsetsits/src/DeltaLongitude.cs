/*
 * Wraps an integer that must lie between -131071 and 131072 and encodes it as BER, JSON, PER or
 * XML through the Asn1Integer base. The BER, JSON and XML paths check the bound after decoding and
 * before encoding, throwing Asn1ConsVioException with the value. The PER path passes the same
 * bounds to the base codec instead.
 */
using System;
using braroro.elvovia.its.etsi.ts;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class DeltaLongitude : Asn1Integer, Asn1XerDecodeMethod {

    /// <summary>
    /// Runs once before the type is first used, passing the values held by _ITS_ContainerValues to
    /// the Asn1Type setters.
    /// </summary>
    static DeltaLongitude() {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public DeltaLongitude() : base() {}

    public DeltaLongitude(Int64 value_) : base(value_) {}

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      base.Decode(buffer, explicitTagging, implicitLength);
      // The range is not symmetric: -131071 is the lowest accepted value and 131072 the highest,
      // so -131072 throws while 131072 passes.
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      base.Decode(buffer);
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
      // The range goes to the base as arguments rather than through a separate check, so PER uses
      // the same -131071..131072 bounds.
      base.Decode(buffer, -131071, 131072);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, -131071, 131072);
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
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      if (mValue < -131071 || mValue > 131072)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(buffer, elemName);
    }


    public override string AsnTypeName {
        get {
            return ("DeltaLongitude");
        }
    }
    public const int oneMicrodegreeWest = -10;
    public const int oneMicrodegreeEast = 10;
    /// <summary>
    /// unavailable sits exactly on the upper bound, and the named steps -10 and 10 lie well inside
    /// the range, so all three pass every check.
    /// </summary>
    public const int unavailable = 131072;
};
}
