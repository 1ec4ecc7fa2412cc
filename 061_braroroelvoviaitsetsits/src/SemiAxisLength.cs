/*
 * Wraps an integer that must lie in 0 to 4095, with named constants for 1, 4094 and 4095. For BER,
 * JSON and XML, the range is checked after the base class decodes and before it encodes, so a
 * value such as 4096 raises a constraint error. For PER, the bounds are passed to the base codec,
 * which encodes a constrained whole number over 4096 values, fitting in 12 bits.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class SemiAxisLength
    : Asn1Integer , Asn1XerDecodeMethod {
    public string AsnTypeName {
        get {
            return "SemiAxisLength";
        }
    }
    public const int oneCentimeter = 1;
    public const int outOfRange = 4094;
    public const int unavailable = 4095;
    /// <summary>
    /// Runs once before first use, passing two values from _ITS_ContainerValues to the runtime
    /// base.
    /// </summary>
    static SemiAxisLength() {
        _SetKey2(_ITS_ContainerValues._rtkey);
        _SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    public SemiAxisLength() { }
    public SemiAxisLength(long value_) : base(value_) { }
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
               int implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
        if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
    }
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
        return base.Encode(buffer, explicitTagging);
    }
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
    }
    public override void Encode(Asn1JsonOutputStream outstream) { 
        if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(outstream);
    }
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // No separate check is needed here because the 0..4095 bounds go to the base codec, which
        // decodes the value as an offset from 0.
        base.Decode(buffer, 0, 4095);
    }
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        base.Encode(buffer, 0, 4095);
    }
    public void DecodeDocument(System.Xml.XmlReader reader)
        {
            // Moves to the first node, which must be a start tag, then decodes it as the root
            // element.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }
    public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            // Reads the element's whole text, which DecodeXER parses into mValue before the range
            // check runs.
            string temp = reader.ReadElementContentAsString();
            DecodeXER(temp, null);
            if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
        }
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
        if (!(mValue >= 0 && mValue <= 4095)) throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(buffer, elemName);
    }
}
}
