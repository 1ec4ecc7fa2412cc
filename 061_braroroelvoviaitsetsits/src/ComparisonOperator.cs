/*
 * Holds an ASN.1 INTEGER limited to 0 through 3, with one named constant for each allowed value,
 * and converts it to and from BER, JSON, PER and XML through the base Asn1Integer codec. The BER,
 * JSON and XML paths check the range around the base call and throw Asn1ConsVioException. PER
 * passes 0 and 3 to the base codec as bounds instead.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
public class ComparisonOperator : Asn1Integer, Asn1XerDecodeMethod 
  {
    public const int greaterThan = 0;
    public const int greaterThanOrEqualTo = 1;
    public const int lessThan = 2;
    public const int lessThanOrEqualTo = 3;
    public string AsnTypeName { get { return "ComparisonOperator"; } }

    /// <summary>
    /// Runs once before first use and passes the _IVIValues key and location to Asn1Type, the same
    /// pair CompleteVehicleCharacteristics sets.
    /// </summary>
    static ComparisonOperator()
    {
      Asn1Type._SetKey2(_IVIValues._rtkey);
      Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public ComparisonOperator() 
    {
    }

    public ComparisonOperator(long value_) : base(value_) {
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                int implicitLength)
    {
      base.Decode(buffer, explicitTagging, implicitLength);
      if (mValue < (long)0 || mValue > (long)3)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      if (mValue < (long)0 || mValue > (long)3)
        throw new Asn1ConsVioException("mValue", mValue);
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      base.Decode(buffer);
      if (mValue < (long)0 || mValue > (long)3)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
      if (mValue < (long)0 || mValue > (long)3)
        throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
    }

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      base.Decode(buffer, 0, 3);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      base.Encode(buffer, 0, 3);
    }

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
       	Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
	      // Reads the element's text and moves past its end tag, then DecodeXER parses that text;
	      // the range test runs last, so text that yields 4 throws.
	      string data = reader.ReadElementContentAsString();
		    DecodeXER(data, null);
		    if ((mValue < 0) || (mValue > 3))
			    throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
	    // The test runs before the base encoder is called, so an out-of-range value such as -1
	    // makes this method write nothing.
	    if ((mValue < 0) || (mValue > 3))
		    throw new Asn1ConsVioException("mValue", mValue);
		  base.Encode(buffer, elemName);
    }
} // End of ComparisonOperator class
} // End of namespace - braroro.elvovia.its.etsi.ts
