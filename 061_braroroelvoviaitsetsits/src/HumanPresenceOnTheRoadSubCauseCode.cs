/*
 * Wraps one integer that must lie in 0–255 and names its first four values, 0 to 3. The BER, JSON
 * and XML decoders let the base class read the value and then reject anything out of range, and
 * the matching encoders check the range before writing. PER passes the bounds to the base class
 * instead. For example, 256 fails on every one of these paths.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
public class HumanPresenceOnTheRoadSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public const int unavailable = 0;
    public const int childrenOnRoadway = 1;
    public const int cyclistOnRoadway = 2;
    public const int motorcyclistOnRoadway = 3;

    /// <summary>
    /// Runs once before the first use of the type and passes two values from _ITS_ContainerValues
    /// to the base-class setters.
    /// </summary>
    static HumanPresenceOnTheRoadSubCauseCode() { 
        _SetKey2(_ITS_ContainerValues._rtkey); 
        _SetLicLocation(_ITS_ContainerValues._licLocation); 
    }

    public HumanPresenceOnTheRoadSubCauseCode() {}
    /// <summary>
    /// The value is stored unchecked, so 300 is accepted here and only throws when it is encoded.
    /// </summary>
    public HumanPresenceOnTheRoadSubCauseCode(long value_) { 
        base.mValue = value_;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, 
                       Boolean explicitTagging, Int32 implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
    
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }
    public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging) {
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    }


    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(outstream);
    }

    /// <summary>
    /// The bounds 0 and 255 go straight to the base PER decoder, so no separate range check
    /// follows.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        base.Decode (buffer, 0, 255);
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        base.Encode (buffer, 0, 255);
    }

    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode (reader, false);
    }

    /// <summary>
    /// asGroup is ignored: the text of the element is read as a string, parsed by DecodeXER, and
    /// then range-checked.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, Boolean asGroup) {
        String strValue;
        strValue = reader.ReadElementContentAsString ();
        base.DecodeXER(strValue, null);
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException ("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }

    public String AsnTypeName { get { return "HumanPresenceOnTheRoadSubCauseCode"; } }

}
} // end of namespace braroro.elvovia.its.etsi.ts
