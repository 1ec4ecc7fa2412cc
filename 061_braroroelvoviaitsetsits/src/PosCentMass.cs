/*
 * Holds an integer kept within 1 through 63 and encodes and decodes it in BER, JSON, PER and XML
 * through the Asn1Integer base. The BER, JSON and XML methods check the range themselves and throw
 * Asn1ConsVioException outside it. Decoders check after the base has read the value, and encoders
 * check before anything is written. The PER methods pass 1 and 63 to the base as bounds instead.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
using System.Numerics;

namespace braroro.elvovia.its.etsi.ts
{
	/*** Definition-line ***/
	public class PosCentMass : Asn1Integer, Asn1XerDecodeMethod
	{
		/// <summary>
		/// The two named values are the ends of the allowed range: 1 is the lowest and 63 is the
		/// highest.
		/// </summary>
		public const int tenCentimeters = 1;
		public const int unavailable = 63;
		public String AsnTypeName
		{
			get
			{
				return "PosCentMass";
			}
		}
		
		/*** Static-block ***/
		static PosCentMass()
		{
			_SetKey2(_ITS_ContainerValues._rtkey);
			_SetLicLocation(_ITS_ContainerValues._licLocation);
		}/*** Constructors ***/
		public PosCentMass()
		{
		}

		public PosCentMass(Int64 value_) : base(value_)
		{}
		
		/*** Element-methods ***/
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			
			// A decoded value such as 0 or 64 is rejected here, after the base has already read it
			// from the buffer.
			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);
		}
		
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);
			
			return base.Encode(buffer, explicitTagging);
		}
		
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			
			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);
		}
		
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);
			
			base.Encode(outstream);
		}
		
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The range goes to the base as PER bounds rather than being checked after decoding.
			base.Decode(buffer, 1, 63);
		}
		
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 1, 63);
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
			// Reads the whole element text and parses it with DecodeXER, then checks the range.
			String _str_1 = reader.ReadElementContentAsString();
			
			DecodeXER(_str_1, null);

			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);
		}
		
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if ((this.mValue < 1) || (this.mValue > 63))
				throw new Asn1ConsVioException("mValue", this.mValue);

			base.Encode(buffer, elemName);
		}
		
	} // PosCentMass
} // namespace braroro.elvovia.its.etsi/ts
