/*
 * Represents an ASN.1 INTEGER confined to 1 through 127, with named values, and reads and writes
 * it in BER, JSON, PER and XER. Outside PER, each method lets the base class handle the number and
 * checks mValue against the range, throwing Asn1ConsVioException for 0 or 128. PER gives the
 * bounds to the base class instead. Speed holds one of these as its second component. The static
 * constructor registers runtime key and licence location values from _ITS_ContainerValues.
 */
namespace braroro.elvovia.its.etsi.ts {
	using Com.Garlabex.Asn1.Runtime;
	using System.Xml;
	
	//-----------------------------------------
	// SpeedConfidence
	//-----------------------------------------
	/**
	 * This class defines the C# representation of the ASN.1 type 
	 * SpeedConfidence
	 */
	public class SpeedConfidence : Asn1Integer, Asn1XerDecodeMethod
	{
		static SpeedConfidence () {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}

		// Constructors
		public SpeedConfidence () {
		}
		
		/// <summary>
		/// The value is not range-checked here, so a value such as 0 fails only when it is encoded.
		/// </summary>
		public SpeedConfidence (long value_) : base(value_) {}
			
		/// <summary>
		/// Named values that all lie inside the accepted range. The top two, 126 and 127, pass the
		/// checks like any other value.
		/// </summary>
		public const int equalOrWithinOneCentimeterPerSec = 1;
		public const int equalOrWithinOneMeterPerSec = 100;
		public const int outOfRange = 126;
		public const int unavailable = 127;
		public string AsnTypeName { get { return "SpeedConfidence"; } }
		
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
			{
				base.Decode (buffer, explicitTagging, implicitLength);
				if ((mValue < 1) || (mValue > 127)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
			}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
			{
				if ((mValue < 1) || (mValue > 127)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				return base.Encode (buffer, explicitTagging);
			}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
			{
				base.Decode (buffer);
				if ((mValue < 1) || (mValue > 127)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
			}

		public override void Encode (Asn1JsonOutputStream outstream)
			{
				if ((mValue < 1) || (mValue > 127)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				base.Encode (outstream);
			}

		public override void Decode (Asn1PerDecodeBuffer buffer)
			{
				// With bounds 1 and 127, PER encodes the offset from the lower bound, so 100 is
				// sent as 99.
				base.Decode (buffer, 1, 127);
			}

		public override void Encode (Asn1PerEncodeBuffer buffer)
			{
				base.Encode (buffer, 1, 127);
			}
		
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}	
			Decode(reader, false);
		}	

		public void Decode(XmlReader reader, bool asGroup) {
			// Has the base class parse the element text, then enforces the same range of 1 to 127.
			string val = reader.ReadElementContentAsString();
			base.DecodeXER(val, null);
			if ((mValue < 1) || (mValue > 127)) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode (Asn1XerEncoder buffer, string elemName)
			{
				if ((mValue < 1) || (mValue > 127)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				base.Encode (buffer, elemName);
			}
	};
} // namespace braroro.elvovia.its.etsi.ts
