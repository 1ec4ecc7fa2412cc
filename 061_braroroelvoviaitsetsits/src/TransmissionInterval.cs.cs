/*
 * Wraps an ASN.1 INTEGER whose value must lie within 1..10000 and enforces that range around each
 * codec of the base class. The BER, JSON and XML decoders let the base read the value and then
 * throw a constraint exception if it falls outside the range. The BER, JSON and XER encoders check
 * before writing anything. PER passes the bounds to the base methods instead.
 */
namespace braroro.elvovia.its.etsi.ts {
    using Com.Garlabex.Asn1.Runtime;

    public class TransmissionInterval : Asn1Integer, Asn1XerDecodeMethod
    {

        /////////////////////////////////////////////////////////////////////////////
        // Additional class members
        /////////////////////////////////////////////////////////////////////////////

        public const  int oneMilliSecond = 1;
        /// <summary>
        /// These two constants equal the lower and upper bounds, 1 and 10000, that every range
        /// check in this class uses.
        /// </summary>
        public const  int tenSeconds = 10000;

        public string  AsnTypeName  { get { return "TransmissionInterval"; } }

        /*
         * Initialize static stuff
         */
        static TransmissionInterval()
        {
            _SetKey2 (_ITS_ContainerValues._rtkey);
            _SetLicLocation (_ITS_ContainerValues._licLocation);
        }

        /*
         * constructor methods
         */
        public TransmissionInterval () {}
        public TransmissionInterval (long value_) : base (value_) {}

        /**
         * BER decode method.
         */
        public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode (buffer, explicitTagging, implicitLength);
            // The value has already been decoded into mValue, so for example 0 or 10001 is stored
            // and then rejected here.
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /**
         * BER encode method.
         */
        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checks before encoding, so an out-of-range value writes nothing to the buffer.
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);
            return base.Encode (buffer, explicitTagging);
        }

        /**
         * JSON Decode method
         */
        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            base.Decode (buffer);
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /**
         * JSON Encode method
         */
        public override void Encode (Asn1JsonOutputStream outstream)
        {
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);
             base.Encode (outstream);
        }

        /**
         * PER Decode method.
         */
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // The bounds are passed to the base decoder rather than checked afterwards, and must
            // match the ones used by the PER encoder.
            base.Decode (buffer, 1, 10000);
        }

        /**
         * PER Encode method.
         */
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            base.Encode (buffer, 1, 10000);
        }

        public  void DecodeDocument (System.Xml.XmlReader reader)
        {
            reader.Read ();
            if (!reader.IsStartElement ())
                throw new Asn1Exception ("start tag expected");
            Decode (reader, false);
        }

        public  void Decode (System.Xml.XmlReader reader, bool asGroup)
        {
            // Reads the element's text, parses it with DecodeXER, and then applies the same
            // 1..10000 check.
            string xmlValue = reader.ReadElementContentAsString();
            DecodeXER (xmlValue, null);
							// range value constraint checking
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        /**
         * XER Encode method
         */
        public override void Encode (Asn1XerEncoder buffer, string elemName)
        {
							// range value constraint checking
            if (mValue < 1 || mValue > 10000)
                throw new Asn1ConsVioException("mValue", mValue);

            // The base method writes the element once the range check has passed.
            base.Encode (buffer, elemName);
        }

    } // class TransmissionInterval
} // namespace braroro.elvovia.its.etsi.ts
