/*
 * Holds a slow-vehicle sub-cause integer with named values 0 through 8, and keeps every value it
 * decodes or encodes within 0 to 255. The BER, JSON and XML paths call the base integer codec and
 * check the range themselves: decoders check after decoding, encoders check before writing. The
 * PER paths do no check of their own and pass the bounds 0 and 255 to the base codec instead. The
 * static constructor runs once, before the first instance or static member is used, and registers
 * values taken from _ITS_ContainerValues.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /**
     * <pre>
     * Definition from ASN1 file:
     *    SlowVehicleSubCauseCode ::= INTEGER { 
     *                unavailable                      (0),   
     *                maintenanceVehicle               (1),          
     *                vehiclesSlowingToLookAtAccident  (2),    
     *                abnormalLoad                     (3),  
     *                abnormalWideLoad                 (4),
     *                convoy                           (5),
     *                snowplough                       (6),
     *                deicing                          (7),
     *                saltingVehicles                  (8)
     *            } (0..255)
     * 
     * asn1rt version: 2019-Oct-10
     * </pre>
     */
    public class SlowVehicleSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
    {
        /// <summary>
        /// The named values cover only 0 to 8, but the range check admits any value up to 255, so 9
        /// decodes and encodes without error while 256 or -1 throws.
        /// </summary>
        public const int unavailable = 0;

        public const int maintenanceVehicle = 1;

        public const int vehiclesSlowingToLookAtAccident = 2;

        public const int abnormalLoad = 3;

        public const int abnormalWideLoad = 4;

        public const int convoy = 5;

        public const int snowplough = 6;

        public const int deicing = 7;

        public const int saltingVehicles = 8;

        public String AsnTypeName
        {
            get { return "SlowVehicleSubCauseCode"; }
        }

        static SlowVehicleSubCauseCode()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public SlowVehicleSubCauseCode()
        {
        }

        public SlowVehicleSubCauseCode(long value_)
            : base(value_)
        {
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
            // Checked after the base decode has set mValue, so an out-of-range value read from the
            // buffer still raises Asn1ConsVioException.
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Checked before base.Encode is called, so this call writes nothing for an
            // out-of-range value.
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(outstream);
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // No separate check here: the bounds 0 and 255 go to the base PER decode as the
            // constraint.
            base.Decode(buffer, 0, 255);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, 0, 255);
        }

        public void DecodeDocument(System.Xml.XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            // ReadElementContentAsString reads the element's text and moves the reader past its
            // end tag; the text is parsed by DecodeXER and then range-checked.
            String s = reader.ReadElementContentAsString();
            DecodeXER(s, null);
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (mValue < 0 || mValue > 255)
                throw new Asn1ConsVioException("mValue", mValue);
            base.Encode(buffer, elemName);
        }
    }
}     // package braroro.elvovia.its.etsi.ts
