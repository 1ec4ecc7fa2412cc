/*
 * Wraps an integer limited to 1..100 and checks that range in PER, JSON and XER, with PER passing
 * the bounds to the base codec. The named constants 1 and 100 sit at the two ends, so 0 and 101
 * both throw Asn1ConsVioException.
 */
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class HeightLonCarr : Asn1Integer, Asn1XerDecodeMethod
	{
		public const int oneCentimeter = 1;
		public const int unavailable = 100;
		public string AsnTypeName
		{
			get { return "HeightLonCarr"; }
		}

		static HeightLonCarr()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public HeightLonCarr()
		{
		}

		public HeightLonCarr(long value_) : base(value_)
		{
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			// The check follows base.Decode, so a rejected value is already stored in mValue when
			// the exception is thrown.
			if (mValue < 1L || mValue > 100L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
		}//end function

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 1L || mValue > 100L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
			base.Encode(outstream);
		}//end function

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// With a lower bound of 1, PER sends the offset from 1; for example, 100 goes out as
			// 99.
			base.Decode(buffer, 1L, 100L);
		}//end function

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1L, 100L);
		}//end function

		public void DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}

			Decode(reader, false);
		}//end function

		public void Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			// ReadElementContentAsString consumes the element and its end tag, leaving the reader
			// on the following node.
			string str0 = reader.ReadElementContentAsString();
			DecodeXER(str0, null);
			if (mValue < 1L || mValue > 100L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
		}//end function

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (mValue < 1L || mValue > 100L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
			base.Encode(buffer, elemName);
		}//end function
	}
}
