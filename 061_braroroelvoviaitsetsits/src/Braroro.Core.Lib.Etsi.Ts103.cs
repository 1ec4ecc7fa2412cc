/*
 * Defines a two-field ASN.1 SEQUENCE holding an x and a y value, each an Offset_B14, and converts
 * it to and from BER, PER, JSON and XML, and to an indented text dump. Each decoder calls Init
 * first, so no field survives from earlier contents, and then fills x before y. Each encoder
 * except BER writes x before y. The BER, PER and XML paths report every field start and end to the
 * buffer's or encoder's event dispatcher. The PER encoder, the JSON encoder and every decoder
 * reject a missing x or y with Asn1MissingRequiredException.
 */
namespace braroro.elvovia.its.etsi.ts {
public class Node_XY_28b : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
    public Offset_B14 x;
    public Offset_B14 y;
    public string AsnTypeName {
        get {
            return "Node-XY-28b";
        }
    }
    /// <summary>
    /// Runs once, before the first instance is created or a static member is used, and passes two
    /// values from _DSRCValues to the runtime's Asn1Type.
    /// </summary>
    static Node_XY_28b() {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    public Node_XY_28b() {
        Init();
    }
    public Node_XY_28b(Offset_B14 x_, Offset_B14 y_
    ) {
        x = x_;
        y = y_;
    }
    /// <summary>
    /// Wraps each raw number in a new Offset_B14, so Node_XY_28b(3, -7) holds two separate wrapper
    /// objects.
    /// </summary>
    public Node_XY_28b(long x_, long y_
    ) {
        x = new Offset_B14(x_);
        y = new Offset_B14(y_);
    }
    public void Init() {
        x = null;
        y = null;
    }
    /// <summary>
    /// Compares the fields one by one, and two nulls in the same field count as equal. A null on
    /// only one side makes the objects differ, and so does an object of any other type.
    /// </summary>
    public override bool Equals(object obj) {
        if (this == obj) { return true; }
        if (!(obj is Node_XY_28b))
            { return false; }
        Node_XY_28b other = (Node_XY_28b)obj;
        if (x == null) {
            if (other.x != null) { return false; }
        }
        else if(!x.Equals(other.x))
            { return false; }
        if (y == null) {
            if (other.y != null) { return false; }
        }
        else if(!y.Equals(other.y))
            { return false; }
        return true;
    }
    /// <summary>
    /// Starts at 1 and folds in each non-null field with the factor 31, wrapping on overflow. With
    /// both fields null the result is 1. A field holding hash h, with the other field null, gives
    /// 31 + h whichever field it is, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() {
        int ret = 1;
        unchecked {
        if (x != null) ret = 31 * ret + x.GetHashCode();
        if (y != null) ret = 31 * ret + y.GetHashCode();
        }
        return ret;
    }
    /// <summary>
    /// Index 0 is x and index 1 is y here and in the two methods below. Any other index yields
    /// null, so the count and both switches must change together.
    /// </summary>
    public override int GetElementCount() { return 2; }
    public override object GetElementValue(int index)
    {
        switch (index) {
            case 0 : return x;
            case 1 : return y;
            default : return null;
        }
    }
    public override string GetElementName(int index)
    {
        switch (index) {
            case 0 : return "x";
            case 1 : return "y";
            default : return null;
        }
    }
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        // With explicit tagging the outer SEQUENCE tag is read here and its length used; otherwise
        // the caller's implicitLength bounds the content.
        int explicitSeqLength = explicitTagging ? MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE) : implicitLength;
        Init();
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext context = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, explicitSeqLength);
        Com.Garlabex.Asn1.Runtime.IntHolder lenVal = new Com.Garlabex.Asn1.Runtime.IntHolder();
        // x must appear first under context tag [0], or the decode fails as missing.
        if (context.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CTX, 0, 0, lenVal, true)) {
            int elemStart = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("x", -1);
            x = new Offset_B14();
            x.Decode(buffer, false, lenVal.mValue);
            buffer.Context.EventDispatcher.EndElement("x", -1);
            // The bytes consumed by the element must equal its declared length, unless that length
            // is -9999, when the check is skipped.
            if ((buffer.ByteCount - elemStart) != lenVal.mValue && lenVal.mValue != (-9999)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
        } else {throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);}
        if (context.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CTX, 0, 1, lenVal, true)) {
            int elemStart = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("y", -1);
            y = new Offset_B14();
            y.Decode(buffer, false, lenVal.mValue);
            buffer.Context.EventDispatcher.EndElement("y", -1);
            if ((buffer.ByteCount - elemStart) != lenVal.mValue && lenVal.mValue != (-9999)) {
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            }
        } else {throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);}
        // When the outer length was -9999 under explicit tagging, an EOC tag must follow the last
        // field and is consumed here.
        if (explicitTagging && explicitSeqLength == (-9999)) {
            MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
        }
    }
    /// <summary>
    /// The tag and length of each part are written after its content, so the buffer fills from the
    /// end. y goes in before x, so x comes first in the output. Both fields must be non-null here.
    /// For example, x with a 2-byte content and a 2-byte header, and y the same, give 8, and a
    /// 2-byte SEQUENCE header makes the returned total 10.
    /// </summary>
    public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int totalLen = 0;
        buffer.Context.EventDispatcher.StartElement("y", -1);
        int length = y.Encode(buffer, false);
        totalLen += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CTX, 0, 1, length);
        totalLen += length;
        buffer.Context.EventDispatcher.EndElement("y", -1);
        buffer.Context.EventDispatcher.StartElement("x", -1);
        length = x.Encode(buffer, false);
        totalLen += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CTX, 0, 0, length);
        totalLen += length;
        buffer.Context.EventDispatcher.EndElement("x", -1);
        if (explicitTagging) {
            totalLen += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalLen);
        }
        return totalLen;
    }
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        Init();
        // Tracks which members were read, so members may come in either order but none may repeat.
        // Any name other than x or y is rejected.
        bool[] seen = new bool[2];
        buffer.ReadCharacter('{');
        // An empty object "{}" skips the loop and then fails on the check that x is missing.
        if (buffer.NextCharacterIsNot((char)'}')) {
        while (true) {
            string elemName = buffer.ReadString();
            buffer.ReadCharacter(':');
            if (elemName.Equals("x")) {
                    if (seen[0] == true)
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("x");
                    seen[0] = true;
                    x = new Offset_B14();
                    x.Decode(buffer);
            } else if (elemName.Equals("y")) {
                    if (seen[1] == true)
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("y");
                    seen[1] = true;
                    y = new Offset_B14();
                    y.Decode(buffer);
            } else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected elem: " + elemName);
            }
            // A comma means another member follows. Anything else ends the loop, and the closing
            // brace must come next.
            if (buffer.NextCharacterIs(','))
                buffer.ReadCharacter(',');
            else
                break;
        }
        }
        buffer.ReadCharacter('}');
        if (x == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("x");
        }
        if (y == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("y");
        }
    }
    /// <summary>
    /// Produces {"x":…,"y":…}, with an Indent call before each member and before the closing brace.
    /// The comma is written only before y, since x is always first.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        if (x == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("x");
        } else {
        outstream.Write('\"');
        outstream.Write('x');
        outstream.Write("\":");
        x.Encode(outstream);
        }
        if (y == null) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("y");
        } else {
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('\"');
        outstream.Write('y');
        outstream.Write("\":");
        y.Encode(outstream);
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }
    /// <summary>
    /// The PER form carries no tags or names, so the fields are read purely by position. This order
    /// must match the PER Encode below.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        Init();
        // decode element x
        buffer.Context.EventDispatcher.StartElement("x", -1);
        x = new Offset_B14();
        x.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("x", -1);
        // decode element y
        buffer.Context.EventDispatcher.StartElement("y", -1);
        y = new Offset_B14();
        y.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("y", -1);
    }
    
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        if (x != null) {
            // encode element x
            buffer.Context.EventDispatcher.StartElement("x", -1);
            x.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("x", -1);
        } else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("x");
        }
        if (y != null) {
            // encode element y
            buffer.Context.EventDispatcher.StartElement("y", -1);
            y.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("y", -1);
        } else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("y");
        }
    }
    /// <summary>
    /// Reads the first node, which must be a start element, and decodes it as a whole element
    /// rather than as a group.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false the reader sits on this type's own element and is moved into its
    /// children. With asGroup true it is already on the first child, and the closing tag is left
    /// for the caller. In both cases x must come before y. A self-closing element with asGroup
    /// false has no children and fails as missing x.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        Init();
        if (asGroup || !reader.IsEmptyElement) {
            string name = null;
            // advance reader unless grouping context
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                name = reader.LocalName;
                // decode element x
                if (name.Equals("x")) {
                    x = new Offset_B14();
                    x.Decode(reader, false);
                    // Skips whitespace and similar nodes after x, so the reader lands on the next
                    // element or on the closing tag.
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                } else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(name);
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("x");
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                name = reader.LocalName;
                // decode element y
                if (name.Equals("y")) {
                    y = new Offset_B14();
                    y.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                        reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                } else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(name);
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("y");
            }
            // advance reader unless grouping context
            if (!asGroup) {
                // check for unexpected remaining elements
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        } else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("x");
        }
    }
    /// <summary>
    /// A null elemName falls back to the ASN.1 type name. Both fields must be set, since neither is
    /// checked before its Encode call.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
        if (elemName == null)
            elemName = "Node-XY-28b";
        buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
        // encode element x
        buffer.Context.EventDispatcher.StartElement("x", -1);
        x.Encode(buffer, "x");
        buffer.Context.EventDispatcher.EndElement("x", -1);
        // encode element y
        buffer.Context.EventDispatcher.StartElement("y", -1);
        y.Encode(buffer, "y");
        buffer.Context.EventDispatcher.EndElement("y", -1);
            buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
    /// <summary>
    /// Prints the variable name and an opening brace, then each non-null field one level deeper,
    /// then a closing brace at the caller's level. Null fields are left out.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        // print x
        if (x != null) {
            x.Print(_out, "x", _level + 1);
        }
        // print y
        if (y != null) {
            y.Print(_out, "y", _level + 1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
