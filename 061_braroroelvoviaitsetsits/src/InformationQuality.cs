/*
 * Wraps one integer confined to 0–7 and names the values 0 (unavailable), 1 (lowest) and 7
 * (highest), the top of the range. BER, JSON and XML decoding let the base class read the value
 * and then reject anything outside the range, and the matching encoders check the range before
 * writing. PER passes the bounds 0 and 7 to the base class. For example, 8 is refused on each of
 * these paths.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
public class InformationQuality : Asn1Integer, Asn1XerDecodeMethod {
    public const int unavailable = 0;
    public const int lowest = 1;
    public const int highest = 7;

    /// <summary>
    /// Runs once before first use and passes two values from _ITS_ContainerValues to the base-class
    /// setters.
    /// </summary>
    static InformationQuality() { 
        _SetKey2(_ITS_ContainerValues._rtkey); 
        _SetLicLocation(_ITS_ContainerValues._licLocation); 
    }

    public InformationQuality() {}
    /// <summary>
    /// The value is kept as given; 8 is accepted here and rejected only when it is encoded.
    /// </summary>
    public InformationQuality(long value_) { 
        base.mValue = value_;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, 
                       Boolean explicitTagging, Int32 implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
    
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }
    public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging) {
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    }


    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(outstream);
    }

    /// <summary>
    /// The base PER decoder receives the range 0–7 directly, so no extra check follows.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        base.Decode (buffer, 0, 7);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        base.Encode (buffer, 0, 7);
    }

    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode (reader, false);
    }

    /// <summary>
    /// asGroup is ignored: the content of the element is read as text, parsed with DecodeXER, and
    /// then checked against 0–7.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, Boolean asGroup) {
        String strValue;
        strValue = reader.ReadElementContentAsString ();
        base.DecodeXER(strValue, null);
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if ((mValue < 0) || (mValue > 7)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }

    public String AsnTypeName { get { return "InformationQuality"; } }

}
} // end of namespace braroro.elvovia.its.etsi.ts
