/*
 * Wraps an ASN.1 integer limited to 0 through 255, with named constants 0 to 4 for kinds of
 * animal, and enforces that range on every path. The JSON and XER methods check mValue in this
 * class, after decoding and before encoding, and throw Asn1ConsVioException when it falls outside.
 * PER passes the same bounds to the base class instead. Values from 5 to 255 have no name here but
 * are still accepted.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class HazardousLocation_AnimalOnTheRoadSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
         public const int unavailable = 0;
         public const int wildAnimals = 1;
         public const int herdOfAnimals = 2;
         public const int smallAnimals = 3;
         public const int largeAnimals = 4;


        public string AsnTypeName {
            get { return "HazardousLocation-AnimalOnTheRoadSubCauseCode"; }
        }

        static HazardousLocation_AnimalOnTheRoadSubCauseCode() {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HazardousLocation_AnimalOnTheRoadSubCauseCode() {
        } 

        /// <summary>
        /// Any long is accepted here; the range is only enforced later, so new
        /// HazardousLocation_AnimalOnTheRoadSubCauseCode(300) builds without error and fails at its
        /// first JSON or XER encode.
        /// </summary>
        public HazardousLocation_AnimalOnTheRoadSubCauseCode(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
            // The check follows the base decode, so an out-of-range value such as 300 is read in
            // full and only then rejected.
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            // The 0 and 255 here must match the bounds of the JSON and XER checks, or a value
            // could pass one encoding and fail another.
            base.Decode( buffer, (long)0, (long)255);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
        
            base.Encode( buffer, (long)0, (long)255);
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

            DecodeXER(svalue, null);
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        } 

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        } 

    }

}
