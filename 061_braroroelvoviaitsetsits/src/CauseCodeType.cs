using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

   namespace braroro.elvovia.its.etsi.ts {
   /// <summary>
   /// This is an INTEGER limited to 0..255. The constants name only some values, and any other
   /// value in the range is still accepted.
   /// </summary>
   public class CauseCodeType : Asn1Integer, Asn1XerDecodeMethod
   {
    public string AsnTypeName {
           get {
               return "CauseCodeType";
           }
    }
    public const int reserved = 0;
    public const int trafficCondition = 1;
    public const int accident = 2;
    public const int roadworks = 3;
    public const int impassability = 5;
    public const int adverseWeatherCondition_Adhesion = 6;
    public const int aquaplannning = 7;
    public const int hazardousLocation_SurfaceCondition = 9;
    public const int hazardousLocation_ObstacleOnTheRoad = 10;
    public const int hazardousLocation_AnimalOnTheRoad = 11;
    public const int humanPresenceOnTheRoad = 12;
    public const int wrongWayDriving = 14;
    public const int rescueAndRecoveryWorkInProgress = 15;
    public const int adverseWeatherCondition_ExtremeWeatherCondition = 17;
    public const int adverseWeatherCondition_Visibility = 18;
    public const int adverseWeatherCondition_Precipitation = 19;
    public const int slowVehicle = 26;
    public const int dangerousEndOfQueue = 27;
    public const int vehicleBreakdown = 91;
    public const int postCrash = 92;
    public const int humanProblem = 93;
    public const int stationaryVehicle = 94;
    public const int emergencyVehicleApproaching = 95;
    public const int hazardousLocation_DangerousCurve = 96;
    public const int collisionRisk = 97;
    public const int signalViolation = 98;
    public const int dangerousSituation = 99;
    static CauseCodeType() {
       Asn1Type._SetKey2( _ITS_ContainerValues._rtkey );
       Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation );
    }
    public CauseCodeType() {
    }
    public CauseCodeType(Int64 value_) : base (value_) {
    }
/**
 * Decode data into this object using BER rules.
 *
 * Parameters:
 *    buffer:           buffer to read data from
 *    explicitTagging:  true if explicit tagging is being used
 *    implicitLength:   implicit length
 *
 * Throws:
 *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
 *                      violated or Java exception occurs
 */
public override void Decode (Asn1BerDecodeBuffer buffer,
   bool explicitTagging,
   int implicitLength) {
   base.Decode (buffer, explicitTagging, implicitLength);

   //range restriction on root
   if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
   }
}
/**
 * Encode this object's data using BER rules.
 *
 * Parameters:
 *    buffer:           buffer to write encoded data to
 *    explicitTagging:  true if explicit tagging is being used
 *
 * Returns:
 *    number of octets encoded
 *
 * Throws:
 *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
 *                      Java exception occurs
 */
public override int Encode (
   Asn1BerEncodeBuffer buffer,
   bool explicitTagging) {

   //range restriction on root
   if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
   }
   return base.Encode (buffer, explicitTagging);
}
   /**
    * Decode data into this object using JER rules.
    *
    * Parameters:
    *    buffer:           buffer to read data from
    *
    * Throws:
    *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
    *                      violated or Java exception occurs
    */
   public override void Decode (Asn1JsonDecodeBuffer buffer) {
       base.Decode(buffer);
       if (mValue < 0L || mValue > 255L) {
           throw new Asn1ConsVioException ("mValue", mValue);
       }
   }
   /**
    * Encode this object's data using JER rules.
    *
    * Parameters:
    *    buffer:           buffer to write encoded data to
    *
    * Throws:
    *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
    *                      Java exception occurs
    */
   public override void Encode (Asn1JsonOutputStream outstream) {

      //range restriction on root
      if (mValue < 0L || mValue > 255L) {
         throw new Asn1ConsVioException ("mValue", mValue);
      }
      base.Encode(outstream);
   }
   /**
    * Decode data into this object using PER rules.
    *
    * Parameters:
    *    buffer:           buffer to read data from
    *
    * Throws:
    *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
    *                      violated or Java exception occurs
    */
   public override void Decode (Asn1PerDecodeBuffer buffer) {
      // PER is given the bounds 0..255 directly, so the value is written as a constrained 8-bit
      // field and no separate check is needed.
      base.Decode (buffer, 0L, 255L);
   }
   /**
    * Encode this object's data using PER rules.
    *
    * Parameters:
    *    buffer:           buffer to write encoded data to
    *
    * Throws:
    *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
    *                      Java exception occurs
    */
   public override void Encode (Asn1PerEncodeBuffer buffer) {
      base.Encode (buffer, 0L, 255L);
   }
    /**
     * This method decodes the contents of an XML document.
     * <P>
     * Parameters:
     *    reader           The source for the decoding event stream.
     * <P>
     * Throws:
     *    Asn1Exception    if decode fails due to corrupt data, ASN.1 constraints
     *                     violated or Java exception occurs
     */
public void DecodeDocument (
   XmlReader reader
)
{
   reader.Read ();
   if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
   }
   Decode (reader, false);
}
/**
 * This method decodes XML data.
 * <P>
 * Parameters:
 *    reader           The XmlReader producing SAX events
 *    asGroup          True if decoding a group; false if decoding start tag
 * <P>
 * Throws:
 *    Asn1Exception    if decode fails due to corrupt data, ASN.1 constraints
 *                     violated or Java exception occurs
 */
public void Decode (
   XmlReader reader,
   bool asGroup)
{
   // This reads the whole element and moves past its end tag. The asGroup argument is not used
   // here.
   string content = reader.ReadElementContentAsString();
   DecodeXER(content, null);

      //range restriction on root
      if (mValue < 0L || mValue > 255L) {
         throw new Asn1ConsVioException ("mValue", mValue);
      }
}
   public override void Encode (Asn1XerEncoder buffer, string elemName)
   {

      //range restriction on root
      if (mValue < 0L || mValue > 255L) {
         throw new Asn1ConsVioException ("mValue", mValue);
      }
        base.Encode (buffer, elemName);
    }
   }
}
