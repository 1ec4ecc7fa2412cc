/*
 * Wraps an ASN.1 integer for kinds of goods, with named constants 0 to 13. In PER the type is
 * extensible: values from 0 to 15 take the constrained encoding, and any other value is flagged
 * with an extension bit and written unconstrained. JSON and XER pass the value straight to the
 * base class with no range check. Type-wide registration at first use takes _IVIValues._rtkey and
 * _licLocation.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class GoodsType : Asn1Integer, Asn1XerDecodeMethod
    {
         public const int ammunition = 0;
         public const int chemicals = 1;
         public const int empty = 2;
         public const int fuel = 3;
         public const int glass = 4;
         public const int dangerous = 5;
         public const int liquid = 6;
         public const int liveStock = 7;
         public const int dangerousForPeople = 8;
         public const int dangerousForTheEnvironment = 9;
         public const int dangerousForWater = 10;
         public const int perishableProducts = 11;
         public const int pharmaceutical = 12;
         public const int vehicles = 13;


        public string AsnTypeName {
            get { return "GoodsType"; }
        }

        static GoodsType() {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public GoodsType() {
        } 

        public GoodsType(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The extension bit comes first on the wire, so it must be read before the value;
            // false means the value was written within 0 to 15.
            bool _ext = buffer.DecodeBit("extbit");
            if(!_ext) {
              base.Decode( buffer, (long)0, (long)15);
            } else {
                base.Decode( buffer);
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // For example, vehicles (13) gives false and is written within 0 to 15, while 20 or -1
            // gives true and is written unconstrained after the bit.
            bool _ext = (mValue < 0 || mValue > 15);
            buffer.EncodeBit(_ext, "extbit");
            if(!_ext) {
              base.Encode( buffer, (long)0, (long)15);
            } else {
                base.Encode( buffer);
            }
        }

        public void DecodeDocument(XmlReader reader) {
                // Add initial read to get first element
                reader.Read();

                if(!reader.IsStartElement())
                    throw new Asn1Exception("start tag expected");

                Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // ReadElementContentAsString consumes the whole element, leaving the reader just past
            // its end tag, and it throws if the element holds child elements.
            string svalue = reader.ReadElementContentAsString();

            DecodeXER(svalue, null);
        } 

    }

}
