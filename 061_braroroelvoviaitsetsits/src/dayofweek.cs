using System;
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// Fixed eight-bit weekday set; every codec path pads a shorter value to eight bits and rejects
    /// anything longer with Asn1ConsVioException.
    /// </summary>
    public class DayOfWeek : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
        public DayOfWeek() : base() {
            // One zero byte holds all eight bits, so a new value starts with no days set.
            mValue = new byte[1];
            trimZeroBits = true;
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        static DayOfWeek() {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        /// <summary>
        /// Bit positions: bit 0 is unused, bits 1 to 7 are Monday to Sunday.
        /// </summary>
        public static readonly int unused = 0;
        public static readonly int monday = 1;
        public static readonly int tuesday = 2;
        public static readonly int wednesday = 3;
        public static readonly int thursday = 4;
        public static readonly int friday = 5;
        public static readonly int saturday = 6;
        public static readonly int sunday = 7;


        /// <summary>
        /// Bit count is the full byte length, so two bytes give sixteen bits and fail the length
        /// check on encode.
        /// </summary>
        public DayOfWeek(byte [] data) : this (data.Length * 8, data) {
        }

        public DayOfWeek(int numbits_, byte [] data) : base(numbits_, data) {
            trimZeroBits = true;
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public DayOfWeek(bool [] bitValues) : base(bitValues) {
            trimZeroBits = true;
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public DayOfWeek(string value_) : base(value_) {
            trimZeroBits = true;
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        /// <summary>
        /// Unlike the other constructors this one leaves trimZeroBits unchanged.
        /// </summary>
        public DayOfWeek(BitArray bitArray) : base(bitArray) {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            base.Decode(buffer, explicitTagging, implicitLength);
            // The check runs after decoding because the length is only known then; a seven-bit
            // input becomes eight with the new bit cleared.
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
        }


        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Padding happens before encoding so the output always carries eight bits even when
            // high days were never set.
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            // Eight is passed to DecodeString as the expected bit count; the length check
            // afterwards still pads or rejects.
            DecodeString(buffer, 8);
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
        }

        public override void Encode (Asn1JsonOutputStream outstream)
        {
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
            EncodeAsString(outstream);
        }

        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // PER uses fixed lower and upper bounds of eight, so no length prefix is read or
            // written and the runtime enforces the size.
            Decode (buffer, 8, 8);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            Encode (buffer, 8, 8);
        }

        public System.String AsnTypeName
        {
            get { return "DayOfWeek"; }
        }
        
        public void DecodeDocument(XmlReader reader)
        {
            // The first Read moves to the root node; anything other than a start element there is
            // rejected.
            reader.Read();
            if(!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup)
        {
            // Reads the element's text and consumes the end tag, so the reader is left after this
            // element.
            String data = reader.ReadElementContentAsString();
            DecodeXER(data, (string)null);
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
        }

        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            // A null element name falls back to the type name for the XML tag.
            if (elemName == null) elemName = "DayOfWeek";
            if (Length < 8) {
                /* Extend the DOW to max length, setting the new bits to zero.
                 * bit 7 is set to false to mark the end of the bit sequence. */
                Set(7, false);
            }
            else if (Length > 8) {
                throw new Asn1ConsVioException("Length", (long)Length);
            }
            base.Encode(buffer, elemName);
        }
    }
}
