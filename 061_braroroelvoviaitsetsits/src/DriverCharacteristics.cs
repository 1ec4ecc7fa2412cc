/*
 * An integer wrapper restricted to 0..3 has a named constant for each of the four allowed values.
 * The range is checked after the base decode for BER, JSON and XER, before the base encode, and
 * through bounds passed to the base for PER. Its static setup uses _IVIValues, not the _DSRCValues
 * or _ITS_ContainerValues used by neighbouring types.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class DriverCharacteristics : Asn1Integer, Asn1XerDecodeMethod
	{
		static DriverCharacteristics()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		/// <summary>
		/// The four constants cover exactly the permitted range 0..3, so each of them passes the
		/// checks below, while 4 or -1 does not.
		/// </summary>
		public const int unexperiencedDrivers = 0;
		public const int experiencedDrivers = 1;
		public const int rfu1 = 2;
		public const int rfu2 = 3;

		public string AsnTypeName {
			get { return "DriverCharacteristics"; }
		}

		public DriverCharacteristics()
		{
		}

		public DriverCharacteristics(long value_) : base(value_)
		{
		}
		
		/// <summary>
		/// A decoded value of 4 is first stored by the base and then rejected here with
		/// Asn1ConsVioException.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer, 0, 3);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0, 3);
		}
		/// <summary>
		/// The first Read must land on a start element, or Asn1Exception is thrown and nothing is
		/// parsed.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		public void Decode(XmlReader reader, bool asGroup)
		{
			string val = reader.ReadElementContentAsString();
			DecodeXER(val, null);
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
		}
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if ((mValue < 0) || (mValue > 3))
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		}

	}

} // namespace braroro.elvovia.its.etsi.ts
