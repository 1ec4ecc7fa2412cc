/*
 * Wraps an ASN.1 INTEGER restricted to 0 to 7, with named constants for each value, and applies
 * that range in every codec. BER, JSON and XER decode through the base class and then test mValue,
 * and test it again before encoding, throwing Asn1ConsVioException when it is out of range. PER
 * passes the 0 and 7 bounds to the base integer codec instead. The static constructor sets runtime
 * values from _IVIValues before use.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    public class VcOption : Asn1Integer, Asn1XerDecodeMethod
    {

        static VcOption()
        {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        /// <summary>
        /// Declared with new so they hide any same-named members of the base integer class; their
        /// values cover the full 0 to 7 range.
        /// </summary>
        public new const int none = 0;
        public new const int a = 1;
        public new const int b = 2;
        public new const int c = 3;
        public new const int d = 4;
        public new const int e = 5;
        public new const int f = 6;
        public new const int g = 7;

        public String AsnTypeName 
		{ 
			get
			{
				return  "VcOption";
			}
		}

        public VcOption()
                    : base()
        {
        }

        public VcOption(long value_)
            : base(value_)
        {
        }

        #region Isodeless BER members 

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
			// The value is already stored when this test fails, so an 8 read from the buffer stays
			// in mValue after the exception.
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);
        } // Decode

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        { 
			// Checking first means an out-of-range value, such as -1 or 8, writes nothing to the
			// buffer.
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);

            return base.Encode(buffer, explicitTagging);
        } // Encode
        #endregion Isodeless BER members 
        #region JSON members 

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(outstream);
        }
        #endregion JSON members 
        #region Per members

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // 0 and 7 are the lower and upper bounds handed to the base PER integer codec, so no
            // separate mValue check follows here.
            base.Decode(buffer, 0, 7);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 7);
        }
        #endregion PER members

        #region XML codec members 

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();

            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            // asGroup is not used; the element's text is parsed as the integer by DecodeXER before
            // the range test.
            string text = reader.ReadElementContentAsString();

            DecodeXER(text, null);
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
			if (mValue < 0 || mValue > 7)
				throw new Asn1ConsVioException("mValue", mValue);

            base.Encode(buffer, elemName);
        }

        #endregion XML codec members
    } // VcOption
} // braroro.elvovia.its.etsi.ts
