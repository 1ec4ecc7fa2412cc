namespace Braroro.Ccam.Etsi.Ts103
{
    using System;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// Integer holding a parking slot number in 0..65535; every JSON and XML encode and decode path
    /// here rejects values outside that range with Asn1ConsVioException.
    /// </summary>
    public class ParkingSlotID : Com.Garlabex.Asn1.Runtime.Asn1Integer, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
    {

        #region Public Constructors

        public string AsnTypeName
        {
            get { return "ParkingSlotID"; }
        }

        #endregion  // Public Constructors

        /// <summary>
        /// Registers the runtime key and licence location once per type, before any instance is
        /// created.
        /// </summary>
        static ParkingSlotID()
        {
            _SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }

        public ParkingSlotID() { }

        /// <summary> Constructor with local values for all elements.
        /// </summary>
        public ParkingSlotID(long value_) : base(value_) { }

        #region Public Methods

        #region ACN Decode

        /// <summary> Default ACN decode function.</summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            // The JSON base decode does not enforce the range, so the check runs after the value
            // is read.
            if ((mValue < 0) || (mValue > 65535L))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /// <summary> Default ACN encode function.</summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Checked before writing so that no partial output is emitted for an out-of-range
            // value.
            if ((mValue < 0) || (mValue > 65535L))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }
        #endregion // ACN Decode

        #region PER Decode
        /// <summary> PER unaligned decode function.</summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // Passing the bounds makes the runtime use the constrained unaligned PER form for the
            // range 0..65535.
            base.Decode(buffer, 0L, 65535L);
        }

        /// <summary> PER unaligned encode function.</summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0L, 65535L);
        }
        #endregion // PER Decode

        #region XER Decode

        /// <summary> XER decode document function. </summary>
        public void DecodeDocument(XmlReader reader)
        {
            // Steps past the XML declaration or leading node so the reader sits on the root
            // element.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        // Currently cannot use base class Decode(XmlReader) because
        // base version will check XmlReader.IsEmptyElement. The
        // decode function for this class depends upon that returning
        // false.
        /// <summary> XER decode function.</summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            // Reads the whole element text; a non-numeric text fails inside DecodeXER, before the
            // range check.
            String contents = reader.ReadElementContentAsString();
            DecodeXER(contents, null);

            if ((mValue < 0) || (mValue > 65535L))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if ((mValue < 0) || (mValue > 65535L))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }
        #endregion // XER Decode
        #endregion // Public Methods
    }
}
