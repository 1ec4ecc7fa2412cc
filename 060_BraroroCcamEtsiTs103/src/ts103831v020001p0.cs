/*
 * Two ASN.1 value types here can each be written and read as JSON, PER bits and XML, and printed
 * as indented text. RequestorDescription_addGrpC is an extensible record with two optional
 * members, fuel and batteryStatus, and a slot that collects any unknown extension members.
 * RequestorDescription_regional holds one to four RegionalExtension items, with that count checked
 * by its JSON and XML code and passed to the buffer for PER. The addGrpC decoders call Init first
 * and then fill only the members they find, so absent members stay null. The encoders write a
 * member only when it is non-null.
 */
using System;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
public partial class RequestorDescription_addGrpC : Asn1Seq, Asn1XerDecodeMethod {
  /// <summary>
  /// A null member is absent: the encoders skip it and PER writes a false presence bit for it.
  /// </summary>
  public FuelType fuel;  // optional
  public BatteryStatus batteryStatus;  // optional
  /// <summary>
  /// Holds unknown members: JSON members with unrecognised tags, PER extension additions, or XML
  /// elements after the known ones. It stays null when none were read.
  /// </summary>
  public Asn1OpenExt extElem1;  // optional
  public override string AsnTypeName {
    get {
      return "RequestorDescription-addGrpC";
    }
  }
  /// <summary>
  /// Runs once before the type is first used and hands the key and licence location from
  /// _AddGrpCValues to the runtime base class.
  /// </summary>
  static RequestorDescription_addGrpC() {
    _SetKey2(_AddGrpCValues._rtkey);
    _SetLicLocation(_AddGrpCValues._licLocation);
  }
  public RequestorDescription_addGrpC() {
    Init();
  }
  public RequestorDescription_addGrpC(
    FuelType fuel_,
    BatteryStatus batteryStatus_
  ) {
    fuel = fuel_;
    batteryStatus = batteryStatus_;
  }
  /// <summary>
  /// Wraps a raw number in a FuelType. As in the other constructors, extElem1 keeps its default
  /// null.
  /// </summary>
  public RequestorDescription_addGrpC(
    long fuel_,
    BatteryStatus batteryStatus_
  ) {
    fuel = new FuelType(fuel_);
    batteryStatus = batteryStatus_;
  }
  /// <summary>
  /// Every Decode overload calls this first, so values left from an earlier decode cannot mix into
  /// a new result.
  /// </summary>
  override public void Init() {
    fuel = null;
    batteryStatus = null;
    extElem1 = null;
  }

  /// <summary>
  /// The count includes the extension slot at index 2. GetElementName gives that slot no name
  /// (null), and indexes outside 0 to 2 return null.
  /// </summary>
  public override int GetElementCount() {
    return 3;
  }
  public override Object GetElementValue(int index) {
    switch (index) {
    case 0:
      return fuel;
    case 1:
      return batteryStatus;
    case 2:
      return extElem1;
    }
    return null;
  }
  public override string GetElementName(int index) {
    switch (index) {
    case 0:
     return "fuel";
    case 1:
     return "batteryStatus";
    case 2:
      return null;
    }
    return null;
  }
  /// <summary>
  /// Members may come in any order. The seenComma flags record which known member has been read, so
  /// a repeat throws: {"fuel":null,"fuel":null} fails on the second key. A value starting with 'n'
  /// is taken as JSON null and leaves the member absent.
  /// </summary>
  override public void Decode(Asn1JsonDecodeBuffer buffer) {
    Init();
    bool[] seenComma = new bool[2];
    buffer.ReadCharacter('{');
    if (buffer.NextCharacterIsNot ('}')) {
      while (true) {
        String tag = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (tag.Equals("fuel")) {
          if (seenComma[0])
            throw new Asn1SetDuplicateException("fuel");
          seenComma[0] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            fuel = new FuelType();
            ((Asn1Type)fuel).Decode(buffer);
          }
        } else if (tag.Equals("batteryStatus")) {
          if (seenComma[1])
            throw new Asn1SetDuplicateException("batteryStatus");
          seenComma[1] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
                 // batteryStatus arrives as a JSON string, which ParseJSONValue maps to an enum
                 // number and ValueOf turns into the value.
                 batteryStatus = BatteryStatus.ValueOf(BatteryStatus.ParseJSONValue(buffer.ReadString()));
          }
        } else {
          // Every unknown tag goes into one shared Asn1OpenExt, created when the first such tag is
          // met.
          if (extElem1 == null)
          extElem1 = new Asn1OpenExt();
          extElem1.DecodeExtension(buffer, tag);
        }
        // A comma means another member follows. Anything else ends the loop, and a closing brace
        // must come next.
        if (!buffer.NextCharacterIs(',')) break;
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter('}');
  }
  /// <summary>
  /// seences records whether a member has been written yet, so commas appear only between members.
  /// With everything absent, only the braces and indentation are written.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    bool seences = false;
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();
    if (fuel != null) {
      outstream.Write('\"');
      outstream.Write("fuel");
      outstream.Write("\":");
      ((Asn1Type)fuel).Encode(outstream);
      seences = true;
    }
    if (batteryStatus != null) {
      if (seences) {
        outstream.Write(',');
        outstream.Indent();
      }
      outstream.Write('\"');
      outstream.Write("batteryStatus");
      outstream.Write("\":");
      ((Asn1Type)batteryStatus).Encode(outstream);
      seences = true;
    }
    if (extElem1 != null) {
      if (seences) {
        outstream.Write(',');
        outstream.Indent();
      }
      extElem1.Encode(outstream, false);
      seences = true;
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }
  /// <summary>
  /// The preamble is read in the same order that the PER Encode writes it: the extension bit, then
  /// the presence bits for fuel and batteryStatus. The present root members follow in that same
  /// order.
  /// </summary>
  override public void Decode(Asn1PerDecodeBuffer buffer) {
    Init();
    bool extbit = buffer.DecodeBit ("extbit");
    bool fuelPresent = buffer.DecodeBit ("fuelPresent");
    bool batteryStatusPresent = buffer.DecodeBit ("batteryStatusPresent");
    if (fuelPresent) {
      buffer.Context.EventDispatcher.StartElement("fuel", -1);
      fuel = new FuelType();
      ((Asn1Type)fuel).Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("fuel", -1);
    } else {
      this.fuel = null;
    }
    if (batteryStatusPresent) {
      buffer.Context.EventDispatcher.StartElement("batteryStatus", -1);
      int batteryStatusInt = BatteryStatus.DecodeEnumValue(buffer);
      batteryStatus = BatteryStatus.ValueOf(batteryStatusInt);
      buffer.Context.EventDispatcher.EndElement("batteryStatus", -1);
    } else {
      this.batteryStatus = null;
    }
    // The extension part holds a small length n, then n presence bits, then one open type for each
    // set bit. Example: n = 3 with bits 1,0,1 decodes slots 0 and 2 and stores null at slot 1.
    // iasn advances for every slot, so each index matches its position.
    if (extbit) {
      int extLen = buffer.DecodeSmallLength();
      int extIdx = 0;
      bool[] bitfield = new bool[extLen];
      for (; extIdx < extLen; )
        bitfield[extIdx++] = buffer.DecodeBit("unknown");
      // extIdx returns to zero after the bit loop, so this test passes whenever extLen is greater
      // than zero.
      extIdx = 0;
      if (extIdx < extLen) {
        this.extElem1 = new Asn1OpenExt();
        int iasn = 0;
        for (; extIdx < extLen; extIdx++) {
          if (bitfield[extIdx]) {
            buffer.Context.EventDispatcher.StartElement("...", -1);
            this.extElem1.DecodeOpenType(buffer, true, iasn++);
            buffer.Context.EventDispatcher.EndElement("...", -1);
          } else {
            this.extElem1.SetOpenType(null, iasn++);
          }
        }
      }
      buffer.ByteAlign();
    }
  }
  /// <summary>
  /// The extension bit is set only when extElem1 holds at least one value. A non-null but empty
  /// extElem1 is encoded as having no extensions.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    bool extbit =  (extElem1 != null && extElem1.mValue.Count > 0);
    buffer.EncodeBit (extbit, "extbit");
    buffer.EncodeBit (fuel != null, null);
    buffer.EncodeBit (batteryStatus != null, null);
    if (fuel != null) {
      buffer.Context.EventDispatcher.StartElement("fuel", -1);
      ((Asn1Type)fuel).Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("fuel", -1);
    }
    if (batteryStatus != null) {
      buffer.Context.EventDispatcher.StartElement("batteryStatus", -1);
      ((Asn1Type)batteryStatus).Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("batteryStatus", -1);
    }
    if (extbit) {
      int listsize = 0;
      if (extElem1 != null)
        listsize += extElem1.mValue.Count;
      // listsize equals extElem1.mValue.Count here, since extbit guarantees extElem1 is non-null
      // and non-empty. extElem1 then writes its own presence bits and open types.
      buffer.EncodeSmallLength(listsize);
      if (extElem1 != null && extElem1.mValue.Count > 0)
        extElem1.EncodeExtBits(buffer);
      if (extElem1 != null && extElem1.mValue.Count > 0)
        ((Asn1Type)extElem1).Encode(buffer);
    }
  }
  /// <summary>
  /// Moves to the first node, which must be a start tag, then decodes it as a wrapped, non-group
  /// element.
  /// </summary>
  public void DecodeDocument(System.Xml.XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }
  /// <summary>
  /// With asGroup set, the reader is already on the member elements and no wrapper tag is consumed.
  /// Otherwise an empty wrapper means every member is absent. Members must follow a fixed order:
  /// fuel, then batteryStatus, then any other elements, which become extensions.
  /// </summary>
  public void Decode(System.Xml.XmlReader reader, bool asGroup) {
    Init();
    if (asGroup || !reader.IsEmptyElement) {
      String localName = null;
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element
        && reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        localName = reader.LocalName;
        if (localName.Equals("fuel")) {
          fuel = new FuelType();
          fuel.Decode(reader, false);
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element
          && reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");
          if (reader.NodeType == System.Xml.XmlNodeType.Element)
            localName = reader.LocalName;
        }
        // batteryStatus must hold exactly one child element, whose name is the enum identifier, as
        // in <batteryStatus><x/></batteryStatus>. An empty wrapper, a missing child, a child with
        // content, or extra content after the child all throw.
        if (localName.Equals("batteryStatus")) {
          if (reader.IsEmptyElement)
            throw new Asn1Exception("unexpected empty element");
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element
          && reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");
          if (reader.NodeType != System.Xml.XmlNodeType.Element)
            throw new Asn1Exception("empty element content");
          String elemStr = reader.LocalName;
          if (!reader.IsEmptyElement) {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element
            && reader.NodeType != System.Xml.XmlNodeType.EndElement)
              throw new System.Xml.XmlException("tag expected");
            if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
              throw new Asn1Exception("non-empty element content");
          }
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element
          && reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");
          if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new Asn1Exception("end of element content expected");
          reader.Read();
          int val = BatteryStatus.ParseValue(elemStr);
          batteryStatus = BatteryStatus.ValueOf(val);
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element
          && reader.NodeType != System.Xml.XmlNodeType.EndElement)
            throw new System.Xml.XmlException("tag expected");
          if (reader.NodeType == System.Xml.XmlNodeType.Element)
          localName = reader.LocalName;
        }
      }
      int iasn;
      // Each remaining element is captured as raw text into an open type at slot iasn, so the
      // slots follow document order starting at zero.
      for (iasn = 0; reader.NodeType == System.Xml.XmlNodeType.Element; iasn++) {
        Asn1OpenType extElem1Tmp = new Asn1OpenType();
        extElem1Tmp.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element
        && reader.NodeType != System.Xml.XmlNodeType.EndElement)
          throw new System.Xml.XmlException("tag expected");
        if (this.extElem1 == null)
          this.extElem1 = new Asn1OpenExt();
        this.extElem1.SetOpenType(extElem1Tmp, iasn);
      }
      if (!asGroup) {
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    } else {
      reader.Read();
    }
  }
  /// <summary>
  /// With no name given, the wrapper element takes the ASN type name. Child elements follow the
  /// same order that the XML decoder requires.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null)
      elemName = "RequestorDescription-addGrpC";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    if (fuel != null) {
      buffer.Context.EventDispatcher.StartElement("fuel", -1);
      ((Asn1Type)fuel).Encode(buffer, "fuel");
      buffer.Context.EventDispatcher.EndElement("fuel", -1);
    }
    if (batteryStatus != null) {
      buffer.Context.EventDispatcher.StartElement("batteryStatus", -1);
      ((Asn1Type)batteryStatus).Encode(buffer, "batteryStatus");
      buffer.Context.EventDispatcher.EndElement("batteryStatus", -1);
    }
    if (extElem1 != null) {
      ((Asn1Type)extElem1).Encode(buffer);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }
  public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
    this.Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (fuel != null) {
      ((Asn1Type)this.fuel).Print(_out , "fuel", _level+1);
    }
    if (batteryStatus != null) {
      ((Asn1Type)this.batteryStatus).Print(_out, "batteryStatus", _level+1);
    }
    // The extension's label gets its type name in parentheses only when that name is non-null and
    // non-empty.
    if (extElem1 != null) {
      String iasn = extElem1.AsnTypeName;
      if (iasn != null && ! iasn.Equals (""))
        iasn = " (" + iasn  + ")";
      else
        iasn = "";
      ((Asn1Type)this.extElem1).Print(_out , "extElem1" + iasn, _level+1);
    }
    this.Indent(_out, _level);
    _out.WriteLine("}");
  }
} // End RequestorDescription_addGrpC class definition

// =============================================================
//   Definition for SEQUENCE OF : RequestorDescription_regional
// =============================================================
public partial class RequestorDescription_regional : Asn1SeqOf, Asn1XerDecodeMethod {
  /// <summary>
  /// Stays null after the parameterless constructor. getLength and the encoders read Length
  /// directly, so an array must be assigned first. Print checks for null.
  /// </summary>
  public RegionalExtension[] elements;
  public override string AsnTypeName {
    get {
      return "SEQUENCE OF";
    }
  }
  /// <summary>
  /// Registers the key and licence location from _DSRCValues instead of the _AddGrpCValues pair
  /// used above.
  /// </summary>
  static RequestorDescription_regional() {
    _SetKey2(_DSRCValues._rtkey);
    _SetLicLocation(_DSRCValues._licLocation);
  }
  public RequestorDescription_regional() {
    elements = null;
  }
  /// <summary>
  /// Creates numRecords null slots, which must be filled before encoding because each element's
  /// Encode is called.
  /// </summary>
  public RequestorDescription_regional(int numRecords) {
    elements = new RegionalExtension[numRecords];
  }
  public RequestorDescription_regional (RegionalExtension[] elements_) {
    this.elements = elements_;
  }
  public int getLength () {
    return elements.Length;
  }
  /// <summary>
  /// Returns the same array object as elements, not a copy.
  /// </summary>
  public override Asn1Type[] GetElementValues() {
    Asn1Type[] _tmpArray = elements;
    return _tmpArray;
  }

  /// <summary>
  /// Items are gathered in a list and copied into the array, and the size is checked only after the
  /// closing bracket. An empty [] gives length 0 and throws.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
      buffer.ReadCharacter('[');
      List<RegionalExtension> _tmpList = new List<RegionalExtension>();
      if (buffer.NextCharacterIsNot(']')) {
        for(;;) {
          RegionalExtension tmpData = new RegionalExtension();
          ((Asn1Type)tmpData).Decode(buffer);
          _tmpList.Add (tmpData);
         if (!buffer.NextCharacterIs(','))
           break;
          buffer.ReadCharacter (',');
        }
      }
      buffer.ReadCharacter(']');
      elements = new RegionalExtension[_tmpList.Count];
      _tmpList.CopyTo(elements);
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
  }
  public override void Encode(Asn1JsonOutputStream outstream) {
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    for (int index = 0; index < elements.Length; index++) {
      if (index > 0) {
        outstream.Write(',');
        outstream.Indent();
      }
      ((Asn1Type)elements[index]).Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  }

  /// <summary>
  /// The 1 to 4 bounds are set on the buffer before the length is read, so the length is decoded as
  /// a constrained count.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    buffer.SetSizeConstraint(1, 4);
    int _seqOfLen = (int) buffer.DecodeLength();
    elements = new RegionalExtension[_seqOfLen];
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements", i);
      elements[i] = new RegionalExtension();
      ((Asn1Type)elements[i]).Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("elements", i);
    }

  }
  /// <summary>
  /// The bounds must match the ones set in the PER decoder, so both sides read the length field the
  /// same way.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    buffer.SetSizeConstraint(1, 4);
    buffer.EncodeLength(elements.Length);
    for (int i = 0; i < elements.Length; i++) {
     buffer.Context.EventDispatcher.StartElement("element", i);
    ((Asn1Type)elements[i]).Encode (buffer);
      buffer.Context.EventDispatcher.EndElement("element", i);
    }
  }

  public void DecodeDocument(System.Xml.XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }
  /// <summary>
  /// Each child must be named RegionalExtension. A differently named child throws, or under asGroup
  /// ends the list and is left for the caller.
  /// </summary>
  public void Decode(System.Xml.XmlReader reader, bool asGroup) {
   if (asGroup || !reader.IsEmptyElement)
   {
    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != System.Xml.XmlNodeType.Element
      && reader.NodeType != System.Xml.XmlNodeType.EndElement)
        throw new System.Xml.XmlException("tag expected");
    }
  List<RegionalExtension> seqList = new List<RegionalExtension>();
    while (reader.NodeType == System.Xml.XmlNodeType.Element) {
     String localName = reader.LocalName;
     if (localName.Equals("RegionalExtension")) {
      RegionalExtension seqEl = new RegionalExtension();
      seqEl.Decode(reader, false);
      reader.MoveToContent();
      if (reader.NodeType != System.Xml.XmlNodeType.Element
      && reader.NodeType != System.Xml.XmlNodeType.EndElement)
        throw new System.Xml.XmlException("tag expected");
      seqList.Add (seqEl);
      } else {
        if (asGroup)
          break;
        else
          throw new Asn1XmlUnexpElemExc(localName);
      }
    }
    elements = new RegionalExtension[seqList.Count];
    seqList.CopyTo(elements);
    if (!asGroup) {
      if (reader.NodeType == System.Xml.XmlNodeType.Element)
        throw new Asn1XmlUnexpElemExc(reader.LocalName);
      reader.Read();
    }
  }
  else
  {
    elements = new RegionalExtension[0];
    reader.Read();
  }
    // This check also runs for an empty element, which yields an empty array, so the check then
    // rejects it.
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException("elements.Length", elements.Length);

  }
  /// <summary>
  /// The start tag is written before the size check, so a failed check leaves an open element in
  /// the output. Each item is written as a RegionalExtension element.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null)
      elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    if (elements.Length < 1 || elements.Length > 4)
      throw new Asn1ConsVioException("elements.Length", elements.Length);
    for (int _i0 = 0; _i0 < elements.Length; _i0++) {
      buffer.Context.EventDispatcher.StartElement("elements[" + _i0.ToString() + "]", -1);
      ((Asn1Type)elements[_i0]).Encode(buffer, "RegionalExtension");
      buffer.Context.EventDispatcher.EndElement("elements[" + _i0.ToString() + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }
  /// <summary>
  /// Each item is printed at the caller's level under a name with its index, as in "name [0]", with
  /// no surrounding braces. A null array prints nothing.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
    if (elements != null) {
      for (int _i0 = 0; _i0 < elements.Length; _i0++) {
        String _vName0 = _varName + " [" + _i0.ToString() + "]";
        ((Asn1Type)elements[_i0]).Print(_out, _vName0, _level);
      }
    }
  }
} // End RequestorDescription_regional class definition
}
