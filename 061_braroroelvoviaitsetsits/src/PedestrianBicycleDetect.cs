/*
 * Wraps a single ASN.1 BOOLEAN and reads and writes it as XML, where the value appears as an empty
 * child element whose local name is handed to DecodeXER; PER decoding and XML encoding go straight
 * to the base class.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
// --------------------------------------------------------------------------
// PedestrianBicycleDetect
// 
// This class was generated from the following ASN.1 definition:
// 
// PedestrianBicycleDetect ::= BOOLEAN
// 
// --------------------------------------------------------------------------

public class PedestrianBicycleDetect : Asn1Boolean, Asn1XerDecodeMethod
{
    public String AsnTypeName {
         get { return "PedestrianBicycleDetect"; }
    }

    /// <summary>
    /// Registers the _DSRCValues settings with Asn1Type once, before the type is first used.
    /// </summary>
    static PedestrianBicycleDetect()
    {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public PedestrianBicycleDetect()
    {
    }

    public PedestrianBicycleDetect(Boolean value_) : base(value_)
    {
    }

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        base.Decode(buffer);
    }

    /// <summary>
    /// Advances the reader to its first node, which must be a start tag, and decodes it as the
    /// outer element with asGroup false.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read ();
        if (!reader.IsStartElement ()) throw new Asn1Exception ("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false the reader starts on the outer element; with true it already sits on the
    /// value element. For
    /// &lt;PedestrianBicycleDetect&gt;&lt;true/&gt;&lt;/PedestrianBicycleDetect&gt;, automatic
    /// becomes "true" and the reader ends past the outer end tag.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        if (!asGroup)
        {
            if (reader.IsEmptyElement)
                throw new Asn1Exception ("unexpected empty element");
            reader.Read ();
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                throw new XmlException ("tag expected");
            if (reader.NodeType == XmlNodeType.EndElement)
                throw new Asn1Exception ("empty element content");
        }
        // Captured before any further Read, because the local name of the value element is the
        // value itself.
        String automatic = reader.LocalName;
        // A non-empty form such as <true></true> is accepted only if its end tag follows directly.
        if (!reader.IsEmptyElement)
        {
            reader.Read ();
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                throw new XmlException ("tag expected");
            if (reader.NodeType != XmlNodeType.EndElement)
                throw new Asn1Exception ("non-empty element content");
        }
        if (!asGroup)
        {
            reader.Read ();
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                throw new XmlException ("tag expected");
            if (reader.NodeType != XmlNodeType.EndElement)
                throw new Asn1Exception ("end of element content expected");
        }
        // Consumes the last end tag so the caller's reader is left positioned after this value.
        reader.Read ();
        DecodeXER(automatic, (String)null);
    }

    /// <summary>
    /// A null element name falls back to PedestrianBicycleDetect.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if(elemName == null)
            elemName = "PedestrianBicycleDetect";

        base.Encode(buffer, elemName);
    }
} // End PedestrianBicycleDetect class


} //End namespace braroro.elvovia.its.etsi.ts
