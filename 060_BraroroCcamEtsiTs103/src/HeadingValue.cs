/*
 * Wraps an integer limited to 0..3601 and enforces that range in every codec. PER passes the
 * bounds to the base encoder and decoder, while JSON and XER check mValue explicitly after
 * decoding or before encoding. The named constants are only labels within the range: any value in
 * between, such as 1234, is accepted, and 3602 is rejected.
 */
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class HeadingValue : Asn1Integer, Asn1XerDecodeMethod
	{
		public const int wgs84North = 0;
		public const int wgs84East = 900;
		public const int wgs84South = 1800;
		public const int wgs84West = 2700;
		public const int unavailable = 3601;
		public string AsnTypeName
		{
			get { return "HeadingValue"; }
		}

		static HeadingValue()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public HeadingValue()
		{
		}

		public HeadingValue(long value_) : base(value_)
		{
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			// The check follows base.Decode, so a rejected number is already stored in mValue when
			// the exception is thrown.
			if (mValue < 0L || mValue > 3601L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
		}//end function

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 0L || mValue > 3601L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
			base.Encode(outstream);
		}//end function

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0L, 3601L);
		}//end function

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 3601L);
		}//end function

		public void DecodeDocument(System.Xml.XmlReader reader)
		{
			// Read moves to the first node, and IsStartElement skips to content, so a document
			// whose first content is not an element fails here.
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}

			Decode(reader, false);
		}//end function

		public void Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			// Consumes the whole element, including its end tag, and parses its text as an integer
			// before the range check runs.
			string str0 = reader.ReadElementContentAsString();
			DecodeXER(str0, null);
			if (mValue < 0L || mValue > 3601L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
		}//end function

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (mValue < 0L || mValue > 3601L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
			base.Encode(buffer, elemName);
		}//end function
	}
}
