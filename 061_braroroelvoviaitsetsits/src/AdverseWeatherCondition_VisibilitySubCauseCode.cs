/*
 * Stores a visibility sub-cause code as an integer restricted to 0 through 255. Every encoder and
 * decoder either enforces that range directly or passes it to the base for PER. XML input goes
 * first through DecodeDocument, which finds the start element, then through Decode, which reads
 * the text, parses it and checks the range. Constants name 0 to 8 only.
 */
namespace braroro.elvovia.its.etsi.ts {
  using System.Xml;
  using Com.Garlabex.Asn1.Runtime;

  public class AdverseWeatherCondition_VisibilitySubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public string AsnTypeName {
      get { return "AdverseWeatherCondition-VisibilitySubCauseCode"; }
    }

    /// <summary>
    /// Executes once, before the type is first used, and forwards two _ITS_ContainerValues values
    /// to Asn1Type.
    /// </summary>
    static AdverseWeatherCondition_VisibilitySubCauseCode () {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public AdverseWeatherCondition_VisibilitySubCauseCode() {}
    public AdverseWeatherCondition_VisibilitySubCauseCode(long value_) : base(value_) {}

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, 
				 bool explicitTagging, int implicitLength) {
      base.Decode(buffer, explicitTagging, implicitLength);
      // Runs after the base decode, so a rejected value stays in mValue.
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer,
				bool explicitTagging) {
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
      // Testing before calling the base keeps an out-of-range value such as 1000 out of the JSON
      // stream.
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(outstream);
    }

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
      base.Decode(buffer, 0, 255);
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
      // The encoding range is given to the base PER encoder as 0 and 255, with no separate check.
      base.Encode(buffer, 0, 255);
    }

    public void DecodeDocument(XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {
	throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup) {
      // Consumes the element's text and moves the reader past the end tag.
      string s = reader.ReadElementContentAsString();
      DecodeXER(s, null);
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName) {
      // The XML path checks the range here, the same way the BER and JSON encoders do.
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(buffer, elemName);
    }

    public const int unavailable = 0;
    public const int fog = 1;
    public const int smoke = 2;
    public const int heavySnowfall = 3;
    public const int heavyRain = 4;
    public const int heavyHail = 5;
    public const int lowSunGlare = 6;
    public const int sandstorms = 7;
    public const int swarmsOfInsects = 8;
  }
}
