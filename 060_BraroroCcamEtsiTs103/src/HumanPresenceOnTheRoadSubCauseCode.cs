/*
 * Wraps an integer limited to 0..255 and enforces that range for PER, JSON and XER: PER through
 * the base codec's bounds, JSON and XER through explicit checks. The four named constants cover
 * only 0..3, yet any value up to 255 passes. For example, 42 is accepted, while 256 or -1 throws
 * Asn1ConsVioException.
 */
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class HumanPresenceOnTheRoadSubCauseCode : Asn1Integer, Asn1XerDecodeMethod
	{
		public const int unavailable = 0;
		public const int childrenOnRoadway = 1;
		public const int cyclistOnRoadway = 2;
		public const int motorcyclistOnRoadway = 3;
		public string AsnTypeName
		{
			get { return "HumanPresenceOnTheRoadSubCauseCode"; }
		}

		static HumanPresenceOnTheRoadSubCauseCode()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public HumanPresenceOnTheRoadSubCauseCode()
		{
		}

		public HumanPresenceOnTheRoadSubCauseCode(long value_) : base(value_)
		{
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			// The check follows base.Decode, so a rejected number is already stored in mValue when
			// the exception is thrown.
			if (mValue < 0L || mValue > 255L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
		}//end function

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 0L || mValue > 255L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			//end if
			base.Encode(outstream);
		}//end function

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// With bounds 0..255, PER sends the value as a constrained whole number, its offset
			// from 0.
			base.Decode(buffer, 0L, 255L);
		}//end function

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 255L);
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
			// The text is parsed before the check, so an element containing 300 is read into
			// mValue and then rejected.
			string str0 = reader.ReadElementContentAsString();
			DecodeXER(str0, null);
			if (mValue < 0L || mValue > 255L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
		}//end function

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (mValue < 0L || mValue > 255L)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}//end if
			base.Encode(buffer, elemName);
		}//end function
	}
}
