/*
 * Wraps an ASN.1 INTEGER limited to 0..255 and enforces that range in every codec it overrides.
 * The BER, JSON and XML paths check mValue after the base decode and before the base encode,
 * throwing Asn1ConsVioException for values outside the range. The PER path instead passes the
 * bounds 0 and 255 to the base methods.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using Asn1 = Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	//------------------------------------------------------
	// Definition for type: RestrictionClassID
	//------------------------------------------------------
	public class RestrictionClassID : Asn1Integer, Asn1XerDecodeMethod {
		/// <summary>
		/// Same static setup as RestrictionClassAssignment, run once before the type is first used.
		/// </summary>
		static RestrictionClassID() {
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);

		}


		// Constructors
		public RestrictionClassID()
		{
		}



		public RestrictionClassID(long value_) : base(value_)
		{
		}




		public string AsnTypeName
		{
			get
			{
				return ("RestrictionClassID");
			}
		}


		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);

			// Checked after decoding, so a decoded 256 or -1 throws even though the base integer
			// decode accepts it.
			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}


		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);

			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}


		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

			base.Encode(outstream);
		}



		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The bounds are handed to the base PER codec rather than checked here; in PER the
			// value range also shapes the encoded form.
			base.Decode(buffer, 0, 255);

		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 255);
		}


		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();

			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}

			Decode(reader, false);
		}


		public void Decode (XmlReader reader, bool asGroup)
		{
			// Reads the element's text content and parses it as the integer with DecodeXER before
			// the range check.
			String nameStr = reader.ReadElementContentAsString();
			DecodeXER (nameStr, (String)(null));
			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

		}


		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if (mValue < 0 || mValue > 255) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

			base.Encode(buffer, elemName);
		}



	}
}
