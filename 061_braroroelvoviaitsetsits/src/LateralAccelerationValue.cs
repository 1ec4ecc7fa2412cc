using System;
using System.Linq;

using  Com.Garlabex.Asn1.Runtime;


using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	
	/// <summary>
	/// Integer constrained to -160..161. The named constants show that the sign gives the direction
	/// (negative to the right, positive to the left) and that 161 means unavailable. Every codec
	/// path checks that range.
	/// </summary>
	public 
			 
			class LateralAccelerationValue : Asn1Integer
			, Asn1XerDecodeMethod			 
			
		{
		
		public const int pointOneMeterPerSecSquaredToRight = -1;
		
		public const int pointOneMeterPerSecSquaredToLeft = 1;
		
		/// <summary>
		/// 161 is the upper bound of the range, so this marker value passes every range check.
		/// </summary>
		public const int unavailable = 161;
		
		public string AsnTypeName
		{ get { return "LateralAccelerationValue"; }
		}
		
 		static LateralAccelerationValue() {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		/// <summary>
		/// Creates a new instance of LateralAccelerationValue.
		/// </summary>
		public LateralAccelerationValue () { }
		
		/// <summary>
		/// Creates a new instance of LateralAccelerationValue, initialized to the specified value.
		/// </summary>
		public LateralAccelerationValue (long value_) : base(value_) { }
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type LateralAccelerationValue. 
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
			
			// The range is checked only after the base decode, so this object may keep an
			// out-of-range value when the exception is thrown.
			base.Decode(buffer, explicitTagging, implicitLength);			
						if (this.mValue < -160L || this.mValue > 161L) {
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
						if (this.mValue < -160L || this.mValue > 161L) {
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
			
						if (this.mValue < -160L || this.mValue > 161L) {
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
						if (this.mValue < -160L || this.mValue > 161L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
						base.Encode (outstream);
		}
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type LateralAccelerationValue using Packed Encoding Rules.
		/// </summary>
		/// <remarks>
		/// PER aligned and unaligned modes apply.
		/// </remarks>
		/// <param name="buffer">
		/// The buffer containing the encoded data.
		/// </param>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			
			// PER encodes the value as an offset from -160 within a span of 322 values. The bounds
			// must be the same in Decode and Encode.
			base.Decode (buffer, -160L, 161L);
						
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
			
			base.Encode (buffer, -160L, 161L);
						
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
			
			// Consumes the whole element including its end tag before the range check runs.
			String str = reader.ReadElementContentAsString() ; 
			this.DecodeXER( str , null ) ;
						if (mValue < -160L || mValue > 161L) {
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
			if (mValue < -160L || mValue > 161L) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);		
		}
		
	}

}
