/*
 * Wraps a UTF-8 string and adds PER and XER coding on top of the base string type. DecodeDocument
 * moves the reader onto the first start tag and hands off to Decode(XmlReader, bool), which reads
 * the element's text and passes it to DecodeXER.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/**
 * 
 * 
 * <pre>
 * OpeningDaysHours ::= UTF8String (SIZE(1..10))
 * 
 * </pre>
 */
public class OpeningDaysHours : Asn1UTF8String, Asn1XerDecodeMethod
{

	public string AsnTypeName
	{
		get{return "OpeningDaysHours";}
	}

	static OpeningDaysHours()
	{
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation (_ITS_ContainerValues._licLocation);
	}



	public OpeningDaysHours() : base()
	{
	}

	public OpeningDaysHours(string value_) : base(value_)
	{
	}

	public override void  Decode(Asn1PerDecodeBuffer buffer)
	{	
		// Call UTF8 String PER decode to parse contents
		//
		base.Decode(buffer);
	}
	
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			 throw new Asn1Exception("start tag expected");	
		Decode(reader, false);
	}
    
        public void
        Decode (XmlReader reader, bool asGroup)
       {
               string s = reader.ReadElementContentAsString();
               this.DecodeXER (s, null);
       }
    
        public override void
        Encode (Asn1XerEncoder buffer, string elemName)
        {
               // A null name falls back to the type name, so a standalone encode still produces a
               // named element.
               if (elemName == null) elemName = "OpeningDaysHours";
               base.Encode (buffer, elemName);
       }
	
}
}
