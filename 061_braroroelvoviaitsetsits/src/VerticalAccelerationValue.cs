/*
 * Wraps an integer restricted to -160 through 161. The BER, JSON and XER decoders check that range
 * after reading and their encoders check it before writing, while PER receives the bounds
 * directly. The named constants -1, 1 and 161 all lie inside the range, so each can be encoded as
 * it is. XML input starts at DecodeDocument, which requires a start tag and hands off to
 * Decode(XmlReader, bool).
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts
{
    public class VerticalAccelerationValue : Asn1Integer, Asn1XerDecodeMethod
    {
		/// <summary>
		/// Named values for the long constructor; for example, new
		/// VerticalAccelerationValue(unavailable) holds 161, the top of the allowed range.
		/// </summary>
		public const int pointOneMeterPerSecSquaredDown = -1;
		public const int pointOneMeterPerSecSquaredUp = 1;
		public const int unavailable = 161;

      	public string AsnTypeName {
        	get { return "VerticalAccelerationValue"; }
      	}

		/// <summary>
		/// Runs once before the type is first used, passing values from _ITS_ContainerValues to the
		/// inherited setters.
		/// </summary>
		static VerticalAccelerationValue ()
		{
			_SetKey2 (_ITS_ContainerValues._rtkey);
			_SetLicLocation (_ITS_ContainerValues._licLocation);
		}

        public VerticalAccelerationValue ()
        {
        }

        public VerticalAccelerationValue (long value_) : base(value_)
        {
        }

        /* decoder for non-extended ASN.1 Integer */
        public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, Int32 implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);

            // The value is checked after base.Decode stores it: -160 and 161 pass, while -161 or
            // 162 throw Asn1ConsVioException with mValue already set.
            if ((mValue < -160) || (mValue > 161))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checking first keeps an out-of-range value from putting any bytes into the buffer.
            if ((mValue < -160) || (mValue > 161))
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

            if ((mValue < -160) || (mValue > 161))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /// <summary>Encode a non-extended ASN.1 Integer</summary>
        /// <param name="outstream">JSON output stream.</param>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if ((mValue < -160) || (mValue > 161))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(outstream);
        }


        /* decoder for non-extended Constrained ASN.1 Integer */
        public override void  Decode(Asn1PerDecodeBuffer buffer)
        {
            // The PER range -160..161 spans 322 values; unlike the other paths, no extra check
            // follows the base call.
            base.Decode(buffer, -160, 161);
        }

        public override void  Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, -160, 161);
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

            if ((mValue < -160) || (mValue > 161))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /* encoder for non-extended ASN.1 Integer */
        /// <summary>Encode operation for non-extended ASN.1 Integer</summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if ((mValue < -160) || (mValue > 161))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(buffer, elemName);
        }
    } /*-verticalAccelerationValue-*/

}
