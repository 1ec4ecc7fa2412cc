/*
 * Represents an integer restricted to 1..127. The range is checked around the base integer's BER,
 * JSON and XML encoding and decoding, and passed as bounds to the PER routines. Decoders check
 * after the base has read the value, and encoders check before writing, so 0 or 128 raises a
 * constraint violation instead of being emitted.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class WheelBaseVehicle:Asn1Integer, Asn1XerDecodeMethod

	{
		/// <summary>
		/// These named values sit at both ends of the range; 127, labelled unavailable, is itself
		/// inside the range and passes every check.
		/// </summary>
		public const int tenCentimeters = 1;
		public const int unavailable = 127;

		public string AsnTypeName{get{return "WheelBaseVehicle";}}

		static WheelBaseVehicle()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public WheelBaseVehicle()
		{
		}
		
		public WheelBaseVehicle(long value_):base(value_)
		{
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			return base.Encode(buffer, explicitTagging);
		}

		public override void  Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}
		
		public override void  Encode(Asn1JsonOutputStream outstream)
		{
			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			base.Encode(outstream);
		}
		
		/// <summary>
		/// The range goes to the base PER decoder as bounds instead of being checked here.
		/// </summary>
		public override void  Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 1L, 127L);
		}
		
		public override void  Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1L, 127L);
		}

		/// <summary>
		/// Reads past the first node, requires a start tag, then parses the element's text through
		/// Decode(reader, false).
		/// </summary>
		public void  DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			this.Decode(reader, false);
		}

		public void  Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			System.String tmp = reader.ReadElementContentAsString();
			this.DecodeXER(tmp, null);

			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		}

		/// <summary>
		/// The element name goes to the base unchanged, with no default substituted for null.
		/// </summary>
		public override void  Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			if (this.mValue < 1L || this.mValue > 127L)
			  throw new Asn1ConsVioException("mValue", this.mValue);
		
			base.Encode(buffer, elemName);
		}
	}
}
