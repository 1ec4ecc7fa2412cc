/*
 * Holds one of two alternatives and converts it to and from BER, PER, JSON and XML. The
 * alternatives are a DrivenLineOffsetSm named "small" and a DrivenLineOffsetLg named "large". The
 * selected alternative is kept in the inherited choiceID and element, which are set through
 * SetElement or the typed setters. Every encoder switches on choiceID and throws
 * Asn1InvalidChoiceOptionException when neither alternative is set. Each decoder learns the
 * alternative from the input (a context tag, a PER index, a JSON key or an XML element name),
 * builds that type, lets it decode itself, and stores it. The BER and PER paths and the XER
 * encoder also send element events to the buffer's context event dispatcher.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{
public class ComputedLane_offsetXaxis: Asn1Choice, Asn1XerDecodeMethod {
  /// <summary>
  /// Choice IDs are one-based: 1 selects small and 2 selects large. PER writes and reads them minus
  /// one as its index.
  /// </summary>
  public const byte _SMALL = 1;
  public const byte _LARGE = 2;
  public string AsnTypeName { get { return "CHOICE"; } }
/// <summary>
/// Runs once, before the first instance is created or a static member is used, and passes two
/// values from _DSRCValues to Asn1Type.
/// </summary>
static ComputedLane_offsetXaxis() {
  Asn1Type._SetKey2(
    _DSRCValues._rtkey);
  Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}
public ComputedLane_offsetXaxis () { }


/// <summary>
/// The encoders later cast element to the type implied by choiceId_, so the two arguments must
/// agree.
/// </summary>
public ComputedLane_offsetXaxis (byte choiceId_, Asn1Type element_) {
  SetElement (choiceId_, element_);
}


/// <summary>
/// Gives the name of the selected alternative, or "UNDEFINED" for any choiceID other than 1 or 2.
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
  /// Reads one tag and length, then lets the alternative decode implicitly (explicitTagging false)
  /// over elemLength bytes. The caller's explicitTagging and implicitLength are not consulted.
  /// Context-specific primitive tag [0] selects small and [1] selects large; any other tag throws.
  /// For example, the tag byte 0x81 means context class, primitive, number 1, so large is decoded.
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
  /// The content is encoded first and its byte count is passed to EncodeTagAndLength, so the header
  /// is sized from the content. The return value is header plus content bytes. For example, a
  /// 1-byte large value gets tag [1] and length 1, which is 2 header bytes, so the method returns
  /// 3.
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
  /// Expects a one-member object such as {"small": ...}. The key picks the alternative, any other
  /// key throws, and the closing brace must follow the value directly.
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
  /// Produces what the JSON decoder reads: an indented object whose single key is the alternative's
  /// name.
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
  /// The index is a constrained whole number with 2 possible values, 0 or 1, and adding one turns
  /// it into choiceID. For example, index 1 gives choiceID 2, which is large. choiceID is set
  /// before StartElement so that ElemName already returns the decoded alternative's name.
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
  /// Writes choiceID minus one in the same two-value range the decoder reads, followed by the
  /// alternative's own PER encoding. The index must come first because the decoder needs it to
  /// choose the type.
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
  /// Advances to the first node, which must be a start tag, and decodes the choice with that tag as
  /// its wrapper.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {

    reader.Read ();
    if (!reader.IsStartElement ())
      throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// With asGroup false, the reader sits on the choice's wrapper element. An empty wrapper throws
  /// because one alternative is required; otherwise the reader steps inside to the alternative's
  /// element. With asGroup true, the reader is already on the alternative's element.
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
        // The child's local name selects the alternative. The child consumes its own element,
        // after which the reader must rest on a tag.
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
    // When this call owns the wrapper, reads past the node that follows the alternative, which is
    // expected to be the wrapper's end tag.
    if (!asGroup) {
      reader.Read ();
    }
  }

  /// <summary>
  /// A null elemName becomes "CHOICE". An empty elemName writes the alternative's element with no
  /// wrapper around it.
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
  /// Prints the selected alternative between braces, under its own name and one level deeper. With
  /// no element set, only the braces are printed.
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
