using System;
using System.Xml;
using System.Xml.Serialization;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
#region PostCrashSubCauseCode
/// <summary>
/// Crash sub-cause code, restricted to 0..255; only 0..4 have named constants, yet any value up to
/// 255 is accepted and written.
/// </summary>
public class PostCrashSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
{
    public String AsnTypeName {get {return "PostCrashSubCauseCode";}}

    static PostCrashSubCauseCode() {
        _SetKey2 (_ITS_ContainerValues._rtkey);
        _SetLicLocation (_ITS_ContainerValues._licLocation);
    }
    /// <summary>
    /// 0 is the lower bound and is a legal value, unlike the other two types whose ranges start at
    /// 1.
    /// </summary>
    public const int unavailable = 0;
    public const int accidentWithoutECallTriggered = 1;
    public const int accidentWithECallManuallyTriggered = 2;
    public const int accidentWithECallAutomaticallyTriggered = 3;
    public const int accidentWithECallTriggeredWithoutAccessToCellularNetwork = 4;

    public PostCrashSubCauseCode() {
    }

    public PostCrashSubCauseCode(long value_) : base(value_) {	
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
      // Rejects negatives and values above 255 that the generic BER integer decoder would accept.
      if ((mValue < 0)
          || (mValue > 255)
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
      if ((mValue < 0)
          || (mValue > 255)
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
      if ((mValue < 0)
          || (mValue > 255)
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
      if ((mValue < 0) || (mValue > 255)) {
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
        // 0..255 spans 256 values, so PER writes each as one full 8-bit field.
        base.Decode(buffer, 0, 255);
    }

    /**
     * Encodes this Asn1Type into a stream as per Packed Encoding Rules (PER).
     * @param buffer  The output stream.
     * @exception Asn1Exception  The output stream could not be successfully
     *                           encoded as an ASN.1 integer.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 0, 255);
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
        string val = reader.ReadElementContentAsString();
        this.DecodeXER(val, null);
        // Range check after XML parsing, matching the BER and JSON decode paths.
        if ((mValue < 0)
            || (mValue > 255)
        ) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) 
    {
        if ((mValue < 0) || (mValue > 255)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }
} // class PostCrashSubCauseCode

#endregion PostCrashSubCauseCode
} // namespace braroro.elvovia.its.etsi.ts
