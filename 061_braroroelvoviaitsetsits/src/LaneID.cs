/*
 * Holds an ASN.1 integer limited to 0 through 255 and enforces that range for the BER, JSON, PER
 * and XER codecs. BER, JSON and XER decoding call the base method first and then reject
 * out-of-range values, while encoding checks before writing. PER hands the bounds to the base
 * codec instead.
 */
#pragma warning disable 1591
namespace braroro.elvovia.its.etsi.ts
{
	using Com.Garlabex.Asn1.Runtime;
	using System.Xml;
	
	public class LaneID: Asn1Integer, Asn1XerDecodeMethod
	{
		public override string AsnTypeName{get{return "LaneID";}}
		/// <summary>
		/// Passes values held by _DSRCValues to the base type's setup before any instance is used.
		/// </summary>
		static LaneID()
		{
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);
			return;
		}

		public LaneID():base()
		{
		}
		public LaneID(long value_):base(value_)
		{
		}

		public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			base.Decode(buffer, explicitTagging, implicitLength);
			// The check runs after the base decode, so a value such as 300 is read in full and
			// then rejected with Asn1ConsVioException.
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
		}
		
		
		public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			return base.Encode(buffer, explicitTagging);
		}
		
		public override void  Decode(Asn1JsonDecodeBuffer buffer)
		{
			base.Decode(buffer);
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
		}
		
		
		public override void  Encode(Asn1JsonOutputStream outstream)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(outstream);
		}
		
		
		public override void  Decode(Asn1PerDecodeBuffer buffer)
		{
			// The 0 to 255 bounds go to the base PER codec rather than being checked here.
			base.Decode(buffer, 0L, 255L);
		}
		
		
		public override void  Encode(Asn1PerEncodeBuffer buffer)
		{
			base.Encode(buffer, 0L, 255L);
		}
		
		
		public virtual void  DecodeDocument(XmlReader reader)
		{
			// Advances the reader once to reach the root element and fails if that node is not a
			// start tag.
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}
		
		public virtual void  Decode(XmlReader reader, bool asGroup)
		{
			var str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
		}
		
		public override void  Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (mValue < 0L || mValue > 255L)
				throw new Asn1ConsVioException("mValue", mValue);
			base.Encode(buffer, elemName);
		}
	}
}
