using System.Numerics;
using System.IO;
using System.Text;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/**
 * Encoder/decoder class for ITS-Container::TimestampIts: 4398046511103 INTEGER(0..4398046511103)
 */
public class TimestampIts : Asn1Integer, Asn1XerDecodeMethod
{


  // utc start of 2004
  public const int utcStartOf2004 = 0;
  // utc start of 2004 + 1 msec
  public const int oneMillisecAfterUTCStartOf2004 = 1;

  /**
   * Use this constructor to set the value after construction.
   */
  public TimestampIts ()
  {
  }

  /**
   * Use this constructor to initialize by value in code.
   */
  public TimestampIts ( long value_) :
    
    base(value_)
  {
  }

  /// <summary>
  /// Returns the ASN.1 type name exactly as the module spells it.
  /// </summary>
  public string  AsnTypeName {
    get {
      return "TimestampIts";
    }
  }

  /// <summary>
  /// Non-Parameterized static initializer.  Assures that all the rule objects are
  /// linked in with the application.
  /// </summary>
  static TimestampIts()
  {
    // Runs once per type before first use, taking its settings from the ITS-Container values.
    Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
  }

  /// <summary>
  /// Decodes from the specified buffer into this instance.
  /// </summary>
  /// <param name="buffer">BER encoding rule decode buffer.</param>
  /// <param name="explicitTagging">Should tags be decoded?</param>
  /// <param name="implicitLength">If decoding an implicit length primitive, this parameter specifies the
  /// length of it's content.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    base.Decode (buffer, explicitTagging, implicitLength);
    // The upper bound is 2^42 - 1 and exceeds int.MaxValue, so the comparison is done on long. The
    // value is stored before this check, so on failure it remains in this instance.
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
  }

  /// <summary>
  /// Encodes to the specified buffer from this instance.
  /// </summary>
  /// <param name="buffer">BER encoding rule encode buffer.</param>
  /// <param name="explicitTagging">Should tags be encoded?.</param>
  /// <returns>Number of encoded bytes.</returns>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    // Rejected before the base encode, so nothing is written for a bad value.
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
    return base.Encode (buffer, explicitTagging);
  }

  /// <summary>
  /// Decodes from the specified json buffer into this instance.
  /// </summary>
  /// <param name="buffer">json encoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="System.IO.IOException"/>
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    base.Decode (buffer);
    // As in the BER decode, the value is already stored when this check throws.
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
  }

  /// <summary>
  /// Encodes this instance to the output json stream.
  /// </summary>
  /// <param name="outstream">json decoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="System.IO.IOException"/>
  public override void Encode (Asn1JsonOutputStream outstream)
  {
    // Rejected before any JSON text for this value is produced.
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
    base.Encode (outstream);
  }

  /// <summary>
  /// Decodes from the specified buffer into this instance.
  /// </summary>
  /// <param name="buffer">PER encoding rule decode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // The range holds 2^42 values. Unaligned PER uses 42 bits. Aligned PER, for ranges above
    // 65536, sends a length and then the fewest octets needed, here at most 6.
    base.Decode (buffer, 0, 4398046511103);
  }

  /// <summary>
  /// Encodes to the specified buffer from this instance.
  /// </summary>
  /// <param name="buffer">PER encoding rule encode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // These must match the decode bounds exactly. The named constants 0 and 1 both lie inside
    // them.
    base.Encode (buffer, 0, 4398046511103);
  }

  /// <summary>
  /// Decode the contents of this instance from the specified reader.
  /// </summary>
  /// <param name="reader">The XerDecodeReader associated with the XmlReader.</param>
  /// <exception cref="IOException"/>
  public void DecodeDocument (XmlReader reader)
  {
	// reader.Read() must be called to skip over the XML prolog. 
 	// Without this, the reader is left with a node type of XmlNodeType.XmlDeclaration.
 	reader.Read();
	// IsStartElement skips leading whitespace and comments first. The root must be an element.
	if (! reader.IsStartElement())
	  throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// Decode the contents of this instance from the specified reader.
  /// </summary>
  /// <param name="reader">The XmlReader to decode from.  The reader will be left in a
  /// new place.</param> 
  /// <param name="asGroup">if set to <c>true</c>, the tag is encoded as a group where 
  /// Class field name is omitted for each option even if "-da" encodingOption is
  /// specified.</param>"</param> 
  /// <exception cref="IOException"/>
  public void Decode (XmlReader reader, bool asGroup)
  {
    // Reads the text content and leaves the reader after the end tag.
    string str = reader.ReadElementContentAsString ();
    DecodeXER (str, null);
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
  }

  /// <summary>
   /// Encodes to the specified buffer from this instance.
   /// </summary>
   /// <param name="buffer">XER encoding rule encode buffer.</param>
  /// <param name="elemName">Caller specified name to use for the element tag.
  /// This should only be used when not specified in the ASN.1 spec.</param>
   /// <exception cref="Asn1Exception"/>
   /// <exception cref="IOException"/>
   public override void Encode(Asn1XerEncoder buffer, string elemName)
   {
    // Checked before the base encode, so no element is written for an out-of-range value.
    if (this.mValue < 0 || this.mValue > 4398046511103) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
    base.Encode(buffer, elemName);
   }
}

}
