/*
 * Represents countryCode as a bit string whose length must be exactly 10 bits, checked after JSON
 * and XML decoding and before JSON and XML encoding, while the PER methods pass 10 as both the
 * lower and upper size bound to the base class. Each constructor and the static constructor also
 * pass the _REGIONValues settings to the base class.
 */
using System;
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
    public class Reg_IntersectionGeometry_CountryCode : Asn1BitString, Asn1XerDecodeMethod {

        #region Constructors

        public Reg_IntersectionGeometry_CountryCode() {
            // Two bytes give room for 16 bits, enough to hold the 10 this type requires.
            this.mValue = new byte[2];
            _SetKey2(_REGIONValues._rtkey);
            _SetLicLocation(_REGIONValues._licLocation);
        }
    
        /// <summary>
        /// The bit count is taken as whole bytes: a 2-byte array yields 16 bits, which fails the
        /// 10-bit checks, so an exact size needs the (numbits, data) overload.
        /// </summary>
        public Reg_IntersectionGeometry_CountryCode(byte[] data) : this(data.Length * 8, data)
        {
        }
    
        public Reg_IntersectionGeometry_CountryCode(int numbits_, byte[] data) : base(numbits_, data)
        {
        _SetKey2(_REGIONValues._rtkey);
        _SetLicLocation(_REGIONValues._licLocation);
        }
    
        public Reg_IntersectionGeometry_CountryCode(bool[] bitValues) : base(bitValues)
        {
        _SetKey2(_REGIONValues._rtkey);
        _SetLicLocation(_REGIONValues._licLocation);
        }
    
        public Reg_IntersectionGeometry_CountryCode(String value_) : base(value_)
        {
        _SetKey2(_REGIONValues._rtkey);
        _SetLicLocation(_REGIONValues._licLocation);
        }
    
        public Reg_IntersectionGeometry_CountryCode(BitArray bitArray) : base(bitArray)
        {
        _SetKey2(_REGIONValues._rtkey);
        _SetLicLocation(_REGIONValues._licLocation);
        }
        #endregion


        static Reg_IntersectionGeometry_CountryCode() {
            _SetKey2(_REGIONValues._rtkey);
            _SetLicLocation(_REGIONValues._licLocation);
    }

        #region Methods

            public override void /* ASN1 */  Decode(Asn1JsonDecodeBuffer buffer) {
                // The length is checked again after DecodeString, so any length other than 10
                // throws Asn1ConsVioException.
                this.DecodeString(buffer,10);
                if (this.Length != 10L)
                    throw new Asn1ConsVioException("Length",this.Length);
            }

            public override void /* ASN1 */  Encode(Asn1JsonOutputStream outstream) {
                if (this.Length != 10L)
                    throw new Asn1ConsVioException("Length",this.Length);
                this.EncodeAsString(outstream);
            }

            public override void /* ASN1 */  Decode(Asn1PerDecodeBuffer buffer) {
                // Equal lower and upper bounds describe a fixed size of 10; encoder and decoder
                // must pass the same pair or the bit stream falls out of step.
                this.Decode(buffer, 10, 10);
            }

            public override void /* ASN1 */  Encode(Asn1PerEncodeBuffer buffer) {
                this.Encode(buffer, 10, 10);
            }

            public void DecodeDocument(XmlReader reader) {
                reader.Read();
                if (!reader.IsStartElement())
                    throw new Asn1Exception("start tag expected");
                Decode(reader, false);
            }

            public void Decode(XmlReader reader, bool asGroup) {
                // ReadElementContentAsString reads the element's text and moves the reader past
                // its end tag, so the caller resumes at the next node.
                String str = reader.ReadElementContentAsString();
                DecodeXER(str,null);
                if (this.Length != 10L)
                    throw new Asn1ConsVioException("Length",this.Length);
            }

            public override void /* ASN1 */  Encode(Asn1XerEncoder buffer, String elemName) {
                if (elemName == null)
                    elemName = "Reg-IntersectionGeometry-CountryCode";
                // Checked before anything is written, so a wrong-sized value throws without
                // partial output.
                if (this.Length != 10L)
                    throw new Asn1ConsVioException("Length",this.Length);
                base.Encode(buffer, elemName);
            }

        #endregion

        #region AsnType

            public string AsnTypeName
            {
                get
                {
                    return "Reg-IntersectionGeometry-CountryCode";
                }
            }

        #endregion

    }
}
