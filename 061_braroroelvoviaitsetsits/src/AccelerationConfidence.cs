using System.IO;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

#pragma warning disable CS0108, CS0162

namespace braroro.elvovia.its.etsi.ts
{
  /// <summary>
  /// Integer with the permitted range 0..102. Named values: 1 (pointOneMeterPerSecSquared), 101
  /// (outOfRange), 102 (unavailable).
  /// </summary>
  public class AccelerationConfidence : Asn1Integer, Asn1XerDecodeMethod
  {
      public string AsnTypeName
      {
        get
        {
            return "AccelerationConfidence";
        }
      }
    /// <summary>
    /// Runs once before first use and registers the runtime key from _ITS_ContainerValues.
    /// </summary>
    static AccelerationConfidence()
    {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    /// <summary>
    /// No range check at construction. Out-of-range values are caught only when encoding, and by
    /// decoding after the value has been read.
    /// </summary>
    public AccelerationConfidence() {}

    public AccelerationConfidence(long value_) : base(value_) {}

    public const int pointOneMeterPerSecSquared = 1;
    public const int outOfRange = 101;
    public const int unavailable = 102;

    /**
     * Decodes an instance of AccelerationConfidence.
     * @param buffer Given buffer with encoded bytes to decode.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     * @exception System.IO.IOException
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // The base decoder reads any integer. The range is checked afterwards, so a rejected value
      // is already stored in mValue when the exception is thrown.
      base.Decode(buffer, explicitTagging, implicitLength);

      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    /**
     * Encodes an instance of AccelerationConfidence.
     * @param buffer Given buffer in which to store encoding.
     *    The encoding will be stored at the front of the
     *    in the msg buffer.
     * @return The length in bytes of the encoding.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      // The check comes before encoding, so nothing is written for an out-of-range value.
      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);

      return base.Encode(buffer, explicitTagging);
    }

    /**
     * Decodes an instance of AccelerationConfidence.
     * @param buffer Given buffer with encoded bytes to decode.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      base.Decode(buffer);

      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    /**
     * Encodes an instance of AccelerationConfidence.
     * @param outstream Given stream in which to store encoding.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override void Encode(Asn1JsonOutputStream outstream)
    {

      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);

      base.Encode(outstream);
    }

    /**
     * Decodes an instance of AccelerationConfidence.
     * @param buffer Given buffer with encoded bytes to decode.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      // PER encodes this as a constrained whole number. The bounds 0 and 102 give 103 possible
      // values, encoded in 7 bits. The base call applies the range itself, so no separate check is
      // made.
      base.Decode(buffer, 0, 102);
    }

    /**
     * Encodes an instance of AccelerationConfidence.
     * @param buffer Given buffer in which to store encoding.
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      // The bounds must match the decoder exactly, or the bit width would differ.
      base.Encode(buffer, 0, 102L);
    }

    /*
     * Decodes a AccelerationConfidence from the given stream.
     * @param reader XML Stream receive encoding.
     * @exception Asn1Exception
     * @exception System.Xml.XmlException
     */
    public void DecodeDocument(XmlReader reader)
    {
      reader.Read();
      if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");

      Decode(reader, false);
    }

    /*
     * Decodes a AccelerationConfidence from the given stream.
     * @param reader XML Stream receive encoding.
     * @exception Asn1Exception
     * @exception System.Xml.XmlException
     */
    public void Decode(XmlReader reader, bool asGroup)
    {
      // Reads the element's text and moves past its end tag. asGroup is not used.
      string val = reader.ReadElementContentAsString();

      DecodeXER(val, null);

      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    /**
     * Encodes an instance of AccelerationConfidence.
     * @param buffer Given buffer in which to store encoding.
     * @param elemName
     * @exception Asn1ConstraintException
     * @exception Asn1Exception
     */
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
      if (mValue < 0L || mValue > 102L)
        throw new Asn1ConsVioException("mValue", mValue);

      base.Encode(buffer, elemName);
    }

  }
}
