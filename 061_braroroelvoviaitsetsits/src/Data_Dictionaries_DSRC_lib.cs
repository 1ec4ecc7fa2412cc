/*
 * Three integer wrappers on the ASN.1 runtime integer keep mValue within fixed ranges across the
 * BER, JSON, PER and XER codecs: DSecond 0..65535, DrivenLineOffsetSm -2047..2047 and DSRCmsgID
 * 0..32767. For BER, JSON and XER, the range is checked after the base decode fills mValue and
 * before the base encode writes it. An out-of-range value therefore raises Asn1ConsVioException in
 * either direction. For PER, the bounds are handed to the base codec instead. XER input enters
 * through DecodeDocument, which puts the reader on the start element and then calls Decode(reader,
 * asGroup).
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class DSecond : Asn1Integer, Asn1XerDecodeMethod
	{
		/// <summary>
		/// C# runs this static constructor once, before the first instance is created or any static
		/// member is used, so the runtime setup with the _DSRCValues values is done before any
		/// codec call on this type.
		/// </summary>
		static DSecond()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}


		public string AsnTypeName {
            get { return "DSecond"; }
        }
		
		public DSecond()
		{
		}
		
		public DSecond(long value_) : base(value_)
		{
		}
		
		/// <summary>
		/// The value is decoded first and checked second: a BER value of 70000 is read into mValue
		/// and then rejected with Asn1ConsVioException.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		/// <summary>
		/// The check runs before the base call, so nothing reaches the buffer for an out-of-range
		/// value; the returned int comes from the base encoder.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

		/// <summary>
		/// The PER bounds go to the base decoder rather than being checked here; they are the same
		/// 0..65535 range the other codecs enforce.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0, 65535);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 65535);
		}
		/// <summary>
		/// Read moves to the next node, which must be a start element; otherwise Asn1Exception is
		/// thrown before any content is parsed.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		public void Decode(XmlReader reader, bool asGroup)
		{
			// ReadElementContentAsString consumes the whole element, and DecodeXER then parses the
			// text into mValue before the range check.
			string val = reader.ReadElementContentAsString();
			DecodeXER(val, null);
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
		}
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if ((mValue < 0) || (mValue > 65535))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		}


	}//DSecond
	
	
	
	/// <summary>
	/// The signed range -2047..2047 is symmetric about zero: -2047 and 2047 pass every check below,
	/// while -2048 and 2048 fail.
	/// </summary>
	public class DrivenLineOffsetSm : Asn1Integer, Asn1XerDecodeMethod
	{
		static DrivenLineOffsetSm()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}


		public string AsnTypeName {
            get { return "DrivenLineOffsetSm"; }
        }
		
		public DrivenLineOffsetSm()
		{
		}
		
		public DrivenLineOffsetSm(long value_) : base(value_)
		{
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The lower bound -2047 is passed to the base PER decoder together with 2047, matching
			// the checks in the other codecs.
			base.Decode(buffer, -2047, 2047);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, -2047, 2047);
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
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
		}
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if ((mValue < -2047) || (mValue > 2047))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		}


	}

	
	/// <summary>
	/// Values are limited to 0..32767, so 32768 fails the check in every codec, and 0 is accepted.
	/// </summary>
	public class DSRCmsgID : Asn1Integer, Asn1XerDecodeMethod
	{
		static DSRCmsgID()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}


		public string AsnTypeName {
            get { return "DSRCmsgID"; }
        }
		
		public DSRCmsgID()
		{
		}
		
		public DSRCmsgID(long value_) : base(value_)
		{
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0, 32767);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 32767);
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
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
		}
		/// <summary>
		/// Unlike DrivingLaneStatus, this method passes elemName to the base unchanged, including
		/// when it is null.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if ((mValue < 0) || (mValue > 32767))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		}


	}

} // namespace braroro.elvovia.its.etsi.ts
