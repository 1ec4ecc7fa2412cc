/*
 * Wraps an integer sub-cause code whose legal values are 0 through 255, checked on every BER, JSON
 * and XML path and passed as bounds on the PER path. The BER and XML encoders verify the range
 * before producing output. The decoders verify it after the base class has already stored the
 * value. Seven constants name 0 to 6, and values 7 to 255 still pass every check.
 */
namespace braroro.elvovia.its.etsi.ts {
  using System.Xml;
  using Com.Garlabex.Asn1.Runtime;

  public class AdverseWeatherCondition_ExtremeWeatherConditionSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public string AsnTypeName {
      get { return "AdverseWeatherCondition-ExtremeWeatherConditionSubCauseCode"; }
    }

    /// <summary>
    /// The static constructor runs once per type, before any use, and hands Asn1Type two values
    /// from _ITS_ContainerValues.
    /// </summary>
    static AdverseWeatherCondition_ExtremeWeatherConditionSubCauseCode () {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public AdverseWeatherCondition_ExtremeWeatherConditionSubCauseCode() {}
    public AdverseWeatherCondition_ExtremeWeatherConditionSubCauseCode(long value_) : base(value_) {}

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, 
				 bool explicitTagging, int implicitLength) {
      // If the check fails here, the object keeps the out-of-range value the base decoder stored.
      base.Decode(buffer, explicitTagging, implicitLength);
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer,
				bool explicitTagging) {
      // If the value is 256, the check throws before the base writes anything to the buffer.
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
      base.Decode(buffer);
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(outstream);
    }

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
      base.Decode(buffer, 0, 255);
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
      // No explicit check is made here. The range reaches the PER encoder as its bounds.
      base.Encode(buffer, 0, 255);
    }

    public void DecodeDocument(XmlReader reader) {
      // Advances to the first node. DecodeDocument therefore expects a reader positioned before
      // the document.
      reader.Read();
      if (!reader.IsStartElement()) {
	throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup) {
      // DecodeXER parses the element text. The range is checked only after the text has been
      // parsed.
      string s = reader.ReadElementContentAsString();
      DecodeXER(s, null);
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName) {
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(buffer, elemName);
    }

    public const int unavailable = 0;
    public const int strongWinds = 1;
    public const int damagingHail = 2;
    public const int hurricane = 3;
    public const int thunderstorm = 4;
    public const int tornado = 5;
    public const int blizzard = 6;
  }
}
