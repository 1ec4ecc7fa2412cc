/*
 * Represents a surface-condition sub-cause as an ASN.1 integer in 0 through 255, with named
 * constants for 0 to 9. JSON and XER apply the range check in this class, after a decode and
 * before an encode, and throw Asn1ConsVioException on failure. PER receives the same bounds as
 * arguments to the base class. Values 10 to 255 have no name here but pass every check.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class HazardousLocation_SurfaceConditionSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
         public const int unavailable = 0;
         public const int rockfalls = 1;
         public const int earthquakeDamage = 2;
         public const int sewerCollapse = 3;
         public const int subsidence = 4;
         public const int snowDrifts = 5;
         public const int stormDamage = 6;
         public const int burstPipe = 7;
         public const int volcanoEruption = 8;
         public const int fallingIce = 9;


        public string AsnTypeName {
            get { return "HazardousLocation-SurfaceConditionSubCauseCode"; }
        }

        static HazardousLocation_SurfaceConditionSubCauseCode() {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HazardousLocation_SurfaceConditionSubCauseCode() {
        } 

        /// <summary>
        /// A value passed here is not checked; 1000 is accepted and fails only when it is first
        /// encoded as JSON or XER.
        /// </summary>
        public HazardousLocation_SurfaceConditionSubCauseCode(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
            // Checked after the base decode, so a JSON value such as -1 is read and then rejected,
            // while an unnamed 42 is kept.
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            // These bounds must stay the same as those of the JSON and XER checks, so that all
            // three encodings accept the same values.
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

        /// <summary>
        /// The whole element text is read first, so child elements inside it make
        /// ReadElementContentAsString throw before DecodeXER runs.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            string svalue = reader.ReadElementContentAsString();

            DecodeXER(svalue, null);
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        } 

        /// <summary>
        /// The range check comes before the base encoder, so no partial element is written for a
        /// bad value.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        } 

    }

}
