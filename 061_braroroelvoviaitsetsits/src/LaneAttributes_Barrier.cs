/*
 * Holds the lane barrier flags as a bit string of exactly 16 bits, with public constants naming
 * each flag's bit position. The BER, JSON and XML encoders and decoders share one width rule:
 * below 16 bits, bit 15 is written as false, and above 16, Asn1ConsVioException is raised. On
 * encode that happens before anything is written; on decode it happens after the data is read. The
 * PER pair passes the width to the base codec instead. Every constructor, the static one included,
 * passes the same two _DSRCValues values to _SetKey2 and _SetLicLocation.
 */
using System;
using System.Collections;
using System.Xml;
using System.Numerics;
using System.Threading;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
   public class LaneAttributes_Barrier : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
      /// <summary>
      /// Bit indexes counted from 0; the named ones end at 9, so positions 10 to 15 are unnamed and
      /// the padding bit 15 never touches a flag.
      /// </summary>
      public static readonly int median_RevocableLane = 0x0000;
      public static readonly int median = 0x0001;
      public static readonly int whiteLineHashing = 0x0002;
      public static readonly int stripedLines = 0x0003;
      public static readonly int doubleStripedLines = 0x0004;
      public static readonly int trafficCones = 0x0005;
      public static readonly int constructionBarrier = 0x0006;
      public static readonly int trafficChannels = 0x0007;
      public static readonly int lowCurbs = 0x0008;
      public static readonly int highCurbs = 0x0009;
      
      public string AsnTypeName { 
         get{ return "LaneAttributes-Barrier";}
         
      } // AsnTypeName
      
      static LaneAttributes_Barrier () {
         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
      }

       public LaneAttributes_Barrier() { 
          // Two bytes, 16 / 8, hold exactly the allowed 16 bits.
          mValue = new byte[16 / 8];
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       /// <summary>
       /// Every bit of the array is taken: 2 bytes give 16 bits, but 3 give 24, which the encoders
       /// then reject.
       /// </summary>
       public LaneAttributes_Barrier(byte[] data) : this (data.Length * 8, data) { 
       }

       public LaneAttributes_Barrier(int numbits_, byte[] data) : base (numbits_, data) { 
          trimZeroBits = true;

          _SetKey2 (_DSRCValues._rtkey);
          _SetLicLocation (_DSRCValues._licLocation);
       }

       public LaneAttributes_Barrier(bool[] bitValues) : base (bitValues) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       
       public LaneAttributes_Barrier(string value_) : base (value_) { 
         trimZeroBits = true;

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }
       public LaneAttributes_Barrier(BitArray bitArray) : base (bitArray) { 

         _SetKey2 (_DSRCValues._rtkey);
         _SetLicLocation (_DSRCValues._licLocation);
       }

       /// <summary>
       /// Checks only after decoding, so on a too-long input the exception leaves this object
       /// holding the decoded bits. A decoded length of 10 gets bit 15 set false; a length of 17
       /// throws.
       /// </summary>
       public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int  implicitLength)  {
          base.Decode(buffer, explicitTagging, implicitLength);
          if (this.Length < 16) {
             this.Set(15, false);
          }
          else if (this.Length > 16) {
             throw new Asn1ConsVioException("Length", this.Length);
          }
       }

       public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
          // Checked before base.Encode so an over-long value is refused before anything goes into
          // the buffer.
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
          if (this.Length < 16) {
            this.Set(15, false);
         }
         else if (this.Length > 16) {
            throw new Asn1ConsVioException("Length", this.Length);
         }

          base.EncodeAsString(outstream);
       }

       /// <summary>
       /// Passes 16 as both size arguments, giving PER a fixed width; unlike the other formats,
       /// this class adds no padding or length check here.
       /// </summary>
       public override void Decode (Asn1PerDecodeBuffer buffer) {
          base.Decode(buffer, 16L, 16L);
       }

       public override void Encode (Asn1PerEncodeBuffer buffer) {
          base.Encode(buffer, 16L, 16L);
       }


       public void DecodeDocument (System.Xml.XmlReader reader)      {
          reader.Read();
          if (!reader.IsStartElement())
             throw new Asn1Exception("start tag expected");

          Decode (reader, false);
       } // DecodeDocument()

       public void Decode (System.Xml.XmlReader reader, bool asGroup)      {
   
          // Reads the element's text as the bit string and moves the reader past its end tag.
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
          // A null name falls back to the type name, matching AsnTypeName.
          if (elemName == null) {
             elemName = "LaneAttributes-Barrier";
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
