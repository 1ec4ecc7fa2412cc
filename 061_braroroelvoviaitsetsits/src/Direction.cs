/*
 * Holds an integer limited to 0..3, with a named constant for each of the four values. The BER,
 * JSON and XML encoders and decoders enforce that range themselves by throwing
 * Asn1ConsVioException. Decoders check after the base integer has been read, and encoders check
 * before anything is written. The PER methods instead pass the bounds 0 and 3 to the base integer
 * coder.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
namespace braroro.elvovia.its.etsi.ts
{

   //
   // Direction enumerated
   //
   public class Direction : Asn1Integer, Asn1XerDecodeMethod
   {
      public Direction() : base() { }

      public Direction(long value_) : base(value_) { }

      //enumerated values
      public const int sameDirection = 0;
      public const int oppositeDirection = 1;
      public const int bothDirections = 2;
      public const int valueNotUsed = 3;

      public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                                  int implicitLength)
      {
         base.Decode(buffer, explicitTagging, implicitLength);
         // Any decoded value outside the four named values is rejected. For example, 4 or -1
         // throws.
         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }
      }



      public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
      {
         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }


         return base.Encode(buffer, explicitTagging);
      }

      // Method to get the ASN.1 type object name
      public string AsnTypeName
      {
         get { return "Direction"; }
      }

      //static initializer

      static Direction()
      {
         // Runs once before the type is first used, handing two values from _IVIValues to
         // Asn1Type.
         Asn1Type._SetKey2(_IVIValues._rtkey);
         Asn1Type._SetLicLocation(_IVIValues._licLocation);
      }

      //JER methods
      public override void Decode(Asn1JsonDecodeBuffer buffer)
      {
         base.Decode(buffer);
         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }

      }
      public override void Encode(Asn1JsonOutputStream outstream)
      {
         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }

         base.Encode(outstream);
      }

      // PER methods

      public override void Decode(Asn1PerDecodeBuffer buffer)
      {
         // The bounds 0 and 3 go to the base constrained-integer decoder, and this method has no
         // range check of its own.
         base.Decode(buffer, 0, 3);
      }

      public override void Encode(Asn1PerEncodeBuffer buffer)
      {
         // These must be the same bounds the decoder uses, so the two sides agree on how the value
         // is written.
         base.Encode(buffer, 0, 3);
      }

      // XER methods
      // Decode XML file having this type as the document element
      public void DecodeDocument(System.Xml.XmlReader reader)
      {

         reader.Read();
         if (!reader.IsStartElement())
         {
            throw new Asn1Exception("start tag expected");
         }
         this.Decode(reader, false);
      }

      public void Decode(System.Xml.XmlReader reader, bool asGroup)
      {
         // Reads the text between the tags and moves past the end tag. DecodeXER then parses that
         // text into mValue.
         System.String str = reader.ReadElementContentAsString(); // move past tag
         this.DecodeXER(str, null);

         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }

      }

      public override void Encode(Asn1XerEncoder buffer, System.String elemName)
      {
         if ((mValue < 0) || (mValue > 3))
         {
            throw new Asn1ConsVioException("mValue", mValue);
         }

         // The range check above runs first, so a value such as 5 throws before any XML is
         // written.
         base.Encode(buffer, elemName);
      }
   }
}
