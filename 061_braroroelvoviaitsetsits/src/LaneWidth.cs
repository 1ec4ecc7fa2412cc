using System;
using System.Linq;

using  Com.Garlabex.Asn1.Runtime;


using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	
	/// <summary>
	/// Integer value constrained to the range 0 to 32767 inclusive. Every BER, JSON and XML path
	/// checks that range on both encode and decode, and PER passes the same bounds to the runtime,
	/// so an out-of-range value is never written or accepted.
	/// </summary>
	public 
			 
			class LaneWidth : Asn1Integer
			, Asn1XerDecodeMethod			 
			
		{
		
		public string AsnTypeName
		{ get { return "LaneWidth"; }
		}
		
 		/// <summary>
 		/// Registers the runtime key and licence location from _DSRCValues once, before any
 		/// instance is used. The other types in this group take them from _ITS_ContainerValues
 		/// instead.
 		/// </summary>
 		static LaneWidth() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
		
		/// <summary>
		/// Creates a new instance of LaneWidth.
		/// </summary>
		public LaneWidth () { }
		
		/// <summary>
		/// Creates a new instance of LaneWidth, initialized to the specified value.
		/// </summary>
		public LaneWidth (long value_) : base(value_) { }
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type LaneWidth. 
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
			
			// The range is checked only after the base decode has set mValue. A value outside
			// 0..32767 therefore raises Asn1ConsVioException, and this object may still hold that
			// rejected value.
			base.Decode(buffer, explicitTagging, implicitLength);			
						if (this.mValue < 0L || this.mValue > 32767L) {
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
						// The check runs before anything is written, so a failed encode leaves no
						// partial bytes from this value in the buffer.
						if (this.mValue < 0L || this.mValue > 32767L) {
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
			
						if (this.mValue < 0L || this.mValue > 32767L) {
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
						if (this.mValue < 0L || this.mValue > 32767L) {
				throw new Asn1ConsVioException("mValue", this.mValue);
			}
						base.Encode (outstream);
		}
		
		
		/// <summary>
		/// Decodes an ASN.1 value of type LaneWidth using Packed Encoding Rules.
		/// </summary>
		/// <remarks>
		/// PER aligned and unaligned modes apply.
		/// </remarks>
		/// <param name="buffer">
		/// The buffer containing the encoded data.
		/// </param>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			
			// PER packs the value relative to the lower bound within the span 0..32767, so these
			// bounds must match the ones in Encode or the bits are misread.
			base.Decode (buffer, 0L, 32767L);
						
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
			
			base.Encode (buffer, 0L, 32767L);
						
		}

		
		/// <summary>
		/// Moves the reader to the first node and requires a start tag there. The element is then
		/// decoded as a standalone element, not as a group.
		/// </summary>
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
			
			// Reads the text content of the element and moves past its end tag, so the caller's
			// reader stands on the next node afterwards.
			String str = reader.ReadElementContentAsString() ; 
			this.DecodeXER( str , null ) ;
						if (mValue < 0L || mValue > 32767L) {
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
			if (mValue < 0L || mValue > 32767L) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);		
		}
		
	}

}
