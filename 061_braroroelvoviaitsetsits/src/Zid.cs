/*
 * Holds an integer whose PER form uses an extensible 1 to 32 range, and encodes or decodes it in
 * JSON, PER and XML. The PER pair writes or reads a leading extension bit, which tells the other
 * side whether the value sits in that range. The JSON and XML paths pass the value through without
 * a range check.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class Zid : Asn1Integer, Asn1XerDecodeMethod
{
    public String AsnTypeName {
        get {
            return "Zid";
        }
    }

    static Zid() {
        // Passes the _IVIValues settings to the runtime once, before the type is first used.
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public Zid() {}

    public Zid(long value_) : base (value_) {}

    /// <exception cref="Asn1Exception">if an ASN.1 constraint is violated</exception>
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
    }

    public override void Encode (Asn1JsonOutputStream outstream)
    {
        base.Encode(outstream);
    }

    /// <exception cref="Asn1Exception">if decoding fails</exception>
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        // A clear bit means the value was written in the 1 to 32 constrained form. A set bit means
        // an unconstrained integer follows.
        if (!buffer.DecodeBit("extbit")) {
            /* constraint not extendable */
            base.Decode(buffer,1, 32);
            return;
        }
        /* constraint extendable... decode unconstrained value */
        base.Decode(buffer);
    }

    /// <exception cref="Asn1Exception">if encoding fails</exception>
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        bool extbit;
        // For example, 5 gives a clear bit and the constrained form, while 0 or 40 set the bit and
        // use the unconstrained base encoding.
        if ((mValue >= 1L) && (mValue <= 32L)) {
            extbit = false;
        }
        else {
            extbit = true;
        }
        buffer.EncodeBit(extbit, "extbit");
        if (extbit) {
            /* encode value in semi-constrained form with size lb only */
            base.Encode(buffer);
            return;
        }
        base.Encode(buffer,1, 32);
    }

    public void DecodeDocument(XmlReader reader) {
        reader.Read() ;
        if (!reader.IsStartElement()) {
          throw new Asn1Exception ("start tag expected");
        }
        Decode(reader, false);
    }

    public  void Decode(XmlReader reader,bool asGroup) {
        string str = reader.ReadElementContentAsString() ;
        // Values outside 1 to 32 are accepted here. This matches the PER path, which encodes them
        // after a set extension bit.
        DecodeXER(str, null);
    }
}

} // end of namespace braroro.elvovia.its.etsi.ts
