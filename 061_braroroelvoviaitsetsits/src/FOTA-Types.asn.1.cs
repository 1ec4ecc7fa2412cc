/*
 * Defines SignalHeadLocation, a record of three required values (nodeXY, nodeZ, signalGroupID)
 * plus an optional bag of unknown extension content (extElem1), and converts it to and from BER,
 * JSON, PER and XML, with a debug printer. Each Decode overload calls Init first, so no earlier
 * field values survive a decode. It then fills the fields in a fixed order and throws if a
 * required one is absent. Each Encode overload writes the three required values first, then
 * extElem1 only when it is set. Most BER, PER and XER steps are bracketed by
 * StartElement/EndElement calls on the buffer's event dispatcher, so listeners see each component
 * by name.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
/// <summary>
/// Holds three required components and extElem1, which keeps extension content this type does not
/// model so it can be written back out.
/// </summary>
public class SignalHeadLocation : Asn1Seq, Asn1XerDecodeMethod {
    public NodeOffsetPointXY nodeXY;
    public DeltaAltitude nodeZ;
    public SignalGroupID signalGroupID;
    public Asn1OpenExt extElem1;

    public String AsnTypeName {
        get {
            return "SignalHeadLocation";
        }
    }

    /// <summary>
    /// Runs once per type, before first use. It hands two values from _AddGrpCValues to Asn1Type
    /// for the runtime.
    /// </summary>
    static SignalHeadLocation() {
        Asn1Type._SetKey2(_AddGrpCValues._rtkey);
        Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }

    public SignalHeadLocation() {
        Init();
    }

    /// <summary>
    /// Stores the given objects as they are, without copying them. extElem1 keeps its default of
    /// null.
    /// </summary>
    public SignalHeadLocation(NodeOffsetPointXY nodeXY_, DeltaAltitude nodeZ_, SignalGroupID signalGroupID_) {
        this.nodeXY = nodeXY_;
        this.nodeZ = nodeZ_;
        this.signalGroupID = signalGroupID_;
    }

    /// <summary>
    /// Wraps the raw numbers in their component types. For example, (xy, 5, 2) stores
    /// DeltaAltitude(5) and SignalGroupID(2).
    /// </summary>
    public SignalHeadLocation(NodeOffsetPointXY nodeXY_, long nodeZ_, long signalGroupID_) {
        this.nodeXY = nodeXY_;
        this.nodeZ = new DeltaAltitude(nodeZ_);
        this.signalGroupID = new SignalGroupID(signalGroupID_);
    }

    public void Init() {
        nodeXY = null;
        nodeZ = null;
        signalGroupID = null;
        extElem1 = null;
    }

    /// <summary>
    /// Compares all four fields. A null field matches only a null field on the other object, and
    /// non-null fields are compared with their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
        if (this == obj)
            return true;
        if (!(obj is  SignalHeadLocation))
            return false;
        SignalHeadLocation other = (SignalHeadLocation)obj;
        if (nodeXY == null) {
            if (other.nodeXY != null) return false;
        }
        else if (!nodeXY.Equals(other.nodeXY))
            return false;
        if (nodeZ == null) {
            if (other.nodeZ != null) return false;
        }
        else if (!nodeZ.Equals(other.nodeZ))
            return false;
        if (signalGroupID == null) {
            if (other.signalGroupID != null) return false;
        }
        else if (!signalGroupID.Equals(other.signalGroupID))
            return false;
        if (extElem1 == null) {
            if (other.extElem1 != null) return false;
        }
        else if (!extElem1.Equals(other.extElem1))
            return false;
        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null field as result*31+hash, skipping null fields. With
    /// only nodeXY set to hash h, the result is 31+h. This stays consistent with Equals, because
    /// equal objects have the same null pattern and equal field hashes.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (nodeXY != null)
            result = 31 * result + nodeXY.GetHashCode();
        if (nodeZ != null)
            result = 31 * result + nodeZ.GetHashCode();
        if (signalGroupID != null)
            result = 31 * result + signalGroupID.GetHashCode();
        if (extElem1 != null)
            result = 31 * result + extElem1.GetHashCode();
        return result;
    }

    /// <summary>
    /// The count includes the extension slot, so index 3 is extElem1.
    /// </summary>
    public override int GetElementCount() {
        return   4;
    }

    public override Object GetElementValue(int index) {
        switch (index) {
        case 0:
           return nodeXY;
        case 1:
           return nodeZ;
        case 2:
           return signalGroupID;
        case 3:
           return extElem1;
        default:
            return null;
        }
    }

    /// <summary>
    /// Index 3 is the extension slot, which has no component name, so it returns null like an
    /// out-of-range index.
    /// </summary>
    public override string GetElementName(int index) {
        switch (index) {
        case 0:
           return "nodeXY";
        case 1:
           return "nodeZ";
        case 2:
           return "signalGroupID";
        case 3:
           return null;
        default:
            return null;
        }
    }

    /// <summary>
    /// Reads the outer SEQUENCE tag only when explicitTagging is set; otherwise the caller supplies
    /// the content length. The context then stops reading at the end of that length.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int expTaglen = (explicitTagging)?(MatchTag(buffer, Asn1Tag.SEQUENCE)):(implicitLength);
        Init();
        Asn1BerDecodeContext  _ctxt = new Asn1BerDecodeContext(buffer, expTaglen);
        IntHolder _lenHolder = new IntHolder();
        bool _match;
               // nodeXY carries context tag [0] with the constructed bit (0x20). Its inner value
               // is decoded with its own tag (explicit=true) inside that wrapper.
               _match = _ctxt.MatchElemTag(0x80, 0x20, 0, _lenHolder, true);
               if (_match) {
               int nodeXY_len = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
               nodeXY = new NodeOffsetPointXY();
               nodeXY.Decode(buffer, true, _lenHolder.mValue);
               buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
               // The bytes consumed must equal the tag's length, unless the length is the -9999
               // value. The code treats that value as indefinite and closes it with the
               // end-of-contents tag read below.
               if ((buffer.ByteCount - nodeXY_len != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
               throw new Asn1InvalidLengthException();
               if (_lenHolder.mValue == -9999)
                       MatchTag(buffer, Asn1Tag.EOC);
               }
    else
         throw new Asn1MissingRequiredException(buffer);

               // nodeZ and signalGroupID use primitive context tags [1] and [2], and their content
               // is decoded implicitly (explicit=false). A missing or out-of-order tag throws a
               // missing-required error.
               _match = _ctxt.MatchElemTag(0x80, 0x00 << 6, 1, _lenHolder, true);
               if (_match) {
               int nodeZ_len = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("nodeZ", -1);
               nodeZ = new DeltaAltitude();
               nodeZ.Decode(buffer, false, _lenHolder.mValue);
               buffer.Context.EventDispatcher.EndElement("nodeZ", -1);
               if ((buffer.ByteCount - nodeZ_len != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
               throw new Asn1InvalidLengthException();
               }
    else
         throw new Asn1MissingRequiredException(buffer);

               _match = _ctxt.MatchElemTag(0x80, 0x00 << 6, 2, _lenHolder, true);
               if (_match) {
               int signalGroupID_len = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("signalGroupID", -1);
               signalGroupID = new SignalGroupID();
               signalGroupID.Decode(buffer, false, _lenHolder.mValue);
               buffer.Context.EventDispatcher.EndElement("signalGroupID", -1);
               if ((buffer.ByteCount - signalGroupID_len != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
               throw new Asn1InvalidLengthException();
               }
    else
         throw new Asn1MissingRequiredException(buffer);

          // Any bytes left inside the sequence after the three required components are kept whole
          // as extension components. If none are left, extElem1 stays null.
          if (!_ctxt.Expired()) {
          extElem1 = new Asn1OpenExt();
          while (!_ctxt.Expired()) {
               extElem1.DecodeEventComponent(buffer);
          }
          }
          else extElem1 = null;
          // An indefinite-length outer sequence is closed by an end-of-contents tag, which must be
          // consumed here.
          if (explicitTagging && expTaglen == -9999)
                MatchTag(buffer, Asn1Tag.EOC);
    }

    /// <summary>
    /// Components are written in reverse order: extension, then signalGroupID, nodeZ and nodeXY.
    /// Each tag and length is emitted after its content, so the buffer fills back to front.
    /// Changing this order would change the order of fields on the wire. The method returns the
    /// total byte count, including the outer header when explicitTagging is set.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int totalLen = 0;
        int encodeLen;
        if (extElem1 != null) {
            buffer.Context.EventDispatcher.StartElement("extElem1", -1);
            encodeLen = extElem1.Encode(buffer, false);
          totalLen += encodeLen;
            buffer.Context.EventDispatcher.EndElement("extElem1", -1);
        }
        buffer.Context.EventDispatcher.StartElement("signalGroupID", -1);
        encodeLen = signalGroupID.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x00 << 6, 2, encodeLen);
      totalLen += encodeLen;
        buffer.Context.EventDispatcher.EndElement("signalGroupID", -1);
        buffer.Context.EventDispatcher.StartElement("nodeZ", -1);
        encodeLen = nodeZ.Encode(buffer, false);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x00 << 6, 1, encodeLen);
      totalLen += encodeLen;
        buffer.Context.EventDispatcher.EndElement("nodeZ", -1);
        buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
        // nodeXY is encoded with its own tag (true) and then wrapped in constructed [0], which
        // matches the explicit decode above.
        encodeLen = nodeXY.Encode(buffer, true);
      totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 0, encodeLen);
      totalLen += encodeLen;
        buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
        if (explicitTagging) {
            totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
        }
        return totalLen;
    }

    /// <summary>
    /// Accepts members in any order. Repeating a known name throws a duplicate error. Unknown names
    /// go into extElem1 through DecodeExtension. Required members are checked only after the
    /// closing brace, so an empty object "{}" throws for nodeXY.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        bool[] components_present = new bool[   3];
        Init();
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}')) {
            String component_name;
            do {
               component_name = buffer.ReadString();
               buffer.ReadCharacter(':');
               if (component_name.Equals("nodeXY")) {
               if (components_present[0])
                  throw new Asn1SetDuplicateException("nodeXY");
               components_present[0] = true;
               nodeXY = new NodeOffsetPointXY();
               nodeXY.Decode(buffer);
               }
               else if (component_name.Equals("nodeZ")) {
               if (components_present[1])
                  throw new Asn1SetDuplicateException("nodeZ");
               components_present[1] = true;
               nodeZ = new DeltaAltitude();
               nodeZ.Decode(buffer);
               }
               else if (component_name.Equals("signalGroupID")) {
               if (components_present[2])
                  throw new Asn1SetDuplicateException("signalGroupID");
               components_present[2] = true;
               signalGroupID = new SignalGroupID();
               signalGroupID.Decode(buffer);
               }
               else {
                  if (extElem1 == null) {
                       extElem1 = new Asn1OpenExt();
                  }
                  extElem1.DecodeExtension(buffer, component_name);
               }
                // A comma means another member follows. Anything else ends the loop, and the
                // closing brace must come next.
                if (buffer.NextCharacterIs(',')) {
                    buffer.ReadCharacter(',');
                }
                else {
                    break;
                }
            } while (true);
        }
        buffer.ReadCharacter('}');
        if (nodeXY == null)
            throw new Asn1MissingRequiredException("nodeXY");
        if (nodeZ == null)
            throw new Asn1MissingRequiredException("nodeZ");
        if (signalGroupID == null)
            throw new Asn1MissingRequiredException("signalGroupID");
    }

    /// <summary>
    /// Writes a JSON object in which the characters 0x7b, 0x22, 0x3a, 0x2c and 0x7d are '{', '"',
    /// ':', ',' and '}'. The comma is written before every member after the first. A missing
    /// required field throws after the earlier members are already in the stream.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write((char)0x7b);
        outstream.IncrLevel();
        outstream.Indent();
        if (nodeXY == null)
            throw new Asn1MissingRequiredException("nodeXY");
        outstream.Write((char)0x22);
        outstream.Write("nodeXY");
        outstream.Write((char)0x22);
        outstream.Write((char)0x3a);
        nodeXY.Encode(outstream);
        if (nodeZ == null)
            throw new Asn1MissingRequiredException("nodeZ");
        outstream.Write((char)0x2c);
        outstream.Indent();
        outstream.Write((char)0x22);
        outstream.Write("nodeZ");
        outstream.Write((char)0x22);
        outstream.Write((char)0x3a);
        nodeZ.Encode(outstream);
        if (signalGroupID == null)
            throw new Asn1MissingRequiredException("signalGroupID");
        outstream.Write((char)0x2c);
        outstream.Indent();
        outstream.Write((char)0x22);
        outstream.Write("signalGroupID");
        outstream.Write((char)0x22);
        outstream.Write((char)0x3a);
        signalGroupID.Encode(outstream);
        // Extension members are written after a comma and a fresh indent. The Encode call is given
        // false.
        if (extElem1 != null) {
           outstream.Write((char)0x2c);
           outstream.Indent();
           extElem1.Encode(outstream, false);
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write((char)0x7d);
    }


    /// <summary>
    /// The leading bit tells whether extension content follows. No component is optional, so the
    /// root has no presence bitmap and is read in a fixed order.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        bool extbit = buffer.DecodeBit("extbit");
        Init();
        buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
        nodeXY = new NodeOffsetPointXY();
        nodeXY.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
        buffer.Context.EventDispatcher.StartElement("nodeZ", -1);
        nodeZ = new DeltaAltitude();
        nodeZ.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("nodeZ", -1);
        buffer.Context.EventDispatcher.StartElement("signalGroupID", -1);
        signalGroupID = new SignalGroupID();
        signalGroupID.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("signalGroupID", -1);

        // The extension part is a small length n, then n presence bits, then one open-type value
        // for each bit that is set. For example, n=3 with bits 1,0,1 decodes slots 0 and 2 and
        // stores null in slot 1, so the slot positions are kept.
        if (extbit) { // extension specified
            int len = buffer.DecodeSmallLength();
            int optionBit = 0;
            int startPos = buffer.BitOffset;
            bool[] extbits = new bool[len];
            while (optionBit < len) { extbits[optionBit++] = buffer.DecodeBit("unknown"); }
            optionBit = 0;
            // optionBit is 0 here, so extElem1 is created only when the extension length is
            // greater than zero.
            if (optionBit < len) {
            extElem1= new Asn1OpenExt();
            int eventIndex = 0;
            while (optionBit < len) {
                if (extbits[optionBit]) {
                    buffer.Context.EventDispatcher.StartElement("...", -1);
                    extElem1.DecodeOpenType(buffer, true, eventIndex++);
                    buffer.Context.EventDispatcher.EndElement("...", -1);
                }
                else extElem1.SetOpenType(null, eventIndex++);
                optionBit++;
            }
            }
            // Realigns to a byte boundary after the extension content.
            buffer.ByteAlign();
        }
    }

    /// <summary>
    /// The extension bit is set only when extElem1 exists and holds at least one entry, so an empty
    /// extElem1 encodes the same as null.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        bool _val = extElem1 != null;
        if (_val && extElem1.mValue.Count == 0)
           _val = false;
        buffer.EncodeBit(_val, "extbit");
        if (nodeXY != null) {
            buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
            nodeXY.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
        }
        else
            throw new Asn1MissingRequiredException("nodeXY");
        if (nodeZ != null) {
            buffer.Context.EventDispatcher.StartElement("nodeZ", -1);
            nodeZ.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("nodeZ", -1);
        }
        else
            throw new Asn1MissingRequiredException("nodeZ");
        if (signalGroupID != null) {
            buffer.Context.EventDispatcher.StartElement("signalGroupID", -1);
            signalGroupID.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("signalGroupID", -1);
        }
        else
            throw new Asn1MissingRequiredException("signalGroupID");
        // Writes the entry count, then the presence bits, then the open-type values, the same
        // layout the PER Decode expects.
        if (_val) { // if extension is present
            int count = 0;
            if (extElem1 != null) count += extElem1.mValue.Count;

            buffer.EncodeSmallLength(count);
            if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
                extElem1.EncodeExtBits(buffer);
            }
            if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
                extElem1.Encode(buffer);
            }
        }
    }

    /// <summary>
    /// Moves to the document's first node, requires a start tag there, and decodes it as a
    /// standalone element rather than as a group.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement())
           throw new Asn1Exception("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// When asGroup is false, the reader sits on this type's own start tag: it is stepped past here
    /// and the end tag is consumed at the end. When asGroup is true, the reader is already on the
    /// first child, and no enclosing tags are read. Children must appear as nodeXY, nodeZ,
    /// signalGroupID in that order, and a self-closing element throws for nodeXY.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        Init();
        if (!asGroup && reader.IsEmptyElement) {
           throw new Asn1MissingRequiredException("nodeXY");
        }
        string componentName = null;
        if (!asGroup) {
           reader.Read();
           reader.MoveToContent();
           if (reader.NodeType != System.Xml.XmlNodeType.Element &&
               reader.NodeType != System.Xml.XmlNodeType.EndElement)
               throw new System.Xml.XmlException("tag expected");
        }
        // Only the expected name is accepted at each step. A different element throws
        // unexpected-element, and an end tag here means the component is missing.
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
          componentName = reader.LocalName;
        if (componentName.Equals("nodeXY")) {
        nodeXY = new NodeOffsetPointXY();
        (nodeXY).Decode(reader, false);
       reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
    		reader.NodeType != System.Xml.XmlNodeType.EndElement)
    		throw new System.Xml.XmlException("tag expected");
        }
        else {
          throw new Asn1XmlUnexpElemExc(componentName);
        }
        }
        else throw new Asn1MissingRequiredException("nodeXY");
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
          componentName = reader.LocalName;
        if (componentName.Equals("nodeZ")) {
        nodeZ = new DeltaAltitude();
        (nodeZ).Decode(reader, false);
       reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
    		reader.NodeType != System.Xml.XmlNodeType.EndElement)
    		throw new System.Xml.XmlException("tag expected");
        }
        else {
          throw new Asn1XmlUnexpElemExc(componentName);
        }
        }
        else throw new Asn1MissingRequiredException("nodeZ");
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
          componentName = reader.LocalName;
        if (componentName.Equals("signalGroupID")) {
        signalGroupID = new SignalGroupID();
        (signalGroupID).Decode(reader, false);
       reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
    		reader.NodeType != System.Xml.XmlNodeType.EndElement)
    		throw new System.Xml.XmlException("tag expected");
        }
        else {
          throw new Asn1XmlUnexpElemExc(componentName);
        }
        }
        else throw new Asn1MissingRequiredException("signalGroupID");
        // Every element still left is captured whole as raw character data and stored in extElem1.
        // Each gets the next slot index, starting at 0.
        int eventIndex = 0;
          while (reader.NodeType == System.Xml.XmlNodeType.Element) {
             Asn1OpenType nodeVal = new Asn1OpenType();
             nodeVal.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false),
                                                            3);
             reader.MoveToContent();
             if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                 reader.NodeType != System.Xml.XmlNodeType.EndElement)
                 throw new System.Xml.XmlException("tag expected");
             if (extElem1 == null) {
                   extElem1 = new Asn1OpenExt();
             }
             extElem1.SetOpenType(nodeVal, eventIndex++);
          }
          // A non-group decode must now be at the end tag, which it consumes. A leftover element
          // at this point throws.
          if (!asGroup) {
           if (reader.NodeType == System.Xml.XmlNodeType.Element) {
              throw new Asn1XmlUnexpElemExc(reader.LocalName);
           }
           else reader.Read();
          }
    }

    /// <summary>
    /// Uses the type name as the element name when none is given. Children are written in
    /// declaration order, one indentation level deeper.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if (elemName == null)
             elemName = "SignalHeadLocation";
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
        nodeXY.Encode(buffer, "nodeXY");
        buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
        buffer.Context.EventDispatcher.StartElement("nodeZ", -1);
        nodeZ.Encode(buffer, "nodeZ");
        buffer.Context.EventDispatcher.EndElement("nodeZ", -1);
        buffer.Context.EventDispatcher.StartElement("signalGroupID", -1);
        signalGroupID.Encode(buffer, "signalGroupID");
        buffer.Context.EventDispatcher.EndElement("signalGroupID", -1);
        // Extension content is written after the required children, inside the same element.
        if (extElem1 != null) {
           extElem1.Encode(buffer);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Prints a brace-delimited block and skips null fields. Children are printed at _level+1.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
        Indent(_out,_level);
        _out.WriteLine(_varName + " {");
        if (nodeXY != null)
           nodeXY.Print(_out, "nodeXY", _level + 1);
        if (nodeZ != null)
           nodeZ.Print(_out, "nodeZ", _level + 1);
        if (signalGroupID != null)
           signalGroupID.Print(_out, "signalGroupID", _level + 1);
        if (extElem1 != null) {
           // A non-empty type name is added in parentheses, for example "extElem1 (Name)". If the
           // name is empty or null, only the field name is printed.
           string asnTypeName = extElem1.AsnTypeName;
           if ((asnTypeName != null) && (!asnTypeName.Equals("")))
              asnTypeName = " (" + asnTypeName + ")";
           else asnTypeName = "";
           extElem1.Print(_out, "extElem1" + asnTypeName, _level + 1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }

}
}
