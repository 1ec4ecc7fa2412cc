using System;
using System.Xml;
using System.Xml.Serialization;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
#region PosLonCarr
/// <summary>
/// Integer value restricted to 1..127 in every encoding; each encode path checks the range before
/// writing and each decode path checks after reading, so an out-of-range value never leaves or
/// enters silently.
/// </summary>
public class PosLonCarr : Asn1Integer, Asn1XerDecodeMethod
{  
    public String AsnTypeName {get {return "PosLonCarr";}}

    static PosLonCarr() {
        // The static constructor runs once per type, before first use, and registers the runtime
        // key and licence location shared with the other ITS container types.
        _SetKey2 (_ITS_ContainerValues._rtkey);
        _SetLicLocation (_ITS_ContainerValues._licLocation);
    }
    public const int oneCentimeter = 1;
    /// <summary>
    /// 127 is the top of the allowed range, so a real measurement can use at most 1..126 here.
    /// </summary>
    public const int unavailable = 127;

    public PosLonCarr() {
    }

    public PosLonCarr(long value_) : base(value_) {	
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
      // The base BER decoder accepts any integer; the range is only enforced here, after mValue
      // has already been overwritten by the decoded value.
      if ((mValue < 1)
          || (mValue > 127)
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
      // Checked before writing, so an invalid value leaves the BER buffer untouched.
      if ((mValue < 1)
          || (mValue > 127)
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
          || (mValue > 127)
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
      if ((mValue < 1) || (mValue > 127)) {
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
        // PER carries the bounds in the encoding itself: 1..127 is 127 values, so the value goes
        // out as a 7-bit offset from 1 with no length field, and the runtime rejects anything
        // outside the bounds.
        base.Decode(buffer, 1, 127);
    }

    /**
     * Encodes this Asn1Type into a stream as per Packed Encoding Rules (PER).
     * @param buffer  The output stream.
     * @exception Asn1Exception  The output stream could not be successfully
     *                           encoded as an ASN.1 integer.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 1, 127);
    }

    /* XER-related methods */

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ())
            throw new Asn1Exception ("start tag expected");
        // asGroup is ignored for a plain integer; the element content is read the same way either
        // way.
        Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
        // Consumes the whole element, including its end tag, so the reader ends up positioned
        // after it.
        string val = reader.ReadElementContentAsString();
        this.DecodeXER(val, null);
        if ((mValue < 1)
            || (mValue > 127)
        ) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) 
    {
        if ((mValue < 1) || (mValue > 127)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }
} // class PosLonCarr

#endregion PosLonCarr
} // namespace braroro.elvovia.its.etsi.ts
