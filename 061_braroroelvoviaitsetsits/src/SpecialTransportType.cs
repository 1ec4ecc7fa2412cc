/*
 * Represents a four-bit ASN.1 BIT STRING whose bits act as flags, with encode and decode paths for
 * BER, JSON, PER and XER. Every path except PER checks the bit count, after decoding or before
 * encoding. A value shorter than four bits is widened by writing bit 3 as clear, and a longer one
 * raises Asn1ConsVioException. The PER path instead hands the fixed size of four to the base
 * class. The static constructor and each constructor register runtime key and licence location
 * values from _ITS_ContainerValues.
 */
namespace braroro.elvovia.its.etsi.ts {
	using Com.Garlabex.Asn1.Runtime;
	using System.Collections;
	using System.Xml;
	
	//-----------------------------------------
	// SpecialTransportType
	//-----------------------------------------
	/**
	 * This class defines the C# representation of the ASN.1 type 
	 * SpecialTransportType
	 */
	public class SpecialTransportType : Asn1BitString, Asn1XerDecodeMethod
	{
		static SpecialTransportType () {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		// Constructors
		public SpecialTransportType () {
			// One byte is enough to hold all four flag bits.
			mValue = new byte[1]; 
			// This is necessary to ensure SEQUENCE OF and BIT STRING 
			// are initialized to non-null values.
			trimZeroBits = true;
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		/// <summary>
		/// Counts every bit of the given bytes as part of the value. For example, a two-byte array
		/// gives 16 bits, which Encode then rejects as longer than four.
		/// </summary>
		public SpecialTransportType (byte[] data) : this(data.Length*8, data) {}
		public SpecialTransportType (int numbits_, byte[] data) : base(numbits_, data) {
			trimZeroBits = true;
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		public SpecialTransportType (bool[] bitValues) : base(bitValues) {
			trimZeroBits = true;
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		public  SpecialTransportType (string value_) : base(value_) {
			trimZeroBits = true;
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}		
		public SpecialTransportType (BitArray bitArray) : base(bitArray) {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// Bit positions of the four flags, 0 through 3. The highest, 3, is the bit written when a
		/// short value is widened.
		/// </summary>
		public static readonly int heavyLoad = 0;
		public static readonly int excessWidth = 1;
		public static readonly int excessLength = 2;
		public static readonly int excessHeight = 3;

		public string AsnTypeName { get { return "SpecialTransportType"; } }
		
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
			{
				base.Decode (buffer, explicitTagging, implicitLength);
				// A decoded string shorter than four bits, such as two bits, gets bit 3 written as
				// clear so that it covers all four flags. One longer than four bits is rejected.
				if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
			}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
			{
				// Encoding widens a short value the same way, so this method can change the object
				// it is encoding.
				if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
				return base.Encode (buffer, explicitTagging);
			}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
			{
				// Passes 4 as the expected size to the JSON string reader, then applies the same
				// four-bit rule as the BER path.
				DecodeString (buffer, 4);
				if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
			}

		public override void Encode (Asn1JsonOutputStream outstream)
			{
				if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
				EncodeAsString (outstream);
			}

		public override void Decode (Asn1PerDecodeBuffer buffer)
			{
				// The lower and upper size bounds are both 4, so PER treats the value as a fixed
				// four-bit string and no separate check is done here.
				base.Decode (buffer, 4, 4);
			}

		public override void Encode (Asn1PerEncodeBuffer buffer)
			{
				base.Encode (buffer, 4, 4);
			}
		
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}	
			Decode(reader, false);
		}	

		public void Decode(XmlReader reader, bool asGroup) {
			string val = reader.ReadElementContentAsString();
			// The base class parses the element text before the four-bit rule is applied.
			base.DecodeXER(val, null);
			if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
		}

		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			// A null element name falls back to the type name.
			if (elemName == null) {
				elemName = "SpecialTransportType";
			}
			if (Length < 4) {
					this.Set (3, false);
				}
				else if (Length > 4) {
					throw new Asn1ConsVioException("Length", Length);
				}
			base.Encode (buffer, elemName);
		}
	};
} // namespace braroro.elvovia.its.etsi.ts
