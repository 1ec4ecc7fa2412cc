/*
 * Holds a UTF-8 string as an ASN.1 type and adds XML entry points on top of the base class. It
 * checks no constraint, and its PER decode defers straight to the base.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class OpeningDaysHours : Asn1UTF8String, Asn1XerDecodeMethod {
		public string AsnTypeName { get { return "OpeningDaysHours"; } }
		static OpeningDaysHours()
		{
	        // Takes its values from _ITS_ContainerValues rather than the _DSRCValues used by the
	        // offset types.
	        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
	        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	   }
	
		public OpeningDaysHours() : base()
		{
		}

		
		public OpeningDaysHours (string value_) : base(value_){}
		public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
			base.Decode (buffer);
		}
		
		public void DecodeDocument (System.Xml.XmlReader reader)
		{
		    // Move to first data element skipping over whitespace and comments
		    reader.Read ();

		    if (!reader.IsStartElement ())
		    {
		        throw new Asn1Exception ("start tag expected");
		    }
		    Decode (reader, false);
		}
		
		public void Decode (System.Xml.XmlReader reader, bool asGroup)
		{
		    string elem;
		    // Reads the element's text and moves past its end tag before parsing.
		    elem = reader.ReadElementContentAsString();
			this.DecodeXER(elem, null);
		}

		public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
		{
			// Without a name, the type name is used as the tag.
			if (elemName == null)
				elemName = "OpeningDaysHours";
		  base.Encode(buffer, elemName);
		}
	}

}
