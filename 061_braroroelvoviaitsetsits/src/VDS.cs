/*
 * Wraps an IA5String value whose length must be exactly 6, and keeps that rule in every codec.
 * BER, JSON and XER check Length after decoding and again before encoding, and throw
 * Asn1ConsVioException on any other length. PER instead hands the bound of 6 to the base codec.
 * The static constructor sets runtime values from _ITS_ContainerValues before the type is used.
 * DecodeDocument positions an XmlReader on the first start tag and then defers to
 * Decode(XmlReader, bool).
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    public class VDS : Asn1IA5String, Asn1XerDecodeMethod
    {
        static VDS()
        {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public String AsnTypeName 
		{ 
			get
			{
				return  "VDS";
			}
		}

        public VDS()
                    : base()
        {
        }

        public VDS(string value_)
            : base(value_)
        {
        }

        #region Isodeless BER members 

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // The base decode runs first, so a wrong length is only caught after the value has
            // been read into this object.
            base.Decode(buffer, explicitTagging, implicitLength);
            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);
        } // Decode

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        { 
            // Checked before the base call so nothing is written to the buffer for a string of,
            // say, 5 characters.
            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);

            return base.Encode(buffer, explicitTagging);
        } // Encode
        #endregion Isodeless BER members 
        #region JSON members 

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);

            base.Encode(outstream);
        }
        #endregion JSON members 
        #region Per members

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The two 6 arguments give the base PER codec its size bounds, so no separate Length
            // check follows here.
            base.Decode(buffer, null, 6, 6);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, null, 6, 6);
        }
        #endregion PER members

        #region XML codec members 

        public void DecodeDocument(XmlReader reader)
        {
            // Read advances from the document start; if the reader then sits on anything but a
            // start element, the decode stops with an Asn1Exception.
            reader.Read();

            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            // asGroup is not used; the element's whole text content is read and then parsed by
            // DecodeXER.
            string text = reader.ReadElementContentAsString();

            DecodeXER(text, null);

            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null name falls back to the element name VDS.
            if (elemName == null)
                elemName = "VDS";

            if (Length != 6)
                throw new Asn1ConsVioException("Length", Length);

            base.Encode(buffer, elemName);
        }

        #endregion XML codec members
    } // VDS
} // braroro.elvovia.its.etsi.ts
