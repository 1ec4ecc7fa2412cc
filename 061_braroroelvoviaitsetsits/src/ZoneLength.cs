/*
 * Holds an integer length limited to 0 through 10000 and encodes or decodes it in BER, JSON, PER
 * and XML. The BER, JSON and XML paths check the range around each base call and throw
 * Asn1ConsVioException for a value outside it. The PER pair passes the same bounds to the base
 * coder instead.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class ZoneLength : Asn1Integer, Asn1XerDecodeMethod
{
    public String AsnTypeName {
        get {
            return "ZoneLength";
        }
    }

    static ZoneLength() {
        // Passes the _DSRCValues settings to the runtime once, before the type is first used.
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public ZoneLength() {}

    public ZoneLength(long value_) : base (value_) {}

    public override void Decode
        (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
        base.Decode(buffer, explicitTagging, implicitLength);
        // The base decode has already stored the value when this check runs, so after a throw the
        // object still holds the rejected number, for example 10001.
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        // The check runs before writing, so a value such as -1 never reaches the buffer.
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    }
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(outstream);
    }

    /// <exception cref="Asn1Exception">if decoding fails</exception>
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        // PER writes the value as a constrained whole number over 0 to 10000, so the encoder and
        // decoder must pass identical bounds.
        base.Decode(buffer,0, 10000);
    }

    /// <exception cref="Asn1Exception">if encoding fails</exception>
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        base.Encode(buffer,0, 10000);
    }

    public void DecodeDocument(XmlReader reader) {
        reader.Read() ;
        if (!reader.IsStartElement()) {
          throw new Asn1Exception ("start tag expected");
        }
        Decode(reader, false);
    }

    public  void Decode(XmlReader reader,bool asGroup) {
        // Reads the element text, leaving the reader past its end tag, and parses it into mValue;
        // the range check then rejects out-of-range results.
        string str = reader.ReadElementContentAsString() ;
        DecodeXER(str, null);
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if ((mValue < 0L) || (mValue > 10000L)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }

}

} // end of namespace braroro.elvovia.its.etsi.ts
