/*
 * Wraps an ASN.1 integer so that every encoding rule it supports holds the value to 0 through
 * 1023. For BER, JSON, XER and the XmlReader path, the inherited codec does the work and the value
 * is checked here: before writing on encode and after reading on decode. PER instead hands the
 * bounds to the base codec. Every rejected value surfaces as Asn1ConsVioException.
 */
namespace braroro.elvovia.its.etsi.ts
{
	using System.Xml;
	using Com.Garlabex.Asn1.Runtime;


    public class IVILaneWidth : Asn1Integer, Asn1XerDecodeMethod
    {
        public string  AsnTypeName 
        {
			get 
			{
				return "IVILaneWidth";
			} 
        }
        
        static IVILaneWidth()
        {
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
        }
        
        public IVILaneWidth() : base()
        {
        }
        
        public IVILaneWidth(long value_) : base(value_)
        {
        }
        
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
			base.Decode(buffer, explicitTagging, implicitLength);
			// Checked only after the base decode, so a value such as 1024 is fully consumed from
			// the buffer before it is rejected.
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}
		
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
			// Checked before the base encode is called, so a rejected value such as -1 adds
			// nothing to the buffer from this call.
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			return base.Encode(buffer, explicitTagging);
		}
		
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
			base.Decode(buffer);
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}
		
        public override void Encode(Asn1JsonOutputStream outstream)
        {
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(outstream);
		}
		
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
			// The bounds go to the base decoder rather than being checked afterwards, because PER
			// encodes a constrained integer relative to its range.
			base.Decode(buffer, 0, 1023);
		}
		
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
			base.Encode(buffer, 0, 1023);
		}
		
        public void DecodeDocument(XmlReader reader)
        {
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}
		
        public  void Decode(XmlReader reader, bool asGroup)
        {
			// ReadElementContentAsString takes the element's text and leaves the reader past its
			// end tag; the text is then parsed through DecodeXER.
			string str = reader.ReadElementContentAsString();
			DecodeXER(str, null);
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
		}
		
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
			if (mValue < 0 || mValue > 1023)
			{
				throw new Asn1ConsVioException("mValue", mValue);
			}
			base.Encode(buffer, elemName);
		}
    	}
}
