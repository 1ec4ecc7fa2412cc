/*
 * Holds an ASN.1 INTEGER limited to 0 through 255 and converts it to and from BER, JSON, PER and
 * XML through the base Asn1Integer codec. The BER, JSON and XML paths test the range themselves,
 * after decoding and before encoding, and throw Asn1ConsVioException naming mValue. The PER path
 * passes the bounds 0 and 255 to the base codec instead.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
public class CollisionRiskSubCauseCode : Asn1Integer, Asn1XerDecodeMethod 
  {
    /// <summary>
    /// Only 0 through 4 have names, but any value up to 255 passes the range checks below, so 5 or
    /// 200 decodes and encodes without error.
    /// </summary>
    public const int unavailable = 0;
    public const int longitudinalCollisionRisk = 1;
    public const int crossingCollisionRisk = 2;
    public const int lateralCollisionRisk = 3;
    public const int vulnerableRoadUser = 4;
    public string AsnTypeName { get { return "CollisionRiskSubCauseCode"; } }

    /// <summary>
    /// Runs once before the type is first used and hands the _ITS_ContainerValues key and location
    /// to Asn1Type.
    /// </summary>
    static CollisionRiskSubCauseCode()
    {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public CollisionRiskSubCauseCode() 
    {
    }

    public CollisionRiskSubCauseCode(long value_) : base(value_) {
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                int implicitLength)
    {
      // The check runs after the base decode, so for an input of 300 the exception is thrown when
      // mValue already holds 300.
      base.Decode(buffer, explicitTagging, implicitLength);
      if (mValue < (long)0 || mValue > (long)255)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      if (mValue < (long)0 || mValue > (long)255)
        throw new Asn1ConsVioException("mValue", mValue);
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      base.Decode(buffer);
      if (mValue < (long)0 || mValue > (long)255)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
      if (mValue < (long)0 || mValue > (long)255)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
    }

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      base.Decode(buffer, 0, 255);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      base.Encode(buffer, 0, 255);
    }

    /// <summary>
    /// Moves the reader onto its first node and requires a start element before decoding that
    /// element's text.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
       	Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
	      string data = reader.ReadElementContentAsString();
		    DecodeXER(data, null);
		    if ((mValue < 0) || (mValue > 255))
			    throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
	    if ((mValue < 0) || (mValue > 255))
		    throw new Asn1ConsVioException("mValue", mValue);
		  base.Encode(buffer, elemName);
    }
} // End of CollisionRiskSubCauseCode class
} // End of namespace - braroro.elvovia.its.etsi.ts
