/*
 * Wraps an ASN.1 BOOLEAN named EmbarkationStatus and reads or writes it as PER and XER. PER
 * decoding and XER encoding are left to the Asn1Boolean base; XER encoding first replaces a null
 * element name with the type name. XER decoding expects the value as a single empty child element
 * inside the outer element, and passes that child's local name to DecodeXER. DecodeDocument is the
 * entry point for a whole XML document and calls the XML Decode with asGroup false.
 */
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	#region --- class EmbarkationStatus ---

	public class EmbarkationStatus : Com.Garlabex.Asn1.Runtime.Asn1Boolean, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
	{
		public string AsnTypeName
		{
			get { return "EmbarkationStatus"; }
		}
		public EmbarkationStatus()
		{
		}

		public EmbarkationStatus(System.Boolean value_):base((bool) value_)
		{
		}

		public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer);
		}

		/// <summary>
		/// Read moves to the first node, and IsStartElement then skips to content and checks for a
		/// start tag, so a leading declaration or whitespace is passed over.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// With asGroup false the reader starts on the outer element and both of its tags are
		/// consumed; with asGroup true it already sits on the value element, so only that element
		/// is read. An empty outer element, text content or a second child raises an exception, and
		/// the reader ends after the last tag consumed.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			if (! asGroup) {
				if (reader.IsEmptyElement) {
					throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
				}
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
					throw new System.Xml.XmlException("tag expected");
				}
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
				}
			}
			System.String elemName = reader.LocalName;
			if (! reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
					throw new System.Xml.XmlException("tag expected");
				}
				if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
				}
			}
			if (! asGroup) {
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
					throw new System.Xml.XmlException("tag expected");
				}
				if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");
				}
			}
			reader.Read();
			DecodeXER(elemName, null);
		}

		public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, System.String elemName)
		{
			if (elemName == null) {
				elemName = "EmbarkationStatus";
			}
			base.Encode(buffer, elemName);
		}

		static EmbarkationStatus() {
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
	}

	#endregion
}
