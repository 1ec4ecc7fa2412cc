/*
 * Holds an integer restricted to the range -180 to 180 inclusive and applies that range in every
 * encoding the base integer supports. For BER, JSON and XML the value is checked after decoding
 * and before encoding, and a value outside the range throws a constraint-violation exception. For
 * example, 180 passes and 181 is rejected. The PER variants pass the same bounds to the base
 * methods instead of checking separately.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class MergeDivergeNodeAngle : Asn1Integer, Asn1XerDecodeMethod
	{
		public String AsnTypeName
		{
			get
			{
				return "MergeDivergeNodeAngle";
			}
		}

		/// <summary>
		/// Runs once before the type is first used, passing values from _DSRCValues to the
		/// runtime's static setters.
		/// </summary>
		static MergeDivergeNodeAngle()
		{
			Asn1Type._SetKey2 (_DSRCValues._rtkey);
			Asn1Type._SetLicLocation (_DSRCValues._licLocation);
		}

		public MergeDivergeNodeAngle ()
		: base()
		{
		}
	
		/// <summary>
		/// No range check happens here, so an out-of-range value is caught only when it is encoded.
		/// </summary>
		public MergeDivergeNodeAngle (long value_)
		: base(value_)
		{
		}

		public override void Decode (Asn1BerDecodeBuffer buffer, Boolean explicitTagging, int implicitLength)
		{
			base.Decode(buffer,explicitTagging,implicitLength);
			// The base decoder accepts any integer, so the range is enforced only after the value
			// has been read.
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging )
		{
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			return base.Encode(buffer,explicitTagging);
		}
	
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}

			base.Encode(outstream);
		}

		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			// The bounds go to the base decoder together, so the valid range stays the same as in
			// the other encodings.
			base.Decode (buffer, -180L, 180L);
		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			base.Encode (buffer, -180L, 180L);
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}

		public void Decode(XmlReader reader, Boolean asGroup)
		{
			// Reads the element's text content, moving the reader past the element, and then
			// parses it as an integer.
			String stringVal = reader.ReadElementContentAsString();
			DecodeXER(stringVal, null);
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			if( mValue < -180L || mValue > 180L )  {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode (buffer, elemName);
		}
	}
}
