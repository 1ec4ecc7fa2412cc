/*
 * Holds a fixed seven-bit flag set whose bit positions are named by the integer constants, and
 * moves it through BER, JSON, PER and XML. Every encoder and decoder except the PER pair applies
 * the same size rule around the runtime call: a value under seven bits gets bit 6 written as
 * false, and one over seven bits throws Asn1ConsVioException. The PER pair passes the bounds 7 and
 * 7 to the runtime instead. The static constructor makes the runtime setup calls once per type,
 * and the instance constructors repeat them.
 */
using System.Collections;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
	public class AccelerationControl : Asn1BitString, Asn1XerDecodeMethod
	{

				/// <summary>
				/// These are bit positions, not masks: bits 0 to 6, seven in total, matching the
				/// fixed size 7 checked below. For example, cruiseControlEngaged is bit 5, not the
				/// value 0x20.
				/// </summary>
				public static readonly int brakePedalEngaged = 0;
				public static readonly int gasPedalEngaged = 1;
				public static readonly int emergencyBrakeEngaged = 2;
				public static readonly int collisionWarningEngaged = 3;
				public static readonly int accEngaged = 4;
				public static readonly int cruiseControlEngaged = 5;
				public static readonly int speedLimiterEngaged = 6;
    
		public string AsnTypeName
		{
			get
			{
				return "AccelerationControl";
			}
		}


		static AccelerationControl()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public AccelerationControl() : base()
		{
			mValue = new byte[1];
			trimZeroBits = true;
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		/// <summary>
		/// The bit count is the byte count times eight, so a one-byte array declares 8 bits, one
		/// more than the encoders accept.
		/// </summary>
		public AccelerationControl(byte[] data) : this(data.Length * 8, data)
		{
		}

		public AccelerationControl(int numbits_, byte[] data) : base(numbits_, data)
		{
			trimZeroBits = true;
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public AccelerationControl(bool[] bitValues) : base(bitValues)
		{
			trimZeroBits = true;
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public AccelerationControl(string value_) : base(value_)
		{
			trimZeroBits = true;
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public AccelerationControl(BitArray bitArray) : base(bitArray)
		{
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			// Size rule used by the non-PER paths. For example, a decoded 5-bit value gets bit 6
			// set to false, while a 9-bit value throws with its length.
			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			// DecodeString receives the size 7, and the same length check is still applied to what
			// it produced.
			DecodeString(buffer, 7);
			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);
			EncodeAsString(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// PER is given 7 as both the lower and the upper size bound, a fixed size, so no
			// separate check follows.
			base.Decode(buffer, 7, 7);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 7, 7);
		}

		public void DecodeDocument(XmlReader reader)
		{
			// Read moves to the first node, and IsStartElement skips to content before testing, so
			// the document must open with an element.
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		} /* DecodeDocument */

		public void Decode(XmlReader reader, bool asGroup)
		{
			// The element's whole text is parsed as an XER bit string before the size rule is
			// applied.
			string str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);

		} /* Decode */

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
				elemName = "AccelerationControl";

			if (Length < 7)
				Set(6, false);
			else if (Length > 7)
				throw new Asn1ConsVioException("Length", Length);
			base.Encode(buffer, elemName);
		} /* Encode */
	} /*--- end of class ---*/
} /*--- end of namespace file ---*/
