/*
 * Holds an integer restricted to the range 1 to 255 and reads and writes it in BER, JSON, PER and
 * XML through the Asn1Integer base class. Every encoder checks the range before handing off to the
 * base. The BER, JSON and XML decoders check it after the base has filled mValue. The PER pair
 * instead passes the bounds 1 and 255 to the base methods.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class SpeedLimit : Asn1Integer, Asn1XerDecodeMethod {
		public String AsnTypeName {
			get { return "SpeedLimit"; } } 

		/* Named number values */

		public const int oneKmPerHour = 1;

		/// <summary>
		/// Runs once, before the type is first used, and passes values kept in _ITS_ContainerValues
		/// to Asn1Type.
		/// </summary>
		static SpeedLimit() {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); }

		/* Void constructor */
		public SpeedLimit () {
		}

		/* Initializing constructor */
		public SpeedLimit (long value_) : base (value_) {
		}

		/* BER decode function */
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			base.Decode(buffer, explicitTagging, implicitLength);

			// The check follows base decoding, so an input value such as 0 or 256 is stored in
			// mValue first and then raises Asn1ConsVioException.
			if ((mValue < 1) || (mValue > 255))
				throw new Asn1ConsVioException ("mValue", mValue);
		}

		/* BER encode function */
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			if ((mValue < 1) || (mValue > 255)) {
				throw new Asn1ConsVioException ("mValue", mValue);
			}
			return base.Encode (buffer, explicitTagging);
		}

		/* JSON decode function */
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			base.Decode(buffer);

			if ((mValue < 1) || (mValue > 255))
				throw new Asn1ConsVioException ("mValue", mValue);
		}

		/* JSON encode function */
		public override void Encode (Asn1JsonOutputStream outstream) {
			if ((mValue < 1) || (mValue > 255)) {
				throw new Asn1ConsVioException ("mValue", mValue);
			}
			base.Encode (outstream);
		}

		/* PER decode function */
		public override void Decode (Asn1PerDecodeBuffer buffer) {
		    // Giving 1 and 255 to the base method makes it read the value as a whole number
		    // constrained to that range.
		    base.Decode (buffer, 1, 255); }

		/* PER encode function */
		public override void Encode (Asn1PerEncodeBuffer buffer) {
		  base.Encode (buffer, 1, 255);
		}

		/* XER decode functions */

		public void DecodeDocument (XmlReader reader) {
			 reader.Read ();
			 if (!reader.IsStartElement())
				 throw new Asn1Exception ("start tag expected");
			 Decode (reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup) {
			 // ReadElementContentAsString takes the element's whole text and leaves the reader
			 // past its end tag, so the caller continues at the next node.
			 String strVal = reader.ReadElementContentAsString();
			 DecodeXER (strVal, null);
			if ((mValue < 1) || (mValue > 255))
				throw new Asn1ConsVioException ("mValue", mValue);
			
		}

		/* XER encode functions */

		/* encode function */
		public override void Encode (Asn1XerEncoder buffer, String elemName) {
			if ((mValue < 1) || (mValue > 255)) {
				throw new Asn1ConsVioException ("mValue", mValue);
			}
			base.Encode(buffer, elemName);
		}
	}
} // end namespace braroro.elvovia.its.etsi.ts
