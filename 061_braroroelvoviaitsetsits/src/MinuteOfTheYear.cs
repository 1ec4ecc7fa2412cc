/*
 * Holds an integer restricted to 0 through 527040 and enforces that range around each codec
 * inherited from Asn1Integer. The BER, JSON, XML and XER paths check the value after decoding or
 * before encoding and throw Asn1ConsVioException when it is out of range; the PER paths instead
 * pass the bounds to the base codec.
 */
using System;
using System.IO.Compression;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
	public class MinuteOfTheYear : Asn1Integer , Asn1XerDecodeMethod
	{
		static MinuteOfTheYear()
		{
			Asn1Type._SetKey2( _DSRCValues._rtkey);
			Asn1Type._SetLicLocation( _DSRCValues._licLocation );
		}

		public string AsnTypeName
		{
			get { return "MinuteOfTheYear"; }
		}

		public MinuteOfTheYear( )
		{
		}


		public MinuteOfTheYear( System.Int64 value_ ) : base( value_ )
		{
		}

		public override void Decode(Asn1BerDecodeBuffer buffer,	bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer,	explicitTagging, implicitLength);
			// The range can only be tested once the base decode has produced a value; for example,
			// 527041 or -1 throws here.
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// Passing the bounds makes PER treat the value as a constrained whole number, so the
			// encoder and decoder must use the same 0 and 527040.
			base.Decode(buffer, (System.Int64) 0, (System.Int64) 527040);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 527040);
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}


		public void Decode(XmlReader reader, bool asGroup)
		{

			// Reads the element's whole text content and parses it as an XER integer before the
			// range check.
			System.String str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			if ((mValue < 0) || (mValue > 527040))
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);
		}
	}
}
