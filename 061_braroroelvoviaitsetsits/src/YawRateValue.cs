/*
 * Holds a yaw-rate integer and encodes or decodes it in BER, JSON, PER and XML, keeping it within
 * -32766 to 32767. The BER, JSON and XML paths check that range themselves, before writing or
 * right after reading, and throw Asn1ConsVioException for a value outside it. The PER pair passes
 * the same bounds to the base class instead. The named constants put straight at 0, one step right
 * at -1, one step left at 1 and unavailable at 32767, all inside the range.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class YawRateValue : Asn1Integer, Asn1XerDecodeMethod
{
    public String AsnTypeName {
        get {
            return "YawRateValue";
        }
    }

    public const int
        degSec_000_01ToRight = -1;
    public const int
        straight = 0;
    public const int
        degSec_000_01ToLeft = 1;
    public const int
        unavailable = 32767;

    /// <summary>
    /// Runs once, before the type is first used, and passes the shared values from
    /// _ITS_ContainerValues to the runtime.
    /// </summary>
    static YawRateValue() {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public YawRateValue() {}

    public YawRateValue(long value_) : base (value_) {}

    public override void Decode
        (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
        base.Decode(buffer, explicitTagging, implicitLength);
        // The base decode has already stored the value when this check runs, so after a throw the
        // object still holds the rejected number, for example -32767.
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        // The check comes before base.Encode, so an out-of-range value never reaches the buffer.
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    }
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(outstream);
    }

    /// <exception cref="Asn1Exception">if decoding fails</exception>
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        // Both PER sides must use the same bounds, because the base class uses them for the
        // constrained form; -32766 to 32767 spans 65534 values.
        base.Decode(buffer,-32766, 32767);
    }

    /// <exception cref="Asn1Exception">if encoding fails</exception>
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        base.Encode(buffer,-32766, 32767);
    }

    public void DecodeDocument(XmlReader reader) {
        reader.Read() ;
        if (!reader.IsStartElement()) {
          throw new Asn1Exception ("start tag expected");
        }
        // DecodeDocument first moves onto the first start element and throws if the first node
        // read is not one. It then decodes that element on its own rather than as a group.
        Decode(reader, false);
    }

    public  void Decode(XmlReader reader,bool asGroup) {
        // Reads the element's text and leaves the reader past its end tag. DecodeXER then parses
        // that text into mValue, and the range check follows.
        string str = reader.ReadElementContentAsString() ;
        DecodeXER(str, null);
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if ((mValue < -32766L) || (mValue > 32767L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }

}

} // end of namespace braroro.elvovia.its.etsi.ts
