/*
 * A bit-string wrapper requires a length of 1..13 bits in every codec. The length is checked after
 * the base decode and before the base encode for BER, JSON and XER, and is passed as size bounds
 * to the base for PER. Each instance constructor repeats the runtime setup calls that the static
 * constructor makes, using _ITS_ContainerValues. XER decoding goes through DecodeDocument and then
 * Decode(reader, asGroup), and XER encoding supplies a default element name.
 */
using System;
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class DrivingLaneStatus : Asn1BitString, Asn1XerDecodeMethod
	{
		static DrivingLaneStatus()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public string AsnTypeName {
            get { return "DrivingLaneStatus"; }
        }


		public DrivingLaneStatus()
		{
			// Two bytes are allocated, which is enough storage for the 13-bit maximum, since 13
			// bits need ceil(13/8) = 2 bytes.
			mValue = new byte[2];
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// The bit count is taken as data.Length*8: 1 byte gives 8 bits, which is in range, but 2
		/// bytes give 16 bits, which the length checks reject. Use the (numbits_, data) form for
		/// lengths of 9..13 bits.
		/// </summary>
		public DrivingLaneStatus(byte[] data) : this(data.Length*8, data)
		{
		}

		public DrivingLaneStatus(int numbits_, byte[] data) : base(numbits_, data)
        {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public DrivingLaneStatus(bool[] bitValues) : base(bitValues)
        {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public DrivingLaneStatus(String value_) : base(value_)
        {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public DrivingLaneStatus(BitArray bitArray):base(bitArray)
        {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			
			// Length counts bits, not bytes, so 13 bits held in 2 bytes passes and 14 bits fails.
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
			
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
			
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 1, 13);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1, 13);
		}
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		public void Decode(XmlReader reader, bool asGroup)
		{
			string val = reader.ReadElementContentAsString();
			DecodeXER(val, null);
			
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
		}
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			
			// A null element name is replaced with the type name before the length check and
			// encoding.
			if (elemName == null)
				elemName = "DrivingLaneStatus";
			
			if (Length < 1 || Length > 13)
				throw new Asn1ConsVioException("Length", Length);
			
			base.Encode(buffer, elemName);
		}


	}//DrivingLaneStatus

} // namespace braroro.elvovia.its.etsi.ts
