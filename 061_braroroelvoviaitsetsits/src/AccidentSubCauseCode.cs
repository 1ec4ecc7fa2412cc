/*
 * Holds a sub-cause integer limited to 0..255, with named constants for 0 through 8. The BER, JSON
 * and XML paths enforce that range themselves: decoders check after the base call and encoders
 * check before it, so an out-of-range value throws Asn1ConsVioException and is never written. PER
 * passes 0 and 255 to the base call instead.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{
	public class AccidentSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
	{
        /// <summary>
        /// The named codes cover only 0 to 8, yet values 9 to 255 pass every check. For example,
        /// 200 decodes and encodes, while 256 throws.
        /// </summary>
        public const int unavailable = 0;
        public const int multiVehicleAccident = 1;
        public const int heavyAccident = 2;
        public const int accidentInvolvingLorry = 3;
        public const int accidentInvolvingBus = 4;
        public const int accidentInvolvingHazardousMaterials = 5;
        public const int accidentOnOppositeLane = 6;
        public const int unsecuredAccident = 7;
        public const int assistanceRequested = 8;
        
		public string AsnTypeName
		{
			get
			{
				return "AccidentSubCauseCode";
			}
		}


		static AccidentSubCauseCode()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public AccidentSubCauseCode() : base()
		{
		}

		public AccidentSubCauseCode(long value_) : base(value_)
		{
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			// The check runs after decoding, so the field already holds the out-of-range value
			// when the exception is thrown.
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// PER reads the value against bounds 0 and 255 rather than checking afterwards.
			base.Decode(buffer, 0L, 255L);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 255L);
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		} /* DecodeDocument */

		public void Decode(XmlReader reader, bool asGroup)
		{
			string str = reader.ReadElementContentAsString();
			// The element text is parsed with DecodeXER, and then the same range test is applied.
			DecodeXER(str, null);
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);

		} /* Decode */

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		} /* Encode */
	} /*--- end of class ---*/
} /*--- end of namespace file ---*/
