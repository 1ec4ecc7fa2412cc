/*
 * Represents an integer restricted to the range 1 to 20, whose named constants tenCentimeters and
 * unavailable are the two ends of that range. The value is held in mValue from Asn1Integer. The
 * BER, JSON and XER methods call the base coding and check the range around it: decoders after
 * reading, encoders before writing. Any value outside 1 to 20 throws Asn1ConsVioException.
 */
namespace braroro.elvovia.its.etsi.ts {
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System;

public class PosFrontAx : Asn1Integer, Asn1XerDecodeMethod {
   [CLSCompliant(false)]
   public const int tenCentimeters = 1;
   [CLSCompliant(false)]
   public const int unavailable = 20;

   public string AsnTypeName {
      get {
         return "PosFrontAx";
      }
   }


   static PosFrontAx() {
      _SetKey2(_ITS_ContainerValues._rtkey);
      _SetLicLocation(_ITS_ContainerValues._licLocation);
   }

   public PosFrontAx() {
   }

   public PosFrontAx(long value_) : base(value_) {
   }


   public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
       base.Decode(buffer, explicitTagging, implicitLength);
      // Range is checked after the base read, so for example a decoded 0 or 21 throws.
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
   }

   public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  {
      int totalLength = 0;
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
      totalLength += base.Encode(buffer, explicitTagging);
      return totalLength;
   }

   public override void Decode(Asn1JsonDecodeBuffer buffer) {
       base.Decode(buffer);
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
   }

   public override void Encode(Asn1JsonOutputStream outstream) {
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(outstream);
   }


   public override void Decode(Asn1PerDecodeBuffer buffer) {
      // The bounds go to the base coder instead of being checked here. In PER, a constrained
      // integer is coded as its offset from the lower bound, so 20 is sent as 19.
      base.Decode(buffer, 1, 20);
   }


   public override void Encode(Asn1PerEncodeBuffer buffer) {
      base.Encode(buffer, 1, 20);
   }

   public void DecodeDocument(XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement())
         throw new Asn1Exception("start tag expected");
      Decode(reader, false);
   }

   /**
     * Expects to be positioned on initial start tag.
     **/
   public void Decode(XmlReader reader, bool asGroup)  {
      // Reads the whole element text and consumes its end tag, then parses the text and checks it
      // against the range.
      String elemVal = reader.ReadElementContentAsString();

      DecodeXER(elemVal, null);
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
   }

   public override void Encode(Asn1XerEncoder buffer, String elemName) {
      if (mValue < 1 || mValue > 20)
            throw new Asn1ConsVioException("mValue", mValue);
      base.Encode(buffer, elemName);
   }
}

}
