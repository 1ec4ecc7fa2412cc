/*
 * Represents a two-way ASN.1 CHOICE and converts it to and from BER, JSON, PER and XER, and prints
 * it as text. The content alternative is an integer limited to 128..16511, and the extension
 * alternative is an Ext2 value. Each format has a paired Decode and Encode. They pick the
 * alternative by tag, key, index or element name, store it through SetElement or the inherited
 * element and choiceID fields, and recurse into Ext2 for the extension. The integer range is
 * checked in the BER, JSON and XER code and passed as bounds to the PER integer codec. The BER and
 * PER paths, and XER encoding, also report start and end events to the buffer context's event
 * dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using Com.Garlabex.Asn1.Runtime;
using DecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1ChoiceDecoderInfo;
using Asn1PerDecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1PerChoiceDecoderInfo;
using Asn1XerDecoderInfo=Com.Garlabex.Asn1.Runtime.Asn1XerChoiceDecoderInfo;
using System.Xml;

[Serializable()]
public class Ext1 : Com.Garlabex.Asn1.Runtime.Asn1Choice, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod{
  /// <summary>
  /// Choice identifiers start at 1. An unset or unknown choiceID makes ElemName return "UNDEFINED"
  /// and makes every Encode throw Asn1InvalidChoiceOptionException.
  /// </summary>
  public const byte _CONTENT = (byte)(1);
  public const byte _EXTENSION = (byte)(2);
  public string AsnTypeName { 
    get
    {
      return "Ext1";  
    }
  }
  /// <summary>
  /// Runs once before the type is first used. It hands the _rtkey and _licLocation values of
  /// _CITSapplMgmtIDsValues to Asn1Type's static setters.
  /// </summary>
  static Ext1() {
    Asn1Type._SetKey2(braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._rtkey);
    Asn1Type._SetLicLocation(braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._licLocation);
  }
  public Ext1() {
  }
  /// <summary>
  /// The encoders cast the stored element to Asn1Integer for _CONTENT and to Ext2 for _EXTENSION.
  /// Element_ must therefore match choiceId_, or encoding fails with an invalid cast.
  /// </summary>
  public Ext1(byte choiceId_, Com.Garlabex.Asn1.Runtime.Asn1Type element_) {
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

  public void Set_extension(Ext2 value) {
      SetElement(_EXTENSION,value);
  }
  /// <summary>
  /// Reads one tag and length, then dispatches on the tag: context-specific primitive [0] is the
  /// content integer, context-specific constructed [1] is an Ext2, and any other tag throws. The
  /// explicitTagging and implicitLength arguments are not consulted; the decoded length is passed
  /// to the component as its implicit length.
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
        // Example: 128 and 16511 pass, while 127 or 16512 throw Asn1ConsVioException. The throw
        // happens before SetElement, so a failed decode leaves the previous choice in place.
        if (my0.mValue < 128L || my0.mValue > 16511L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        buffer.Context.EventDispatcher.EndElement("content", -1);
        SetElement(_CONTENT, my0);
      }
    else if (lookTag.Equals((short)128, (short)32, (int)(1)))
      {
        buffer.Context.EventDispatcher.StartElement("extension", -1);
        Ext2 my0 = new Ext2();
        my0.Decode (buffer, false, componentLength);
        buffer.Context.EventDispatcher.EndElement("extension", -1);
        SetElement(_EXTENSION, my0);
        // A length of -9999 is the indefinite-length case. The end-of-contents octets that close
        // the constructed [1] encoding must then be matched here explicitly.
        if (componentLength == -9999)
          {
            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
          }
      }
    else
      {
        throw new Asn1InvalidChoiceOptionException(buffer, lookTag);
      }
  }

  /// <summary>
  /// Returns the total bytes written for the chosen alternative, tag and length included. The
  /// content is encoded before its header, so componentLength is known when the header is produced.
  /// </summary>
  public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int bytesEncoded = 0;
    int componentLength;
    switch(choiceID) {
        case _CONTENT :
            Asn1Integer my0 = (Asn1Integer)GetElement();
            buffer.Context.EventDispatcher.StartElement("content", -1);
            if (my0.mValue < 128L || my0.mValue > 16511L) {
              throw new Asn1ConsVioException("content.mValue",my0.mValue);
            }
            componentLength = my0.Encode(buffer, false);
            // Class 128 with form 0 writes context-specific primitive [0]. The extension branch
            // uses form 32 (constructed) for [1], matching what Decode accepts.
            bytesEncoded += buffer.EncodeTagAndLength((short)128, (short)0, (int)(0), componentLength);
            bytesEncoded += componentLength;
            buffer.Context.EventDispatcher.EndElement("content", -1);
            break;
        case _EXTENSION :
            Ext2 my1 = (Ext2)GetElement();
            buffer.Context.EventDispatcher.StartElement("extension", -1);
            componentLength = my1.Encode(buffer, false);
            bytesEncoded += buffer.EncodeTagAndLength((short)128, (short)32, (int)(1), componentLength);
            bytesEncoded += componentLength;
            buffer.Context.EventDispatcher.EndElement("extension", -1);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }
    return bytesEncoded;
  }
  /// <summary>
  /// Expects a JSON object with a single member whose key names the alternative, such as
  /// {"content":200}. Unknown keys throw, and the closing brace must follow that one value.
  /// </summary>
  public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
    buffer.ReadCharacter('{');
    string id = buffer.ReadString();
    buffer.ReadCharacter(':');
    if (id.Equals("content"))
    {
        Asn1Integer my0 = new Asn1Integer();
        my0.Decode (buffer);
        if (my0.mValue < 128L || my0.mValue > 16511L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        SetElement(_CONTENT, my0);
    }
    else if (id.Equals("extension"))
    {
        Ext2 my1 = new Ext2();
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
  /// Writes the same shape the JSON Decode reads: braces around one key and value, indented one
  /// level deeper than the caller. The content range is checked after the key is written but before
  /// the integer is.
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
            if (((Asn1Integer)element).mValue < 128L || ((Asn1Integer)element).mValue > 16511L) {
              throw new Asn1ConsVioException("((Asn1Integer)element).mValue", ((Asn1Integer)element).mValue);
            }
            ((Asn1Integer)((Asn1Integer)element)).Encode(outstream);
            break;
        case _EXTENSION :
            outstream.Write('"');
            outstream.Write("extension");
            outstream.Write("\":");
            ((Ext2)((Ext2)element)).Encode(outstream);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }
  /// <summary>
  /// Reads the alternative index as a constrained whole number over 2 values and sets choiceID to
  /// index + 1. This happens before the start event, so ElemName already names the chosen
  /// alternative. The value is then decoded in place into the inherited element field.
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
        // These bounds give a constrained range of 16511 - 128 + 1 = 16384 values rather than an
        // unbounded integer. They must stay identical to the bounds used in the PER Encode.
        my0.Decode (buffer, (long)(128), (long)(16511));
      }
      break;
      case 1 :
      {
        Ext2 my1;
        element = my1 = new Ext2();
        my1.Decode (buffer);
      }
      break;
      default :
        throw new Asn1InvalidChoiceOptionException(buffer, i);
    }
    buffer.Context.EventDispatcher.EndElement (ElemName, -1);
  }

  public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
    // Writes choiceID - 1 as the index, so _CONTENT becomes 0 and _EXTENSION becomes 1, the
    // numbering that Decode reverses.
    buffer.EncodeConsWholeNumber((long)(choiceID - 1), 2L, "index");
    buffer.Context.EventDispatcher.StartElement("ElemName", -1);    switch(choiceID) {
        case _CONTENT :
            ((Asn1Integer)element).Encode(buffer, 128L
            , 16511L
            );
            break;
        case _EXTENSION :
            ((Ext2)element).Encode(buffer);
            break;
        default :
            throw new Asn1InvalidChoiceOptionException();
    }    buffer.Context.EventDispatcher.StartElement("ElemName", -1);  }

  /// <summary>
  /// Moves to the first node, requires a start element there, and decodes that element as the Ext1
  /// wrapper.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    Decode (reader, false);
  }

  /// <summary>
  /// With asGroup false, the reader sits on the Ext1 wrapper element; the method enters it, decodes
  /// its single child, then leaves it. With asGroup true, the reader must already be on the
  /// alternative's element, and nothing around it is consumed.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    if (!asGroup) {
      // An empty wrapper holds no alternative, so it is rejected before reading on.
      if (reader.IsEmptyElement) {
        throw new Asn1InvalidChoiceOptionException();
      }
    }
    if (!asGroup) {
      // Steps into the wrapper and skips whitespace and comments to the child. An immediate end
      // tag passes this check but is rejected below as a missing alternative.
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
        // ReadElementContentAsString consumes the whole content element, leaving the reader past
        // its end tag, before the text is parsed as an integer.
        string content = reader.ReadElementContentAsString ();
        my0.DecodeXER (content, null);
        if (my0.mValue < 128L || my0.mValue > 16511L) {
          throw new Asn1ConsVioException("content.mValue",my0.mValue);
        }
        Set_content(my0);
      }
      else if (name.Equals("extension"))
      {
        Ext2 my1 = new Ext2();
        my1.Decode (reader, false);
        Set_extension(my1);
      }
      else
      {
        throw new Asn1XmlUnexpElemExc(name);
      }
      // After the child, only another element or the wrapper's end tag may follow; text there is
      // an error.
      reader.MoveToContent ();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    }
    else {
      throw new Asn1InvalidChoiceOptionException ();
    }
    // Consumes the wrapper's end tag so the caller's reader ends up after Ext1.
    if (!asGroup) {
      reader.Read ();
    }
  }

  /// <summary>
  /// A null elemName falls back to "Ext1". An empty name writes only the chosen alternative's
  /// element, with no wrapper around it.
  /// </summary>
  public override void  Encode(Asn1XerEncoder buffer, string elemName) {
    if (elemName == null) {
      elemName = "Ext1";
    }
    if (elemName.Length > 0) {
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
    }
    switch(choiceID) {
        case _CONTENT :
            Asn1Integer my0 = (Asn1Integer)GetElement();
            buffer.Context.EventDispatcher.StartElement("content", -1);
            if (my0.mValue < 128L || my0.mValue > 16511L) {
              throw new Asn1ConsVioException("content.mValue",my0.mValue);
            }
            my0.Encode (buffer, "content");
            buffer.Context.EventDispatcher.EndElement("content", -1);
            break;
        case _EXTENSION :
            Ext2 my1 = (Ext2)GetElement();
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
  /// Prints the variable name and braces at the given indent, with the chosen alternative one level
  /// deeper and labelled by ElemName. An unset element prints only the braces.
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
} // Ext1
} // braroro.elvovia.its.etsi.ts namespace
