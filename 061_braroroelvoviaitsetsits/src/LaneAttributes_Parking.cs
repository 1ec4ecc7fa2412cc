/*
 * Models the parking lane attribute flags as a bit string held at exactly 16 bits, with one public
 * constant per flag giving its bit index. Encoding to BER, JSON or XML first pads a short value by
 * setting bit 15 false, and refuses one over 16 bits with Asn1ConsVioException. Decoding from
 * those formats applies the same rule to the result. PER encode and decode delegate the fixed
 * width to the base class. All constructors, the static one too, pass the same two _DSRCValues
 * values to the same setters.
 */
using System;
using System.Collections;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
   public class LaneAttributes_Parking : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
      /// <summary>
      /// Indexes 0 to 6 are named, so bit 15, used for padding, lies outside every flag.
      /// </summary>
      public static readonly int parkingRevocableLane = 0x0000;
      public static readonly int parallelParkingInUse = 0x0001;
      public static readonly int headInParkingInUse = 0x0002;
      public static readonly int doNotParkZone = 0x0003;
      public static readonly int parkingForBusUse = 0x0004;
      public static readonly int parkingForTaxiUse = 0x0005;
      public static readonly int noPublicParkingUse = 0x0006;
      
      public string AsnTypeName { 
         get{ return "LaneAttributes-Parking";}
         
      } // AsnTypeName
      
      static LaneAttributes_Parking () {
         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
      }

       public LaneAttributes_Parking() { 
          // 2 bytes from 16 / 8, all zero, so no flag is set.
          mValue = new byte[16 / 8];
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Parking(byte[] data) : this (data.Length * 8, data) { 
       }

       /// <summary>
       /// The bit count is not validated here; the 16-bit rule applies only when a codec method
       /// runs.
       /// </summary>
       public LaneAttributes_Parking(int numbits_, byte[] data) : base (numbits_, data) { 
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Parking(bool[] bitValues) : base (bitValues) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       
       public LaneAttributes_Parking(string value_) : base (value_) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       public LaneAttributes_Parking(BitArray bitArray) : base (bitArray) { 

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }

       public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int  implicitLength)  {
          // The base reads the BER value first; a length of 5, for instance, is then padded by
          // clearing bit 15.
          base.Decode(buffer, explicitTagging, implicitLength);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
          // Rejecting a length of, say, 20 here means nothing has yet been written to the buffer.
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
          return base.Encode(buffer, explicitTagging);
       }

       public override void  Decode(Asn1JsonDecodeBuffer buffer) {
          // 16 is passed to the base JSON reader before the usual length rule.
          base.DecodeString(buffer, 16);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override void  Encode(Asn1JsonOutputStream outstream) {
          if (this.Length < 16) {
            this.Set(15, false);
         }
         else if (this.Length > 16) {
            throw new Asn1ConsVioException("Length", this.Length);
         }

          base.EncodeAsString(outstream);
       }

       /// <summary>
       /// 16 for both size arguments; the PER path adds no check of its own.
       /// </summary>
       public override void Decode (Asn1PerDecodeBuffer buffer) {
          base.Decode(buffer, 16L, 16L);
       }

       public override void Encode (Asn1PerEncodeBuffer buffer) {
          base.Encode(buffer, 16L, 16L);
       }


       public void DecodeDocument (System.Xml.XmlReader reader)      {
          // A single Read must land on a start tag, or Asn1Exception is thrown.
          reader.Read();
          if (!reader.IsStartElement())
             throw new Asn1Exception("start tag expected");

          Decode (reader, false);
       } // DecodeDocument()

       public void Decode (System.Xml.XmlReader reader, bool asGroup)      {
   
          String bitStr = reader.ReadElementContentAsString();
          // Base XER parsing of the text read from the element.
          this.DecodeXER (bitStr, null);

          if (this.Length < 16) {
             // Same pad-or-reject rule, applied to the bits parsed from XML text.
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       } // Decode()

       public override void Encode (Asn1XerEncoder buffer, String elemName) {
          // Without a given name, the element is named after the type.
          if (elemName == null) {
             elemName = "LaneAttributes-Parking";
          }
          
          if (this.Length < 16) {
            this.Set(15, false);
         }
         else if (this.Length > 16) {
            throw new Asn1ConsVioException("Length", this.Length);
         }

          base.Encode(buffer, elemName);
       }

   }
} // namespace braroro.elvovia.its.etsi.ts
