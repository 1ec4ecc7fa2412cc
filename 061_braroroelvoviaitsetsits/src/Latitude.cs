using System;
using System.Linq;

using  Com.Garlabex.Asn1.Runtime;


using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	
	/// <summary>
	/// Integer constrained to -900000000..900000001. The named constants fix ±10 as one microdegree
	/// south or north, and 900000001 means unavailable. Every codec path checks that range.
	/// </summary>
	public 
			 
			class Latitude : Asn1Integer
			, Asn1XerDecodeMethod			 
			
		{
		
		public const int oneMicrodegreeSouth = -10;
		
		public const int oneMicrodegreeNorth = 10;
		
		/// <summary>
		/// This marker is the upper bound of the range, one above 900000000, so it passes the range
		/// checks.
		/// </summary>
		public const int unavailable = 900000001;
		
		public string AsnTypeName
		{ get { return "Latitude"; }
		}
		
 		static Latitude() {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		/// <summary>
		/// Creates a new instance of Latitude.
		/// </summary>
		public Latitude () { }
		
		/// <summary>
		/// Creates a new instance of Latitude, initialized to the specified value.
		/// </summary>
		public Latitude (long value_) : base(value_) { }
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type Latitude. 
		/// </summary>
		/// <param name="buffer">
		/// The buffer containing the encoded data.
		/// </param>
		/// <param name="explicitTagging">
		/// Indicates whether or not to expect explicit (tagged)
		/// encoding. This parameter should normally
		/// be <code lang="C#" escaped="true">true</code>
		/// unless called from a derived implementation.
		/// </param>
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			
			// The range is checked only after decoding, so a failed check leaves the out-of-range
			// value in mValue.
			base.Decode(buffer, explicitTagging, implicitLength);			
						if (this.mValue < -900000000L || this.mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
 			
		}

		/// <summary>
		/// Encodes this  ASN.1 type. 
		/// </summary>
		/// <param name="buffer">
		/// The buffer to encode into.
		/// </param>
		/// <param name="explicitTagging">
		/// Indicates whether or not to encode using explicit (tagged)
		/// encoding rules. 
		/// This should normally be <code lang="C#" escaped="true">true</code>
		/// unless called from a derived implementation.
		/// </param>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
						if (this.mValue < -900000000L || this.mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
						return base.Encode(buffer, explicitTagging);
		}


		
		/// <summary>
		/// Decodes a JSON-encoding of this  ASN.1 type. 
		/// </summary>
		/// <param name="buffer">
		/// The buffer containing the encoded 
		/// value. 
		/// </param>
		public override void Decode (Asn1JsonDecodeBuffer buffer) {
			
			base.Decode (buffer);
			
						if (this.mValue < -900000000L || this.mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
			
 			
		}

		/// <summary>
		/// Encodes this value using JSON encoding rules. 
		/// </summary>
		/// <param name="outstream">
		/// The output stream to hold the encoded data.
		/// </param>
		public override void Encode (Asn1JsonOutputStream outstream) {
						if (this.mValue < -900000000L || this.mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
						base.Encode (outstream);
		}
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type Latitude using Packed Encoding Rules.
		/// </summary>
		/// <remarks>
		/// PER aligned and unaligned modes apply.
		/// </remarks>
		/// <param name="buffer">
		/// The buffer containing the encoded data.
		/// </param>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			
			// PER encodes the value as an offset from -900000000 within a span of 1800000002
			// values. The bounds must be the same in Decode and Encode.
			base.Decode (buffer, -900000000L, 900000001L);
						
		}

		/// <summary>
		/// Encodes this  ASN.1 type using the Packed Encoding Rules.
		/// </summary>
		/// <remarks>
		/// PER aligned and unaligned modes apply.
		/// </remarks>
		/// <param name="buffer">
		/// The buffer to encode into.
		/// </param>
		public override void Encode (Asn1PerEncodeBuffer buffer) {
			
			base.Encode (buffer, -900000000L, 900000001L);
						
		}

		
		public void DecodeDocument(System.Xml.XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		
		/// <summary>
		/// Decodes an XML encoding of an ASN.1  value into this object.
		/// </summary>
		/// <param name="reader">
		/// The reader to decode from.
		/// </param>
		public void Decode(XmlReader reader, bool asGroup) {
			
			// Consumes the element through its end tag. The range is checked afterwards.
			String str = reader.ReadElementContentAsString() ; 
			this.DecodeXER( str , null ) ;
						if (mValue < -900000000L || mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", mValue);
			}			
			
		}

		/// <summary>
		/// Encodes this  ASN.1 type with XML encoding rules.
		/// </summary>
		/// <param name="buffer">
		/// The buffer to encode into.
		/// </param>
		/// <param name="elemName">
		/// The name of the element.
		/// </param>
		public override void Encode(Asn1XerEncoder buffer, string elemName) {
			if (mValue < -900000000L || mValue > 900000001L) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);		
		}
		
	}

}
