/*
 * Holds the four PMD flags (national holiday, even days, odd days and market day) and carries them
 * through BER, JSON, PER and XML encoding and decoding, each path reaching the base bit string
 * after a size check. The BER, JSON and XML paths share one size rule: a value shorter than four
 * bits gets an explicit false bit 3 instead of being rejected, and a value longer than four bits
 * throws Asn1ConsVioException. The PER paths instead pass the fixed bounds 4..4 to the base.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Collections;

namespace braroro.elvovia.its.etsi.ts
{
// --------------------------------------------------------------------------
// PMD
// 
// This class was generated from the following ASN.1 definition:
// 
// PMD ::= BIT STRING {national-holiday (0), even-days (1), odd-days (2),
// market-day (3)} (SIZE (4))-- Bit 0 – Set to 1 to indicate a national holiday
//                    -- Bit 1 – Not used but reserved to indicate even number
// calendar days
//                    -- Bit 2 – Not used but reserved to indicate odd number
// calendar days
//                    -- Bit 3 – Set to 1 to indicate a market day
//                    -- Int value “3”
//                    -- In NPDD, the PMD needs to be understood from the lowest
// to the highest bits as follows:
//                    -- (((dateTuple.day % 2) == 0) && ((eventData &
// eventDay2Mask) != 0)) ||
//                    -- (((dateTuple.day % 2) != 0) && ((eventData &
// eventDay1Mask) != 0)) ||
//                    -- (((dateTuple.day == 1) || (dateTuple.day == 2) ||
//                    -- (dateTuple.day == 3)) && ((eventData & eventMDMask) !=
// 0)) ||
//                    -- (((eventData & eventNHMask) != 0))
// 
// --------------------------------------------------------------------------

public class PMD : Asn1BitString, Asn1XerDecodeMethod
{
    /// <summary>
    /// Bit positions of the named flags, assigned 0 to 3 in the static constructor, so market_day
    /// addresses bit 3, the bit that the size checks set.
    /// </summary>
    public static readonly int national_holiday;
    public static readonly int even_days;
    public static readonly int odd_days;
    public static readonly int market_day;
    public String AsnTypeName {
           get { return "PMD"; }
    }

    /// <summary>
    /// Registers the _IVIValues settings with Asn1Type once, before the type is first used; each
    /// constructor repeats the same two calls.
    /// </summary>
    static PMD()
    {
        national_holiday = 0;
        even_days = 1;
        odd_days = 2;
        market_day = 3;
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// One backing byte holds eight bits, enough for the four flags; trimZeroBits is set here and
    /// in the byte, bool and string constructors.
    /// </summary>
    public PMD() : base()
    {
        mValue = new byte[1];
        trimZeroBits = true;
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Takes every bit of the array as the bit count, so a two-byte array gives numbits 16.
    /// </summary>
    public PMD(byte[] data) : this(data.Length * 8, data)
    {
    }

    public PMD(int numbits_, byte[] data) : base (numbits_, data)
    {
        trimZeroBits = true;
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public PMD(bool[] bitValues) : base(bitValues)
    {
        trimZeroBits = true;
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public PMD(String value_) : base(value_)
    {
        trimZeroBits = true;
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public PMD(System.Collections.BitArray bitArray) : base(bitArray)
    {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Decodes first, then applies the size rule to what was read; the short case returns early
    /// because it cannot also be too long.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        base.Decode(buffer, explicitTagging, implicitLength);
        if (Length < 4)
        {
            Set (3, false);
            return;
        }
        if (Length > 4)
            throw new Asn1ConsVioException("Length", Length);
    }

    /// <summary>
    /// The check runs before base.Encode, so nothing is written for an over-long value; a short
    /// value is changed on this instance itself by Set, so encoding also alters the object.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        if (Length < 4)
        {
            Set (3, false);
        }
        else
        {
            if (Length > 4)
                throw new Asn1ConsVioException("Length", Length);
        }
        return base.Encode(buffer, explicitTagging);
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        // Passes the type's size of four to the base string decoder, then applies the same short
        // and long rule as the BER path.
        base.DecodeString(buffer, 4);
        if (Length < 4)
        {
            Set (3, false);
            return;
        }
        if (Length > 4)
            throw new Asn1ConsVioException("Length", Length);
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
        if (Length < 4)
        {
            Set (3, false);
        }
        else
        {
            if (Length > 4)
                throw new Asn1ConsVioException("Length", Length);
        }
        EncodeAsString (outstream);
    }

    /// <summary>
    /// Lower and upper bounds are both 4, so the size is left to the base decoder and no check
    /// follows here.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        base.Decode(buffer, (long)4, (long)4);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        base.Encode(buffer, (long)4, (long)4);
    }

    /// <summary>
    /// Advances the reader to its first node, which must be a start tag, then decodes that element
    /// as a standalone value with asGroup false.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ()) throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// The bit text is the element's whole content, read as one string and parsed by DecodeXER
    /// before the size rule is applied.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        String s = reader.ReadElementContentAsString ();
        DecodeXER(s, (String)null);
        if (Length < 4)
        {
            Set (3, false);
            return;
        }
        if (Length > 4)
            throw new Asn1ConsVioException("Length", Length);
    }

    /// <summary>
    /// A null element name falls back to PMD, and the size rule runs before anything is written.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if(elemName == null)
            elemName = "PMD";

        if (Length < 4)
        {
            Set (3, false);
        }
        else
        {
            if (Length > 4)
                throw new Asn1ConsVioException("Length", Length);
        }
        base.Encode(buffer, elemName);
    }
} // End PMD class

} //End namespace braroro.elvovia.its.etsi.ts
