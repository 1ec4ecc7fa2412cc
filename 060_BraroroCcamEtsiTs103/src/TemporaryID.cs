/*
 * Wraps an octet string that must be exactly four bytes long. JSON writes it as hex, PER uses the
 * base codec with a fixed size of 4, and the JSON and XML paths check the length after decoding
 * and before encoding.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
public class TemporaryID : Asn1OctetString, Asn1XerDecodeMethod
{
	static TemporaryID() 
	{
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	public TemporaryID()
	{
	}

	public TemporaryID(byte[] data) : base(data)
	{
	}

	public TemporaryID(byte[] data, int offset, int nbytes) : base(data, offset, nbytes)
	{
	}

	public TemporaryID(string value_) : base(value_)
	{
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) 
	{
		base.DecodeAsHex(buffer);
		// The size is checked after hex decoding, so an input of 3 or 5 bytes raises
		// Asn1ConsVioException carrying the actual length.
		if (Length != 4) throw new Asn1ConsVioException("Length", (long)Length);
	}

	public override void Encode(Asn1JsonOutputStream outstream) 
	{
		if (Length != 4) throw new Asn1ConsVioException("Length", (long)Length);
		base.EncodeAsHex(outstream);
	}

	public override void Decode(Asn1PerDecodeBuffer buffer) 
	{
		// Because the lower and upper bounds are equal, the field has a fixed size.
		base.Decode(buffer, 4, 4);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) 
	{
		base.Encode(buffer, 4, 4);
	}
	
	public  string AsnTypeName
    {
        get { return "TemporaryID"; }
    }
	
	public  void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}
	
	public  void Decode(XmlReader reader, bool asGroup)
    {
        string _content = reader.ReadElementContentAsString();
        DecodeXER(_content, null, false);
    
		if (Length != 4) throw new Asn1ConsVioException("Length", (long)Length);
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// A null element name falls back to the type name before the length check runs.
		if (elemName == null) elemName = "TemporaryID";
		if (Length != 4) throw new Asn1ConsVioException("Length", (long)Length);
		base.Encode(buffer, elemName);
	}
}
} // end namespace Braroro.Ccam.Etsi.Ts103
