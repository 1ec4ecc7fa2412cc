/*
 * Wraps an ASN.1 integer with named values 0 to 15 and supports JSON, PER and XER coding. The PER
 * methods write or read a leading extension bit, so values in 0..15 use the short constrained form
 * and all others use the base class's unconstrained form. The JSON methods simply forward to the
 * base.
 */
namespace braroro.elvovia.its.etsi.ts
{
  public class DDD_DER
    : Com.Garlabex.Asn1.Runtime.Asn1Integer, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
  {
    /// <summary>
    /// Every named constant lies inside 0..15, so each one is PER-encoded with the extension bit
    /// clear.
    /// </summary>
    public const int none = 0;
    public const int nationalHighway = 1;
    public const int localHighway = 2;
    public const int tollExpresswayMotorway = 3;
    public const int internationalHighway = 4;
    public const int highway = 5;
    public const int expressway = 6;
    public const int nationalRoad = 7;
    public const int regionalProvincialRoad = 8;
    public const int localRoad = 9;
    public const int motorwayJunction = 10;
    public const int diversion = 11;
    public const int rfu1 = 12;
    public const int rfu2 = 13;
    public const int rfu3 = 14;
    public const int rfu4 = 15;

    static DDD_DER()
    {
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_IVIValues._rtkey);
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /* Default constructor */
    public DDD_DER() : base()
    {
    }

    /* Initialize from value */
    public DDD_DER(long value_) : base(value_)
    {
    }

    /* Returns ASN.1 type name */
    public string AsnTypeName
    {
      get
      {
        return ("DDD-DER");
      }
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
    {
      base.Decode(buffer);
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
    {
      base.Encode(outstream);
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
    {
      // The bit must be read before the value to match the order in which Encode writes them.
      bool extbit = buffer.DecodeBit("extbit");
      if (extbit)
        base.Decode(buffer);
      else
        base.Decode(buffer, 0L, 15L);
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
    {
      bool extbit = true;
      long i = mValue;
      // A value such as 11 stays in range and clears the bit, while 16 sets it.
      if (i >= 0L && i <= 15L)
        extbit = false;
      buffer.EncodeBit(extbit, "extbit");
      if (extbit)
        base.Encode(buffer);
      else
        base.Encode(buffer, 0L, 15L);
    }

    public void DecodeDocument(System.Xml.XmlReader reader)
    {
      reader.Read();
      if (!reader.IsStartElement())
        throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
      Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {
      string text = reader.ReadElementContentAsString();
      // ReadElementContentAsString consumes the whole element and returns its text, which
      // DecodeXER then parses into the value.
      this.DecodeXER(text, (string)null);
    }
  }
}
