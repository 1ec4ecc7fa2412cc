/*
 * Wraps an integer that must lie in 0 to 65535. For BER, JSON and XML, the range is checked after
 * the base class decodes and before it encodes, so -1 or 65536 raises a constraint error. For PER,
 * the bounds are passed to the base codec, so the value is encoded as a constrained whole number
 * over 65536 values, which fits in 16 bits.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class SequenceNumber
    : Asn1Integer , Asn1XerDecodeMethod {
    public string AsnTypeName {
        get {
            return "SequenceNumber";
        }
    }
    /// <summary>
    /// Runs once before first use, passing two values from _ITS_ContainerValues to the runtime
    /// base.
    /// </summary>
    static SequenceNumber() {
        _SetKey2(_ITS_ContainerValues._rtkey);
        _SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    public SequenceNumber() { }
    public SequenceNumber(long value_) : base(value_) { }
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
               int implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
        if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
    }
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
        return base.Encode(buffer, explicitTagging);
    }
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
    }
    public override void Encode(Asn1JsonOutputStream outstream) { 
        if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(outstream);
    }
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // The bounds passed here replace an explicit range check, since the base codec reads the
        // value within 0..65535.
        base.Decode(buffer, 0, 65535);
    }
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        base.Encode(buffer, 0, 65535);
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
            // Reads the element's text and parses it through DecodeXER, then applies the same
            // range rule as the other decoders.
            string temp = reader.ReadElementContentAsString();
            DecodeXER(temp, null);
            if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
        }
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
        if (!(mValue >= 0 && mValue <= 65535)) throw new Asn1ConsVioException("mValue", mValue);
        base.Encode(buffer, elemName);
    }
}
}
