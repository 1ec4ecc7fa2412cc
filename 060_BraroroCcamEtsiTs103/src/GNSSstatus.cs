/*
 * Holds an ASN.1 bit string of exactly 8 bits and moves it through the JSON, PER and XER
 * encodings. Each named constant is a bit position from 0 to 7. The JSON and XER paths, in both
 * directions, apply the same size rule: a value with fewer than 8 bits gets bit 7 explicitly set
 * to false, and one with more than 8 throws Asn1ConsVioException. The PER methods do not apply
 * that rule; they pass 8 as both size bounds to the base class. The static constructor and each
 * instance constructor hand _DSRCValues._rtkey and _licLocation to the base runtime.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Collections;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class GNSSstatus : Asn1BitString, Asn1XerDecodeMethod
    {
         /// <summary>
         /// These are bit indexes, not masks: isMonitored is index 2, so Set(2, true) marks it, not
         /// the value 4.
         /// </summary>
         public static readonly int unavailable = 0;
         public static readonly int isHealthy = 1;
         public static readonly int isMonitored = 2;
         public static readonly int baseStationType = 3;
         public static readonly int aPDOPofUnder5 = 4;
         public static readonly int inViewOfUnder5 = 5;
         public static readonly int localCorrectionsPresent = 6;
         public static readonly int networkCorrectionsPresent = 7;


        public string AsnTypeName {
            get { return "GNSSstatus"; }
        }

        static GNSSstatus() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public GNSSstatus() {
            // A one-byte buffer gives room for exactly the 8 positions this type allows.
            mValue = new byte[1];
            trimZeroBits = true;   
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        } 

        /// <summary>
        /// The bit count comes from the array length. A 1-byte array asks for 8 bits, while a
        /// 2-byte array asks for 16, which the JSON and XER encoders reject because Length exceeds
        /// 8.
        /// </summary>
        public GNSSstatus( byte[] data ) : this( data.Length*8, data) {
        }

        public GNSSstatus(int numbits_, byte[] data) : base(numbits_, data) {
            trimZeroBits = true;   
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public GNSSstatus(bool[] bitValues) : base(bitValues) {
            trimZeroBits = true;   
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public GNSSstatus(string value_) : base(value_) {
            trimZeroBits = true;   
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }
        public GNSSstatus(BitArray bitArray) : base(bitArray) {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
    
            // Decoding runs first and the size rule is applied afterwards, so an over-long JSON
            // value is read in full before Asn1ConsVioException is thrown.
            base.DecodeString(buffer, 8);

            if(Length < 8) {
                Set(7, false);;
            } else if(Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
       }    

        public override void Encode(Asn1JsonOutputStream outstream) {
    
            // The rule changes this object, not just the output: a 5-bit value leaves this method
            // with bit 7 set to false.
            if(Length < 8) {
                Set(7, false);;
            } else if(Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
            base.EncodeAsString(outstream);
        }    

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            // Passing 8 as both the lower and upper bound gives PER a fixed size; the padding and
            // size check of the text paths are not applied here.
            base.Decode( buffer, (long)8, (long)8);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
        
            base.Encode( buffer, (long)8, (long)8);
        }

        public void DecodeDocument(XmlReader reader) {
                // Add initial read to get first element
                reader.Read();

                if(!reader.IsStartElement())
                    throw new Asn1Exception("start tag expected");

                Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            string svalue = reader.ReadElementContentAsString();

            // DecodeXER parses the element's text, and the size rule then runs on the result, as
            // in the JSON decoder.
            DecodeXER(svalue, null);
            if(Length < 8) {
                Set(7, false);;
            } else if(Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
        } 

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(elemName == null)
                elemName = "GNSSstatus";


            if(Length < 8) {
                Set(7, false);;
            } else if(Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
            base.Encode(buffer, elemName);
        } 

    }

}
