/*
 * Represents a dangerous-curve sub-cause as an ASN.1 integer in the range 0 to 255, with names for
 * 0 to 5 only. JSON and XER enforce the range in this class and throw Asn1ConsVioException,
 * checking after a decode and before an encode. PER hands the same bounds to the base class.
 * Unnamed values such as 6 or 200 still pass every check.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class HazardousLocation_DangerousCurveSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
         public const int unavailable = 0;
         public const int dangerousLeftTurnCurve = 1;
         public const int dangerousRightTurnCurve = 2;
         public const int multipleCurvesStartingWithUnknownTurningDirection = 3;
         public const int multipleCurvesStartingWithLeftTurn = 4;
         public const int multipleCurvesStartingWithRightTurn = 5;


        public string AsnTypeName {
            get { return "HazardousLocation-DangerousCurveSubCauseCode"; }
        }

        static HazardousLocation_DangerousCurveSubCauseCode() {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HazardousLocation_DangerousCurveSubCauseCode() {
        } 

        /// <summary>
        /// The value is not checked on construction; a value of 256 fails only when it is first
        /// encoded as JSON or XER.
        /// </summary>
        public HazardousLocation_DangerousCurveSubCauseCode(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
            // Example: 255 passes, while 256 or -1 throws once the base decode has already read
            // it.
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            base.Decode( buffer, (long)0, (long)255);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
        
            // These bounds repeat those of the JSON and XER checks, and changing one set without
            // the other makes the encodings disagree.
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
        /// DecodeXER parses the element's text as the integer, and the range check then runs on the
        /// parsed value.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            string svalue = reader.ReadElementContentAsString();

            DecodeXER(svalue, null);
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        } 

        /// <summary>
        /// The range is checked before anything is written, so a bad value leaves the encoder
        /// untouched.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        } 

    }

}
