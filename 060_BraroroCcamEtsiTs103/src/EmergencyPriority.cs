/*
 * Represents an ASN.1 BIT STRING of exactly two named bits and converts it to and from JSON, PER
 * and XER. Bit 0 is requestForRightOfWay and bit 1 is requestForFreeCrossingAtATrafficLight, both
 * fixed in the static constructor. PER passes size bounds of 2 and 2 to the base class. The JSON
 * and XER paths apply the same size by hand after decoding and before encoding: a shorter value
 * gets bit 1 written as false, and a longer one raises Asn1ConsVioException.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	#region --- class EmergencyPriority ---

	public class EmergencyPriority : Com.Garlabex.Asn1.Runtime.Asn1BitString, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
	{
		/// <summary>
		/// <para>The corresponding bit offset value of </para>
		/// <para>the named bit 'requestForRightOfWay'</para>
		/// </summary>
		public static readonly int requestForRightOfWay;

		/// <summary>
		/// <para>The corresponding bit offset value of </para>
		/// <para>the named bit 'requestForFreeCrossingAtATrafficLight'</para>
		/// </summary>
		public static readonly int requestForFreeCrossingAtATrafficLight;

		public string AsnTypeName
		{
			get { return "EmergencyPriority"; }
		}
		static EmergencyPriority() {
			requestForRightOfWay = 0;
			requestForFreeCrossingAtATrafficLight = 1;
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// One byte holds eight bits, which is room for both named bits.
		/// </summary>
		public EmergencyPriority()
		{
			mValue = new byte[1];
			trimZeroBits = true;
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// The bit count is eight per byte, so a 1-byte array gives numbits 8.
		/// </summary>
		public EmergencyPriority(System.Byte[] data):this(data.Length * 8, data)
		{
		}

		public EmergencyPriority(System.Int32 numbits_, System.Byte[] data):base((int) numbits_, (byte[]) data)
		{
			trimZeroBits = true;
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public EmergencyPriority(System.Boolean[] bitValues):base((bool[]) bitValues)
		{
			trimZeroBits = true;
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public EmergencyPriority(System.String value_):base((string) value_)
		{
			trimZeroBits = true;
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		public EmergencyPriority(System.Collections.BitArray bitArray):base((System.Collections.BitArray) bitArray)
		{
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// After the string is decoded, the length rule brings a shorter value up to two bits by
		/// clearing bit 1 and rejects a longer one.
		/// </summary>
		public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
		{
			DecodeString(buffer, 2);
			if (Length < 2) {
				Set(1, false);
			} else if (Length > 2) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("Length", Length);
			}
		}

		/// <summary>
		/// The length rule runs on this instance, so encoding can change the stored value by
		/// writing bit 1 before the string form is produced.
		/// </summary>
		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
			if (Length < 2) {
				Set(1, false);
			} else if (Length > 2) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("Length", Length);
			}
			EncodeAsString(outstream);
		}

		/// <summary>
		/// Equal lower and upper bounds of 2 make the PER size fixed at two bits.
		/// </summary>
		public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 2L, 2L);
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 2L, 2L);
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
		/// The element's text is read as one string and handed to DecodeXER, which leaves the
		/// reader past the end tag; asGroup is not consulted here.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			System.String str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			if (Length < 2) {
				Set(1, false);
			} else if (Length > 2) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("Length", Length);
			}
		}

		/// <summary>
		/// A null element name falls back to the type name, and the length rule runs before the
		/// base writes the element, so this call may also change the stored bits.
		/// </summary>
		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, System.String elemName)
		{
			if (elemName == null) {
				elemName = "EmergencyPriority";
			}
			if (Length < 2) {
				Set(1, false);
			} else if (Length > 2) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("Length", Length);
			}
			base.Encode(buffer, elemName);
		}
	}

	#endregion
}
