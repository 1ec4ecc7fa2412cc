using System.Numerics;
using System.IO;
using System.Text;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/**
 * Encoder/decoder class for DSRC::TimeIntervalConfidence: 15 INTEGER (0 .. 15)
-- Refer to Confidence values within ETSI ITS-G5 ("Security". Header and Data Element Dictionary)
-- The value 0 indicates 100%,
-- The value 1 indicates 99.995%
-- The value 2 indicates 99.99%
-- ...
-- The value 14 indicates 50%
 */
public class TimeIntervalConfidence : Asn1Integer, Asn1XerDecodeMethod
{

  /**
   * Use this constructor to set the value after construction.
   */
  public TimeIntervalConfidence ()
  {
  }

  /**
   * Use this constructor to initialize by value in code.
   */
  public TimeIntervalConfidence ( long value_) :
    
    base(value_)
  {
  }

  /// <summary>
  /// Returns the ASN.1 type name exactly as the module spells it.
  /// </summary>
  public string  AsnTypeName {
    get {
      return "TimeIntervalConfidence";
    }
  }

  /// <summary>
  /// Non-Parameterized static initializer.  Assures that all the rule objects are
  /// linked in with the application.
  /// </summary>
  static TimeIntervalConfidence()
  {
    // A static constructor runs once per type, before the first instance is created or a static
    // member is used. So these settings are in place before this type first encodes or decodes.
    Asn1Type._SetKey2 (_DSRCValues._rtkey);
    Asn1Type._SetLicLocation (_DSRCValues._licLocation);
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
    // The bound is checked only after the base decode has stored the value. On failure this
    // instance still holds the out-of-range number.
    if (this.mValue < 0 || this.mValue > 15) {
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
    // Checked before the base encode is called, so this method writes nothing for a rejected
    // value.
    if (this.mValue < 0 || this.mValue > 15) {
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
    // As with BER, the value is already stored when this check throws.
    if (this.mValue < 0 || this.mValue > 15) {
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
    // Rejected before any JSON text is written for this value.
    if (this.mValue < 0 || this.mValue > 15) {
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
    // The bounds are passed into the PER decode. Here they give 16 possible values, so the number
    // takes 4 bits: 14 is read as 1110.
    base.Decode (buffer, 0, 15);
  }

  /// <summary>
  /// Encodes to the specified buffer from this instance.
  /// </summary>
  /// <param name="buffer">PER encoding rule encode buffer.</param>
  /// <exception cref="Asn1Exception"/>
  /// <exception cref="IOException"/>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // These must stay identical to the decode bounds, or a value written here is read back
    // differently.
    base.Encode (buffer, 0, 15);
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
	// IsStartElement first moves past whitespace, comments and processing instructions. The
	// document must therefore begin with an element.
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
    // This reads the element's text content and leaves the reader after the end tag.
    string str = reader.ReadElementContentAsString ();
    DecodeXER (str, null);
    if (this.mValue < 0 || this.mValue > 15) {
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
    // Checked before the base encode, so no XML element is written for an out-of-range value.
    if (this.mValue < 0 || this.mValue > 15) {
      throw new Asn1ConsVioException ("mValue", this.mValue);
    }
    base.Encode(buffer, elemName);
   }
}

}
