/*
 * Holds a sequence of three required components, semiMajor, semiMinor and orientation, and
 * converts it to and from JSON, PER and XER. Each decode first calls Init to clear the fields,
 * then fills them, and rejects input that leaves any of them null. The JSON and PER encoders
 * likewise throw on a null component. PER and XER carry the components in a fixed order, while
 * JSON accepts them in any order but each only once. The PER paths and the XER encoder bracket
 * each component with StartElement/EndElement calls on the context's event dispatcher, and the
 * GetElement methods give indexed access 0 to 2 in the same order.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Braroro.Ccam.Etsi.Ts103
{
public class PositionalAccuracy : Asn1Seq, Asn1XerDecodeMethod {
    
    /// <summary>
    /// Public fields that are null after Init; every encoder needs all three set.
    /// </summary>
    public SemiMajorAxisAccuracy semiMajor;
    public SemiMinorAxisAccuracy semiMinor;
    public SemiMajorAxisOrientation orientation;
    
    public override string AsnTypeName {
        get { return "PositionalAccuracy"; }
    }
    /// <summary>
    /// Calls the same two runtime setters as PositionConfidence's static constructor, once before
    /// the type is first used.
    /// </summary>
    static PositionalAccuracy() {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    
    /// <summary>
    /// Leaves all three components null, so they must be filled before encoding.
    /// </summary>
    public PositionalAccuracy() : base() {
        Init();
    }
    
    public PositionalAccuracy(SemiMajorAxisAccuracy semiMajor_, SemiMinorAxisAccuracy semiMinor_, SemiMajorAxisOrientation orientation_) {
        semiMajor = semiMajor_;
        semiMinor = semiMinor_;
        orientation = orientation_;
    }
    
    /// <summary>
    /// Wraps each plain number in its component type.
    /// </summary>
    public PositionalAccuracy(long semiMajor_, long semiMinor_, long orientation_) {
        semiMajor = new SemiMajorAxisAccuracy(semiMajor_);
        semiMinor = new SemiMinorAxisAccuracy(semiMinor_);
        orientation = new SemiMajorAxisOrientation(orientation_);
    }
    
    public void Init() {
        semiMajor = null;
        semiMinor = null;
        orientation = null;
    }
    
    public override int GetElementCount() {
        return 3;
    }
    
    /// <summary>
    /// Index order matches the PER and XER order. Any index other than 0, 1 or 2 returns null, and
    /// so does an unset component.
    /// </summary>
    public override object GetElementValue(int index) {
        switch (index) {
            case 0:
                return semiMajor;
            case 1:
                return semiMinor;
            case 2:
                return orientation;
        }
        return null;
    }
    
    public override string GetElementName(int index) {
        switch (index) {
            case 0:
                return "semiMajor";
            case 1:
                return "semiMinor";
            case 2:
                return "orientation";
        }
        return null;
    }
    
    /// <summary>
    /// Members may come in any order. seen[] records which have been read, so a repeated key throws
    /// Asn1SetDuplicateException and an unknown key throws Asn1Exception. Example:
    /// {"orientation":..,"semiMajor":..,"semiMinor":..} decodes, while {} skips the loop and then
    /// fails the required check on semiMajor.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        Init();
        bool[] seen = new bool[3];
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}')) {
            for (;;) {
                String elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (elemName.Equals("semiMajor")) {
                    if (seen[0]) {
                        throw new Asn1SetDuplicateException("semiMajor");
                    }
                    seen[0] = true;
                    semiMajor = new SemiMajorAxisAccuracy();
                    semiMajor.Decode(buffer);
                }
                else if (elemName.Equals("semiMinor")) {
                    if (seen[1]) {
                        throw new Asn1SetDuplicateException("semiMinor");
                    }
                    seen[1] = true;
                    semiMinor = new SemiMinorAxisAccuracy();
                    semiMinor.Decode(buffer);
                }
                else if (elemName.Equals("orientation")) {
                    if (seen[2]) {
                        throw new Asn1SetDuplicateException("orientation");
                    }
                    seen[2] = true;
                    orientation = new SemiMajorAxisOrientation();
                    orientation.Decode(buffer);
                }
                else {
                    throw new Asn1Exception("unexpected elem: " + elemName);
                }
                // A member that is not followed by a comma ends the list, and the closing brace
                // must come next.
                if (!buffer.NextCharacterIs(',')) {
                    break;
                }
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter('}');
        // Required checks run only after the closing brace, and in declaration order, so the first
        // missing member in that order is the one reported.
        if (semiMajor == null) {
            throw new Asn1MissingRequiredException("semiMajor");
        }
        if (semiMinor == null) {
            throw new Asn1MissingRequiredException("semiMinor");
        }
        if (orientation == null) {
            throw new Asn1MissingRequiredException("orientation");
        }
    }
    
    /// <summary>
    /// Writes the three members in fixed order, each as a quoted key, a colon and the value. A
    /// comma and an Indent come before every member after the first.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        // Each null check runs when its member is reached, after the earlier members have already
        // been written to the stream.
        if (semiMajor == null) {
            throw new Asn1MissingRequiredException("semiMajor");
        }
        outstream.Write('"');
        outstream.Write("semiMajor");
        outstream.Write("\":");
        semiMajor.Encode(outstream);
        if (semiMinor == null) {
            throw new Asn1MissingRequiredException("semiMinor");
        }
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("semiMinor");
        outstream.Write("\":");
        semiMinor.Encode(outstream);
        if (orientation == null) {
            throw new Asn1MissingRequiredException("orientation");
        }
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("orientation");
        outstream.Write("\":");
        orientation.Encode(outstream);
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }
    
    /// <summary>
    /// No presence bits are read. The three components are decoded back to back in the same order
    /// Encode writes them, so changing either order breaks round trips.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        Init();
        buffer.Context.EventDispatcher.StartElement(@"semiMajor", -1);
        semiMajor = new SemiMajorAxisAccuracy();
        semiMajor.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement(@"semiMajor", -1);
        buffer.Context.EventDispatcher.StartElement(@"semiMinor", -1);
        semiMinor = new SemiMinorAxisAccuracy();
        semiMinor.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement(@"semiMinor", -1);
        buffer.Context.EventDispatcher.StartElement(@"orientation", -1);
        orientation = new SemiMajorAxisOrientation();
        orientation.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement(@"orientation", -1);
    }
    
    /// <summary>
    /// Writes the components in fixed order and throws at the first null one, after any earlier
    /// components have already been written.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        if (semiMajor != null) {
            buffer.Context.EventDispatcher.StartElement(@"semiMajor", -1);
            semiMajor.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement(@"semiMajor", -1);
        }
        else {
            throw new Asn1MissingRequiredException("semiMajor");
        }
        if (semiMinor != null) {
            buffer.Context.EventDispatcher.StartElement(@"semiMinor", -1);
            semiMinor.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement(@"semiMinor", -1);
        }
        else {
            throw new Asn1MissingRequiredException("semiMinor");
        }
        if (orientation != null) {
            buffer.Context.EventDispatcher.StartElement("orientation", -1);
            orientation.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("orientation", -1);
        }
        else {
            throw new Asn1MissingRequiredException("orientation");
        }
    }
    
    /// <summary>
    /// Entry point for a whole XML document. IsStartElement moves past a declaration, whitespace or
    /// comments to the root element, which is then decoded as the wrapper.
    /// </summary>
    public void DecodeDocument(XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }
    
    /// <summary>
    /// With asGroup false, the reader sits on the wrapper element and steps into it. With asGroup
    /// true, it already sits on the first component, and no closing tag is consumed at the end. The
    /// components must appear with these exact local names and in this order.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
        Init();
        // An empty wrapper such as <PositionalAccuracy/> has no components, so the first required
        // one is reported as missing.
        if (!asGroup && reader.IsEmptyElement) {
            throw new Asn1MissingRequiredException("semiMajor");
        }
        String elemName = null;
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
        }
        // An end tag here instead of an element means the component is absent, and an element with
        // a different name throws Asn1XmlUnexpElemExc.
        if (reader.NodeType == XmlNodeType.Element) {
            // decode element "semiMajor"
            elemName = reader.LocalName;
            if (elemName.Equals(@"semiMajor")) {
                semiMajor = new SemiMajorAxisAccuracy();
                semiMajor.Decode(reader, false);
                // After the component's decoder returns, MoveToContent skips whitespace so the
                // next check sees the following tag.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        }
        else {
            throw new Asn1MissingRequiredException("semiMajor");
        }
        if (reader.NodeType == XmlNodeType.Element) {
            // decode element "semiMinor"
            elemName = reader.LocalName;
            if (elemName.Equals(@"semiMinor")) {
                semiMinor = new SemiMinorAxisAccuracy();
                semiMinor.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        }
        else {
            throw new Asn1MissingRequiredException("semiMinor");
        }
        if (reader.NodeType == XmlNodeType.Element) {
            // decode element "orientation"
            elemName = reader.LocalName;
            if (elemName.Equals(@"orientation")) {
                orientation = new SemiMajorAxisOrientation();
                orientation.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            }
            else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        }
        else {
            throw new Asn1MissingRequiredException("orientation");
        }
        // Only the wrapper's end tag may follow orientation; a fourth element throws, and the
        // final Read steps past the end tag.
        if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }
            reader.Read();
        }
    }
    
    /// <summary>
    /// Writes a start tag, the three components under fixed child names, then the end tag. Unlike
    /// the PER and JSON encoders, it does not check for null, so all three components must be set
    /// first. A null elemName falls back to the type name.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
        if (elemName == null) {
            elemName = "PositionalAccuracy";
        }
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        buffer.Context.EventDispatcher.StartElement(@"semiMajor", -1);
        semiMajor.Encode(buffer, "semiMajor");
        buffer.Context.EventDispatcher.EndElement(@"semiMajor", -1);
        buffer.Context.EventDispatcher.StartElement(@"semiMinor", -1);
        semiMinor.Encode(buffer, "semiMinor");
        buffer.Context.EventDispatcher.EndElement(@"semiMinor", -1);
        buffer.Context.EventDispatcher.StartElement("orientation", -1);
        orientation.Encode(buffer, "orientation");
        buffer.Context.EventDispatcher.EndElement("orientation", -1);
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
    
    /// <summary>
    /// Prints the name and an opening brace, then each set component one level deeper, then the
    /// closing brace at the original level; null components are skipped.
    /// </summary>
    public override void Print(TextWriter _out, string _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        if (semiMajor != null) {
            semiMajor.Print(_out, "semiMajor", _level+1);
        }
        if (semiMinor != null) {
            semiMinor.Print(_out, "semiMinor", _level+1);
        }
        if (orientation != null) {
            orientation.Print(_out, "orientation", _level+1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
