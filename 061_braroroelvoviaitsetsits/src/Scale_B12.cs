using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Value type held in the closed range -2048..2047; every encode and decode path outside packed
/// encoding checks that range itself and throws Asn1ConsVioException when it is broken.
/// </summary>
public class Scale_B12 : Asn1Integer, Asn1XerDecodeMethod {

    public String AsnTypeName {
        get { return "Scale-B12"; }
    }

   /**
    * 
    * Creates a new <code>Scale_B12</code> with the default value.
    * 
    */
    public Scale_B12 () : base () {}

   /**
    * 
    * Creates a new <code>Scale_B12</code> whose value
    * is taken from the long value passed to the constructor.
    * 
    * @param value_ The value assigned to this instance.
    * 
    */
    public Scale_B12 (long value_) : base (value_) {}

   /**
    * 
    * This static initializer initializes the key and license 
    * data to be passed to the runtime along with all imports.
    * 
    */ 
    static Scale_B12 () {
        _SetKey2(braroro.elvovia.its.etsi.ts._DSRCValues._rtkey);
        _SetLicLocation(braroro.elvovia.its.etsi.ts._DSRCValues._licLocation);
    } // static init

    public override void Decode(Asn1BerDecodeBuffer buffer, 
        bool explicitTagging, int implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
        // The range is checked only after the base decode has read the value, so an out-of-range
        // value is rejected instead of being kept.
        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    } // Decode

    public override int Encode(Asn1BerEncodeBuffer buffer,
        bool explicitTagging) {
        // The check runs before anything is written, so a bad value leaves the buffer untouched.
        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    } // Encode

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    } // Decode

    public override void Encode(Asn1JsonOutputStream outstream) {
        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(outstream);
    } // Encode

    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // Packed encoding gets the bounds passed in, so the base class handles the range; the
        // value takes 12 bits, since 2047 - (-2048) + 1 = 4096 = 2^12.
        base.Decode(buffer, -2048, 2047);
    } // Decode

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        base.Encode(buffer, -2048, 2047);
    } // Encode

    public void DecodeDocument(XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
        this.Decode(reader, false);
    }


    public void Decode(XmlReader reader, bool asGroup) {

        String txt = reader.ReadElementContentAsString();
        // The element text is parsed first and the range is checked after, so a readable but too
        // large number still fails here.
        this.DecodeXER(txt, null);

        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }

        return;
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if ((mValue < -2048) || (mValue > 2047)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }


} // Scale_B12

}
