/*
 * Wraps one integer limited to 0–255 and names the values 0, 1 and 2. Each BER, JSON and XML
 * decode reads through the base class and then checks the range, and each matching encode checks
 * the range first. PER hands the bounds to the base class. A value of 300 is therefore refused on
 * decode and on encode.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
public class HumanProblemSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public const int unavailable = 0;
    public const int glycemiaProblem = 1;
    public const int heartProblem = 2;

    /// <summary>
    /// Runs once before the type is first used and passes two values from _ITS_ContainerValues to
    /// the base-class setters.
    /// </summary>
    static HumanProblemSubCauseCode() { 
        _SetKey2(_ITS_ContainerValues._rtkey); 
        _SetLicLocation(_ITS_ContainerValues._licLocation); 
    }

    public HumanProblemSubCauseCode() {}
    /// <summary>
    /// No range check is made here; an out-of-range value surfaces only when an encoder checks it.
    /// </summary>
    public HumanProblemSubCauseCode(long value_) { 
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
    /// The range 0–255 is given to the base PER decoder and is not checked again here.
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
    /// asGroup is not used. The whole element content becomes the string for DecodeXER, and the
    /// result must then fall in 0–255.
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

    public String AsnTypeName { get { return "HumanProblemSubCauseCode"; } }

}
} // end of namespace braroro.elvovia.its.etsi.ts
