/*
 * Holds an ASN.1 integer whose named values run from 0 to 15, and encodes or decodes it as JSON,
 * PER or XER through the runtime base class. JSON goes straight to the base, PER adds an extension
 * bit, and XER parses the text of one element.
 */
namespace braroro.elvovia.its.etsi.ts
{
  public class DDD_DEP
    : Com.Garlabex.Asn1.Runtime.Asn1Integer, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
  {
    public const int none = 0;
    public const int importantArea = 1;
    public const int principalArea = 2;
    public const int generalArea = 3;
    public const int wellKnownPoint = 4;
    public const int country = 5;
    public const int city = 6;
    public const int street = 7;
    public const int industrialArea = 8;
    public const int historicArea = 9;
    public const int touristicArea = 10;
    public const int culturalArea = 11;
    public const int touristicRoute = 12;
    public const int recommendedRoute = 13;
    public const int touristicAttraction = 14;
    public const int geographicArea = 15;

    static DDD_DEP()
    {
      // Runs once, before the type is first used, and passes two values from _IVIValues to the
      // runtime's static setters.
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_IVIValues._rtkey);
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /* Default constructor */
    public DDD_DEP() : base()
    {
    }

    /* Initialize from value */
    public DDD_DEP(long value_) : base(value_)
    {
    }

    /* Returns ASN.1 type name */
    public string AsnTypeName
    {
      get
      {
        return ("DDD-DEP");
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
      // Encode writes this bit before the value, so it is read first; a clear bit selects the
      // constrained 0..15 decoding.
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
      // For example, 7 clears extbit and uses the constrained 0..15 form, while 20 or -1 sets
      // extbit and uses the base's unconstrained form.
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
      // IsStartElement skips whitespace and other non-content nodes; if what follows is not a
      // start tag, decoding stops with an Asn1Exception.
      if (!reader.IsStartElement())
        throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
      Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {
      string text = reader.ReadElementContentAsString();
      this.DecodeXER(text, (string)null);
    }
  }
}
