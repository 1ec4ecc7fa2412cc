/*
 * Represents an ASN.1 INTEGER limited to 0 through 500, encoded and decoded in BER, JSON, PER and
 * XER. Every path outside PER lets the base class do the work and checks mValue against the range
 * after decoding or before encoding. It throws Asn1ConsVioException for values such as -1 or 501.
 * The PER path passes the bounds to the base class instead. The static constructor registers
 * runtime key and licence location values from _DSRCValues.
 */
namespace braroro.elvovia.its.etsi.ts {
	using Com.Garlabex.Asn1.Runtime;
	using System.Xml;
	
	//-----------------------------------------
	// SpeedAdvice
	//-----------------------------------------
	/**
	 * This class defines the C# representation of the ASN.1 type 
	 * SpeedAdvice
	 */
	public class SpeedAdvice : Asn1Integer, Asn1XerDecodeMethod
	{
		static SpeedAdvice () {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		// Constructors
		public SpeedAdvice () {
		}
		
		/// <summary>
		/// The value is not range-checked here, only when it is encoded.
		/// </summary>
		public SpeedAdvice (long value_) : base(value_) {}
		public string AsnTypeName { get { return "SpeedAdvice"; } }
		
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
			{
				base.Decode (buffer, explicitTagging, implicitLength);
				if ((mValue < 0) || (mValue > 500)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
			}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
			{
				if ((mValue < 0) || (mValue > 500)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				return base.Encode (buffer, explicitTagging);
			}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
			{
				base.Decode (buffer);
				if ((mValue < 0) || (mValue > 500)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
			}

		public override void Encode (Asn1JsonOutputStream outstream)
			{
				if ((mValue < 0) || (mValue > 500)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				base.Encode (outstream);
			}

		public override void Decode (Asn1PerDecodeBuffer buffer)
			{
				// Passing the bounds 0 and 500 lets PER encode the value within the constrained
				// range rather than as an unbounded integer.
				base.Decode (buffer, 0, 500);
			}

		public override void Encode (Asn1PerEncodeBuffer buffer)
			{
				base.Encode (buffer, 0, 500);
			}
		
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}	
			Decode(reader, false);
		}	

		public void Decode(XmlReader reader, bool asGroup) {
			// Reads the element text, has the base class parse it, then enforces the range.
			string val = reader.ReadElementContentAsString();
			base.DecodeXER(val, null);
			if ((mValue < 0) || (mValue > 500)) {
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}

		public override void Encode (Asn1XerEncoder buffer, string elemName)
			{
				if ((mValue < 0) || (mValue > 500)) {
					throw new Asn1ConsVioException ("mValue", mValue);
				}
				base.Encode (buffer, elemName);
			}

	};
} // namespace braroro.elvovia.its.etsi.ts
