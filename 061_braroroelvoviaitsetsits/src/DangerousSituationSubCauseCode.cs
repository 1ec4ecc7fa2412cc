/*
 * Holds a dangerous-situation sub-cause code as an ASN.1 integer constrained to 0 through 255,
 * with named constants for 0 to 7. Every BER, JSON, PER and XER encode or decode delegates to the
 * Asn1Integer base. Encoders check the range before writing, and decoders check it after reading.
 * PER passes the bounds to the base call instead. XML input flows from DecodeDocument through
 * Decode(XmlReader, bool) to DecodeXER.
 */
using System;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    public class DangerousSituationSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
        /// <summary>
        /// The named constants cover only 0 to 7, but the range checks accept any value up to 255,
        /// so for example 200 encodes and decodes without error.
        /// </summary>
        public const System.Int32 unavailable = 0; /*CoCv2 0*/
        public const System.Int32 emergencyElectronicBrakeEngaged = 1; /*CoCv2 1*/
        public const System.Int32 preCrashSystemEngaged = 2; /*CoCv2 2*/
        public const System.Int32 espEngaged = 3; /*CoCv2 3*/
        public const System.Int32 absEngaged = 4; /*CoCv2 4*/
        public const System.Int32 aebEngaged = 5; /*CoCv2 5*/
        public const System.Int32 brakeWarningEngaged = 6; /*CoCv2 6*/
        public const System.Int32 collisionRiskWarningEngaged = 7; /*CoCv2 7*/
        public string AsnTypeName { get { return ("DangerousSituationSubCauseCode"); } }
        
        /// <summary>
        /// Runs once before the type is first used, passing two values from _ITS_ContainerValues to
        /// the Asn1Type setters.
        /// </summary>
        static DangerousSituationSubCauseCode()
        {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }
        
        public DangerousSituationSubCauseCode() {}
        public DangerousSituationSubCauseCode(System.Int64 value_) : base(value_) {}
        
        
        /// <summary>Override for Decode method.</summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, System.Boolean explicitTagging, System.Int32 implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
            // Checked after the base decode because only then does mValue hold the received value;
            // a decoded 256 raises Asn1ConsVioException.
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>Override for Encode method.</summary>
        public override System.Int32 Encode(Asn1BerEncodeBuffer buffer, System.Boolean explicitTagging)
        {
            // Checked before the base call, so an out-of-range value throws before anything is
            // written to the buffer.
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
            return base.Encode(buffer, explicitTagging);
        }

        /// <summary>Override for Decode method.</summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>Override for Encode method.</summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        /// <summary>Override for Decode method.</summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The bounds 0 and 255 go to the base call, which applies the range itself, so no
            // separate check follows.
            base.Decode(buffer, 0L, 255L);
        }

        /// <summary>Override for Encode method.</summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0L, 255L);
        }

        
        /// <summary>DecodeDocument method.</summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            // IsStartElement first moves to content, skipping whitespace and comments, so the
            // check lands on the first element after the Read call.
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>Decode method.</summary>
        public void Decode(XmlReader reader, System.Boolean asGroup)
        {
            // Reads the element's text and moves the reader past its end tag; an element that has
            // child elements makes this call throw.
            String content = reader.ReadElementContentAsString();
            DecodeXER(content, null);
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
        }

        /// <summary>Override for Encode method.</summary>
        public override void Encode(Asn1XerEncoder buffer, System.String elemName)
        {
            if (mValue < 0 || mValue > 255)
                throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }

    }
}
