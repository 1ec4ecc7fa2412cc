/*
 * Wraps an ASN.1 boolean. The class adds its own XML reading and a default element name, while the
 * BER, JSON and PER codings come from Asn1Boolean. In XML, the value is an empty element whose
 * local name is passed to DecodeXER, as in <true/>. Decode walks from the wrapper's start tag to
 * that element, checks that it is empty, and checks that the wrapper closes right after it.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
    public class EmbarkationStatus : Asn1Boolean, Asn1XerDecodeMethod {
        public string AsnTypeName {
            get {
                return "EmbarkationStatus";
            }
        }

        static EmbarkationStatus ()
        {
            Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
        }
        public EmbarkationStatus () : base ()
        {

        }

        public EmbarkationStatus (bool value_) : base (value_)
        {
        }

    

        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            base.Decode (buffer);
        }

        public void DecodeDocument (XmlReader reader)
        {   
            // Moves to the root element, which must be the wrapper that holds the empty value
            // element.
            reader.Read ();

            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }
      

        //-------------------
        // 'Decode' overload
        // -------------------
        public void Decode (XmlReader reader,
                            bool      asGroup)
        {
            String elemName;


            // Outside a group, the reader starts on the wrapper. An empty wrapper carries no
            // value, and the first node inside must be an element.
            if (!asGroup) {
                if (reader.IsEmptyElement)
                    throw new Asn1Exception ("unexpected empty element");
                else {
                    reader.Read ();
                    reader.MoveToContent ();

                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {

                        throw new XmlException ("tag expected");
                    }
              
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new Asn1Exception ("empty element content");
              
                }
            }

            // Captured before the reader moves on, because the element's name is the value itself.
            elemName = reader.LocalName;
            // Accepts both <true/> and <true></true>. Any text or child inside the value element
            // throws.
            if (!reader.IsEmptyElement) {
                reader.Read ();
                reader.MoveToContent ();
          
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new XmlException ("tag expected");
                }
                if (reader.NodeType != XmlNodeType.EndElement)
                    throw new Asn1Exception ("non-empty element content");
            }
      

            
            // Outside a group, the wrapper's end tag must come directly after the value element.
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
          
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new XmlException ("tag expected");
                }

                if (reader.NodeType != XmlNodeType.EndElement)
                    throw new Asn1Exception ("end of element content expected");
            }

            // Steps past the last node checked: the wrapper's end tag, or, in a group, the value
            // element itself.
            reader.Read ();

            // The name is parsed only after every structure check passes, so a malformed layout
            // throws before the value is read.
            DecodeXER(elemName, null);
        }
       


        public override void Encode (Asn1XerEncoder buffer,
                                     string elemName)
        {
            
          // When no name is given, the wrapping element is called EmbarkationStatus.
          if (elemName == null)
            elemName = "EmbarkationStatus";

          base.Encode (buffer, elemName);
        }
     
    }
    //end of 'Class EmbarkationStatus'
}
//end of 'Package Ivi'
