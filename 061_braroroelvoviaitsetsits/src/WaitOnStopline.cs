/*
 * Wraps a boolean whose XER form is an inner empty element, such as <true/> or <false/>, whose
 * local name Decode(XmlReader, bool) hands to DecodeXER after checking the reader's position step
 * by step. PER decoding and the XER encoder rely on the base type, and the encoder names the
 * element WaitOnStopline when given no name.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts
{
    public class WaitOnStopline : Asn1Boolean, Asn1XerDecodeMethod
    {
      	public string AsnTypeName {
        	get { return "WaitOnStopline"; }
      	}

		static WaitOnStopline ()
		{
			// Passes values from _DSRCValues to the inherited setters once before the type is
			// first used.
			_SetKey2 (_DSRCValues._rtkey);
			_SetLicLocation (_DSRCValues._licLocation);
		}

        public WaitOnStopline ()
        {
        }

        public WaitOnStopline (bool value_) : base(value_)
        {
        }


        /* decoder for non-extended Boolean */
        public override void  Decode(Asn1PerDecodeBuffer buffer)
        {
            base.Decode(buffer);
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

        public void Decode(XmlReader reader, bool asGroup)
        {
			// Without asGroup the outer element must be non-empty, and its first child must be an
			// element, since that child's name carries the value.
			if (!asGroup) {
				if (reader.IsEmptyElement) {
					throw new Asn1Exception("unexpected empty element");
				}
				reader.Read ();
				reader.MoveToContent ();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.Element) {
					throw new Asn1Exception("empty element content");
				}
			}

			String localName = reader.LocalName;

			// The inner element may be written as <true/> or <true></true>; the long form must
			// have nothing between its tags.
			if (!reader.IsEmptyElement) {
				reader.Read ();
				reader.MoveToContent ();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}

			// Without asGroup the next node must be the outer end tag, so a second inner element
			// is rejected.
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("end of element content expected");
				}
			}

			// The final Read steps past the last tag examined, and only then is the saved local
			// name parsed into the value.
			reader.Read ();
			DecodeXER (localName, (String)null);
        }

        /* encoder for non-extended Boolean */
        /// <summary>Encode operation for non-extended ASN.1 Boolean</summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
            {
                elemName = "WaitOnStopline";
            }
            base.Encode(buffer, elemName);
        }
    } /*-waitOnStopline-*/

}
