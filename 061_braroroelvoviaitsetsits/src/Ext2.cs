/*
 * Represents a two-way ASN.1 CHOICE whose content alternative is an integer limited to
 * 16512..2113663 and whose extension alternative is an Ext3 value. The type converts that choice
 * to and from BER, JSON, PER and XER and prints it as text. Each Decode selects the alternative by
 * tag, key, index or element name and stores it through SetElement or the inherited element and
 * choiceID fields. Each Encode switches on choiceID and recurses into Ext3 for the extension. The
 * range is checked explicitly in the BER, JSON and XER code and passed as bounds to the PER
 * integer codec.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using Com.Garlabex.Asn1.Runtime;
using DecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1ChoiceDecoderInfo;
using Asn1PerDecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1PerChoiceDecoderInfo;
using Asn1XerDecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1XerChoiceDecoderInfo;
using System.Xml;

[Serializable()]
public class Ext2 : Com.Garlabex.Asn1.Runtime.Asn1Choice, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod{
  /// <summary>
  /// Alternative numbers start at 1, and PER writes them shifted down by one. Any other choiceID
  /// yields "UNDEFINED" from ElemName and an Asn1InvalidChoiceOptionException from every Encode.
  /// </summary>
  public const byte _CONTENT = (byte)(1);
  public const byte _EXTENSION = (byte)(2);
  public string AsnTypeName { 
    get
    {
      return "Ext2";  
    }
  }
  /// <summary>
  /// Passes the _rtkey and _licLocation values of _CITSapplMgmtIDsValues to Asn1Type's static
  /// setters once, before the type is first used.
  /// </summary>
  static Ext2() {
    Asn1Type._SetKey2(braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._rtkey);
    Asn1Type._SetLicLocation(braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._licLocation);
  }
  public Ext2() {
  }
  /// <summary>
  /// Element_ must be an Asn1Integer for _CONTENT or an Ext3 for _EXTENSION; every encoder casts to
  /// that type.
  /// </summary>
  public Ext2(byte choiceId_, Com.Garlabex.Asn1.Runtime.Asn1Type element_) {
    SetElement((int)choiceId_, element_);
  }
  public override string ElemName {
    get {
      switch(choiceID) {
        case _CONTENT:
        return "content";
        case _EXTENSION:
        return "extension";
        default:
        return "UNDEFINED";
      }
    }
  }

  public void Set_content(Com.Garlabex.Asn1.Runtime.Asn1Integer value) {
      SetElement(_CONTENT,value);
  }

  public void Set_extension(Ext3 value) {
      SetElement(_EXTENSION,value);
  }
  /// <summary>
  /// Both alternatives use context-specific primitive tags, [0] for the integer and [1] for Ext3,
  /// and an unmatched tag throws. Unlike a constructed tag, these have no end-of-contents check.
  /// The length read here is handed on as the component's implicit length.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    Asn1Tag lookTag = new Asn1Tag();
    buffer.Mark();
    int componentLength = buffer.DecodeTagAndLength(lookTag);
    if (lookTag.Equals((short)128, (short)0, (int)(0)))
      {
        buffer.Context.EventDispatcher.StartElement("content", -1);
        Asn1Integer my0 = new Asn1Integer();
        my0.Decode (buffer, false, componentLength);
        // Example: 16512 and 2113663 are accepted, while 16511 or 2113664 throw before SetElement
        // runs, so the object keeps its prior choice.
        if (my0.mValue < 16512L || my0.mValue > 2113663L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        buffer.Context.EventDispatcher.EndElement("content", -1);
        SetElement(_CONTENT, my0);
      }
    else if (lookTag.Equals((short)128, (short)0, (int)(1)))
      {
        buffer.Context.EventDispatcher.StartElement("extension", -1);
        Ext3 my0 = new Ext3();
        my0.Decode (buffer, false, componentLength);
        buffer.Context.EventDispatcher.EndElement("extension", -1);
        SetElement(_EXTENSION, my0);
      }
    else
      {
        throw new Asn1InvalidChoiceOptionException(buffer, lookTag);
      }
  }

  /// <summary>
  /// Encodes the value before its tag and length so the header can carry componentLength. The
  /// result is header bytes plus content bytes.
  /// </summary>
  public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int bytesEncoded = 0;
    int componentLength;
    switch(choiceID) {
        case _CONTENT :
            Asn1Integer my0 = (Asn1Integer)GetElement();
            buffer.Context.EventDispatcher.StartElement("content", -1);
            if (my0.mValue < 16512L || my0.mValue > 2113663L) {
              throw new Asn1ConsVioException("content.mValue",my0.mValue);
            }
            componentLength = my0.Encode(buffer, false);
            bytesEncoded += buffer.EncodeTagAndLength((short)128, (short)0, (int)(0), componentLength);
            bytesEncoded += componentLength;
            buffer.Context.EventDispatcher.EndElement("content", -1);
            break;
        case _EXTENSION :
            Ext3 my1 = (Ext3)GetElement();
            buffer.Context.EventDispatcher.StartElement("extension", -1);
            componentLength = my1.Encode(buffer, false);
            // Form 0 writes [1] as primitive, the same form Decode matches for the extension.
            bytesEncoded += buffer.EncodeTagAndLength((short)128, (short)0, (int)(1), componentLength);
            bytesEncoded += componentLength;
            buffer.Context.EventDispatcher.EndElement("extension", -1);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }
    return bytesEncoded;
  }
  /// <summary>
  /// Reads a one-member JSON object keyed by the alternative name, for example {"content":20000}.
  /// Any other key throws, and a closing brace must follow the value.
  /// </summary>
  public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
    buffer.ReadCharacter('{');
    string id = buffer.ReadString();
    buffer.ReadCharacter(':');
    if (id.Equals("content"))
    {
        Asn1Integer my0 = new Asn1Integer();
        my0.Decode (buffer);
        if (my0.mValue < 16512L || my0.mValue > 2113663L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        SetElement(_CONTENT, my0);
    }
    else if (id.Equals("extension"))
    {
        Ext3 my1 = new Ext3();
        my1.Decode (buffer);
        SetElement(_EXTENSION, my1);
    }
    else
    {
        throw new Asn1Exception("unexpected elem: " + id);
    }
    buffer.ReadCharacter('}');
  }
  /// <summary>
  /// Emits one key and value inside braces at one deeper indent level. The content integer is
  /// range-checked after its key is written.
  /// </summary>
  public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();
    switch(choiceID)
    {
        case _CONTENT :
            outstream.Write('"');
            outstream.Write("content");
            outstream.Write("\":");
            if (((Asn1Integer)element).mValue < 16512L || ((Asn1Integer)element).mValue > 2113663L) {
              throw new Asn1ConsVioException("((Asn1Integer)element).mValue", ((Asn1Integer)element).mValue);
            }
            ((Asn1Integer)((Asn1Integer)element)).Encode(outstream);
            break;
        case _EXTENSION :
            outstream.Write('"');
            outstream.Write("extension");
            outstream.Write("\":");
            ((Ext3)((Ext3)element)).Encode(outstream);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }
  /// <summary>
  /// Reads a 2-value constrained index and maps 0 to _CONTENT and 1 to _EXTENSION by adding one.
  /// ElemName is valid for the start event because choiceID is set first.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer) {
    int i = (int)(buffer.DecodeConsWholeNumber (2L, "index"));
    choiceID = i + 1;
    buffer.Context.EventDispatcher.StartElement (ElemName, -1);
    switch (i) {
      case 0 :
      {
        Asn1Integer my0;
        element = my0 = new Asn1Integer();
        // The span is 2113663 - 16512 + 1 = 2097152 values. These bounds must equal those in the
        // PER Encode for the bit layout to agree.
        my0.Decode (buffer, (long)(16512), (long)(2113663));
      }
      break;
      case 1 :
      {
        Ext3 my1;
        element = my1 = new Ext3();
        my1.Decode (buffer);
      }
      break;
      default :
        throw new Asn1InvalidChoiceOptionException(buffer, i);
    }
    buffer.Context.EventDispatcher.EndElement (ElemName, -1);
  }

  public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
    // The index written is choiceID - 1, so a set choice always yields 0 or 1.
    buffer.EncodeConsWholeNumber((long)(choiceID - 1), 2L, "index");
    buffer.Context.EventDispatcher.StartElement("ElemName", -1);    switch(choiceID) {
        case _CONTENT :
            ((Asn1Integer)element).Encode(buffer, 16512L
            , 2113663L
            );
            break;
        case _EXTENSION :
            ((Ext3)element).Encode(buffer);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }    buffer.Context.EventDispatcher.StartElement("ElemName", -1);  }

  /// <summary>
  /// Reads to the first node, insists on a start tag, and decodes it as the Ext2 wrapper element.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    Decode (reader, false);
  }

  /// <summary>
  /// When asGroup is false, the wrapper element is entered before the alternative and left after
  /// it. When asGroup is true, the reader must already point at the alternative's element.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    if (!asGroup) {
      // An empty wrapper element cannot carry an alternative and is rejected.
      if (reader.IsEmptyElement) {
        throw new Asn1InvalidChoiceOptionException();
      }
    }
    if (!asGroup) {
      // Moves inside the wrapper to its first child. A bare end tag reaches the final else below
      // and throws.
      reader.Read ();
      reader.MoveToContent ();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    }
    string name = null;
    if (reader.NodeType == XmlNodeType.Element) {
      name = reader.LocalName;
      if (name.Equals("content"))
      {
        Asn1Integer my0 = new Asn1Integer();
        // Reads and consumes the content element's text, then parses it as the integer value.
        string content = reader.ReadElementContentAsString ();
        my0.DecodeXER (content, null);
        if (my0.mValue < 16512L || my0.mValue > 2113663L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        Set_content(my0);
      }
      else if (name.Equals("extension"))
      {
        Ext3 my1 = new Ext3();
        my1.Decode (reader, false);
        Set_extension(my1);
      }
      else
      {
        throw new Asn1XmlUnexpElemExc(name);
      }
      // Only an element or the wrapper's end tag may follow the decoded child.
      reader.MoveToContent ();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    }
    else {
      throw new Asn1InvalidChoiceOptionException ();
    }
    // Steps past the wrapper's end tag for the caller.
    if (!asGroup) {
      reader.Read ();
    }
  }

  /// <summary>
  /// A null elemName means "Ext2" is used as the wrapper name. An empty string suppresses the
  /// wrapper element and its indent change.
  /// </summary>
  public override void  Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) {
      elemName = "Ext2";
    }
    if (elemName.Length > 0) {
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
    }
    switch(choiceID) {
        case _CONTENT :
            Asn1Integer my0 = (Asn1Integer)GetElement();
            buffer.Context.EventDispatcher.StartElement("content", -1);
            if (my0.mValue < 16512L || my0.mValue > 2113663L) {
              throw new Asn1ConsVioException("content.mValue",my0.mValue);
            }
            my0.Encode (buffer, "content");
            buffer.Context.EventDispatcher.EndElement("content", -1);
            break;
        case _EXTENSION :
            Ext3 my1 = (Ext3)GetElement();
            buffer.Context.EventDispatcher.StartElement("extension", -1);
            my1.Encode (buffer, "extension");
            buffer.Context.EventDispatcher.EndElement("extension", -1);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }    if (elemName.Length > 0) {
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    }  }
  /// <summary>
  /// Writes the name and braces at _level, printing any chosen element under its alternative name
  /// at _level + 1.
  /// </summary>
  public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if ((object) element != null) {
      element.Print (_out, ElemName, _level + 1);
    }
    Indent(_out, _level);
    _out.WriteLine("}");
  }
} // Ext2
} // braroro.elvovia.its.etsi.ts namespace
