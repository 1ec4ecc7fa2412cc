/*
 * Wraps an integer limited to 0 through 8191 and enforces that range on the BER, JSON, XER and PER
 * paths. The BER, JSON and XER decoders check the value after the base class has read it, and
 * their encoders check it before anything is written. PER hands the bounds straight to the base
 * class, so the value is coded as a constrained integer. XML input enters through DecodeDocument,
 * which puts the reader on the first start tag and then calls Decode(XmlReader, bool).
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts
{
    public class Velocity : Asn1Integer, Asn1XerDecodeMethod
    {
      	public string AsnTypeName {
        	get { return "Velocity"; }
      	}

		/// <summary>
		/// Runs once before the type is first used, passing values from _DSRCValues to the
		/// inherited setters.
		/// </summary>
		static Velocity ()
		{
			_SetKey2 (_DSRCValues._rtkey);
			_SetLicLocation (_DSRCValues._licLocation);
		}

        public Velocity ()
        {
        }

        public Velocity (long value_) : base(value_)
        {
        }

        /* decoder for non-extended ASN.1 Integer */
        public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, Int32 implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);

            // The check runs after base.Decode has stored the value, so on failure mValue already
            // holds the rejected number. For example, 8192 is stored and then raises
            // Asn1ConsVioException, while 8191 passes.
            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checking before base.Encode keeps an out-of-range value from putting anything into
            // the buffer.
            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            return base.Encode(buffer, explicitTagging);
        }

        /// <summary>Decode a non-extended ASN.1 Integer</summary>
        /// <param name="buffer">The JSON decode buffer containing the encoded message.</param>
        public override void  Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);

            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /// <summary>Encode a non-extended ASN.1 Integer</summary>
        /// <param name="outstream">JSON output stream.</param>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(outstream);
        }


        /* decoder for non-extended Constrained ASN.1 Integer */
        public override void  Decode(Asn1PerDecodeBuffer buffer)
        {
            // The bounds go straight to the base PER decoder; unlike the other paths, no separate
            // range check follows here.
            base.Decode(buffer, 0, 8191);
        }

        public override void  Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 8191);
        }

        public void DecodeDocument(XmlReader reader)
        {
            // Advances to the first node, which must be a start tag before the element decoder is
            // called.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString consumes the whole element, so the reader ends past its
            // end tag before DecodeXER parses the text.
            String s = reader.ReadElementContentAsString();
            DecodeXER(s, (String) null);

            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /* encoder for non-extended ASN.1 Integer */
        /// <summary>Encode operation for non-extended ASN.1 Integer</summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if ((mValue < 0) || (mValue > 8191))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(buffer, elemName);
        }
} /*-velocity*/

}
