/*
 * Wraps an IA5 string whose length must be between 1 and 3 characters. It enforces that limit
 * around each BER, JSON, PER and XML encode and decode that the base string type performs.
 * Decoders let the base class read first and then check the length. Encoders check before writing,
 * so a value of length 0 or 4 raises a constraint violation instead of reaching the output.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class WMInumber:Asn1IA5String, Asn1XerDecodeMethod

	{

		public string AsnTypeName{get{return "WMInumber";}}

		/// <summary>
		/// Runs once before the type is first used and registers the _ITS_ContainerValues settings
		/// with Asn1Type.
		/// </summary>
		static WMInumber()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		public WMInumber()
		{
		}
		
		public WMInumber(System.String value_):base(value_)
		{
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
			
			return base.Encode(buffer, explicitTagging);
		}

		public override void  Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
		}
		
		public override void  Encode(Asn1JsonOutputStream outstream)
		{
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
			
			base.Encode(outstream);
		}
		
		public override void  Decode(Asn1PerDecodeBuffer buffer)
		{
			// The PER bounds 1 and 3 go to the base decoder with no character set, and the length
			// is checked again afterwards.
			base.Decode(buffer, (global::Com.Garlabex.Asn1.Runtime.Asn1CharSet) null, 1L, 3L);
			
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
			
		}		
		
		public override void  Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, (global::Com.Garlabex.Asn1.Runtime.Asn1CharSet) null, 1L, 3L);
		}

		/// <summary>
		/// Moves the reader to the first node, requires a start tag there, then reads the element's
		/// text through Decode(reader, false).
		/// </summary>
		public void  DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			this.Decode(reader, false);
		}

		public void  Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			System.String tmp = reader.ReadElementContentAsString();
			this.DecodeXER(tmp, null);
			
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
		}

		public override void  Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			// A null element name falls back to the type name, so the value is written as a
			// WMInumber element.
			if (elemName == null)
				elemName = "WMInumber";
			
			if (this.Length < 1 || this.Length > 3)
				throw new Asn1ConsVioException("Length", this.Length);
			
			base.Encode(buffer, elemName);
		}
	}
}
