/*
 * Represents the bike lane attribute flags as a bit string fixed at 16 bits, where the public
 * constants give the bit positions of the seven named flags. Each BER, JSON and XML path enforces
 * the width the same way: shorter values have bit 15 set to false, and longer ones throw
 * Asn1ConsVioException. PER encoding and decoding hand the 16-bit width straight to the base
 * class. The static constructor and all instance constructors pass _DSRCValues._rtkey and
 * _DSRCValues._licLocation to the same two setters.
 */
using System;
using System.Collections;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
   public class LaneAttributes_Bike : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
      /// <summary>
      /// Flag positions 0 to 6; bits 7 through 15 stay unnamed, so padding at bit 15 leaves every
      /// named flag as it was.
      /// </summary>
      public static readonly int bikeRevocableLane = 0x0000;
      public static readonly int pedestrianUseAllowed = 0x0001;
      public static readonly int isBikeFlyOverLane = 0x0002;
      public static readonly int fixedCycleTime = 0x0003;
      public static readonly int biDirectionalCycleTimes = 0x0004;
      public static readonly int isolatedByBarrier = 0x0005;
      public static readonly int unsignalizedSegmentsPresent = 0x0006;
      
      public string AsnTypeName { 
         get{ return "LaneAttributes-Bike";}
         
      } // AsnTypeName
      
      static LaneAttributes_Bike () {
         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
      }

       public LaneAttributes_Bike() { 
          // Starts with 2 zeroed bytes, room for the 16 bits with every flag clear.
          mValue = new byte[16 / 8];
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Bike(byte[] data) : this (data.Length * 8, data) { 
       }

       /// <summary>
       /// numbits_ is not checked here; a value below or above 16 is only padded or rejected when
       /// the object is encoded.
       /// </summary>
       public LaneAttributes_Bike(int numbits_, byte[] data) : base (numbits_, data) { 
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Bike(bool[] bitValues) : base (bitValues) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       
       public LaneAttributes_Bike(string value_) : base (value_) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       public LaneAttributes_Bike(BitArray bitArray) : base (bitArray) { 

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }

       public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int  implicitLength)  {
          base.Decode(buffer, explicitTagging, implicitLength);
          // Runs after base.Decode has filled the value. Example: a BER bit string of 7 bits gets
          // bit 15 set to false, while one of 24 bits throws with length 24.
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
          return base.Encode(buffer, explicitTagging);
       }

       public override void  Decode(Asn1JsonDecodeBuffer buffer) {
          // The limit 16 goes to the base JSON string reader, and the same length rule is
          // reapplied afterwards.
          base.DecodeString(buffer, 16);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override void  Encode(Asn1JsonOutputStream outstream) {
          // Validated first so that no JSON is emitted for a value over 16 bits.
          if (this.Length < 16) {
            this.Set(15, false);
         }
         else if (this.Length > 16) {
            throw new Asn1ConsVioException("Length", this.Length);
         }

          base.EncodeAsString(outstream);
       }

       /// <summary>
       /// PER gets 16 for both size arguments, so no padding or check is done here.
       /// </summary>
       public override void Decode (Asn1PerDecodeBuffer buffer) {
          base.Decode(buffer, 16L, 16L);
       }

       public override void Encode (Asn1PerEncodeBuffer buffer) {
          base.Encode(buffer, 16L, 16L);
       }


       public void DecodeDocument (System.Xml.XmlReader reader)      {
          // Reads one node, which must be a start tag, then decodes that element's content through
          // Decode below.
          reader.Read();
          if (!reader.IsStartElement())
             throw new Asn1Exception("start tag expected");

          Decode (reader, false);
       } // DecodeDocument()

       public void Decode (System.Xml.XmlReader reader, bool asGroup)      {
   
          String bitStr = reader.ReadElementContentAsString();
          // Parses the element text with the base XER bit string parser.
          this.DecodeXER (bitStr, null);

          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       } // Decode()

       public override void Encode (Asn1XerEncoder buffer, String elemName) {
          if (elemName == null) {
             elemName = "LaneAttributes-Bike";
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
