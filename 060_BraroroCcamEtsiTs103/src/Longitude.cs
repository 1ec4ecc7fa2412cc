/*
 * Defines an integer longitude value limited to the range -1800000000 to 1800000001, checked on
 * every JSON, PER and XML encode and decode. The JSON and XML paths check the bounds themselves
 * around the base integer codec and throw Asn1ConsVioException. The PER paths pass the same bounds
 * to the base codec instead.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using System;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    
    public class Longitude : Asn1Integer, Asn1XerDecodeMethod
    {
        /// <summary>
        /// These named values lie inside the range; unavailable equals the upper bound 1800000001,
        /// so it passes every bounds check below.
        /// </summary>
        public const int oneMicrodegreeWest = -10;
        public const int oneMicrodegreeEast = 10;
        public const int unavailable = 1800000001;

        public  string AsnTypeName
        {
            get { return "Longitude"; }
        }

        /// <summary>
        /// Runs once, before the type is first used, and hands _ITS_ContainerValues._rtkey and
        /// ._licLocation to the base class.
        /// </summary>
        static Longitude()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public  Longitude()
        {
        }

        public  Longitude(long value_)
        : base(value_)
        {
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            // Checked after the base decode, so an out-of-range value is already stored in mValue
            // when the exception is thrown.
            if (mValue < -1800000000 ||
                mValue > 1800000001)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }  // decode

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Checked before any output, so nothing is written for an out-of-range value.
            if (mValue < -1800000000 ||
                mValue > 1800000001)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }  // encode

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // Range handling is left to the base PER codec, which receives the same bounds that
            // the JSON and XML paths check.
            base.Decode(buffer, -1800000000L, 1800000001L);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, -1800000000L, 1800000001L);
        }

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }  // decodeDocument

        public void Decode(XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString consumes the whole element and returns its text.
            // DecodeXER parses that text, and the same bounds check is then applied.
            String tmpValue0 = reader.ReadElementContentAsString();
            DecodeXER(tmpValue0, null);
            if (mValue < -1800000000 ||
                mValue > 1800000001)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        } // Decode

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (mValue < -1800000000 ||
                mValue > 1800000001)
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }  // encode

    }  // Longitude

}  // Braroro.Ccam.Etsi.Ts103
