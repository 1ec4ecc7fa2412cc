/*
 * Holds one ASN.1 SEQUENCE value with three required components (msgCnt, rev, msgs), four optional
 * ones and an extension slot, and converts it to and from JSON, PER and XML, plus an indented text
 * dump. Each decoder first calls Init so nothing from an earlier decode survives, then fills the
 * fields and raises Asn1MissingRequiredException when a required component is absent. Encoders
 * walk the components in declaration order and skip optional fields that are null. Components the
 * decoders do not recognise are kept in extElem1 so they can be written out again.
 * GetElementCount, GetElementValue and GetElementName expose the components by index to generic
 * runtime code.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {

/// <summary>
/// All components are public fields that callers set directly; null in an optional field means the
/// component is absent.
/// </summary>
public class RTCMcorrections : Asn1Seq, Asn1XerDecodeMethod
{
  /// <summary>
  /// Runs once, before the class is first used, and hands the values held in _DSRCValues to the
  /// static setters on Asn1Type.
  /// </summary>
  static RTCMcorrections ()
  {
    Asn1Type._SetKey2 (_DSRCValues._rtkey);
    Asn1Type._SetLicLocation (_DSRCValues._licLocation);
  }

  /// <summary>
  /// Leaves every field null, so the value cannot be encoded until msgCnt, rev and msgs are
  /// assigned.
  /// </summary>
  public RTCMcorrections ()
  {
    Init ();
  }

  /// <summary>
  /// Stores the references exactly as passed and checks none of them; a null required argument is
  /// only reported when the value is encoded.
  /// </summary>
  public RTCMcorrections
  (
    MsgCount msgCnt_,
    RTCM_Revision rev_,
    MinuteOfTheYear timeStamp_,
    FullPositionVector anchorPoint_,
    RTCMheader rtcmHeader_,
    RTCMmessageList msgs_,
    RTCMcorrections_regional regional_
  )
  {
    msgCnt 	= msgCnt_;
    rev 	= rev_;
    timeStamp 	= timeStamp_;
    anchorPoint 	= anchorPoint_;
    rtcmHeader 	= rtcmHeader_;
    msgs 	= msgs_;
    regional 	= regional_;
  }

  /// <summary>
  /// Sets only the three required components; the optional fields and extElem1 keep their default
  /// of null.
  /// </summary>
  public RTCMcorrections
  (
    MsgCount msgCnt_,
    RTCM_Revision rev_,
    RTCMmessageList msgs_
  )
  {
    msgCnt 	= msgCnt_;
    rev 	= rev_;
    msgs 	= msgs_;
  }

  /// <summary>
  /// Wraps the raw numbers in MsgCount and MinuteOfTheYear, so with this overload timeStamp is
  /// never null and is always encoded.
  /// </summary>
  public RTCMcorrections 
  (
    long msgCnt_,
    RTCM_Revision rev_,
    long timeStamp_,
    FullPositionVector anchorPoint_,
    RTCMheader rtcmHeader_,
    RTCMmessageList msgs_,
    RTCMcorrections_regional regional_
  )
  {
    msgCnt 	= new MsgCount (msgCnt_);
    rev 	= rev_;
    timeStamp 	= new MinuteOfTheYear (timeStamp_);
    anchorPoint 	= anchorPoint_;
    rtcmHeader 	= rtcmHeader_;
    msgs 	= msgs_;
    regional 	= regional_;
  }

  /// <summary>
  /// Wraps msgCnt_ in a MsgCount; the optional components and extElem1 stay null.
  /// </summary>
  public RTCMcorrections 
  (
    long msgCnt_,
    RTCM_Revision rev_,
    RTCMmessageList msgs_
  )
  {
    msgCnt 	= new MsgCount (msgCnt_);
    rev 	= rev_;
    msgs 	= msgs_;
  }

  /// <summary>
  /// Clears all eight fields, extElem1 included; every Decode overload calls this first so a reused
  /// instance starts empty.
  /// </summary>
  public void Init ()
  {
    msgCnt = null;
    rev = null;
    timeStamp = null;
    anchorPoint = null;
    rtcmHeader = null;
    msgs = null;
    regional = null;
    extElem1 = null;
  }

  /// <summary>
  /// Seven named components plus the extension slot at index 7, matching the indices used by
  /// GetElementValue and GetElementName.
  /// </summary>
  public override int GetElementCount ()
  {
    return 8;
  }

  /// <summary>
  /// Index order follows the declaration order of the fields. An out-of-range index returns null
  /// instead of throwing, so callers cannot tell it apart from an absent optional component.
  /// </summary>
  public override object GetElementValue (int index)
  {
    switch (index) {

    case 0 :
      return msgCnt;

    case 1 :
      return rev;

    case 2 :
      return timeStamp;

    case 3 :
      return anchorPoint;

    case 4 :
      return rtcmHeader;

    case 5 :
      return msgs;

    case 6 :
      return regional;

    case 7 :
      return extElem1;

    default:
      return null;
    }
  }

  /// <summary>
  /// Index 7 is the extension slot, which has no component name, so it returns null just like an
  /// out-of-range index.
  /// </summary>
  public override String GetElementName (int index)
  {
    switch (index) {

    case 0 :
      return "msgCnt";

    case 1 :
      return "rev";

    case 2 :
      return "timeStamp";

    case 3 :
      return "anchorPoint";

    case 4 :
      return "rtcmHeader";

    case 5 :
      return "msgs";

    case 6 :
      return "regional";

    case 7 :
      return null;

    default:
      return null;
    }
  }

  /// <summary>
  /// Accepts members in any order. A flag per named component rejects duplicates, unknown names are
  /// handed to the extension slot, and the three required components are checked only after the
  /// closing brace.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    Init ();

    // One flag per named component, indexed 0 to 6 in declaration order; extension members get no
    // flag.
    bool[] bitArray = new bool[7];

    buffer.ReadCharacter ('{');

    // For an empty object "{}" the loop is skipped, and the required check below then fails on
    // msgCnt.
    if (buffer.NextCharacterIsNot ('}')) {
      do {
        String name = buffer.ReadString ();
        buffer.ReadCharacter (':');
        if (name.Equals ("msgCnt")) {
          if (bitArray[0]) {
            throw new Asn1SetDuplicateException ("msgCnt");
          }
          bitArray[0] = true;
          msgCnt = new MsgCount ();
          msgCnt.Decode (buffer);
        }
        else if (name.Equals ("rev")) {
          if (bitArray[1]) {
            throw new Asn1SetDuplicateException ("rev");
          }
          bitArray[1] = true;
          // rev arrives as a JSON string; ParseJSONValue maps it to a number and ValueOf maps that
          // number to an enum instance.
          int n = RTCM_Revision.ParseJSONValue (buffer.ReadString ());
          rev = RTCM_Revision.ValueOf (n);
        }
        else if (name.Equals ("timeStamp")) {
          if (bitArray[2]) {
            throw new Asn1SetDuplicateException ("timeStamp");
          }
          bitArray[2] = true;
          // An optional member may be given as JSON null: ReadNull consumes it and the field stays
          // null from Init, exactly as if the member were absent. Its flag is still set, so a
          // second timeStamp member still throws.
          if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
          } else {
            timeStamp = new MinuteOfTheYear ();
            timeStamp.Decode (buffer);
          }
        }
        else if (name.Equals ("anchorPoint")) {
          if (bitArray[3]) {
            throw new Asn1SetDuplicateException ("anchorPoint");
          }
          bitArray[3] = true;
          if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
          } else {
            anchorPoint = new FullPositionVector ();
            anchorPoint.Decode (buffer);
          }
        }
        else if (name.Equals ("rtcmHeader")) {
          if (bitArray[4]) {
            throw new Asn1SetDuplicateException ("rtcmHeader");
          }
          bitArray[4] = true;
          if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
          } else {
            rtcmHeader = new RTCMheader ();
            rtcmHeader.Decode (buffer);
          }
        }
        else if (name.Equals ("msgs")) {
          if (bitArray[5]) {
            throw new Asn1SetDuplicateException ("msgs");
          }
          bitArray[5] = true;
          msgs = new RTCMmessageList ();
          msgs.Decode (buffer);
        }
        else if (name.Equals ("regional")) {
          if (bitArray[6]) {
            throw new Asn1SetDuplicateException ("regional");
          }
          bitArray[6] = true;
          if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
          } else {
            regional = new RTCMcorrections_regional ();
            regional.Decode (buffer);
          }
        }
        else {
          // The extension holder is created on the first unknown name, and every later unknown
          // name goes into the same object.
          if (extElem1 == null) {
            extElem1 = new Asn1OpenExt ();
          }
          extElem1.DecodeExtension (buffer, name);
        }
        // A comma means another member follows; any other character ends the loop, and the brace
        // check below then requires '}'.
        if (buffer.NextCharacterIs (',')) {
          buffer.ReadCharacter (',');
        } else {
          break;
        }
      } while (true);
    }

    buffer.ReadCharacter ('}');

    // Checked in the order msgCnt, rev, msgs, so the exception names the first missing one.
    if (msgCnt == null) {
      throw new Asn1MissingRequiredException ("msgCnt");
    }
    if (rev == null) {
      throw new Asn1MissingRequiredException ("rev");
    }
    if (msgs == null) {
      throw new Asn1MissingRequiredException ("msgs");
    }
  }

  /// <summary>
  /// Writes the members in declaration order. msgCnt is always written first, so every later member
  /// is preceded by a comma and no trailing comma is ever produced.
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream)
  {
    outstream.Write ('{');
    outstream.IncrLevel ();


    outstream.Indent ();

    // This check runs after '{' has already been written, so a failure leaves a partial object in
    // the stream.
    if (msgCnt == null) {
      throw new Asn1MissingRequiredException ("msgCnt");
    }
    outstream.Write ('"');
    outstream.Write ("msgCnt");
    outstream.Write ("\":");
    msgCnt.Encode (outstream);

    if (rev == null) {
      throw new Asn1MissingRequiredException ("rev");
    }
    outstream.Write (',');

    outstream.Indent ();

    outstream.Write ('"');
    outstream.Write ("rev");
    outstream.Write ("\":");
    rev.Encode (outstream);

    if (timeStamp != null) {
      outstream.Write (',');

      outstream.Indent ();

      outstream.Write ('"');
      outstream.Write ("timeStamp");
      outstream.Write ("\":");
      timeStamp.Encode (outstream);
    }

    if (anchorPoint != null) {
      outstream.Write (',');

      outstream.Indent ();

      outstream.Write ('"');
      outstream.Write ("anchorPoint");
      outstream.Write ("\":");
      anchorPoint.Encode (outstream);
    }

    if (rtcmHeader != null) {
      outstream.Write (',');

      outstream.Indent ();

      outstream.Write ('"');
      outstream.Write ("rtcmHeader");
      outstream.Write ("\":");
      rtcmHeader.Encode (outstream);
    }

    if (msgs == null) {
      throw new Asn1MissingRequiredException ("msgs");
    }
    outstream.Write (',');

    outstream.Indent ();

    outstream.Write ('"');
    outstream.Write ("msgs");
    outstream.Write ("\":");
    msgs.Encode (outstream);

    if (regional != null) {
      outstream.Write (',');

      outstream.Indent ();

      outstream.Write ('"');
      outstream.Write ("regional");
      outstream.Write ("\":");
      regional.Encode (outstream);
    }

    // The extension writes its own member names, so no key is written here.
    if (extElem1 != null) {
      outstream.Write (',');

      outstream.Indent ();

      extElem1.Encode (outstream, false);
    }

    // The level is lowered before the last Indent so that the closing brace lines up with the
    // level of the opening one.
    outstream.DecrLevel ();

    outstream.Indent ();

    outstream.Write ('}');
  }

  /// <summary>
  /// Reads the preamble bits in this order: extension bit, then presence bits for timeStamp,
  /// anchorPoint, rtcmHeader and regional. This order must match Encode exactly. The root
  /// components follow in declaration order, and each one is wrapped in StartElement/EndElement
  /// events for the context's dispatcher.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    Init ();

    bool extbit = buffer.DecodeBit ("extbit");
    bool timeStampPresent = buffer.DecodeBit ("timeStampPresent");
    bool anchorPointPresent = buffer.DecodeBit ("anchorPointPresent");
    bool rtcmHeaderPresent = buffer.DecodeBit ("rtcmHeaderPresent");
    bool regionalPresent = buffer.DecodeBit ("regionalPresent");

    buffer.Context.EventDispatcher.StartElement ("msgCnt", -1);
    msgCnt = new MsgCount ();
    msgCnt.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement ("msgCnt", -1);

    buffer.Context.EventDispatcher.StartElement ("rev", -1);
    // rev is read as an enum index and then mapped to its instance by ValueOf.
    int _rev_value = RTCM_Revision.DecodeEnumValue (buffer);
    rev = RTCM_Revision.ValueOf (_rev_value);
    buffer.Context.EventDispatcher.EndElement ("rev", -1);

    if (timeStampPresent) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      timeStamp = new MinuteOfTheYear ();
      timeStamp.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    } else {
      timeStamp = null;
    }

    if (anchorPointPresent) {
      buffer.Context.EventDispatcher.StartElement ("anchorPoint", -1);
      anchorPoint = new FullPositionVector ();
      anchorPoint.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("anchorPoint", -1);
    } else {
      anchorPoint = null;
    }

    if (rtcmHeaderPresent) {
      buffer.Context.EventDispatcher.StartElement ("rtcmHeader", -1);
      rtcmHeader = new RTCMheader ();
      rtcmHeader.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("rtcmHeader", -1);
    } else {
      rtcmHeader = null;
    }

    buffer.Context.EventDispatcher.StartElement ("msgs", -1);
    msgs = new RTCMmessageList ();
    msgs.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement ("msgs", -1);

    if (regionalPresent) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      regional = new RTCMcorrections_regional ();
      regional.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    } else {
      regional = null;
    }

    // Extension additions start with a small length n and n presence bits. Each set bit is decoded
    // as an open type; each clear bit stores null, so positions are kept. Example: n=3 with bits
    // 1,0,1 decodes positions 0 and 2 and sets position 1 to null, leaving _optionalexts_ at 3.
    if (extbit) {
      int _i1 = buffer.DecodeSmallLength ();
      int _i2 = 0;

      bool[] _bitmap = new bool[_i1];
      while (_i2 < _i1) {
        _bitmap[_i2++] = buffer.DecodeBit ("unknown");
      }
      // _i2 is reused as the bitmap index, so the following if is true whenever n is greater than
      // zero.
      _i2 = 0;

      if (_i2 < _i1) {
        extElem1 = new Asn1OpenExt ();

        int _optionalexts_ = 0;

        while (_i2 < _i1) {
          if (_bitmap[_i2]) {

            buffer.Context.EventDispatcher.StartElement ("...", -1);

            extElem1.DecodeOpenType (buffer, true, _optionalexts_++);

            buffer.Context.EventDispatcher.EndElement ("...", -1);
          } else {
            extElem1.SetOpenType (null, _optionalexts_++);
          }
          _i2++;
        }
      }

      // Runs only when the extension bit was set.
      buffer.ByteAlign ();
    }
  }

  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // Set only when extElem1 holds at least one entry, so an empty extElem1 is encoded as no
    // extensions at all.
    bool _extbit = (extElem1 != null && extElem1.mValue.Count > 0);

    buffer.EncodeBit (_extbit, "extbit");
    // The presence bits are written ahead of all component values, in the same order Decode reads
    // them.
    buffer.EncodeBit (timeStamp != null, null);
    buffer.EncodeBit (anchorPoint != null, null);
    buffer.EncodeBit (rtcmHeader != null, null);
    buffer.EncodeBit (regional != null, null);

    // The required checks run after the preamble bits are written, so a missing component leaves
    // the buffer partly filled.
    if (msgCnt != null) {
      buffer.Context.EventDispatcher.StartElement ("msgCnt", -1);
      msgCnt.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("msgCnt", -1);
    } else {
      throw new Asn1MissingRequiredException ("msgCnt");
    }

    if (rev != null) {
      buffer.Context.EventDispatcher.StartElement ("rev", -1);
      rev.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("rev", -1);
    } else {
      throw new Asn1MissingRequiredException ("rev");
    }

    if (timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      timeStamp.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    }

    if (anchorPoint != null) {
      buffer.Context.EventDispatcher.StartElement ("anchorPoint", -1);
      anchorPoint.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("anchorPoint", -1);
    }

    if (rtcmHeader != null) {
      buffer.Context.EventDispatcher.StartElement ("rtcmHeader", -1);
      rtcmHeader.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("rtcmHeader", -1);
    }

    if (msgs != null) {
      buffer.Context.EventDispatcher.StartElement ("msgs", -1);
      msgs.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("msgs", -1);
    } else {
      throw new Asn1MissingRequiredException ("msgs");
    }

    if (regional != null) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      regional.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    }

    // Writes the entry count as a small length, then one presence bit per entry through
    // EncodeExtBits, then the entry values. This is the layout that Decode reads back in its
    // extension branch.
    if (_extbit) {
      int _bits1 = 0;

      if (extElem1 != null) {
        _bits1 += extElem1.mValue.Count;
      }

      buffer.EncodeSmallLength (_bits1);

      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.EncodeExtBits (buffer);
      }

      if (extElem1 != null && extElem1.mValue.Count > 0) {
        extElem1.Encode (buffer);
      }
    }
  }

  /// <summary>
  /// Read moves to the first node. IsStartElement also skips non-content nodes such as an XML
  /// declaration, then requires a start tag before decoding the element as a whole.
  /// </summary>
  public void DecodeDocument (XmlReader reader)
  {
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    Decode (reader, false);
  }

  /// <summary>
  /// Expects child elements in a fixed order: msgCnt, rev, the optional timeStamp, anchorPoint and
  /// rtcmHeader, then msgs, the optional regional, and finally any extra elements as extensions.
  /// With asGroup false the reader sits on this type's own start tag and both outer tags are
  /// consumed here. With asGroup true it sits on the first child and the outer end tag is left to
  /// the caller.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup)
  {
    Init ();

    // This condition is the same as !asGroup && IsEmptyElement: an empty element such as
    // <RTCMcorrections/> has no msgCnt.
    if (!(asGroup || !reader.IsEmptyElement)) {
      throw new Asn1MissingRequiredException ("msgCnt");
    }

    String elemName = null;

    if (!asGroup) {
      reader.Read ();
      reader.MoveToContent ();
      if (reader.NodeType != XmlNodeType.Element &&
          reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    }

    // After each MoveToContent the reader must be on an Element or an EndElement; text between
    // children raises XmlException.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals ("msgCnt")) {
        msgCnt = new MsgCount ();
        msgCnt.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (elemName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("msgCnt");
    }

    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;

      // rev is written as an empty child element named after the enum identifier, as in
      // <rev><name/></rev>. The name is read first, the rev end tag is required, and only then is
      // the name mapped through ParseValue and ValueOf.
      if (elemName.Equals ("rev")) {
        if (reader.IsEmptyElement) {
          throw new Asn1Exception ("unexpected empty element");
        }

        reader.Read ();
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType != XmlNodeType.Element) {
          throw new Asn1Exception ("empty element content");
        }

        String value0 = reader.LocalName;

        // The form <name></name> is also accepted, but only if its end tag follows at once; any
        // content inside it throws.
        if  (!reader.IsEmptyElement) {
          reader.Read ();
          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType != XmlNodeType.EndElement) {
            throw new Asn1Exception ("non-empty element content");
          }
        }

        reader.Read ();
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception ("end of element content expected");
        }

        // Moves past </rev>, so the reader is on the next sibling before the enum value is looked
        // up.
        reader.Read ();

        int val0 = RTCM_Revision.ParseValue (value0);
        rev = RTCM_Revision.ValueOf (val0);
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (elemName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("rev");
    }

    // The three optional elements are tried in order. A name that does not match falls through to
    // the next test, so any subset of them can appear as long as the order holds. groupEnded stops
    // the tests once an end tag is reached, because elemName would otherwise still hold the
    // previous element's name.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      bool groupEnded = false;

      if (elemName.Equals ("timeStamp")) {
        timeStamp = new MinuteOfTheYear ();
        timeStamp.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.Element) {
          groupEnded = true;
        } else {
          elemName = reader.LocalName;
        }
      }

      if (!groupEnded && elemName.Equals ("anchorPoint")) {
        anchorPoint = new FullPositionVector ();
        anchorPoint.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.Element) {
          groupEnded = true;
        } else {
          elemName = reader.LocalName;
        }
      }

      if (!groupEnded && elemName.Equals ("rtcmHeader")) {
        rtcmHeader = new RTCMheader ();
        rtcmHeader.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType == XmlNodeType.Element) {
          elemName = reader.LocalName;
        }
      }
    }

    // elemName here comes from the last element looked at above. If none of the optional elements
    // were present, it is the name read at the start of that block.
    if (reader.NodeType == XmlNodeType.Element) {
      if (elemName.Equals ("msgs")) {
        msgs = new RTCMmessageList ();
        msgs.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (elemName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("msgs");
    }

    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;

      if (elemName.Equals ("regional")) {
        regional = new RTCMcorrections_regional ();
        regional.Decode (reader, false);
        reader.MoveToContent ();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType == XmlNodeType.Element) {
          elemName = reader.LocalName;
        }
      }
    }

    // Any further child elements are captured as raw XML text into open types, numbered from 0 in
    // document order, and stored in extElem1.
    int _optionalexts_ = 0;

    while (reader.NodeType == XmlNodeType.Element) {
      Asn1OpenType elem = new Asn1OpenType ();
      elem.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);

      reader.MoveToContent ();
      if (reader.NodeType != XmlNodeType.Element &&
          reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }

      if (extElem1 == null) {
        extElem1 = new Asn1OpenExt ();
      }

      extElem1.SetOpenType (elem, _optionalexts_);
      _optionalexts_++;
    }

    // When decoding a whole element, only its end tag may remain here; Read consumes it so the
    // reader ends up past this element.
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) {
        throw new Asn1XmlUnexpElemExc (reader.LocalName);
      }

      reader.Read ();
    }
  }

  /// <summary>
  /// A null elemName falls back to the type name. The buffer must actually be an Asn1XmlXerEncoder,
  /// because the level and event calls cast to it.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {
    if (elemName == null) {
      elemName = "RTCMcorrections";
    }

    buffer.EncodeStartElement (elemName);

    ((Asn1XmlXerEncoder)buffer).IncrLevel ();

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("msgCnt", -1);
    msgCnt.Encode (buffer, "msgCnt");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("msgCnt", -1);

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("rev", -1);
    rev.Encode (buffer, "rev");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("rev", -1);

    if (timeStamp != null) {
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("timeStamp", -1);
      timeStamp.Encode (buffer, "timeStamp");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("timeStamp", -1);
    }

    if (anchorPoint != null) {
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("anchorPoint", -1);
      anchorPoint.Encode (buffer, "anchorPoint");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("anchorPoint", -1);
    }

    if (rtcmHeader != null) {
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("rtcmHeader", -1);
      rtcmHeader.Encode (buffer, "rtcmHeader");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("rtcmHeader", -1);
    }

    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("msgs", -1);
    msgs.Encode (buffer, "msgs");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("msgs", -1);

    if (regional != null) {
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("regional", -1);
      regional.Encode (buffer, "regional");
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("regional", -1);
    }

    // Extensions are written without a wrapping name; each stored entry supplies its own element.
    if (extElem1 != null) {
      extElem1.Encode (buffer);
    }

    ((Asn1XmlXerEncoder)buffer).DecrLevel ();

    buffer.EncodeEndElement (elemName);
  }

  /// <summary>
  /// Prints each non-null component one level deeper than this value's braces; null components,
  /// required ones included, are skipped silently.
  /// </summary>
  public override void Print (TextWriter _out, String _varName, int _level)
  {
    Indent (_out, _level);
    _out.WriteLine (_varName + " {");

    if (msgCnt != null) {
      msgCnt.Print (_out, "msgCnt", _level + 1);
    }

    if (rev != null) {
      rev.Print (_out, "rev", _level + 1);
    }

    if (timeStamp != null) {
      timeStamp.Print (_out, "timeStamp", _level + 1);
    }

    if (anchorPoint != null) {
      anchorPoint.Print (_out, "anchorPoint", _level + 1);
    }

    if (rtcmHeader != null) {
      rtcmHeader.Print (_out, "rtcmHeader", _level + 1);
    }

    if (msgs != null) {
      msgs.Print (_out, "msgs", _level + 1);
    }

    if (regional != null) {
      regional.Print (_out, "regional", _level + 1);
    }

    // The label gets the type name in parentheses when AsnTypeName is non-empty, for example
    // "extElem1 (X)"; otherwise it is just "extElem1".
    if (extElem1 != null) {
      String name = extElem1.AsnTypeName;
      if (name != null && !name.Equals ("")) {
        name = " (" + name + ")";
      } else {
        name = "";
      }

      extElem1.Print (_out, "extElem1"+name, _level + 1);
    }

    Indent (_out, _level);
    _out.WriteLine ("}");
  }

  /// <summary>
  /// msgCnt, rev and msgs are required by every decoder and by the JSON and PER encoders; the other
  /// components are optional.
  /// </summary>
  public MsgCount msgCnt;
  public RTCM_Revision rev;
  public MinuteOfTheYear timeStamp;
  public FullPositionVector anchorPoint;
  public RTCMheader rtcmHeader;
  public RTCMmessageList msgs;
  public RTCMcorrections_regional regional;
  /// <summary>
  /// Holds extension entries by position; null, or an entry count of zero, means no extensions are
  /// encoded.
  /// </summary>
  public Asn1OpenExt extElem1;

  /// <summary>
  /// Returns the same string that the XER encoder uses as its default element name.
  /// </summary>
  public string AsnTypeName {
    get {
      return "RTCMcorrections";
    }
  }
}

}
