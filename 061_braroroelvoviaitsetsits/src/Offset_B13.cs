/*
 * Wraps an ASN.1 INTEGER kept in the inherited mValue and limits it to -4096..4095, the range of a
 * signed 13-bit number. The BER, JSON and XER methods let the base class do the coding and test
 * the range themselves, after decoding and before encoding, throwing Asn1ConsVioException outside
 * it. The PER methods pass the bounds to the base class instead. XML input starts at
 * DecodeDocument, which positions the reader and calls Decode(XmlReader, bool).
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class Offset_B13 : Asn1Integer, Asn1XerDecodeMethod {
		public string AsnTypeName { get { return "Offset-B13"; } }
		/// <summary>
		/// Runs once before the type is first used, handing values from _DSRCValues to Asn1Type.
		/// </summary>
		static Offset_B13()
		{
	        Asn1Type._SetKey2(_DSRCValues._rtkey);
	        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	   }

		public Offset_B13() : base()
		{
		}


		public Offset_B13 (long value_) : base(value_){}

		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode (buffer, explicitTagging, implicitLength);
		// BER carries no range, so it is tested after decoding: 4095 is kept, 4096 throws.
		if (mValue < -4096 || mValue > 4095)
			throw new Asn1ConsVioException("mValue", mValue);

		}

		public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
		if (mValue < -4096 || mValue > 4095)
			throw new Asn1ConsVioException("mValue", mValue);

			return  base.Encode (buffer, explicitTagging);
		}
		
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
		if (mValue < -4096 || mValue > 4095)
			throw new Asn1ConsVioException("mValue", mValue);

		}
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
		if (mValue < -4096 || mValue > 4095)
			throw new Asn1ConsVioException("mValue", mValue);

			base.Encode(outstream);
		}
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
		  base.Decode (buffer, -4096L, 4095L);
		}
		
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
		  // PER writes the value against these bounds, so they must match the decoder's bounds
		  // above.
		  base.Encode (buffer, -4096L, 4095L);
		}
		public void DecodeDocument (System.Xml.XmlReader reader)
		{
		    // Move to first data element skipping over whitespace and comments
		    reader.Read ();

		    if (!reader.IsStartElement ())
		    {
		        throw new Asn1Exception ("start tag expected");
		    }
		    Decode (reader, false);
		}
		
		public void Decode (System.Xml.XmlReader reader, bool asGroup)
		{
		    string elem;
		    elem = reader.ReadElementContentAsString();
			DecodeXER(elem, null);
		    if (mValue < -4096 || mValue > 4095)
		        throw new Asn1ConsVioException("mValue", mValue);

		}

		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
		{
		if (mValue < -4096 || mValue > 4095)
			throw new Asn1ConsVioException("mValue", mValue);

		  base.Encode(buffer, elemName);
		}
	}

}
