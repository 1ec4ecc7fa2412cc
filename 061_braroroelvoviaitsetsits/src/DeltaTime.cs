using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
/**
 *		DSRC
 *		DeltaTime
 */
namespace braroro.elvovia.its.etsi.ts
{
  /// <summary>
  /// An INTEGER constrained to the range -122..121. Every codec checks this range on both decode
  /// and encode.
  /// </summary>
  public class DeltaTime : Asn1Integer, Asn1XerDecodeMethod
  {
    public String AsnTypeName {
      get {
        return "DeltaTime";
      }
    }
    
    /// <summary>
    /// Registers the runtime key and licence location of the DSRC module for this type.
    /// </summary>
    static DeltaTime()
    {
      Asn1Type._SetKey2 (_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    

    /**
     * Constructor.  Sets the initial value of this type to its default value.
     */
    public DeltaTime():base(){}
    /**
     * Constructor.  Sets the initial value of this type to the specified value.
     */
    public DeltaTime(long value_):base(value_){}

    /*
     * Methods used by the ber codec.
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      base.Decode (buffer, explicitTagging, implicitLength);
    // BER decodes the value without bounds, so the range is checked afterwards. For example, 122
    // throws Asn1ConsVioException.
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
    }
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
    // The range is checked before anything is written, so a value outside it leaves the buffer
    // unchanged.
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
      return base.Encode (buffer, explicitTagging);
    }

    /*
     * Methods used by the json codec.
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      base.Decode (buffer);
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
    }
    public override void Encode (Asn1JsonOutputStream outstream)
    {
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
      base.Encode (outstream);
    }

    /*
     * Methods used by the per codec.
     */
    public override void  Decode(Asn1PerDecodeBuffer buffer)
    {
      // PER passes the bounds to the base codec, which encodes the value as a constrained whole
      // number with an offset from -122. That gives 244 possible values.
      base.Decode (buffer, -122L, 121L);
    }

    public override void  Encode(Asn1PerEncodeBuffer buffer)
    {
      base.Encode(buffer, -122L, 121L);
    }
    /*
     * Methods used by the xer codec.
     */
    public void DecodeDocument(XmlReader reader)
    {
      reader.Read();
      if (!reader.IsStartElement())
      {
        throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
      string valueStr;
      // The element text is parsed as an integer first, and only after that is the range checked.
      valueStr = reader.ReadElementContentAsString();
      DecodeXER(valueStr, null);
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
    }
    
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
    if ((mValue < -122) || (mValue > 121))
    {
        throw new Asn1ConsVioException("mValue", mValue);
    }
      base.Encode(buffer, elemName);
    }
  } // end of class
}
