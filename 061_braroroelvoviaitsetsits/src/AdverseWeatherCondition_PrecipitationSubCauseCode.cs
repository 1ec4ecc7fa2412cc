/*
 * Represents a precipitation sub-cause as an integer limited to 0 through 255 under every
 * supported encoding. Checked paths reject a value outside that range with Asn1ConsVioException.
 * Encoders check before output and decoders check after the base read. Only 0 to 3 have names, so
 * values from 4 to 255 still pass.
 */
namespace braroro.elvovia.its.etsi.ts {
  using System.Xml;
  using Com.Garlabex.Asn1.Runtime;

  public class AdverseWeatherCondition_PrecipitationSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public string AsnTypeName {
      get { return "AdverseWeatherCondition-PrecipitationSubCauseCode"; }
    }

    /// <summary>
    /// Runs once before first use of the type and gives Asn1Type two values taken from
    /// _ITS_ContainerValues.
    /// </summary>
    static AdverseWeatherCondition_PrecipitationSubCauseCode () {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public AdverseWeatherCondition_PrecipitationSubCauseCode() {}
    public AdverseWeatherCondition_PrecipitationSubCauseCode(long value_) : base(value_) {}

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, 
				 bool explicitTagging, int implicitLength) {
      base.Decode(buffer, explicitTagging, implicitLength);
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
    }

    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer,
				bool explicitTagging) {
      // Guards before encoding, so a value of -1 is rejected without calling the base encoder.
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      return base.Encode(buffer, explicitTagging);
    }

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
      // The JSON decode fills mValue first, and the range test comes after it.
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
      // The bounds 0 and 255 are handed to the base PER decoder.
      base.Decode(buffer, 0, 255);
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 0, 255);
    }

    public void DecodeDocument(XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {
	throw new Asn1Exception("start tag expected");
      }
      // asGroup is passed as false, and the receiving method ignores it.
      Decode(reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup) {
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
    public const int heavyRain = 1;
    public const int heavySnowfall = 2;
    public const int softHail = 3;
  }
}
