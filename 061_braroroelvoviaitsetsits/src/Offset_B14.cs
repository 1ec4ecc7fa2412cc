/*
 * Wraps an ASN.1 INTEGER in the inherited mValue, limited to -8192..8191, the range of a signed
 * 14-bit number. Every coding path except PER checks that range itself, after the base class
 * decodes or before it encodes, and throws Asn1ConsVioException on a value outside it. PER gives
 * the bounds to the base class. DecodeDocument positions an XmlReader on the first element and
 * hands it to Decode(XmlReader, bool).
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class Offset_B14 : Asn1Integer, Asn1XerDecodeMethod {
		public string AsnTypeName { get { return "Offset-B14"; } }
		static Offset_B14()
		{
	        Asn1Type._SetKey2(_DSRCValues._rtkey);
	        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	   }

		public Offset_B14() : base()
		{
		}


		public Offset_B14 (long value_) : base(value_){}

		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode (buffer, explicitTagging, implicitLength);
		if (mValue < -8192 || mValue > 8191)
			throw new Asn1ConsVioException("mValue", mValue);

		}

		public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
		// Checked before the base writes anything, so -8193 throws and this call leaves the buffer
		// unchanged.
		if (mValue < -8192 || mValue > 8191)
			throw new Asn1ConsVioException("mValue", mValue);

			return  base.Encode (buffer, explicitTagging);
		}
		
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
		if (mValue < -8192 || mValue > 8191)
			throw new Asn1ConsVioException("mValue", mValue);

		}
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
		if (mValue < -8192 || mValue > 8191)
			throw new Asn1ConsVioException("mValue", mValue);

			base.Encode(outstream);
		}
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
		  // The bounds passed here give PER its range, so no check follows; they must match Encode
		  // below.
		  base.Decode (buffer, -8192L, 8191L);
		}
		
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
		  base.Encode (buffer, -8192L, 8191L);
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
		    // Reads the text content and leaves the reader past the element's end tag.
		    elem = reader.ReadElementContentAsString();
			DecodeXER(elem, null);
		    if (mValue < -8192 || mValue > 8191)
		        throw new Asn1ConsVioException("mValue", mValue);

		}

		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
		{
		if (mValue < -8192 || mValue > 8191)
			throw new Asn1ConsVioException("mValue", mValue);

		  base.Encode(buffer, elemName);
		}
	}

}
