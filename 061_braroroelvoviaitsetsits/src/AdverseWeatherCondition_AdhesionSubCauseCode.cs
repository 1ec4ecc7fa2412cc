/*
 * Holds one sub-cause code as an integer and keeps it within 0 to 255 for BER, JSON, PER and XML.
 * Each encoder checks the range before writing and each decoder checks it after reading, throwing
 * Asn1ConsVioException when the value falls outside. PER has no check of its own and hands the
 * bounds to the base class instead. The named constants cover 0 to 10, but every value up to 255
 * is accepted.
 */
namespace braroro.elvovia.its.etsi.ts {
  using System.Xml;
  using Com.Garlabex.Asn1.Runtime;

  public class AdverseWeatherCondition_AdhesionSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
    public string AsnTypeName {
      get { return "AdverseWeatherCondition-AdhesionSubCauseCode"; }
    }

    /// <summary>
    /// Runs once, before the first instance or static member is used, and passes two values from
    /// _ITS_ContainerValues to Asn1Type.
    /// </summary>
    static AdverseWeatherCondition_AdhesionSubCauseCode () {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    public AdverseWeatherCondition_AdhesionSubCauseCode() {}
    public AdverseWeatherCondition_AdhesionSubCauseCode(long value_) : base(value_) {}

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, 
				 bool explicitTagging, int implicitLength) {
      // The check runs after the base decode. If the input decodes to 300, mValue already holds
      // 300 when the exception is thrown.
      base.Decode(buffer, explicitTagging, implicitLength);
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
      if (mValue < 0 || mValue > 255) {
	throw new Asn1ConsVioException("mValue", mValue);
      }
      base.Encode(outstream);
    }

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
      // 0 and 255 go to the base decoder as the lower and upper bounds.
      base.Decode(buffer, 0, 255);
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 0, 255);
    }

    public void DecodeDocument(XmlReader reader) {
      reader.Read();
      // IsStartElement skips non-content nodes such as whitespace before it tests, so a leading
      // XML declaration does not cause this error.
      if (!reader.IsStartElement()) {
	throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode (XmlReader reader, bool asGroup) {
      // Reads the element's text and moves the reader past its end tag. asGroup is ignored.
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
    public const int heavyFrostOnRoad = 1;
    public const int fuelOnRoad = 2;
    public const int mudOnRoad = 3;
    public const int snowOnRoad = 4;
    public const int iceOnRoad = 5;
    public const int blackIceOnRoad = 6;
    public const int oilOnRoad = 7;
    public const int looseChippings = 8;
    public const int instantBlackIce = 9;
    public const int roadsSalted = 10;
  }
}
