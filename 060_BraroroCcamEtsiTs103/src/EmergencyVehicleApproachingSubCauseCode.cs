/*
 * Represents an ASN.1 INTEGER limited to 0 through 255, with three named values (0, 1 and 2), and
 * converts it to and from JSON, PER and XER. PER hands the bounds 0 and 255 to the Asn1Integer
 * base. The JSON and XER paths check the range themselves after decoding and before encoding, and
 * throw Asn1ConsVioException outside it, so a value of 256 or -1 fails every encoder. Values 3 to
 * 255 pass the checks even though no name is declared for them.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	#region --- class EmergencyVehicleApproachingSubCauseCode ---

	public class EmergencyVehicleApproachingSubCauseCode : Com.Garlabex.Asn1.Runtime.Asn1Integer, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
	{
		public const int unavailable = 0;
		public const int emergencyVehicleApproaching = 1;
		public const int prioritizedVehicleApproaching = 2;
		public string AsnTypeName
		{
			get { return "EmergencyVehicleApproachingSubCauseCode"; }
		}
		public EmergencyVehicleApproachingSubCauseCode()
		{
		}

		public EmergencyVehicleApproachingSubCauseCode(System.Int64 value_):base((long) value_)
		{
		}

		public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if (mValue < 0L || mValue > 255L) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
			if (mValue < 0L || mValue > 255L) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(outstream);
		}

		public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0L, 255L);
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 255L);
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// ReadElementContentAsString takes the element's text and moves past its end tag. The
		/// range check runs only after DecodeXER has stored the value, so a rejected value stays in
		/// mValue when the exception is thrown.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			System.String str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			if (mValue < 0L || mValue > 255L) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
			}
		}

		/// <summary>
		/// Unlike the other XER encoders shown, a null elemName is passed through unchanged to the
		/// base.
		/// </summary>
		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, System.String elemName)
		{
			if (mValue < 0L || mValue > 255L) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);
		}
		static EmergencyVehicleApproachingSubCauseCode() {
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
	}

	#endregion
}
