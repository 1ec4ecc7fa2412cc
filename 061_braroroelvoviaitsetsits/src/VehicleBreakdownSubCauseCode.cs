#pragma warning disable CS1591

namespace braroro.elvovia.its.etsi.ts {
    
    using Com.Garlabex.Asn1.Runtime;
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// Definition for the DE_VehicleBreakdownSubCauseCode (DE). This code contains a further description of the main vehicle breakdown cause code value indicating the event prompting the vehicle warning.
    /// VALUES:remainder_unavailable (0), lackOfFuel (1), lackOfBatteryPower (2), engineProblem (3), transmissionProblem (4), engineCoolingProblem (5), brakingSystemProblem (6), steeringProblem (7),
    /// tyrePuncture (8), ... , tyrePressureProblem (9)
    /// Source location: ts-2019-071-v08_Container_0.yang, ASN.1 type name VehicleBreakdownSubCauseCode
    /// </summary>
    public class VehicleBreakdownSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
        /// <summary>
        /// The remainder is unavailable ’category/type’ to distinguish a flexible data container.
        /// In that case none of the remainder data fields are transmitted.
        /// </summary>
        public const int unavailable = 0;
        /// <summary>
        /// This enumeration value specifies value 1 for vehicle breakdown sub cause code lackOfFuel.
        /// </summary>
        public const int lackOfFuel = 1;
        /// <summary>
        /// This enumeration value specifies value 2 for vehicle breakdown sub cause code
        /// lackOfBatteryPower.
        /// </summary>
        public const int lackOfBatteryPower = 2;
        /// <summary>
        /// This enumeration value specifies value 3 for vehicle breakdown sub cause code
        /// engineProblem.
        /// </summary>
        public const int engineProblem = 3;
        /// <summary>
        /// This enumeration value specifies value 4 for vehicle breakdown sub cause code
        /// transmissionProblem.
        /// </summary>
        public const int transmissionProblem = 4;
        /// <summary>
        /// This enumeration value specifies value 5 for vehicle breakdown sub cause code
        /// engineCoolingProblem.
        /// </summary>
        public const int engineCoolingProblem = 5;
        /// <summary>
        /// This enumeration value specifies value 6 for vehicle breakdown sub cause code
        /// brakingSystemProblem.
        /// </summary>
        public const int brakingSystemProblem = 6;
        /// <summary>
        /// This enumeration value specifies value 7 for vehicle breakdown sub cause code
        /// steeringProblem.
        /// </summary>
        public const int steeringProblem = 7;
        /// <summary>
        /// This enumeration value specifies value 8 for vehicle breakdown sub cause code
        /// tyrePuncture.
        /// </summary>
        public const int tyrePuncture = 8;
        /// <summary>
        /// This enumeration value specifies value 9 for vehicle breakdown sub cause code
        /// tyrePressureProblem.
        /// </summary>
        public const int tyrePressureProblem = 9;
        
        /// <summary>
        /// Gets the ASN.1 type name.
        /// </summary>
        /// <value>The ASN.1 type name.</value>
        public String AsnTypeName {
            get {
                return "VehicleBreakdownSubCauseCode";
            }
        }

        /// <summary>
        /// Runs once before any instance is used, registering the runtime key and licence location
        /// with the encoding runtime.
        /// </summary>
        static VehicleBreakdownSubCauseCode() {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public VehicleBreakdownSubCauseCode()  {
        }

        public VehicleBreakdownSubCauseCode(long value_) :
            base(value_) {
        }

        /// <summary>
        /// The range is checked only after the value has been decoded, so a value outside 0 to 255,
        /// e.g. 256, is rejected after reading.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            base.Decode(buffer, explicitTagging, implicitLength);

            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /// <summary>
        /// The range is checked before writing, so no bytes are emitted for a value outside 0 to
        /// 255.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            return base.Encode(buffer, explicitTagging);
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            base.Decode(buffer);

            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(outstream);
        }

        /* ------------------------ ALIGNED PER --------------------------- */

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // Aligned PER encodes the value within the bounds 0 to 255, so the range rule is
            // applied by the runtime there instead of a separate check.
            base.Decode(buffer, (long )0, (long )255);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            base.Encode(buffer, (long )0, (long )255);
        }

        /* --------------------------- XER ---------------------------------- */

        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        /// <summary>
        /// Reads the whole element text as the number, then applies the same 0 to 255 range rule as
        /// the other decoders.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            string val = reader.ReadElementContentAsString();
            base.DecodeXER(val, null);

            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (mValue < 0 || mValue > 255) {
                throw new Asn1ConsVioException("mValue", mValue);
            }

            base.Encode(buffer, elemName);
        }
    }
}
#pragma warning restore CS1591
