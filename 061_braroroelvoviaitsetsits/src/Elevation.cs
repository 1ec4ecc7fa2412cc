/*
 * Holds an integer limited to -4096..61439, built on Asn1Integer. The BER, JSON and XML paths run
 * the base coding and add a range check: after reading when decoding and before writing when
 * encoding. An out-of-range value throws a constraint-violation exception naming mValue. The PER
 * paths instead pass the bounds to the base coder.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
    public class Elevation : Asn1Integer, Asn1XerDecodeMethod {
        public string AsnTypeName {
            get {
                return "Elevation";
            }
        }

        static Elevation ()
        {
            Asn1Type._SetKey2 (_DSRCValues._rtkey);
            Asn1Type._SetLicLocation (_DSRCValues._licLocation);
        }
        public Elevation () : base ()
        {

        }

        public Elevation (long value_) : base (value_)
        {
        }

    
        public override void Decode (Asn1BerDecodeBuffer buffer,
                                          bool         explicitTagging,
                                          int               implicitLength)
        {
            base.Decode (buffer, explicitTagging, implicitLength);

            // The check runs after the value has been read. For example, 61440 throws and 61439
            // passes.
            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
        }

    
        public  override int Encode (Asn1BerEncodeBuffer buffer,
                                      bool        explicitTagging)
        {
            // Checked first, so the base encoder is never reached for a bad value.
            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }

            return base.Encode (buffer, explicitTagging);
        }


        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            base.Decode (buffer);

            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
            
        }

    
        public  override void Encode (Asn1JsonOutputStream outstream)
        {
            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }

            base.Encode (outstream);
        }


        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // There is no separate check here. The range -4096..61439 holds 65536 values, which
            // PER codes in 16 bits against these bounds.
            base.Decode (buffer, -4096L, 61439L);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer)
        {   
            base.Encode (buffer, -4096L, 61439L);
            
        }

        public void DecodeDocument (XmlReader reader)
        {   
            // Moves to the root element, whose text holds the number.
            reader.Read ();

            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }
      

        //-------------------
        // 'Decode' overload
        // -------------------
        public void Decode (XmlReader reader,
                            bool      asGroup)
        {
          // Consumes the current element's text, parses it, and then applies the same range check
          // as the other decoders.
          String _val = reader.ReadElementContentAsString();
          DecodeXER(_val, null);
            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
          
        }
        //end of 'Decode'


        public override void Encode (Asn1XerEncoder buffer,
                                     string elemName)
        {
            // Range check before writing, as in the BER and JSON encoders.
            if (mValue < -4096L || mValue > 61439L) {
                throw new Asn1ConsVioException ("mValue", mValue);
            }
            base.Encode (buffer, elemName);
        }

    }
    //end of 'Class Elevation'
}
//end of 'Package Ivi'
