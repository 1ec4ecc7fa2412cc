/*
 * Holds an ASN.1 integer limited to 0 through 16383 and encodes or decodes it as BER, JSON, PER or
 * XML through the Asn1Integer base. The BER, JSON and XML paths call the base and check the range
 * themselves: after decoding, and before encoding so nothing is written for a bad value. The PER
 * paths instead pass the bounds to the base.
 */
using System;
using System.Text;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	/*
	 * Encoder/decoder for the ASN.1 type "IssuerIdentifier".
	 */
	public class IssuerIdentifier : Asn1Integer, Asn1XerDecodeMethod {

		/**
		 * Return the ASN.1 type name as a string ("IssuerIdentifier").
		 */
		
		public String AsnTypeName {
			get {
				return "IssuerIdentifier";
			}
		}
		/**
		 * The following static initializer will register this
		 * class (IssuerIdentifier) as a run time type with the Asn1Type
		 * class.  The type can then be printed or initialized using
		 * runtime methods.
		 */

		static IssuerIdentifier() {
			// The static constructor runs before the first instance is created, so the runtime key
			// and licence location from _AVIAEINumberingAndDataStructuresValues are set before any
			// encode or decode.
			Asn1Type._SetKey2(_AVIAEINumberingAndDataStructuresValues._rtkey);
			Asn1Type._SetLicLocation(_AVIAEINumberingAndDataStructuresValues._licLocation);
		}

		public IssuerIdentifier() : base() {}


		public IssuerIdentifier(long value_) : base(value_){}
		public override void Decode(Asn1BerDecodeBuffer buffer,
				bool explicitTagging, int implicitLength) 
		{

			base.Decode(buffer, explicitTagging, implicitLength);
			
			// The check runs after the base decode, so a value such as 16384 is already stored in
			// mValue when Asn1ConsVioException is thrown.
			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

  

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
		{

			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			
			return base.Encode(buffer, explicitTagging);
		}
		public override void Decode(Asn1JsonDecodeBuffer buffer)  
		{

			base.Decode(buffer);

			
			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

  
    
		public override void Encode(Asn1JsonOutputStream outstream) 
		{

			
			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

			        
			base.Encode(outstream);
		}
		public override void Decode(Asn1PerDecodeBuffer buffer)  
		{
				// The bounds 0 and 16383 go to the base decoder, which uses them for the
				// constrained PER form, so no separate check follows here.
				base.Decode(buffer, 0, 16383);
		}
    
		public override void Encode (Asn1PerEncodeBuffer buffer) 
		{
			base.Encode(buffer, 0, 16383);
			
			return ;
		}
		public void DecodeDocument (System.Xml.XmlReader reader)
		
			
		{
			// Moves the reader to its first node, which must be a start element.
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception ("start tag expected");
			}
			
			Decode(reader, false);
			
		}

		public void Decode (
			System.Xml.XmlReader reader, bool asGroup)
			
			
		{
			
			// The element's text is parsed by DecodeXER, and only then is the range checked.
			string text_ = reader.ReadElementContentAsString();
			this.DecodeXER(text_, null);

			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}

		}
		public override void Encode (Asn1XerEncoder buffer, String elemName)
			
		{

			if (mValue < 0 || mValue > 16383) {
				throw new Asn1ConsVioException("mValue", mValue);
			}



			base.Encode(buffer, elemName);
		}
			 
		
	} // End of class 'IssuerIdentifier'

}
