using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
// --------------------------------------------------------------------------
// PerformanceClass
// 
// This class was generated from the following ASN.1 definition:
// 
// PerformanceClass ::= INTEGER
// {
//     unavailable (0),
//     performanceClassA (1),
//     performanceClassB (2)
// } (0..7) 
// -- External information on performance class, see [9] in J2735-201603
// -- For band of 2, 4, or 15 values is needed
// -- According to the value in [10] of the IEEE1609.WG12
// -- see ETSI TR 103 562 [i.12]. Bit 0 Legacy (trials)
// --             Bit 1 Not used but reserved to indicate Performance Class A
// --             Bit 2 Not used but reserved to indicate Performance Class B
// --             Bit 3 Not used but reserved for future enhancements. For now set to 0
// --             Bit 4-7 not used with value 0
// 
// --------------------------------------------------------------------------

public class PerformanceClass : Asn1Integer, Asn1XerDecodeMethod
{
    public const int unavailable = 0;
    public const int performanceClassA = 1;
    public const int performanceClassB = 2;
    public String AsnTypeName {
          get { return "PerformanceClass"; }
    }

    /// <summary>
    /// Runs once per type, before first use, to register the runtime key and licence location that
    /// the encode and decode calls rely on.
    /// </summary>
    static PerformanceClass()
    {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public PerformanceClass()
    {
    }

    public PerformanceClass(long value_) : base(value_)
    {
    }

    /// <summary>
    /// The 0..7 range is checked after base decoding, because BER and JSON carry unconstrained
    /// integers and would otherwise accept any value.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        base.Decode(buffer, explicitTagging, implicitLength);
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
    }

    /// <summary>
    /// Checked before encoding so an out-of-range value throws Asn1ConsVioException and never
    /// reaches the output buffer.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
        return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(outstream);
    }

    /// <summary>
    /// PER passes the bounds to the runtime, which both uses them to size the field (0..7 fits in 3
    /// bits) and checks them, so no separate check follows.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        base.Decode(buffer, (long)0, (long)7);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        base.Encode(buffer, (long)0, (long)7);
    }

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ()) throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// ReadElementContentAsString consumes the whole element, end tag included, so asGroup has no
    /// effect here.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        String s = reader.ReadElementContentAsString ();
        DecodeXER(s, (String)null);
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if (mValue < 0 || mValue > 7)
            throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(buffer, elemName);
    }
} // End PerformanceClass class

} //End namespace braroro.elvovia.its.etsi.ts
