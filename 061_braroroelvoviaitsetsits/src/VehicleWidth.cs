/*
 * Wraps an ASN.1 integer that must lie in 1..62 and enforces that range around each encoding the
 * base type offers. BER, JSON and XML values are checked after decoding and before encoding, while
 * the PER methods pass the bounds to the base instead.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class VehicleWidth : Asn1Integer, Asn1XerDecodeMethod
	{
		public string AsnTypeName
		{
			get
			{
				return "VehicleWidth";
			}
		}

		/// <summary>
		/// Runs once before first use and hands Asn1Type the two values held by
		/// _ITS_ContainerValues.
		/// </summary>
		static VehicleWidth()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public VehicleWidth()
		{
		}

		public VehicleWidth(long value_) : base(value_)
		{
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			// Throws Asn1ConsVioException for anything outside 1..62, for example 0 or 63, while 1
			// and 62 pass. The same check guards each non-PER encoder before base writes anything.
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
			base.Encode(outstream);
		}

		/// <summary>
		/// The bounds go to the base PER routine rather than being checked here. A 1..62 range
		/// spans 62 values.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 1L, 62L);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1L, 62L);
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			this.Decode(reader, false);
		}

		/// <summary>
		/// Reads the element's full text content, parses it with DecodeXER, and range-checks the
		/// result.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			string s = reader.ReadElementContentAsString();
			this.DecodeXER(s, null);
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
		}

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (this.mValue < 1L || this.mValue > 62L)
			{
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
			base.Encode(buffer, elemName);
		}

		/// <summary>
		/// Named values inside the permitted range: 1, and the two highest values 61 and 62.
		/// </summary>
		public const int tenCentimeters = 1;

		public const int outOfRange = 61;

		public const int unavailable = 62;
	}
}
