/*
 * Wraps exactly one of two alternatives, a DrivenLineOffsetSm called "small" or a
 * DrivenLineOffsetLg called "large", and moves it between objects and BER, PER, JSON or XML form.
 * The inherited choiceID and element hold the selection and are filled by SetElement, the typed
 * setters or a decoder. Each decoder identifies the alternative from what it reads (a context tag
 * number, a PER index, a JSON key or an XML element name), creates the matching object, delegates
 * the content to it, and then records it. Encoders dispatch on choiceID and reject any value other
 * than the two defined IDs.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{
public class ComputedLane_offsetYaxis: Asn1Choice, Asn1XerDecodeMethod {
  /// <summary>
  /// The IDs start at 1, with small as 1 and large as 2. The PER index is the ID minus one.
  /// </summary>
  public const byte _SMALL = 1;
  public const byte _LARGE = 2;
  public string AsnTypeName { get { return "CHOICE"; } }
/// <summary>
/// As a static constructor, this runs once per type before first use and hands two values from
/// _DSRCValues to Asn1Type.
/// </summary>
static ComputedLane_offsetYaxis() {
  Asn1Type._SetKey2(
    _DSRCValues._rtkey);
  Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}
public ComputedLane_offsetYaxis () { }


/// <summary>
/// choiceId_ must name the type of element_, because every encoder casts element according to
/// choiceID.
/// </summary>
public ComputedLane_offsetYaxis (byte choiceId_, Asn1Type element_) {
  SetElement (choiceId_, element_);
}


/// <summary>
/// Maps choiceID to "small" or "large", and falls back to "UNDEFINED" when no known alternative is
/// selected.
/// </summary>
public override string ElemName {

  get {
    switch (choiceID) {
    case _SMALL: return "small";
    case _LARGE: return "large";
    default : return "UNDEFINED";
    }
  }
}

  public void Set_small(DrivenLineOffsetSm value) {
    SetElement(_SMALL, value);
  }

  public void Set_large(DrivenLineOffsetLg value) {
    SetElement(_LARGE, value);
  }


  /// <summary>
  /// Only the tag read here decides the alternative: context-specific primitive [0] means small and
  /// [1] means large, and anything else throws. The alternative then decodes its content as
  /// implicitly tagged with the length read alongside the tag. The explicitTagging and
  /// implicitLength parameters are ignored.
  /// </summary>
  public override void Decode (Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength) {

    Asn1Tag tag = new Asn1Tag ();
    buffer.Mark ();
    int elemLength = buffer.DecodeTagAndLength (tag);

    if (tag.Equals
        (Asn1Tag.CNTX, Asn1Tag.PC_PRIM, 0)) {
      buffer.Context.EventDispatcher.StartElement ("small", -1);
      DrivenLineOffsetSm small_ = new DrivenLineOffsetSm ();
      small_.Decode (buffer, false, elemLength);
      buffer.Context.EventDispatcher.EndElement ("small", -1);
      SetElement(_SMALL, small_);
    }   
    else if (tag.Equals
        (Asn1Tag.CNTX, Asn1Tag.PC_PRIM, 1)) {
      buffer.Context.EventDispatcher.StartElement ("large", -1);
      DrivenLineOffsetLg large_ = new DrivenLineOffsetLg ();
      large_.Decode (buffer, false, elemLength);
      buffer.Context.EventDispatcher.EndElement ("large", -1);
      SetElement(_LARGE, large_);
    }   
    else {
      throw new Asn1InvalidChoiceOptionException (buffer, tag);
    }
  }

  /// <summary>
  /// Encodes the alternative's content before its header and passes the content length to
  /// EncodeTagAndLength. The result counts both. For example, 2 content bytes of small with tag [0]
  /// add a 1-byte tag and a 1-byte length, so the method returns 4.
  /// </summary>
  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) 
  {

  int totalEncodedLength = 0;
  int elemLength;
  switch (choiceID) {
    case _SMALL:
      DrivenLineOffsetSm small_ = (DrivenLineOffsetSm)GetElement();
      buffer.Context.EventDispatcher.StartElement ("small", -1);
      elemLength = small_.Encode (buffer, false);
      totalEncodedLength += buffer.EncodeTagAndLength (Asn1Tag.CNTX, Asn1Tag.PC_PRIM, 0, elemLength);
      totalEncodedLength += elemLength;
      buffer.Context.EventDispatcher.EndElement ("small", -1);
      break;

    case _LARGE:
      DrivenLineOffsetLg large_ = (DrivenLineOffsetLg)GetElement();
      buffer.Context.EventDispatcher.StartElement ("large", -1);
      elemLength = large_.Encode (buffer, false);
      totalEncodedLength += buffer.EncodeTagAndLength (Asn1Tag.CNTX, Asn1Tag.PC_PRIM, 1, elemLength);
      totalEncodedLength += elemLength;
      buffer.Context.EventDispatcher.EndElement ("large", -1);
      break;

    default:
     throw new Asn1InvalidChoiceOptionException ();
  }
    return totalEncodedLength;
 }
  /// <summary>
  /// Reads an object with exactly one member, whose key names the alternative. An unknown key
  /// throws Asn1Exception, and a '}' must come right after the alternative's value.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer) {
    buffer.ReadCharacter ('{');
    string choiceElemName = buffer.ReadString ();
    buffer.ReadCharacter (':');
    if (choiceElemName.Equals( "small")) {
      DrivenLineOffsetSm small_ = new DrivenLineOffsetSm ();
      small_.Decode (buffer);
      SetElement(_SMALL, small_);
    } 
    else if (choiceElemName.Equals( "large")) {
      DrivenLineOffsetLg large_ = new DrivenLineOffsetLg ();
      large_.Decode (buffer);
      SetElement(_LARGE, large_);
    } 
    else {throw new Asn1Exception("unexpected elem: " + choiceElemName);}
    buffer.ReadCharacter ('}');

  }

  /// <summary>
  /// Emits an indented object holding a single member, keyed by the alternative's name, in the form
  /// the JSON decoder expects.
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream) {
    outstream.Write ('{');
    outstream.IncrLevel ();
    outstream.Indent ();
  switch (choiceID) {
    case _SMALL:
    outstream.Write('\"');
    outstream.Write("small");
    outstream.Write("\":");
    ((DrivenLineOffsetSm)element).Encode(outstream);
    break;
      case _LARGE:
    outstream.Write('\"');
    outstream.Write("large");
    outstream.Write("\":");
    ((DrivenLineOffsetLg)element).Encode(outstream);
    break;
      default:
     throw new Asn1InvalidChoiceOptionException ();
        }
    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write ('}');
 }
  /// <summary>
  /// Reads an index limited to 2 values (0 or 1) and stores index plus one in choiceID. For
  /// example, index 0 gives choiceID 1, which is small. Setting choiceID first lets ElemName name
  /// the right alternative for the StartElement event.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer) {

  long choice;
  choice = buffer.DecodeConsWholeNumber (2L, "index");
  choiceID = (int) choice + 1;
  buffer.Context.EventDispatcher.StartElement (ElemName, -1);
  switch ((int) choice) {
    case 0 :
  DrivenLineOffsetSm small_;
  element = small_ = new DrivenLineOffsetSm();
  small_.Decode(buffer);
  break;
    case 1 :
  DrivenLineOffsetLg large_;
  element = large_ = new DrivenLineOffsetLg();
  large_.Decode(buffer);
  break;
    default: 
    throw new Asn1InvalidChoiceOptionException (buffer, (int) choice);
    }
    buffer.Context.EventDispatcher.EndElement (ElemName, -1);
 }
  /// <summary>
  /// The index has to be written before the content, since the PER decoder reads it to decide which
  /// type decodes what follows.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer) {
    buffer.EncodeConsWholeNumber ((long)(choiceID - 1), 2L, "index");
    buffer.Context.EventDispatcher.StartElement (  "ElemName", -1);
  switch (choiceID) {
    case _SMALL:
    ((DrivenLineOffsetSm)element).Encode(buffer);
    break;
      case _LARGE:
    ((DrivenLineOffsetLg)element).Encode(buffer);
    break;
      default:
     throw new Asn1InvalidChoiceOptionException ();
        }
    buffer.Context.EventDispatcher.StartElement ("ElemName", -1);
 }

  /// <summary>
  /// Moves the reader to the first node, requires a start tag there, and treats that element as the
  /// choice's wrapper.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {

    reader.Read ();
    if (!reader.IsStartElement ())
      throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// When asGroup is false, the reader starts on the wrapper element. An empty wrapper is rejected
  /// since a choice needs one alternative, and otherwise the reader moves inside to the
  /// alternative's element. When asGroup is true, the reader is already positioned on the
  /// alternative's element.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      string name = null;
      if (reader.NodeType == XmlNodeType.Element) {
        name = reader.LocalName;
        // The local name of the child element picks the alternative. After the child decodes
        // itself, the reader must be on an element or end tag.
        if (name.Equals("small")) {
          DrivenLineOffsetSm o = new DrivenLineOffsetSm ();
          o.Decode(reader, false);
          Set_small(o);
        } else if (name.Equals("large")) {
          DrivenLineOffsetLg o = new DrivenLineOffsetLg ();
          o.Decode(reader, false);
          Set_large(o);
        } else {
          throw new Asn1XmlUnexpElemExc (name);
        }
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element && 
          reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      } else {
        throw new Asn1InvalidChoiceOptionException ();
      }
    } else {
      throw new Asn1InvalidChoiceOptionException ();
    }
    // Steps past the node after the alternative, normally the wrapper's end tag, but only when
    // this call opened the wrapper.
    if (!asGroup) {
      reader.Read ();
    }
  }

  /// <summary>
  /// A null elemName defaults to "CHOICE", while an empty elemName leaves out the wrapper and
  /// writes just the alternative's element.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "CHOICE";
    if (elemName.Length > 0) {
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
    }
    switch (choiceID) {
      case _SMALL:
        DrivenLineOffsetSm small_ = (DrivenLineOffsetSm)GetElement();
        buffer.Context.EventDispatcher.StartElement ("small", -1);
        small_.Encode(buffer, "small");
        buffer.Context.EventDispatcher.EndElement ("small", -1);
      break;

      case _LARGE:
        DrivenLineOffsetLg large_ = (DrivenLineOffsetLg)GetElement();
        buffer.Context.EventDispatcher.StartElement ("large", -1);
        large_.Encode(buffer, "large");
        buffer.Context.EventDispatcher.EndElement ("large", -1);
      break;
      default:
       throw new Asn1InvalidChoiceOptionException ();
    }
    if (elemName.Length > 0) {
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    }
  }
  /// <summary>
  /// Writes _varName and an opening brace, then the selected alternative under its own name one
  /// level deeper, then a closing brace. If element is null, only the braces appear.
  /// </summary>
  public override void Print (TextWriter _out, string _varName, int _level) {
  Indent (_out, _level);
  _out.WriteLine (_varName + " {");
  if (element != null)
    element.Print(_out, ElemName, _level + 1);
  Indent (_out, _level);
  _out.WriteLine ("}");
 }
}
}
