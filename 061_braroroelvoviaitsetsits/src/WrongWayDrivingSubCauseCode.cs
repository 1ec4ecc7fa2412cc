/*
 * Holds an integer limited to 0..255. The range is checked around the base BER, JSON and XML
 * routines and given to the PER routines as bounds. Decoders check after reading, and encoders
 * check before writing.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class WrongWayDrivingSubCauseCode:Asn1Integer, Asn1XerDecodeMethod

	{
		/// <summary>
		/// Only 0, 1 and 2 are named, but every check allows the full 0..255 range, so a value such
		/// as 7 decodes and encodes without error.
		/// </summary>
		public const int unavailable = 0;
		public const int wrongLane = 1;
		public const int wrongDirection = 2;

		public string AsnTypeName{get{return "WrongWayDrivingSubCauseCode";}}

		static WrongWayDrivingSubCauseCode()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public WrongWayDrivingSubCauseCode()
		{
		}
		
		public WrongWayDrivingSubCauseCode(long value_):base(value_)
		{
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			return base.Encode(buffer, explicitTagging);
		}

		public override void  Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}
		
		public override void  Encode(Asn1JsonOutputStream outstream)
		{
			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			base.Encode(outstream);
		}
		
		/// <summary>
		/// With bounds 0 and 255, the base PER decoder receives the same range that the other
		/// formats check explicitly.
		/// </summary>
		public override void  Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0L, 255L);
		}
		
		public override void  Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 255L);
		}

		public void  DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			this.Decode(reader, false);
		}

		/// <summary>
		/// The element text is parsed by DecodeXER and only then range-checked, so a text of 256 is
		/// read first and then rejected.
		/// </summary>
		public void  Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			System.String tmp = reader.ReadElementContentAsString();
			this.DecodeXER(tmp, null);

			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}

		/// <summary>
		/// The element name goes to the base unchanged, even when it is null.
		/// </summary>
		public override void  Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			if (this.mValue < 0L || this.mValue > 255L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			base.Encode(buffer, elemName);
		}
	}
}
