/// <summary>Asn1Class PolygonalLine</summary>

using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class PolygonalLine : Asn1Choice, Asn1XerDecodeMethod {
  /// <summary>
  /// These ids follow the declaration order of the alternatives. The PER encoders and decoders
  /// derive the wire index as id - 1, and extensions as id - 5.
  /// </summary>
  public const byte _DELTAPOSITIONS = 1;

  public const byte _DELTAPOSITIONSWITHALTITUDE = 2;

  public const byte _ABSOLUTEPOSITIONS = 3;

  public const byte _ABSOLUTEPOSITIONSWITHALTITUDE = 4;

  /// <summary>
  /// This id marks an alternative not known to this type, held as opaque encoded data so it can be
  /// passed through unchanged.
  /// </summary>
  public const byte _EXTELEM1 = 5;


  public string AsnTypeName { get { return "PolygonalLine";}}

  static PolygonalLine() {
    _SetKey2(_IVIValues._rtkey);
    _SetLicLocation(_IVIValues._licLocation);
  }

  // constructors

  /// <summary>Default constructor</summary>
  public PolygonalLine() {
  }

  /// <summary>Constructor</summary>
  /// <param name="choiceId_">Tag of selected option
  /// (bit mask values are found in the generated constant definitions for the
  /// choice type)</param>
  /// <param name="element_">Selected choice value</param>
   public PolygonalLine(byte choiceId_, Asn1Type element_)
   {
    // The id must be one of the constants below and element_ must be of the matching
    // PolygonalLine_* type. The encoders cast by id and would throw on a mismatch.
    SetElement(choiceId_, element_);
  }

  /// <summary>Used to retrieve a printable form of the selected alternative
  /// name</summary>
  /// <returns>Element name as a string</returns>
  public override String ElemName {
  get {
    // This is used as the event and print label. An unset or unknown id yields "UNDEFINED" and
    // does not throw.
    switch(choiceID) {
       case _DELTAPOSITIONS: 
         return "deltaPositions";
       case _DELTAPOSITIONSWITHALTITUDE: 
         return "deltaPositionsWithAltitude";
       case _ABSOLUTEPOSITIONS: 
         return "absolutePositions";
       case _ABSOLUTEPOSITIONSWITHALTITUDE: 
         return "absolutePositionsWithAltitude";
       case _EXTELEM1: 
         return "...";
 
    default:
        return "UNDEFINED";
  }
}}

  /// <summary>Selects and sets deltaPositions as the encoding alternative to
  /// be used for this choice instance</summary>
  /// <param name="value">Value to set as the deltaPositions alternative of
  /// this choice instance</param>
  public void Set_deltaPositions(PolygonalLine_deltaPositions value) {
    SetElement(_DELTAPOSITIONS, value);
  }


  /// <summary>Selects and sets deltaPositionsWithAltitude as the encoding
  /// alternative to be used for this choice instance</summary>
  /// <param name="value">Value to set as the deltaPositionsWithAltitude
  /// alternative of this choice instance</param>
  public void Set_deltaPositionsWithAltitude(PolygonalLine_deltaPositionsWithAltitude value) {
    SetElement(_DELTAPOSITIONSWITHALTITUDE, value);
  }


  /// <summary>Selects and sets absolutePositions as the encoding alternative
  /// to be used for this choice instance</summary>
  /// <param name="value">Value to set as the absolutePositions alternative of
  /// this choice instance</param>
  public void Set_absolutePositions(PolygonalLine_absolutePositions value) {
    SetElement(_ABSOLUTEPOSITIONS, value);
  }


  /// <summary>Selects and sets absolutePositionsWithAltitude as the encoding
  /// alternative to be used for this choice instance</summary>
  /// <param name="value">Value to set as the absolutePositionsWithAltitude
  /// alternative of this choice instance</param>
  public void Set_absolutePositionsWithAltitude(PolygonalLine_absolutePositionsWithAltitude value) {
    SetElement(_ABSOLUTEPOSITIONSWITHALTITUDE, value);
  }


  //---------------------------------------------------------------------------
  // BER encode/decode support methods
  //---------------------------------------------------------------------------

  /// <summary>Decodes BER/DER encoding of an ASN.1 CHOICE into this
  /// instance</summary>
  /// <param name="buffer">Input buffer containing data to be decoded</param>
  /// <param name="explicitTagging">true if this event is the result of an
  /// explicitly tagged type</param>
  /// <param name="implicitLength">BER encoded length if type was implicitly
  /// tagged, else BER_INDETERMINATE_LENGTH</param>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

    Asn1Tag tag = new Asn1Tag();

    // The position is marked before the tag is read, so an unknown tag can rewind and let the open
    // type read the whole element, tag included.
    buffer.Mark();
    int len = buffer.DecodeTagAndLength(tag);

    // Each root alternative has a constructed context tag [0]..[3] in declaration order. Its
    // length is passed on so the inner type reads exactly that content.
    if (tag.Equals(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 0)) {
      buffer.Context.EventDispatcher.StartElement("deltaPositions", -1);
      PolygonalLine_deltaPositions element_ = new PolygonalLine_deltaPositions();
      element_.Decode(buffer, false, len);
      buffer.Context.EventDispatcher.EndElement("deltaPositions", -1);

      SetElement(_DELTAPOSITIONS, element_);

      // With indefinite length, the end-of-contents octets that close the wrapper are consumed
      // here. Otherwise the next field would start on them.
      if (len == Asn1Type.INDEFINITE_LENGTH)
         Asn1Type.MatchTag(buffer, Asn1Tag.EOC);

    }
    else if (tag.Equals(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 1)) {
      buffer.Context.EventDispatcher.StartElement("deltaPositionsWithAltitude", -1);
      PolygonalLine_deltaPositionsWithAltitude element_ = new PolygonalLine_deltaPositionsWithAltitude();
      element_.Decode(buffer, false, len);
      buffer.Context.EventDispatcher.EndElement("deltaPositionsWithAltitude", -1);

      SetElement(_DELTAPOSITIONSWITHALTITUDE, element_);

      if (len == Asn1Type.INDEFINITE_LENGTH)
         Asn1Type.MatchTag(buffer, Asn1Tag.EOC);

    }
    else if (tag.Equals(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 2)) {
      buffer.Context.EventDispatcher.StartElement("absolutePositions", -1);
      PolygonalLine_absolutePositions element_ = new PolygonalLine_absolutePositions();
      element_.Decode(buffer, false, len);
      buffer.Context.EventDispatcher.EndElement("absolutePositions", -1);

      SetElement(_ABSOLUTEPOSITIONS, element_);

      if (len == Asn1Type.INDEFINITE_LENGTH)
         Asn1Type.MatchTag(buffer, Asn1Tag.EOC);

    }
    else if (tag.Equals(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 3)) {
      buffer.Context.EventDispatcher.StartElement("absolutePositionsWithAltitude", -1);
      PolygonalLine_absolutePositionsWithAltitude element_ = new PolygonalLine_absolutePositionsWithAltitude();
      element_.Decode(buffer, false, len);
      buffer.Context.EventDispatcher.EndElement("absolutePositionsWithAltitude", -1);

      SetElement(_ABSOLUTEPOSITIONSWITHALTITUDE, element_);

      if (len == Asn1Type.INDEFINITE_LENGTH)
         Asn1Type.MatchTag(buffer, Asn1Tag.EOC);

    }
    else {
      // Any tag other than [0]..[3] is treated as an extension. The rewind makes the open type
      // capture the full TLV rather than just its contents.
      buffer.Reset();
      buffer.Context.EventDispatcher.StartElement("...", -1);
      SetElement(_EXTELEM1, new Asn1OpenType());
      element.Decode(buffer, true, 0);
      buffer.Context.EventDispatcher.EndElement("...", -1);

    }

  }


  /// <summary>Encodes this instance in BER/DER format and writes it to the
  /// middle of the provided buffer</summary>
  /// <param name="buffer">BER encode buffer instance in which to encode this
  /// object</param>
  /// <param name="explicitTagging">true if this event is the result of an
  /// explicitly tagged type</param>
  /// <returns>Number of bytes encoded</returns>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {

    // The BER buffer fills from the end toward the start, so the content is encoded first and its
    // tag and length are written in front of it afterwards. total is header bytes plus content
    // bytes. For example, 20 content bytes under a one-byte tag and one-byte length give 22.
    int total = 0;
    int encodeLength;

    switch (choiceID) {

      case _DELTAPOSITIONS:
        PolygonalLine_deltaPositions element0 = (PolygonalLine_deltaPositions)GetElement();
        buffer.Context.EventDispatcher.StartElement("deltaPositions", -1);
        encodeLength = element0.Encode(buffer, false);

        // always explicitly tagged by virtue of being within a CHOICE
        total += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 0, encodeLength);
        total += encodeLength;

        buffer.Context.EventDispatcher.EndElement("deltaPositions", -1);

        break;

      case _DELTAPOSITIONSWITHALTITUDE:
        PolygonalLine_deltaPositionsWithAltitude element1 = (PolygonalLine_deltaPositionsWithAltitude)GetElement();
        buffer.Context.EventDispatcher.StartElement("deltaPositionsWithAltitude", -1);
        encodeLength = element1.Encode(buffer, false);

        // always explicitly tagged by virtue of being within a CHOICE
        total += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 1, encodeLength);
        total += encodeLength;

        buffer.Context.EventDispatcher.EndElement("deltaPositionsWithAltitude", -1);

        break;

      case _ABSOLUTEPOSITIONS:
        PolygonalLine_absolutePositions element2 = (PolygonalLine_absolutePositions)GetElement();
        buffer.Context.EventDispatcher.StartElement("absolutePositions", -1);
        encodeLength = element2.Encode(buffer, false);

        // always explicitly tagged by virtue of being within a CHOICE
        total += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 2, encodeLength);
        total += encodeLength;

        buffer.Context.EventDispatcher.EndElement("absolutePositions", -1);

        break;

      case _ABSOLUTEPOSITIONSWITHALTITUDE:
        PolygonalLine_absolutePositionsWithAltitude element3 = (PolygonalLine_absolutePositionsWithAltitude)GetElement();
        buffer.Context.EventDispatcher.StartElement("absolutePositionsWithAltitude", -1);
        encodeLength = element3.Encode(buffer, false);

        // always explicitly tagged by virtue of being within a CHOICE
        total += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_CLASS, Asn1Tag.CONSTRUCTED, 3, encodeLength);
        total += encodeLength;

        buffer.Context.EventDispatcher.EndElement("absolutePositionsWithAltitude", -1);

        break;

      case _EXTELEM1:
        Asn1OpenType extElem1 = (Asn1OpenType)GetElement();
        buffer.Context.EventDispatcher.StartElement("extElem1", -1);
        // The extension already holds complete encoded bytes including its own tag, so no wrapper
        // tag is added and only its length counts.
        encodeLength = extElem1.Encode(buffer, false);
        total += encodeLength;

        buffer.Context.EventDispatcher.EndElement("extElem1", -1);

        break;

      default:
        // An instance with no alternative selected, or an unknown id, cannot be encoded.
        throw new Asn1InvalidChoiceOptionException();

    }

    return total;
  }

  //---------------------------------------------------------------------------
  // JSON encode/decode support methods
  //---------------------------------------------------------------------------


  /// <summary>Decodes JSON encoding of an ASN.1 CHOICE into this
  /// instance</summary>
  /// <param name="buffer">Input buffer containing data to be decoded</param>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {

    // The JSON form is an object with exactly one key naming the chosen alternative, for example
    // {"absolutePositions": ...}. The closing brace is required after the value.
    buffer.ReadCharacter('{');
    string id = buffer.ReadString();
    buffer.ReadCharacter(':');

    if (id.Equals("deltaPositions")) {
      PolygonalLine_deltaPositions element0 = new PolygonalLine_deltaPositions();
      element0.Decode(buffer);
      SetElement(_DELTAPOSITIONS, element0);
    }
    else if (id.Equals("deltaPositionsWithAltitude")) {
      PolygonalLine_deltaPositionsWithAltitude element1 = new PolygonalLine_deltaPositionsWithAltitude();
      element1.Decode(buffer);
      SetElement(_DELTAPOSITIONSWITHALTITUDE, element1);
    }
    else if (id.Equals("absolutePositions")) {
      PolygonalLine_absolutePositions element2 = new PolygonalLine_absolutePositions();
      element2.Decode(buffer);
      SetElement(_ABSOLUTEPOSITIONS, element2);
    }
    else if (id.Equals("absolutePositionsWithAltitude")) {
      PolygonalLine_absolutePositionsWithAltitude element3 = new PolygonalLine_absolutePositionsWithAltitude();
      element3.Decode(buffer);
      SetElement(_ABSOLUTEPOSITIONSWITHALTITUDE, element3);
    }
    else {
      // An unrecognised key is not an error. The key and its value are kept as an extension so
      // they can be written back out.
      Asn1OpenType extElem1 = new Asn1OpenType();
      extElem1.DecodeExtension(buffer, id);
      SetElement(_EXTELEM1, extElem1);
    }

    buffer.ReadCharacter('}');

  }

  /// <summary>Encodes this instance in JSON format</summary>
  /// <param name="outstream">Output character/string stream</param>
  public override void Encode(Asn1JsonOutputStream outstream) {

    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    switch (choiceID) {

      case _DELTAPOSITIONS:
        outstream.Write('\"');
        outstream.Write("deltaPositions");
        outstream.Write("\":");
        ((PolygonalLine_deltaPositions)GetElement()).Encode(outstream);
        break;

      case _DELTAPOSITIONSWITHALTITUDE:
        outstream.Write('\"');
        outstream.Write("deltaPositionsWithAltitude");
        outstream.Write("\":");
        ((PolygonalLine_deltaPositionsWithAltitude)GetElement()).Encode(outstream);
        break;

      case _ABSOLUTEPOSITIONS:
        outstream.Write('\"');
        outstream.Write("absolutePositions");
        outstream.Write("\":");
        ((PolygonalLine_absolutePositions)GetElement()).Encode(outstream);
        break;

      case _ABSOLUTEPOSITIONSWITHALTITUDE:
        outstream.Write('\"');
        outstream.Write("absolutePositionsWithAltitude");
        outstream.Write("\":");
        ((PolygonalLine_absolutePositionsWithAltitude)GetElement()).Encode(outstream);
        break;

      case _EXTELEM1:
        ((Asn1OpenType)GetElement()).EncodeAsExtension(outstream);
        break;

      default:
        throw new Asn1InvalidChoiceOptionException();

    }

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  //---------------------------------------------------------------------------
  // PER encode/decode support methods
  //---------------------------------------------------------------------------


  /// <summary>Decodes PER encoding of an ASN.1 CHOICE into this
  /// instance</summary>
  /// <param name="buffer">Input buffer containing data to be decoded</param>
  public override void Decode(Asn1PerDecodeBuffer buffer) {

    // A set extension bit means an alternative outside the four root ones follows as an open type.
    // It is kept but not interpreted.
    bool extbit = buffer.DecodeBit("extbit");
    if (!extbit) {
      // With 4 root alternatives the index is read as a constrained number in 0..3, and index + 1
      // gives the matching constant. For example, index 0 gives _DELTAPOSITIONS (1).
      int index = (int)buffer.DecodeConsWholeNumber(4, "index");
      choiceID = index + 1;
      // choiceID is set before this call so that ElemName reports the alternative being decoded.
      buffer.Context.EventDispatcher.StartElement(ElemName, -1);
      switch (index) {

        case 0:
          PolygonalLine_deltaPositions element0 = new PolygonalLine_deltaPositions();
          element = element0;
          element0.Decode(buffer);
          break;

        case 1:
          PolygonalLine_deltaPositionsWithAltitude element1 = new PolygonalLine_deltaPositionsWithAltitude();
          element = element1;
          element1.Decode(buffer);
          break;

        case 2:
          PolygonalLine_absolutePositions element2 = new PolygonalLine_absolutePositions();
          element = element2;
          element2.Decode(buffer);
          break;

        case 3:
          PolygonalLine_absolutePositionsWithAltitude element3 = new PolygonalLine_absolutePositionsWithAltitude();
          element = element3;
          element3.Decode(buffer);
          break;

        default:
          throw new Asn1InvalidChoiceOptionException(buffer, index);
      }
    }
    else {
      // Extension index 0 maps to _EXTELEM1 (5).
      int index = buffer.DecodeSmallNonNegWholeNumber() ;
      choiceID = index + 5;
      buffer.Context.EventDispatcher.StartElement(ElemName, -1);
      buffer.ByteAlign();
      Asn1OpenType extElem1 = new Asn1OpenType();
      extElem1.Decode(buffer);
      SetElement(_EXTELEM1, extElem1);
    }

    buffer.Context.EventDispatcher.EndElement(ElemName, -1);
  }


  /// <summary>Encodes this instance in PER format and writes it to the
  /// provided buffer</summary>
  /// <param name="buffer">PER encode buffer instance in which to
  /// encode this object</param>
  public override void Encode(Asn1PerEncodeBuffer buffer) {

    // Values 1 to 4 are root alternatives and anything above 4 is an extension, so this bit must
    // match the test the decoder makes on the first bit it reads.
    bool extbit = (choiceID > 4);
    buffer.EncodeBit(extbit, "extbit");
    if (!extbit) {
      // The index is choiceID - 1, written as a constrained whole number over 4 values. For
      // example, absolutePositions (3) is sent as index 2. Renumbering the constants would change
      // the bits on the wire.
      buffer.EncodeConsWholeNumber((choiceID-1), 4, "index");
      buffer.Context.EventDispatcher.StartElement("ElemName", -1);
      switch (choiceID) {

        case _DELTAPOSITIONS:
          PolygonalLine_deltaPositions element0 = (PolygonalLine_deltaPositions)element;
          element0.Encode(buffer);
          break;

        case _DELTAPOSITIONSWITHALTITUDE:
          PolygonalLine_deltaPositionsWithAltitude element1 = (PolygonalLine_deltaPositionsWithAltitude)element;
          element1.Encode(buffer);
          break;

        case _ABSOLUTEPOSITIONS:
          PolygonalLine_absolutePositions element2 = (PolygonalLine_absolutePositions)element;
          element2.Encode(buffer);
          break;

        case _ABSOLUTEPOSITIONSWITHALTITUDE:
          PolygonalLine_absolutePositionsWithAltitude element3 = (PolygonalLine_absolutePositionsWithAltitude)element;
          element3.Encode(buffer);
          break;

        default:
          throw new Asn1InvalidChoiceOptionException();
      }
    }
    else {
      // Extension alternatives are numbered from _EXTELEM1 (5), so the first one is sent as small
      // number 0. This is the inverse of the + 5 in Decode.
      buffer.EncodeSmallNonNegWholeNumber(choiceID-5);
      buffer.Context.EventDispatcher.StartElement("ElemName", -1);
      Asn1OpenType extElem1 = (Asn1OpenType)element;
      // The open type is octet-aligned after the index, and the decoder aligns at the same point
      // before reading it.
      buffer.ByteAlign();
      extElem1.Encode(buffer);
    }

    buffer.Context.EventDispatcher.EndElement("ElemName", -1);
  }

  /// <summary>
  /// This method calls the Decode(XmlReader, bool) method on this
  /// object. It is intended to be used as the default XER decode method. By
  /// default XER types have a method Decode(XmlReader, String) to decode a
  /// document with a specific root element. If instead a document without a
  /// root tag is to be decoded, then this method can be used. It has the same
  /// signature as the Decode(XmlReader, String) method so that it can be easily
  /// switched to by the XmlDocument().setMethodDecodeMethod(object) method.
  ///</summary>
  /// <param name="reader">Stream to use as XERdecoded input value</param>
  public void DecodeDocument(XmlReader reader) {
    // This moves onto the first node. A document whose first node is not a start tag is rejected
    // before decoding.
    reader.Read();
    if (!reader.IsStartElement())
     throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

  /// <summary>
  /// Decodes an instance from XER encoded data read from XmlReader. This two
  /// argument Decode() method must be defined for all XER decoded generated
  /// classes. It will decode an actual tagged element as well as an element decoded
  /// as the sequence component of a XmlDocument instance. There are many
  /// specialized XER decodings based upon whether elements are defined using
  /// attributes, XML text or elements with tags.
  /// </summary>
  /// <param name="reader">Stream to use as XER decoded input value</param>
  /// <param name="asGroup">Decode as a group so skip reading a next element at
  /// the start</param>
  public void Decode(XmlReader reader, bool asGroup) {

    // A choice must carry one alternative, so an empty wrapper element such as <PolygonalLine/> is
    // rejected.
    if (asGroup == false && reader.IsEmptyElement)
      throw new Asn1InvalidChoiceOptionException();

    // Unless decoding as a group, the reader is on the wrapper start tag and must step inside it
    // to reach the alternative element.
    if (asGroup == false) {
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        throw new XmlException("tag expected");
    }

    string choiceElementName = null;
    // Only an element node can name an alternative. Hitting the end tag straight away means none
    // was given.
    if (reader.NodeType == XmlNodeType.Element) {
      choiceElementName = reader.LocalName;
      if (choiceElementName.Equals("deltaPositions")) {
        PolygonalLine_deltaPositions val_ = new PolygonalLine_deltaPositions();
        val_.Decode(reader, false);
        Set_deltaPositions(val_);
      }
      else if (choiceElementName.Equals("deltaPositionsWithAltitude")) {
        PolygonalLine_deltaPositionsWithAltitude val_ = new PolygonalLine_deltaPositionsWithAltitude();
        val_.Decode(reader, false);
        Set_deltaPositionsWithAltitude(val_);
      }
      else if (choiceElementName.Equals("absolutePositions")) {
        PolygonalLine_absolutePositions val_ = new PolygonalLine_absolutePositions();
        val_.Decode(reader, false);
        Set_absolutePositions(val_);
      }
      else if (choiceElementName.Equals("absolutePositionsWithAltitude")) {
        PolygonalLine_absolutePositionsWithAltitude val_ = new PolygonalLine_absolutePositionsWithAltitude();
        val_.Decode(reader, false);
        Set_absolutePositionsWithAltitude(val_);
      }
      else {
        // An unknown element name is captured as raw XML text, so it is kept as an extension and
        // not rejected.
        Asn1ChoiceExt extElem1 = new Asn1ChoiceExt();
        extElem1.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
        SetElement(_EXTELEM1, extElem1);
      }
      // After the alternative the reader must be at the next tag, normally the wrapper end tag.
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        throw new XmlException("tag expected");
    }
    else {
      throw new Asn1InvalidChoiceOptionException();
    }

    // This consumes the wrapper end tag so that the caller continues after this element.
    if (asGroup == false) {
      reader.Read();
    }
  }

  /// <summary>
  /// Encodes this instance in XER format to the provided buffer using the
  /// supplied element name
  /// </summary>
  /// <param name="buffer">XER encode buffer instance in which to encode this object</param>
  /// <param name="elemName">The tag to use around the encoded value</param>
  public override void Encode(Asn1XerEncoder buffer, string elemName) {
    // A null name falls back to the type name. An empty name writes the alternative without any
    // wrapper element, which pairs with decoding asGroup.
    if (elemName == null) elemName = "PolygonalLine";
    if (elemName.Length > 0) {
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
    }

    switch (choiceID) {

      case _DELTAPOSITIONS:
      PolygonalLine_deltaPositions element0 = (PolygonalLine_deltaPositions)GetElement();
      buffer.Context.EventDispatcher.StartElement("deltaPositions", -1);
      element0.Encode(buffer, "deltaPositions");
      buffer.Context.EventDispatcher.EndElement("deltaPositions", -1);

      break;

      case _DELTAPOSITIONSWITHALTITUDE:
      PolygonalLine_deltaPositionsWithAltitude element1 = (PolygonalLine_deltaPositionsWithAltitude)GetElement();
      buffer.Context.EventDispatcher.StartElement("deltaPositionsWithAltitude", -1);
      element1.Encode(buffer, "deltaPositionsWithAltitude");
      buffer.Context.EventDispatcher.EndElement("deltaPositionsWithAltitude", -1);

      break;

      case _ABSOLUTEPOSITIONS:
      PolygonalLine_absolutePositions element2 = (PolygonalLine_absolutePositions)GetElement();
      buffer.Context.EventDispatcher.StartElement("absolutePositions", -1);
      element2.Encode(buffer, "absolutePositions");
      buffer.Context.EventDispatcher.EndElement("absolutePositions", -1);

      break;

      case _ABSOLUTEPOSITIONSWITHALTITUDE:
      PolygonalLine_absolutePositionsWithAltitude element3 = (PolygonalLine_absolutePositionsWithAltitude)GetElement();
      buffer.Context.EventDispatcher.StartElement("absolutePositionsWithAltitude", -1);
      element3.Encode(buffer, "absolutePositionsWithAltitude");
      buffer.Context.EventDispatcher.EndElement("absolutePositionsWithAltitude", -1);

      break;

      case _EXTELEM1:
      Asn1OpenType extElem1 = (Asn1OpenType)GetElement();
      extElem1.EncodeAsExtension(buffer);

      break;

      default:
        throw new Asn1InvalidChoiceOptionException();

    }

    if (elemName.Length > 0) {
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }
  }

  //---------------------------------------------------------------------------
  // Other methods
  //---------------------------------------------------------------------------

  /// <summary>Print the value of this object value</summary>
  /// <param name="_out">Output print writer</param>
  /// <param name="_varName">Name of variable/element to use as label</param>
  /// <param name="_level">Indentation level for readability</param>
  public override void Print(TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    // With no alternative selected, only the empty braces are printed.
    if (element != null) {
      element.Print(_out, ElemName, _level + 1);
    }
    Indent(_out, _level);
    _out.WriteLine("}");
  }
} // End of PolygonalLine
}
