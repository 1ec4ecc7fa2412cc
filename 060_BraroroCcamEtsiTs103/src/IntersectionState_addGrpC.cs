/*
 * Holds a sequence with two optional fields, activePrioritizations and countryCode, plus unknown
 * extension additions kept in extElem1. It converts the sequence to and from JSON, PER and XML
 * (XER). A null field means it is absent. Every decoder first calls Init, so fields missing from
 * the input stay null. Fields are always written in declared order, and extension content comes
 * after both. The PER presence bits and extension block must match between Encode and Decode.
 */
#pragma warning disable
using System;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/**
 * This class is for the ASN.1 type "IntersectionState-addGrpC". It extends
 * the Asn1Seq class in the ASN.1 runtime.
 */
public class IntersectionState_addGrpC : Asn1Seq, Asn1XerDecodeMethod
{
  public PrioritizationResponseList activePrioritizations;
  public IntersectionState_addGrpC_CountryCode countryCode;

  /// <summary>
  /// Holds the content of unknown extension additions by position, from 0; null means the value had
  /// none.
  /// </summary>
  public Asn1OpenExt extElem1 = null;
  public String AsnTypeName {
    get => "IntersectionState-addGrpC";
  }


    #region Asn1Type implementation (Read-write fields)

    static IntersectionState_addGrpC() {
      _SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
    }

    #endregion

  public IntersectionState_addGrpC ()
    : base ()
  {
    Init();
  }

  public IntersectionState_addGrpC
    (PrioritizationResponseList activePrioritizations_,
     IntersectionState_addGrpC_CountryCode countryCode_)
    : base ()
  {
    this.activePrioritizations = activePrioritizations_;
    this.countryCode = countryCode_;
  }

  /// <summary>
  /// Resets all three members to null; each decoder calls it first so an object reused for decoding
  /// keeps nothing from its previous value.
  /// </summary>
  public void Init()
  {
    this.activePrioritizations = null;
this.countryCode = null;
    this.extElem1 = null;
  }

  public override int GetElementCount()
  {
    // Counts the extension slot as well, so indexes 0..2 map to the two fields and extElem1.
    return 3;
  }

  public override Object GetElementValue(int index)
  {
    switch (index) {
      case 0: return this.activePrioritizations;
      case 1: return this.countryCode;
      case 2: return this.extElem1;
      default: return null;
    }
  }

  public override String GetElementName (int index)
  {
    switch (index) {
      case 0: 
        return "activePrioritizations";
      case 1: 
        return "countryCode";
      case 2: 
        // The extension slot has no member name of its own.
        return null;
      default: return null;
    }
  }

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    Init();
    // One flag per known key: a key seen twice throws Asn1SetDuplicateException rather than
    // overwriting the earlier value.
    Boolean[] opts = new Boolean[2];

    buffer.ReadCharacter ('{');
    if (buffer.NextCharacterIsNot('}')) {
        for (;;) {
            String name = buffer.ReadString ();
            buffer.ReadCharacter (':');
            if (name.Equals ("activePrioritizations"))
      {
        if (opts[0])
          throw new Asn1SetDuplicateException ("activePrioritizations");

        opts[0] = true;
        // An 'n' here starts the JSON null literal; it is consumed and the field stays null from
        // Init.
        if (buffer.NextCharacterIs ('n')) {
          buffer.ReadNull ();
        }
        else {
          this.activePrioritizations = new PrioritizationResponseList();
          this.activePrioritizations.Decode(buffer);
        }
      }
    else if (name.Equals ("countryCode"))
      {
        if (opts[1])
          throw new Asn1SetDuplicateException ("countryCode");

        opts[1] = true;
        if (buffer.NextCharacterIs ('n')) {
          buffer.ReadNull ();
        }
        else {
          this.countryCode = new IntersectionState_addGrpC_CountryCode();
          this.countryCode.Decode(buffer);
        }
      }
            else {
                // Any key other than the two known ones is kept as extension content under that
                // name, not rejected.
                if (this.extElem1 == null)
                    this.extElem1 = new Asn1OpenExt();
                this.extElem1.DecodeExtension (buffer, name);
            }
            if (buffer.NextCharacterIs (','))
                buffer.ReadCharacter (',');
            else break;
        }
    }
    buffer.ReadCharacter ('}');
  } /* Decode */

  public override void Encode (Asn1JsonOutputStream outstream)
  {
    // Set once a member is written, so the comma goes only between members and never before the
    // first.
    Boolean comma = false;

    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();
    if (this.activePrioritizations != null) {
      outstream.Write('\"');
      outstream.Write("activePrioritizations");
      outstream.Write("\":");
      this.activePrioritizations.Encode(outstream);
      comma = true;
    }
    if (this.countryCode != null) {
      if (comma) {
        outstream.Write(',');
        outstream.Indent();
      }
      outstream.Write('\"');
      outstream.Write("countryCode");
      outstream.Write("\":");
      this.countryCode.Encode(outstream);
      comma = true;
    }
    if (this.extElem1 != null) {
      if (comma) {
        outstream.Write(',');
        outstream.Indent();
      }
      // extElem1 writes its own name-value members into the same object.
      this.extElem1.Encode (outstream, false);
      comma = true;
    }

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  } /* Encode */


  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // The preamble is one extension bit, then one presence bit for each optional field in declared
    // order; the present fields follow in that same order.
    Init();
    /* bit-map */
    bool extbit = buffer.DecodeBit("extbit");


    bool activePrioritizations_present = buffer.DecodeBit("activePrioritizationsPresent");
    bool countryCode_present = buffer.DecodeBit("countryCodePresent");


    if (activePrioritizations_present) {
      buffer.Context.EventDispatcher.StartElement ("activePrioritizations", -1);
      this.activePrioritizations = new PrioritizationResponseList();
      this.activePrioritizations.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement 
        ("activePrioritizations", -1);
    }
    else { this.activePrioritizations = null; }


    if (countryCode_present) {
      buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
      this.countryCode = new IntersectionState_addGrpC_CountryCode();
      this.countryCode.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement 
        ("countryCode", -1);
    }
    else { this.countryCode = null; }



    // For an extension bit of 1, a small length gives how many extension additions exist; a
    // presence bit for each follows, then the open-type values of those flagged present.
    if (extbit) {
        int extLen = buffer.DecodeSmallLength();
        int bitsRead = 0;
        int octetStart = buffer.BitOffset;
        bool[] bits = new bool[extLen];

        while (bitsRead < extLen) {
            bits[bitsRead++] = buffer.DecodeBit ("unknown");
        }

        /* Decode values for unknown extensions */	

        bitsRead = 0;
        // bitsRead is reused to walk the presence bits, and extElem1 is created whenever at least
        // one addition is announced.
        if (bitsRead < extLen) {
            this.extElem1 = new Asn1OpenExt();
            int firstUnknownExt = 0;
            while (bitsRead < extLen) {
                    if (bits[bitsRead]) {
                        buffer.Context.EventDispatcher.StartElement ("...", -1);
                        // A present addition is read as an open type into slot firstUnknownExt.
                        this.extElem1.DecodeOpenType (buffer, true, firstUnknownExt);
                        buffer.Context.EventDispatcher.EndElement ("...", -1);
                    }
                    else this.extElem1.SetOpenType(null, firstUnknownExt);
                    // Each slot index advances per announced addition, present or not, so with
                    // bits 1,0,1 the values land in slots 0 and 2 and slot 1 is null.
                    firstUnknownExt++;
                bitsRead++;
            }
        }
        // Aligns the buffer to the next octet after the extension values.
        buffer.ByteAlign();
    }
  } /* Decode */


  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // The extension bit is 1 only if extElem1 exists and holds at least one value; an empty
    // extElem1 writes nothing extra.
    bool extbit = this.extElem1 != null && this.extElem1.mValue.Count != 0;
    buffer.EncodeBit (extbit,"extbit");


    // These presence bits must stay in the same order as the fields written below and as the
    // decoder reads them.
    buffer.EncodeBit(this.activePrioritizations != null, null);
    buffer.EncodeBit(this.countryCode != null, null);


    if (this.activePrioritizations != null) {
      buffer.Context.EventDispatcher.StartElement 
        ("activePrioritizations", -1);
      this.activePrioritizations.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement 
        ("activePrioritizations", -1);
    }


    if (this.countryCode != null) {
      buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
      this.countryCode.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement 
        ("countryCode", -1);
    }


    if (extbit) {
        int extLen = 0;	

        if (this.extElem1 != null) {
            extLen += this.extElem1.mValue.Count;
        }

        // The count covers every extElem1 slot; for example, two slots write a small length of 2,
        // then two presence bits, then the values.
        buffer.EncodeSmallLength (extLen);

        /* Write bits for extensions */

        if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
            this.extElem1.EncodeExtBits (buffer);
        }

        /* Encode values for unknown extensions */

        if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
            this.extElem1.Encode (buffer);
        }
    }

  } /* Encode */


  public void DecodeDocument (XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception ("start tag expected");
        }
        this.Decode(reader, false);
    } /* DecodeDocument */

  /// <summary>
  /// Without asGroup the reader starts on this element's start tag; with asGroup the caller handles
  /// the enclosing tags and the children follow directly.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup)
    {
    Init();
      if (asGroup || !reader.IsEmptyElement) {
    String _localName_ = null;
    /* Start tags of optional fields */
    if (!asGroup) {
    reader.Read();
    reader.MoveToContent();
    if (reader.NodeType != XmlNodeType.Element &&
      reader.NodeType != XmlNodeType.EndElement) {
      throw new XmlException ("tag expected");
    }
    }

    // Optional children are matched in declared order: activePrioritizations is tried first, then
    // countryCode.
    if (reader.NodeType == XmlNodeType.Element) {
    _localName_ = reader.LocalName;
    if (_localName_.Equals ("activePrioritizations")) {
      this.activePrioritizations = new PrioritizationResponseList();
      this.activePrioritizations.Decode(reader, false);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element &&
        reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
    if (reader.NodeType == XmlNodeType.Element) {
      _localName_ = reader.LocalName;
    }
    }
    // This also matches when countryCode is the first child, since the local name is still that of
    // the first element.
    if (_localName_.Equals ("countryCode")) {
      this.countryCode = new IntersectionState_addGrpC_CountryCode();
      this.countryCode.Decode(reader, false);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element &&
        reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }
      if (reader.NodeType == XmlNodeType.Element) {
        _localName_ = reader.LocalName;
      }
    }
    }; /* End tags of optional fields */




                // Each remaining child element is kept as raw captured XML in the next extension
                // slot, numbered from 0.
                int firstUnknownExt = 0;
                while (reader.NodeType == XmlNodeType.Element) {
                        Asn1OpenType elem = new Asn1OpenType();
      elem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element &&
        reader.NodeType != XmlNodeType.EndElement) {
        throw new XmlException ("tag expected");
      }

                    if (this.extElem1 == null) 
                        this.extElem1 = new Asn1OpenExt();
                    this.extElem1.SetOpenType(elem, firstUnknownExt);
                    firstUnknownExt++;

                }
    // Without asGroup, every child must be used up and the reader must sit on the end tag, which
    // Read consumes.
    if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
    reader.Read();
    }
      }
      else {
    // An empty element such as <x/> leaves both fields absent and is consumed by this Read.
    reader.Read();
      }
  } /* Decode */


  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {

    // Without a caller-given name, the type name is used for the wrapping element.
    if (elemName == null) elemName = "IntersectionState-addGrpC";

    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();


    if (this.activePrioritizations != null) {
        buffer.Context.EventDispatcher.StartElement 
          ("activePrioritizations", -1);
        this.activePrioritizations.Encode(buffer, "activePrioritizations");
        buffer.Context.EventDispatcher.EndElement 
          ("activePrioritizations", -1);
    }


    if (this.countryCode != null) {
      buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
      this.countryCode.Encode(buffer, "countryCode");
      buffer.Context.EventDispatcher.EndElement 
        ("countryCode", -1);
    }


    if (this.extElem1 != null) {
        this.extElem1.Encode(buffer);
    }

          buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  } /* Encode */


  public override void Print (TextWriter _out, String _varName, int _level)
  {
    this.Indent(_out, _level);
    _out.WriteLine (_varName + " {");

    if (this.activePrioritizations != null) {
            this.activePrioritizations.Print (_out, "activePrioritizations", _level + 1);
    }


    if (this.countryCode != null) {
            this.countryCode.Print (_out, "countryCode", _level + 1);
    }


    if (this.extElem1 != null) {
        // The extension's type name, when not empty, is shown in parentheses after the label
        // extElem1.
        String extMember = this.extElem1.AsnTypeName;
        if (extMember != null && !extMember.Equals("")) {
            extMember = " (" + extMember + ")";
        }
        else {
            extMember = "";
        }
        this.extElem1.Print (_out, "extElem1" + extMember, _level + 1);
    }

    this.Indent(_out, _level);
    _out.WriteLine ("}");
  } /* Print */


}
}
