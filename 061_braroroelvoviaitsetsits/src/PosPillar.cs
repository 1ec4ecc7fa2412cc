using System;
using System.Xml;
using System.Xml.Serialization;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
#region PosPillar
/// <summary>
/// Integer value restricted to 1..30, enforced after every decode and before every encode across
/// BER, JSON, PER and XML.
/// </summary>
public class PosPillar : Asn1Integer, Asn1XerDecodeMethod
{
    public String AsnTypeName {get {return "PosPillar";}}

    static PosPillar() {
        _SetKey2 (_ITS_ContainerValues._rtkey);
        _SetLicLocation (_ITS_ContainerValues._licLocation);
    }
    public const int tenCentimeters = 1;
    /// <summary>
    /// 30 is the upper bound of the range, so measured values fit in 1..29.
    /// </summary>
    public const int unavailable = 30;

    public PosPillar() {
    }

    public PosPillar(long value_) : base(value_) {	
    }

    /**
     * Decodes this Asn1Type from an input stream.
     * @param buffer  The input stream.
     * @param explicitTagging  true if the type is explicitly tagged.
     * @param implicitLength  The length if type is implicitly tagged;
     *                        ignored otherwise.
     * @exception Asn1Exception  The input stream could not be successfully
     *                           parsed as an ASN.1 integer.
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, 
       bool explicitTagging, int implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
      // Base BER decoding does not know the bound; without this check a value such as 31 or 0
      // would be accepted.
      if ((mValue < 1)
          || (mValue > 30)
      ) {
          throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    /**
     * Encodes this Asn1Type into a stream as per Basic Encoding Rules (BER).
     * @param buffer  The output stream.
     * @param explicitTagging  true if the type is explicitly tagged.
     * @return  The length of the encoded content octets.
     * @exception Asn1Exception  The output stream could not be successfully
     *                           encoded as an ASN.1 integer.
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, 
       bool explicitTagging) {
      if ((mValue < 1)
          || (mValue > 30)
      ) {
          throw new Asn1ConsVioException("mValue", mValue);
      }
        return base.Encode(buffer, explicitTagging);
    }
    
    /**
     * Decodes this object from a JSON characer stream.
     *
     * @param buffer The input buffer.
     * @exception Asn1Exception If an unexpected character or an unrecognized
     *                          name is encountered.
     **/ 
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        base.Decode(buffer);
      if ((mValue < 1)
          || (mValue > 30)
      ) {
          throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    
    /**
     * Encodes this object to a JSON character stream.
     *
     * @param outstream The output stream.
     * @exception Asn1Exception If an I/O error occurs.
     **/ 
    public override void Encode(Asn1JsonOutputStream outstream)
    {
      if ((mValue < 1) || (mValue > 30)) {
          throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(outstream);
    }

    /**
     * Decodes this Asn1Type from Packed Encoding Rules (PER).
     * @param buffer  The input octets.
     * @exception Asn1Exception  The input stream could not be successfully
     *                           parsed as an ASN.1 integer.
     */
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // 1..30 spans 30 values, which PER packs into a 5-bit offset from the lower bound 1.
        base.Decode(buffer, 1, 30);
    }

    /**
     * Encodes this Asn1Type into a stream as per Packed Encoding Rules (PER).
     * @param buffer  The output stream.
     * @exception Asn1Exception  The output stream could not be successfully
     *                           encoded as an ASN.1 integer.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 1, 30);
    }

    /* XER-related methods */

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ())
            throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
        // Reads the element text and its end tag; DecodeXER then parses the integer from that
        // text.
        string val = reader.ReadElementContentAsString();
        this.DecodeXER(val, null);
        if ((mValue < 1)
            || (mValue > 30)
        ) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) 
    {
        if ((mValue < 1) || (mValue > 30)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }
} // class PosPillar

#endregion PosPillar
} // namespace braroro.elvovia.its.etsi.ts
