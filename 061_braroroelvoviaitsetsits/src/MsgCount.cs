/*
 * Wraps an integer that must lie in 0 to 127. The BER, JSON and XML decoders let the base class
 * read mValue and then reject it if out of range, while the matching encoders check before writing
 * anything. The PER paths pass 0 and 127 to the base codec as bounds instead of checking
 * explicitly. The static constructor hands Asn1Type the same _DSRCValues settings as
 * MovementState_regional.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

public class MsgCount : Asn1Integer, Asn1XerDecodeMethod {
  public String AsnTypeName {
    get {
      return "MsgCount";
    }
  }

   
  static MsgCount () {
    Asn1Type._SetKey2 (_DSRCValues._rtkey);
    Asn1Type._SetLicLocation (_DSRCValues._licLocation);
  }


  public MsgCount () : base() {
  }

  public MsgCount (long value_) : base (value_) {
  }



  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    base.Decode (buffer, explicitTagging, implicitLength);

    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  public override int  Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging ) {
    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }

    return base.Encode (buffer, explicitTagging);
  }


  public override void Decode (Asn1JsonDecodeBuffer buffer)   {
    base.Decode (buffer);

    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  public override void Encode (Asn1JsonOutputStream outstream)  {
    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }

    base.Encode (outstream);
  }



    /// <summary>
    /// The range goes to the base codec instead of a separate check, and the encoder passes the
    /// same bounds so the value reads back.
    /// </summary>
    public  override void Decode (Asn1PerDecodeBuffer buffer) {
        base.Decode (buffer, 0, 127);
    }

    public  override void Encode (Asn1PerEncodeBuffer buffer) {
        base.Encode (buffer, 0, 127);
    }

  
  



  public void DecodeDocument (XmlReader reader)  {
    reader.Read ();
    if (!reader.IsStartElement ())
      throw new Asn1Exception ("start tag expected");

    this.Decode (reader, false);
  }

  /// <summary>
  /// ReadElementContentAsString takes the element's text and also moves the reader past the
  /// element, so the caller continues at the next node.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    String text = reader.ReadElementContentAsString ();
    DecodeXER (text, null);

    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }


  public override void Encode (Asn1XerEncoder buffer, String elemName)  {
    if (mValue < 0 || mValue > 127) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }

    base.Encode (buffer, elemName);
  }


  
  


} // MsgCount
  
}
