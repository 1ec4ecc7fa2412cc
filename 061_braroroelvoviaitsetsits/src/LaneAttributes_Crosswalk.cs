/*
 * Stores the crosswalk attribute flags as a 16-bit bit string and names each flag by its bit
 * index. The length rule runs before BER, JSON or XML encoding and after the matching decoding. A
 * length under 16 is padded by clearing bit 15, and a length over 16 raises Asn1ConsVioException
 * with the actual length. The PER methods skip that check and instead give 16 to the base codec
 * for both size arguments. Every constructor, including the static one, sets the same two
 * _DSRCValues values.
 */
using System;
using System.Collections;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
   public class LaneAttributes_Crosswalk : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
      /// <summary>
      /// Bit indexes 0 to 8; the unnamed positions 9 to 15 include bit 15, the one used for
      /// padding.
      /// </summary>
      public static readonly int crosswalkRevocableLane = 0x0000;
      public static readonly int bicyleUseAllowed = 0x0001;
      public static readonly int isXwalkFlyOverLane = 0x0002;
      public static readonly int fixedCycleTime = 0x0003;
      public static readonly int biDirectionalCycleTimes = 0x0004;
      public static readonly int hasPushToWalkButton = 0x0005;
      public static readonly int audioSupport = 0x0006;
      public static readonly int rfSignalRequestPresent = 0x0007;
      public static readonly int unsignalizedSegmentsPresent = 0x0008;
      
      public string AsnTypeName { 
         // Same hyphenated text that XML encoding uses when no element name is given.
         get{ return "LaneAttributes-Crosswalk";}
         
      } // AsnTypeName
      
      static LaneAttributes_Crosswalk () {
         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
      }

       public LaneAttributes_Crosswalk() { 
          mValue = new byte[16 / 8];
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       /// <summary>
       /// Bit count is the array length times 8, so 2 bytes yield exactly 16 bits.
       /// </summary>
       public LaneAttributes_Crosswalk(byte[] data) : this (data.Length * 8, data) { 
       }

       public LaneAttributes_Crosswalk(int numbits_, byte[] data) : base (numbits_, data) { 
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Crosswalk(bool[] bitValues) : base (bitValues) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       
       public LaneAttributes_Crosswalk(string value_) : base (value_) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       public LaneAttributes_Crosswalk(BitArray bitArray) : base (bitArray) { 

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }

       public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int  implicitLength)  {
          // Base BER decoding comes first, and the check then adjusts the result. A decoded length
          // of 9 covers all named flags and gets bit 15 cleared; a length of 17 throws after the
          // bits are already read.
          base.Decode(buffer, explicitTagging, implicitLength);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
          // Enforced before base.Encode writes, so the buffer gets nothing for a value longer than
          // 16 bits.
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
          return base.Encode(buffer, explicitTagging);
       }

       public override void  Decode(Asn1JsonDecodeBuffer buffer) {
          base.DecodeString(buffer, 16);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override void  Encode(Asn1JsonOutputStream outstream) {
          // Same rule as BER, applied before the bits are written as a JSON string.
          if (this.Length < 16) {
            this.Set(15, false);
         }
         else if (this.Length > 16) {
            throw new Asn1ConsVioException("Length", this.Length);
         }

          base.EncodeAsString(outstream);
       }

       public override void Decode (Asn1PerDecodeBuffer buffer) {
          base.Decode(buffer, 16L, 16L);
       }

       /// <summary>
       /// Fixed 16-bit width passed to the base PER encoder.
       /// </summary>
       public override void Encode (Asn1PerEncodeBuffer buffer) {
          base.Encode(buffer, 16L, 16L);
       }


       public void DecodeDocument (System.Xml.XmlReader reader)      {
          // Moves to the next node; anything other than a start tag raises Asn1Exception.
          reader.Read();
          if (!reader.IsStartElement())
             throw new Asn1Exception("start tag expected");

          Decode (reader, false);
       } // DecodeDocument()

       public void Decode (System.Xml.XmlReader reader, bool asGroup)      {
   
          // Takes the element's whole text content as the bit string and leaves the reader after
          // its end tag.
          String bitStr = reader.ReadElementContentAsString();
          this.DecodeXER (bitStr, null);

          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       } // Decode()

       public override void Encode (Asn1XerEncoder buffer, String elemName) {
          // A null element name is replaced by the type name.
          if (elemName == null) {
             elemName = "LaneAttributes-Crosswalk";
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
