/*
 * Carries an ASN.1 integer limited to 0 through 28800, with no named values. The range is checked
 * in this class for JSON and XER, and the same bounds are handed to the base class for PER.
 * Registration at first use passes _DSRCValues._rtkey and _licLocation to the base class.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace Braroro.Ccam.Etsi.Ts103
{
    public class Heading : Asn1Integer, Asn1XerDecodeMethod
    {

        public string AsnTypeName {
            get { return "Heading"; }
        }

        static Heading() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        public Heading() {
        } 

        /// <summary>
        /// The constructor takes any long: new Heading(30000) builds without error and fails only
        /// at its first JSON or XER encode.
        /// </summary>
        public Heading(long value_) : base(value_) {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode( buffer );
            // Example: 28800 passes, while 28801 or -1 throws Asn1ConsVioException after being
            // read.
            if(mValue < 0 || mValue > 28800)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if(mValue < 0 || mValue > 28800)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode( outstream );
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
        
            base.Decode( buffer, (long)0, (long)28800);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
        
            // These bounds repeat those of the JSON and XER checks, so that the encodings agree on
            // what is valid.
            base.Encode( buffer, (long)0, (long)28800);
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
            if(mValue < 0 || mValue > 28800)
                throw new Asn1ConsVioException("mValue", mValue);
        } 

        /// <summary>
        /// The range check runs before the base encoder, so an invalid value throws and nothing is
        /// written.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if(mValue < 0 || mValue > 28800)
                throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        } 

    }

}
