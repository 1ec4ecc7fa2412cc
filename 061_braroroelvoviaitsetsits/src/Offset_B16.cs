/*
 * Wraps an ASN.1 INTEGER in the inherited mValue, limited to -32768..32767, the range of a signed
 * 16-bit number. The BER, JSON and XML methods check the range around the base class's coding and
 * throw Asn1ConsVioException when the check fails. PER hands the bounds to the base coder instead.
 * Reading XML begins at DecodeDocument, which needs a start tag after the first Read and then
 * decodes that element's text.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class Offset_B16 : Asn1Integer, Asn1XerDecodeMethod {
		public string AsnTypeName { get { return "Offset-B16"; } }
		/// <summary>
		/// Runs once per type before first use, giving Asn1Type values from _DSRCValues.
		/// </summary>
		static Offset_B16()
		{
	        Asn1Type._SetKey2(_DSRCValues._rtkey);
	        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	   }

		public Offset_B16() : base()
		{
		}


		public Offset_B16 (long value_) : base(value_){}

		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode (buffer, explicitTagging, implicitLength);
		if (mValue < -32768 || mValue > 32767)
			throw new Asn1ConsVioException("mValue", mValue);

		}

		public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
		if (mValue < -32768 || mValue > 32767)
			throw new Asn1ConsVioException("mValue", mValue);

			return  base.Encode (buffer, explicitTagging);
		}
		
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
		// JSON carries no range either, so a decoded 40000 throws here.
		if (mValue < -32768 || mValue > 32767)
			throw new Asn1ConsVioException("mValue", mValue);

		}
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
		{
		if (mValue < -32768 || mValue > 32767)
			throw new Asn1ConsVioException("mValue", mValue);

			base.Encode(outstream);
		}
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
		  base.Decode (buffer, -32768L, 32767L);
		}
		
		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
		{
		  // Uses the same bounds as the PER decoder above, so both sides agree on the range.
		  base.Encode (buffer, -32768L, 32767L);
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
		    // The parsed text is range-checked like every other path, so "-32769" throws.
		    if (mValue < -32768 || mValue > 32767)
		        throw new Asn1ConsVioException("mValue", mValue);

		}

		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
		{
		if (mValue < -32768 || mValue > 32767)
			throw new Asn1ConsVioException("mValue", mValue);

		  base.Encode(buffer, elemName);
		}
	}

}
