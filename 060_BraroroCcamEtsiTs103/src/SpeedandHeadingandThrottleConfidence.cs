/*
 * Holds three confidence values, heading, speed and throttle, and converts the group to and from
 * JSON, PER and XML. Every codec handles the members in the same order and delegates each value to
 * its own type. The PER and JSON paths read the index or name and resolve it through that type's
 * ValueOf, and the XML path reads the value element's name and resolves it through ParseValue and
 * ValueOf. Each Decode starts with Init, so a failed decode leaves the members it had not reached
 * null. The JSON and PER encoders and the JSON and XML decoders report an absent member with
 * Asn1MissingRequiredException.
 */
using System;

namespace Braroro.Ccam.Etsi.Ts103
{
public class SpeedandHeadingandThrottleConfidence : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
    /// <summary>
    /// Public and directly assignable; null means absent, which makes the JSON and PER encoders
    /// throw.
    /// </summary>
    public HeadingConfidence heading;
    public SpeedConfidence speed;
    public ThrottleConfidence throttle;
    public string AsnTypeName { get { return "SpeedandHeadingandThrottleConfidence"; } }

    /// <summary>
    /// Same one-time runtime setup as in SpeedConfidence, run before this type is first used.
    /// </summary>
    static SpeedandHeadingandThrottleConfidence() {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    /// <summary>
    /// Starts with all three members null; all of them must be set before encoding.
    /// </summary>
    public SpeedandHeadingandThrottleConfidence() {
        Init();
    }

    /// <summary>
    /// Stores the three references as given, with no null checks, so a null only shows up once the
    /// object is encoded.
    /// </summary>
    public SpeedandHeadingandThrottleConfidence(HeadingConfidence heading_, SpeedConfidence speed_, ThrottleConfidence throttle_) {
        heading = heading_;
        speed = speed_;
        throttle = throttle_;
    }

    /// <summary>
    /// Every Decode calls this first, so values left from an earlier decode into the same object
    /// cannot survive into a new one.
    /// </summary>
    public void Init() {
        heading = null;
        speed = null;
        throttle = null;
    }


    /// <summary>
    /// Index-based view of the members: positions 0, 1 and 2 are heading, speed and throttle in
    /// both GetElementValue and GetElementName, and any other index gives null.
    /// </summary>
    public override int GetElementCount() { return 3; }

    public override Object GetElementValue(int index) {
        switch (index) {
            case 0: return heading;
            case 1: return speed;
            case 2: return throttle;
            default: return null;
        }
    }

    public override String GetElementName(int index) {
        switch (index) {
            case 0:
	      return "heading";
            case 1:
	      return "speed";
            case 2:
	      return "throttle";
            default: return null;
        }
    }

    /// <summary>
    /// Parses a JSON object whose members may come in any order, such as throttle first and heading
    /// last. _seqDefs marks each member once seen, so a repeated key throws
    /// Asn1SetDuplicateException and an unknown key throws Asn1Exception. Presence is checked only
    /// after the closing brace, so an empty object {} skips the loop, reads the brace and then
    /// fails with heading missing.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        Init();
        bool[] _seqDefs = new bool [3];
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}')) {
            for (;;) {
                string _elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (_elemName.Equals("heading")) {
                    if (_seqDefs[0])
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("heading");
                    _seqDefs[0] = true;
                    heading = HeadingConfidence.ValueOf(HeadingConfidence.ParseJSONValue(buffer.ReadString()));
                } else if (_elemName.Equals("speed")) {
                    if (_seqDefs[1])
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("speed");
                    _seqDefs[1] = true;
                    speed = SpeedConfidence.ValueOf(SpeedConfidence.ParseJSONValue(buffer.ReadString()));
                } else if (_elemName.Equals("throttle")) {
                    if (_seqDefs[2])
                        throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("throttle");
                    _seqDefs[2] = true;
                    throttle = ThrottleConfidence.ValueOf(ThrottleConfidence.ParseJSONValue(buffer.ReadString()));
                } else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected elem: " + _elemName);
                }
                // A comma means another member follows; anything else ends the loop, and the
                // closing brace must come next.
                if (buffer.NextCharacterIs(',')) {
                    buffer.ReadCharacter(',');
                    continue;
                }
                break;
            }
        }
        buffer.ReadCharacter('}');
        // Checked in declaration order, so when several members are missing the error names the
        // first of heading, speed and throttle.
        if (heading == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("heading");
        if (speed == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("speed");
        if (throttle == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("throttle");
    }
    
    /// <summary>
    /// Writes the members in fixed order, with commas between them and indentation handled by the
    /// stream. Each null check runs just before its member is written, so if a later member is
    /// missing, the earlier members' text is already in the stream when the exception is thrown.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        if (heading == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("heading");
        // The double quote opens the key; the closing quote is written together with the colon two
        // lines below.
        outstream.Write('\u0022');
        outstream.Write("heading");
        outstream.Write("\":");
        heading.Encode(outstream);
        if (speed == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("speed");
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('\u0022');
        outstream.Write("speed");
        outstream.Write("\":");
        speed.Encode(outstream);
        if (throttle == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("throttle");
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('\u0022');
        outstream.Write("throttle");
        outstream.Write("\":");
        throttle.Encode(outstream);
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }
    
    
    /// <summary>
    /// Reads the three indices back to back in the order heading, speed, throttle, with nothing
    /// read between them, so this order must stay identical to Encode. An out-of-range index throws
    /// in DecodeEnumValue, leaving the members after it null.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        Init();
        // Each member is bracketed by StartElement and EndElement calls on the context's event
        // dispatcher, in the same pattern Encode uses.
        buffer.Context.EventDispatcher.StartElement("heading", -1);
        int item = HeadingConfidence.DecodeEnumValue(buffer);
        heading = HeadingConfidence.ValueOf(item);
        buffer.Context.EventDispatcher.EndElement("heading", -1);
        buffer.Context.EventDispatcher.StartElement("speed", -1);
        int item1 = SpeedConfidence.DecodeEnumValue(buffer);
        speed = SpeedConfidence.ValueOf(item1);
        buffer.Context.EventDispatcher.EndElement("speed", -1);
        buffer.Context.EventDispatcher.StartElement("throttle", -1);
        int item2 = ThrottleConfidence.DecodeEnumValue(buffer);
        throttle = ThrottleConfidence.ValueOf(item2);
        buffer.Context.EventDispatcher.EndElement("throttle", -1);
    }
    
    /// <summary>
    /// Checks each member before writing it and writes the indices in the same order Decode reads
    /// them. A missing member throws after the earlier ones are already in the buffer.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        if (heading != null) {
            buffer.Context.EventDispatcher.StartElement("heading", -1);
            heading.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("heading", -1);
        } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("heading");
        if (speed != null) {
            buffer.Context.EventDispatcher.StartElement("speed", -1);
            speed.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("speed", -1);
        } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("speed");
        if (throttle != null) {
            buffer.Context.EventDispatcher.StartElement("throttle", -1);
            throttle.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("throttle", -1);
        } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("throttle");
    }
    

    /// <summary>
    /// Advances to the first node, requires it to be a start tag, then decodes it as the enclosing
    /// element with asGroup false.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {

        reader.Read();
        if (!reader.IsStartElement()) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// Expects the member elements in the fixed order heading, speed, throttle, each wrapping one
    /// element whose name is the value, as in &lt;speed&gt;&lt;prec1ms/&gt;&lt;/speed&gt;. With
    /// asGroup false the reader starts on the enclosing element and ends past its end tag; with
    /// asGroup true it starts on the first member. A wrong name where a member is expected throws
    /// Asn1XmlUnexpElemExc, and a missing member throws Asn1MissingRequiredException.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        this.Init();

        // A self-closing enclosing element can hold no members, so it is reported as the first
        // member missing.
        if (!asGroup && reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("heading");


            String localName = null;

            // Moves from the enclosing start tag to its first child tag. An end tag here means
            // there are no members and falls through to the missing-heading error.
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
            }

            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("heading")) {

                    // Enters the member element, takes the value element's local name, allows only
                    // the value element's end tag inside it, then requires the member's end tag.
                    if (reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
                    String _strval = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
                    }

                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

                    // Steps past the member's end tag and onto the next tag, so the next block
                    // sees either the following member or the enclosing end tag. An unknown value
                    // name gives -999 from ParseValue, and ValueOf throws.
                    reader.Read();
                    int _num0 = HeadingConfidence.ParseValue(_strval);
                    heading = HeadingConfidence.ValueOf(_num0);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                } else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(localName);
            } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("heading");


            // speed must come next; if the enclosing end tag appears instead, speed is reported as
            // missing.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("speed")) {

                    if (reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
                    String _strval = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
                    }

                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

                    reader.Read();
                    int _num0 = SpeedConfidence.ParseValue(_strval);
                    speed = SpeedConfidence.ValueOf(_num0);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                } else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(localName);
            } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("speed");


            // throttle is handled the same way and is the last member accepted.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                localName = reader.LocalName;
                if (localName.Equals("throttle")) {

                    if (reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
                    String _strval = reader.LocalName;
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
                    }

                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");

                    reader.Read();
                    int _num0 = ThrottleConfidence.ParseValue(_strval);
                    throttle = ThrottleConfidence.ValueOf(_num0);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                } else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(localName);
            } else throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("throttle");

        // Only the enclosing end tag may follow the three members, so a fourth element throws;
        // otherwise the reader steps past that end tag. In group mode the reader is left on
        // whatever follows throttle.
        if (!asGroup) {
            if (reader.NodeType == System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
            reader.Read();
        }
    }

    /// <summary>
    /// Writes elemName, defaulting to the type name, around the three members in the order the XML
    /// decoder expects, each written by its own type under its member name. No member is checked
    /// for null first, so a null member fails at its own Encode call rather than with
    /// Asn1MissingRequiredException.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) {
        if (elemName == null) elemName = "SpeedandHeadingandThrottleConfidence";
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        buffer.Context.EventDispatcher.StartElement("heading", -1);
        heading.Encode(buffer, "heading");
        buffer.Context.EventDispatcher.EndElement("heading", -1);

        buffer.Context.EventDispatcher.StartElement("speed", -1);
        speed.Encode(buffer, "speed");
        buffer.Context.EventDispatcher.EndElement("speed", -1);

        buffer.Context.EventDispatcher.StartElement("throttle", -1);
        throttle.Encode(buffer, "throttle");
        buffer.Context.EventDispatcher.EndElement("throttle", -1);

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
    
    /// <summary>
    /// Writes a brace-delimited block with each present member on its own line one level deeper;
    /// null members are left out rather than reported.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
        Indent(_out,_level);
        _out.WriteLine(_varName + " {");
        if (heading != null) heading.Print(_out, "heading", _level+1);
        if (speed != null) speed.Print(_out, "speed", _level+1);
        if (throttle != null) throttle.Print(_out, "throttle", _level+1);
        Indent(_out,_level);
        _out.WriteLine("}");
    }
}
}
