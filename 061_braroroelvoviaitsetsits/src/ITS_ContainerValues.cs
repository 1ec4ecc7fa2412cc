/*
 * Defines two ASN.1 integer types, each adding a fixed value range to Asn1Integer and enforcing it
 * across the BER, JSON, PER and XER encodings. Every encode path checks the inherited mValue
 * before writing, and every decode path checks it after the base has read it, throwing
 * Asn1ConsVioException when it is out of range. PER paths instead pass the bounds straight to the
 * base methods. XML reading starts at DecodeDocument, which positions the reader and hands off to
 * Decode(XmlReader, bool).
 */
using System;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Integer limited to -511..512; the named constants give meaning to -1, 0, 1 and 512, the upper
/// bound itself.
/// </summary>
public class SteeringWheelAngleValue : Asn1Integer, Asn1XerDecodeMethod
{
	public SteeringWheelAngleValue() : base() {}
	public SteeringWheelAngleValue(long value_) : base(value_) {}
	public const int onePointFiveDegreesToRight = -1;
	public const int straight = 0;
	public const int onePointFiveDegreesToLeft = 1;
	public const int unavailable = 512;
	/// <summary>
	/// The range check runs only after the base has filled mValue, so input such as 513 is fully
	/// read and then rejected, while 512 passes.
	/// </summary>
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength){
		  base.Decode(buffer, explicitTagging, implicitLength);
		  if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
	}

	/// <summary>
	/// Checking before calling the base means nothing is written to the buffer for an out-of-range
	/// value.
	/// </summary>
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging){
		  if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
		  return base.Encode(buffer, explicitTagging);
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		  base.Decode(buffer);
		  if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1JsonOutputStream outstream) {
		  if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
		  base.Encode(outstream);
	}

	/// <summary>
	/// Here the bounds go to the base decoder as arguments rather than being checked afterwards as
	/// in the other decoders.
	/// </summary>
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		  base.Decode(buffer, -511, 512);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) {
		  base.Encode(buffer, -511, 512);
	}

	/// <summary>
	/// Runs once, before the type is first used, handing the shared _ITS_ContainerValues values to
	/// Asn1Type.
	/// </summary>
	static SteeringWheelAngleValue(){
		  Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		  Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	public String AsnTypeName
    {
        get
        {
            return "SteeringWheelAngleValue";
        }
    }

	/// <summary>
	/// Read advances to the next node, which must be a start tag; otherwise decoding stops with an
	/// Asn1Exception.
	/// </summary>
	public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");
        Decode(reader, false);
    }

	public void Decode(XmlReader reader, bool asGroup)
    {
            String elemText;
            // Reads the element's whole text content, which DecodeXER then parses into mValue
            // before the range check.
            elemText = reader.ReadElementContentAsString();
            DecodeXER(elemText, null);
            if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
              throw new Asn1ConsVioException("mValue", mValue);
    }

	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
            if (mValue < -511 /*minIntVal*/ || mValue > 512 /*maxIntVal*/)
              throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
	}

}

/// <summary>
/// Integer limited to 0..255, following the same check-before-encode and check-after-decode pattern
/// as SteeringWheelAngleValue.
/// </summary>
public class SubCauseCodeType : Asn1Integer, Asn1XerDecodeMethod
{
	public SubCauseCodeType() : base() {}
	public SubCauseCodeType(long value_) : base(value_) {}
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength){
		  base.Decode(buffer, explicitTagging, implicitLength);
		  if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging){
		  if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
		  return base.Encode(buffer, explicitTagging);
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		  base.Decode(buffer);
		  if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
	}

	public override void Encode(Asn1JsonOutputStream outstream) {
		  if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
		    throw new Asn1ConsVioException("mValue", mValue);
		  base.Encode(outstream);
	}

	public override void Decode(Asn1PerDecodeBuffer buffer) {
		  // The bounds 0 and 255 span 256 possible values and are given to the base PER decoder.
		  base.Decode(buffer, 0, 255);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) {
		  base.Encode(buffer, 0, 255);
	}

	static SubCauseCodeType(){
		  Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		  Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	public String AsnTypeName
    {
        get
        {
            return "SubCauseCodeType";
        }
    }

	/// <summary>
	/// Like SteeringWheelAngleValue.DecodeDocument, this requires a start tag right after the first
	/// Read.
	/// </summary>
	public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");
        Decode(reader, false);
    }

	public void Decode(XmlReader reader, bool asGroup)
    {
            String elemText;
            elemText = reader.ReadElementContentAsString();
            DecodeXER(elemText, null);
            if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
              throw new Asn1ConsVioException("mValue", mValue);
    }

	/// <summary>
	/// A value such as -1 or 256 throws here before the base writes the element.
	/// </summary>
	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
            if (mValue < 0 /*minIntVal*/ || mValue > 255 /*maxIntVal*/)
              throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
	}

}
}
