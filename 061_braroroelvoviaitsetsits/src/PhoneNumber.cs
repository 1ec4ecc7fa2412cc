using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
// --------------------------------------------------------------------------
// PhoneNumber
// 
// This class was generated from the following ASN.1 definition:
// 
// PhoneNumber ::= NumericString
//  -- Phone number, as specified by ITU Recommendation E.164, see [4]
// (SIZE(1..16))
//  -- Definition of ETSI TS 102 894-2 [1], in which the NumericString indicates
// a phone number as defined by the “tel:”-URI in RFC 3966 [i.7]
// Phone number format: E.164 (ITU-T Recommendation E.164) or national with
// country extension (according to national specifics)
// +CountryCode(NatDestCode)-123456 (or similar) format til datovej schranky
//  -- NOTE: This length covers the max E164 indicating countries, cellular &
// 	-- fixed codes, where even if both the CC & NDC are large, N_SN > 10 as
// 	-- a minimum rule is applied,therefore the resulting length covers other
// 	-- numbering systems that may be used, such as private, PBX, etc.
// 
// --------------------------------------------------------------------------

public class PhoneNumber : Asn1NumericString, Asn1XerDecodeMethod
{
    public String AsnTypeName {
          get { return "PhoneNumber"; }
    }

    /// <summary>
    /// Runs once per type, before first use, to register the runtime key and licence location used
    /// by the encode and decode calls.
    /// </summary>
    static PhoneNumber()
    {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public PhoneNumber()
    {
    }

    public PhoneNumber(String value_) : base(value_)
    {
    }

    /// <summary>
    /// SIZE(1..16) is checked on character count after decoding; an empty string or one of 17 or
    /// more digits throws.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        base.Decode(buffer, explicitTagging, implicitLength);
        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
    }

    /// <summary>
    /// Validated before encoding so a string outside 1..16 characters is rejected without writing
    /// anything.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
        return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
        base.Encode(outstream);
    }

    /// <summary>
    /// For PER the size bounds go to the runtime, which encodes the length relative to the lower
    /// bound of 1 and enforces the upper bound of 16.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        base.Decode(buffer, (long)1, (long)16);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        base.Encode(buffer, (long)1, (long)16);
    }

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ()) throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// ReadElementContentAsString consumes the element through its end tag, so asGroup is ignored
    /// and the reader ends after the element.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        String s = reader.ReadElementContentAsString ();
        DecodeXER(s, (String)null);
        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
    }

    /// <summary>
    /// A null element name falls back to the type name so a standalone document still gets a root
    /// tag.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if(elemName == null)
            elemName = "PhoneNumber";

        if (Length < 1 || Length > 16)
            throw new Asn1ConsVioException("Length", Length);
        base.Encode(buffer, elemName);
    }
} // End PhoneNumber class

} //End namespace braroro.elvovia.its.etsi.ts
