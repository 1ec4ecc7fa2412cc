/*
 * Represents an obstacle sub-cause as an ASN.1 integer that must lie in 0 to 255, naming only 0 to
 * 7. The range is enforced in this class for JSON and XER, after decoding and before encoding, and
 * is passed to the base class for PER. Any value in range is accepted whether or not it has a
 * name; anything outside throws Asn1ConsVioException.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class HazardousLocation_ObstacleOnTheRoadSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
         public const int unavailable = 0;
         public const int shedLoad = 1;
         public const int partsOfVehicles = 2;
         public const int partsOfTyres = 3;
         public const int bigObjects = 4;
         public const int fallenTrees = 5;
         public const int hubCaps = 6;
         public const int waitingVehicles = 7;


        public string AsnTypeName {
            get { return "HazardousLocation-ObstacleOnTheRoadSubCauseCode"; }
        }

        static HazardousLocation_ObstacleOnTheRoadSubCauseCode() {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public HazardousLocation_ObstacleOnTheRoadSubCauseCode() {
        } 

        /// <summary>
        /// The constructor does not validate the value; an out-of-range value is caught only when
        /// it is encoded or decoded through the JSON or XER methods.
        /// </summary>
        public HazardousLocation_ObstacleOnTheRoadSubCauseCode(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
            // The base decode runs first, so 300 is fully read before it is rejected; 8 is
            // accepted even though it has no name.
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            // The same 0 and 255 as the other paths keep all three encodings agreeing on what is
            // valid.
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
        /// The element's text is read as one string and parsed by DecodeXER, and the range is
        /// checked afterwards.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            string svalue = reader.ReadElementContentAsString();

            DecodeXER(svalue, null);
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        } 

        /// <summary>
        /// The range check runs before base.Encode, so an invalid value throws with nothing
        /// written.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        } 

    }

}
