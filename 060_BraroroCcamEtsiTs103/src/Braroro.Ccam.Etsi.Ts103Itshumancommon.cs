/*
 * Holds a three-member ASN.1 sequence (poiType, timeStamp, relayCapable) and converts it to and
 * from JSON, PER and XER, and prints it as indented text. Each decoder first calls Init to clear
 * all fields and then fills them from the input. The JSON and PER encoders throw a
 * missing-required exception when a field is null. In PER and XER the members are read and written
 * in the fixed order poiType, timeStamp, relayCapable, while JSON accepts them in any order. The
 * static constructor passes the runtime key and licence location from _PAM_PDU_DescriptionsValues
 * to the runtime once, before the type is first used.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace  Braroro.Ccam.Etsi.Ts103  {
  /// <summary>
  /// All three members are required, and generic runtime code reaches them through positions 0 to 2
  /// via GetElementCount, GetElementValue and GetElementName.
  /// </summary>
  public class ItsPOIHeader  : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
    public POIType poiType;
    public TimestampIts timeStamp;
    public Com.Garlabex.Asn1.Runtime.Asn1Boolean relayCapable;

    public String AsnTypeName { 
      get { return "ItsPOIHeader"; }
    }

    /// <summary>
    /// Runs once per application domain, before the first instance is created or a static member is
    /// used, so the runtime settings are in place before any encode or decode call.
    /// </summary>
    static ItsPOIHeader() { 
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
    }

    /// <summary>
    /// Leaves every field null, so all three must be assigned before any encoder that checks for
    /// missing fields is called.
    /// </summary>
    public ItsPOIHeader() {
      Init();
    }

    public ItsPOIHeader(POIType poiType_, TimestampIts timeStamp_, Com.Garlabex.Asn1.Runtime.Asn1Boolean relayCapable_) {
      poiType = poiType_;
      timeStamp = timeStamp_;
      relayCapable = relayCapable_;
    }

    /// <summary>
    /// Wraps plain values in the runtime types; for example (5, 1000, true) builds POIType(5),
    /// TimestampIts(1000) and Asn1Boolean(true).
    /// </summary>
    public ItsPOIHeader(long poiType_, long timeStamp_, bool relayCapable_) {
      poiType = new POIType(poiType_);
      timeStamp = new TimestampIts(timeStamp_);
      relayCapable = new Com.Garlabex.Asn1.Runtime.Asn1Boolean(relayCapable_);
    }

    /// <summary>
    /// Decoders call this first so that a reused object keeps no earlier values, and so that a null
    /// field afterwards means the member was not found.
    /// </summary>
    public void Init() {
      poiType = null;
      timeStamp = null;
      relayCapable = null;
    }

    public override int GetElementCount() { 
      return 3;
    }

    /// <summary>
    /// Positions must match those in GetElementName; any index outside 0 to 2 returns null instead
    /// of throwing.
    /// </summary>
    public override Object GetElementValue(int index) {
      switch (index) {
      case 0: return poiType;
      case 1: return timeStamp;
      case 2: return relayCapable;
      default: return null;
      }
    }

    public override String GetElementName(int index) {
      switch (index) {
      case 0: return "poiType";
      case 1: return "timeStamp";
      case 2: return "relayCapable";
      default: return null;
      }
    }

    /* JSON DECODER */
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) { 
      Init();
      // Records which members have been seen, because JSON object members may come in any order
      // and a repeated name must be rejected.
      bool[] _asn1DecSeqElementCount = new bool[3];

      buffer.ReadCharacter('{');
      // An empty object "{}" skips the loop, and the required-field checks below then fail on
      // poiType.
      if (buffer.NextCharacterIsNot('}')) {
        for (;;) {
          // A member name that is not one of the three raises an exception; unknown members are
          // not skipped.
          String _asn1ElemTag = buffer.ReadString();
          buffer.ReadCharacter(':');

          if (_asn1ElemTag.Equals("poiType")) {
            if ( _asn1DecSeqElementCount[0] ) {
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("poiType"); }
            _asn1DecSeqElementCount[0] = true;
            poiType = new POIType();
            poiType.Decode(buffer);
          } else if (_asn1ElemTag.Equals("timeStamp")) {
            if ( _asn1DecSeqElementCount[1] ) {
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("timeStamp"); }
            _asn1DecSeqElementCount[1] = true;
            timeStamp = new TimestampIts();
            timeStamp.Decode(buffer);
          } else if (_asn1ElemTag.Equals("relayCapable")) {
            if ( _asn1DecSeqElementCount[2] ) {
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("relayCapable"); }
            _asn1DecSeqElementCount[2] = true;
            relayCapable = new Com.Garlabex.Asn1.Runtime.Asn1Boolean();
            relayCapable.Decode(buffer);
          } else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected elem: " + _asn1ElemTag);
          }

          // The loop ends at the first member not followed by a comma, so
          // {"poiType":1,"timeStamp":2,"relayCapable":true} runs three passes and then reads the
          // closing brace.
          if (!buffer.NextCharacterIs(',')) break;
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter('}');
      // Checked in declaration order, so when several members are missing only the first (poiType)
      // is reported.
      if (poiType == null) { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("poiType");
      }
      if (timeStamp == null) { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("timeStamp");
      }
      if (relayCapable == null) { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relayCapable");
      }
    }
    /// <summary>
    /// Writes the members in a fixed order with a comma only before the second and third. A null
    /// field is only found when its turn comes, so earlier members may already be written to the
    /// stream when the exception is thrown.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) { 
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();

      if (poiType == null) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("poiType");
      }
      outstream.Write('"');
      outstream.Write("poiType");
      
      outstream.Write("\":");
      poiType.Encode(outstream);

      if (timeStamp == null) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("timeStamp");
      }
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("timeStamp");
      
      outstream.Write("\":");
      timeStamp.Encode(outstream);

      if (relayCapable == null) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relayCapable");
      }
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("relayCapable");
      
      outstream.Write("\":");
      relayCapable.Encode(outstream);
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }

    /* PER */
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
     // PER carries no member names or presence bits here, so the fields are read strictly in the
     // order Encode writes them; changing that order in only one of the two methods breaks
     // interchange.
     Init();

  // Start and end events wrap each member so that listeners on the context can follow the decode
  // element by element.
  buffer.Context.EventDispatcher.StartElement("poiType", -1);
  poiType = new POIType();
  poiType.Decode(buffer);
  buffer.Context.EventDispatcher.EndElement("poiType", -1);
  buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
  timeStamp = new TimestampIts();
  timeStamp.Decode(buffer);
  buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
  buffer.Context.EventDispatcher.StartElement("relayCapable", -1);
  relayCapable = new Com.Garlabex.Asn1.Runtime.Asn1Boolean();
  relayCapable.Decode(buffer);
  buffer.Context.EventDispatcher.EndElement("relayCapable", -1);
  }

    /// <summary>
    /// Same member order as the PER decoder, and the same events around each member.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {

      if (poiType != null) {
        buffer.Context.EventDispatcher.StartElement("poiType", -1);
        poiType.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("poiType", -1);
      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("poiType");
      }
      if (timeStamp != null) {
        buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
        timeStamp.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("timeStamp");
      }

      if (relayCapable != null) {
        buffer.Context.EventDispatcher.StartElement("relayCapable", -1);
        relayCapable.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("relayCapable", -1);
      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relayCapable");
      }
    }

    /* XER DECODER */
    public void DecodeDocument(XmlReader reader) {
      // Moves to the first node, which must be a start tag, then decodes it as a full element
      // rather than as a group.
      reader.Read();
      if( !reader.IsStartElement() ) throw new Asn1Exception("start tag expected");
      Decode(reader, false); 
    }

    /// <summary>
    /// With asGroup false, the reader is on the wrapper element: the method steps inside and
    /// finally consumes its end tag. With asGroup true, the reader is already at the first child
    /// and the enclosing end tag is left to the caller.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
      Init();
      // An empty wrapper element cannot hold required children, so it is reported as missing its
      // first member.
      if (!asGroup && reader.IsEmptyElement) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("poiType");
      }


        String _asn1ElemName = null;

        if (!asGroup) {
          reader.Read();
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
        }

        // Each member must be the next element, by exact local name; any other name throws, and
        // reaching the end tag early reports that member as missing.
        if (reader.NodeType == XmlNodeType.Element) {
          _asn1ElemName = reader.LocalName;
  if ( _asn1ElemName.Equals("poiType") ) {
          poiType = new POIType();
          poiType.Decode(reader, false);

          // Leaves the reader on the next start or end tag, which is the position the following
          // member check expects.
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
          }
  else {
    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(_asn1ElemName);
  }


        } else {
          throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("poiType");
        }
        if (reader.NodeType == XmlNodeType.Element) {
          _asn1ElemName = reader.LocalName;
  if ( _asn1ElemName.Equals("timeStamp") ) {
          timeStamp = new TimestampIts();
          timeStamp.Decode(reader, false);

          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
          }
  else {
    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(_asn1ElemName);
  }


        } else {
          throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("timeStamp");
        }
        if (reader.NodeType == XmlNodeType.Element) {
          _asn1ElemName = reader.LocalName;
  if ( _asn1ElemName.Equals("relayCapable") ) {
          // An XER boolean is an element named true or false inside the member, as in
          // <relayCapable><true/></relayCapable>. The child's name is captured, the child must
          // have no content, and the outer end tag must follow directly. Only after that is the
          // captured name converted by DecodeXER.
          relayCapable = new Com.Garlabex.Asn1.Runtime.Asn1Boolean();
          if (reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
          reader.Read();
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
          if ( reader.NodeType != XmlNodeType.Element ) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
          String _asn1TypeTag = reader.LocalName;
          if (!reader.IsEmptyElement) {
            reader.Read();
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
            if ( reader.NodeType != XmlNodeType.EndElement ) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
          }
          reader.Read();
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
          if ( reader.NodeType != XmlNodeType.EndElement ) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");
          reader.Read();
          relayCapable.DecodeXER(_asn1TypeTag, null);

          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
          }
  else {
    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(_asn1ElemName);
  }


        } else {
          throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relayCapable");
        }




      // Any element after the third member is rejected; otherwise this reads past the wrapper's
      // end tag.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    }

    /* XER ENCODER */
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) { 
      // A null name means top-level use, so the type name serves as the element name.
      if (elemName == null) elemName = "ItsPOIHeader";
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();


      buffer.Context.EventDispatcher.StartElement("poiType", -1);
      poiType.Encode(buffer, "poiType");
      buffer.Context.EventDispatcher.EndElement("poiType", -1);
      buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
      timeStamp.Encode(buffer, "timeStamp");
      buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
      buffer.Context.EventDispatcher.StartElement("relayCapable", -1);
      relayCapable.Encode(buffer, "relayCapable");
      buffer.Context.EventDispatcher.EndElement("relayCapable", -1);
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }
    /// <summary>
    /// Fields that are null are skipped rather than causing an error, so a partly filled object can
    /// still be printed; each member is printed one level deeper than the braces.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level)
    {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");
      if (poiType != null) {
        poiType.Print(_out,"poiType", _level + 1);
      }
      if (timeStamp != null) {
        timeStamp.Print(_out,"timeStamp", _level + 1);
      }
      if (relayCapable != null) {
        relayCapable.Print(_out,"relayCapable", _level + 1);
      }
      Indent(_out, _level);
      _out.WriteLine("}");
    }
  } /* EOF ItsPOIHeader */

} /* EOF Braroro.Ccam.Etsi.Ts103 */
