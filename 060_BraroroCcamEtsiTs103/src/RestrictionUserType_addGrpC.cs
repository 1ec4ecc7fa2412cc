/*
 * Holds an ASN.1 sequence with two optional fields, an emission enumeration and a fuel value, and
 * keeps any unknown extension content in extElem1. It converts that sequence to and from JSON, PER
 * and XML, and can also print it. Every Decode first calls Init, so a field that is absent from
 * the input stays null. Every Encode writes only the fields that are non-null. Extension content
 * found while decoding is kept in extElem1 and written back out after the known fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Com.Garlabex.Asn1.Runtime;


namespace Braroro.Ccam.Etsi.Ts103 {

/**
 * <p>Class for RestrictionUserType-addGrpC complex type.
 * 
 * <p>The following schema fragment specifies the expected content contained within
 * this class.
 * 
 * <pre>
 * &lt;complexType name="RestrictionUserType-addGrpC">
 *   &lt;complexContent>
 *     &lt;restriction base='OpenType'>
 *       &lt;sequence>
 *         &lt;element name="emission" type="EmissionType" minOccurs="0"/>
 *         &lt;element name="fuel" type="FuelType" minOccurs="0"/>
 *       &lt;/sequence>
 *     &lt;/restriction>
 *   &lt;/complexContent>
 * &lt;/complexType>
 * </pre>
 * 
 */
public class RestrictionUserType_addGrpC : Asn1Seq, Asn1XerDecodeMethod  {

    public EmissionType emission;
    public FuelType fuel;

    /// <summary>
    /// Null means there are no extension additions. The decoders create it on the first unknown
    /// JSON member, PER extension or extra XML element, and they store each addition at an index
    /// that follows input order.
    /// </summary>
    public Asn1OpenExt extElem1;

    public string AsnTypeName {
      get {
        return "RestrictionUserType-addGrpC";
      }
    }

    /// <summary>
    /// Passes _AddGrpCValues._rtkey and _AddGrpCValues._licLocation to the shared Asn1Type runtime
    /// once, before any instance or static member of this class is first used.
    /// </summary>
    static RestrictionUserType_addGrpC () {
        Asn1Type._SetKey2 (_AddGrpCValues._rtkey);
        Asn1Type._SetLicLocation (_AddGrpCValues._licLocation);
    }

    public RestrictionUserType_addGrpC  () {
        Init ();
    }

    /// <summary>
    /// Does not call Init, so extElem1 keeps its default null here.
    /// </summary>
    public RestrictionUserType_addGrpC (EmissionType emission_, FuelType fuel_) {
        emission = emission_;
        fuel = fuel_;
    }

    /// <summary>
    /// Wraps the raw long in a new FuelType so callers need not build one.
    /// </summary>
    public RestrictionUserType_addGrpC (EmissionType emission_, long fuel_) {
        emission = emission_;
        fuel = new FuelType (fuel_);
    }


    public void Init ()
    {
      emission = null;
      fuel = null;
      extElem1 = null;
    }
    /// <summary>
    /// There are three slots: 0 is emission, 1 is fuel and 2 is extElem1. GetElementName gives null
    /// for slot 2 because the extension slot has no schema name.
    /// </summary>
    public override int  GetElementCount () {
      return (3);
    }
    public override Object  GetElementValue (int index) {
      switch (index) {
      case 0: return (emission);
      case 1: return (fuel);
      case 2: return (extElem1);
      default: return (null);
      }
    }
    public override String  GetElementName (int index) {
      switch (index) {
      case 0: return ("emission");
      case 1: return ("fuel");
      case 2: return (null);
      default: return (null);
      }
    }

    /// <summary>
    /// Members may appear in any order. _set records which known names were seen, so a second
    /// "emission" or "fuel" throws Asn1SetDuplicateException. For example, {"emission":null,"x":5}
    /// leaves emission null and hands "x" to extElem1.
    /// </summary>
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
      Init ();
      bool[] _set = new bool[2];
      buffer.ReadCharacter ('{');
      // An empty object {} skips the loop and leaves all three fields null from Init.
      if (buffer.NextCharacterIsNot('}')) {
      for (;;) {
        String _nm = buffer.ReadString ();
        buffer.ReadCharacter (':');
        if (_nm.Equals ("emission")) {
          if (_set[0])
            throw new Asn1SetDuplicateException(_nm);
          _set[0] = true;
          // A leading 'n' marks a JSON null literal, which is consumed while the field stays null.
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
          emission = EmissionType.ValueOf (EmissionType.ParseJSONValue (buffer.ReadString()));
          }
        } else if (_nm.Equals ("fuel")) {
          if (_set[1])
            throw new Asn1SetDuplicateException(_nm);
          _set[1] = true;
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
          fuel = new FuelType ();
          fuel.Decode (buffer);
          }
        } else {
          if (extElem1 == null)
          extElem1 = new Asn1OpenExt ();
          extElem1.DecodeExtension (buffer, _nm);
        }
        // The loop goes on only while a comma follows a member; otherwise the closing brace read
        // after the loop must come next.
        if (!buffer.NextCharacterIs (','))
          break;
        buffer.ReadCharacter (',');
      }
      }
      buffer.ReadCharacter ('}');
    }

    public override void Encode (Asn1JsonOutputStream outstream) {
      // _sfpr tells whether a member has already been written, so commas go only between members.
      // If only fuel is set, the output is {"fuel":...} with no leading comma.
      bool _sfpr = false;

      outstream.Write ('{');
      outstream.IncrLevel ();
      outstream.Indent ();
      if (emission != null) {
        outstream.Write ('\"');
        outstream.Write ("emission");
        outstream.Write ("\":");
        emission.Encode (outstream);
        _sfpr = true;
      }
      if (fuel != null) {
        if (_sfpr) {
          outstream.Write (',');
          outstream.Indent ();
        }
        outstream.Write ('\"');
        outstream.Write ("fuel");
        outstream.Write ("\":");
        fuel.Encode (outstream);
        _sfpr = true;
      }
      if (extElem1 != null) {
        if (_sfpr) {
          outstream.Write (',');
          outstream.Indent ();
        }
        extElem1.Encode (outstream,false);
        _sfpr = true;
      }
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write ('}');
    }

    /// <summary>
    /// The read order must mirror the PER Encode below: the extension bit, then the emission and
    /// fuel presence bits in that order, then the present values, then the extension block.
    /// </summary>
    public override void Decode (Asn1PerDecodeBuffer buffer) {
      int             _ext_items;
      int             _aIndex;

      Init ();
      bool extbit = buffer.DecodeBit ("extbit");
      bool emissionPresent = buffer.DecodeBit ("emissionPresent");
      bool fuelPresent = buffer.DecodeBit ("fuelPresent");
      if (emissionPresent) {
        buffer.Context.EventDispatcher.StartElement ("emission", -1);
        int _o = EmissionType.DecodeEnumValue (buffer);
        emission = EmissionType.ValueOf (_o);
        buffer.Context.EventDispatcher.EndElement ("emission", -1);
      } else {
        emission = null;
      }
      if (fuelPresent) {
        buffer.Context.EventDispatcher.StartElement ("fuel", -1);
        fuel = new FuelType ();
        fuel.Decode (buffer);
        buffer.Context.EventDispatcher.EndElement ("fuel", -1);
      } else {
        fuel = null;
      }

      if (extbit) {
        // The extension block is a small-length count followed by one presence bit per addition.
        // For example, a count of 3 with bits 1,0,1 decodes open types into slots 0 and 2 and
        // stores null in slot 1, so the positions are kept.
        _aIndex = buffer.DecodeSmallLength () ;
        _ext_items = 0;
        int _startOffset = buffer.BitOffset;
        bool[] _bitmap = new bool [_aIndex];
        while (_ext_items < _aIndex) {
          _bitmap[_ext_items++] = buffer.DecodeBit ("unknown");
        }
        _ext_items = 0;
        // _ext_items was just reset to 0, so this holds whenever the count is above zero.
        if (_ext_items < _aIndex) {
        extElem1 = new Asn1OpenExt ();
        int _seqind = 0;
        for (; _ext_items < _aIndex; _ext_items++) {
          if (_bitmap[_ext_items]) {
            buffer.Context.EventDispatcher.StartElement ("...", -1);
            extElem1.DecodeOpenType (buffer, true, _seqind++);
            buffer.Context.EventDispatcher.EndElement ("...", -1);
          } else {
            extElem1.SetOpenType (null, _seqind++);
          }
        }
        }
        // Realigns to a byte boundary after the extension additions are read.
        buffer.ByteAlign();
      }
    }

    public override void Encode (Asn1PerEncodeBuffer buffer) {
      int             _aIndex;

      // The extension bit is set only when extElem1 has at least one entry, so an empty extElem1
      // encodes the same as a null one.
      bool extbit = ((extElem1 != null) && (extElem1.mValue.Count > 0));
      buffer.EncodeBit (extbit, "extbit");
      buffer.EncodeBit (emission != null, null);
      buffer.EncodeBit (fuel != null, null);
      if (emission != null) {
        buffer.Context.EventDispatcher.StartElement ("emission", -1);
        emission.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("emission", -1);
      }
      if (fuel != null) {
        buffer.Context.EventDispatcher.StartElement ("fuel", -1);
        fuel.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("fuel", -1);
      }

      if (extbit) {
        _aIndex = 0 ;
        if (extElem1 != null) { _aIndex += extElem1.mValue.Count; }
        // Writes the count, then the presence bitmap, then the values, which is the same order the
        // PER Decode reads them.
        buffer.EncodeSmallLength (_aIndex);
        if (extElem1 != null && extElem1.mValue.Count > 0)
          extElem1.EncodeExtBits (buffer);
        if (extElem1 != null && extElem1.mValue.Count > 0)
          extElem1.Encode (buffer);
      }
    }

    /// <summary>
    /// Moves to the first node and requires it to be a start tag before decoding the element
    /// itself.
    /// </summary>
    public void DecodeDocument (XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement())
      {
        throw new Asn1Exception("start tag expected");
      }
      Decode (reader,false);
    }

    /// <summary>
    /// When asGroup is true, the reader is already on the first child and there is no wrapper
    /// element to step into or out of. Known children are matched in schema order, emission before
    /// fuel, and every element left after them is captured as extension content.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup) {
      Init ();
      // A self-closing element has no content, so only its tag is consumed and all fields stay
      // null.
      if (asGroup || !reader.IsEmptyElement) {
      String _tag = null;
      if (!asGroup) {
      reader.Read ();
      reader.MoveToContent();
      if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
      {
        throw new XmlException ("tag expected");
      }
      }
      if (reader.NodeType == XmlNodeType.Element) {
        _tag = reader.LocalName;
      // The emission content must be exactly one empty child element whose local name is passed to
      // EmissionType.ParseValue. Text, nested content or a missing child each throws.
      if (_tag.Equals ("emission")) {
        if (reader.IsEmptyElement)
          throw new Asn1Exception ("unexpected empty element");
        reader.Read ();
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
        {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType != XmlNodeType.Element)
          throw new Asn1Exception ("empty element content");
        String _s0 = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read ();
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
          {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType != XmlNodeType.EndElement)
            throw new Asn1Exception ("non-empty element content");
        }
        reader.Read ();
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
        {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType != XmlNodeType.EndElement)
          throw new Asn1Exception ("end of element content expected");
        reader.Read ();
        int _v = EmissionType.ParseValue (_s0);
        emission = EmissionType.ValueOf (_v);
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
        {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element)
          _tag = reader.LocalName;
  
      } /* End of if (_tag.Equals (emission)) */
      // Fuel is matched only after the emission check. If fuel comes before emission, emission is
      // not recognised and falls into the extension loop below.
      if (_tag.Equals ("fuel")) {
        fuel = new FuelType ();
        fuel.Decode (reader,false);
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
        {
          throw new XmlException ("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element)
          _tag = reader.LocalName;
  
      } /* End of if (_tag.Equals (fuel)) */
      }
  
      // Each leftover element is captured as raw character data and stored in extElem1 at
      // openIndex 0, 1, 2 and so on.
      int openIndex = 0;
      while (reader.NodeType == XmlNodeType.Element) {
        Asn1OpenType _item = new Asn1OpenType ();
        _item.SetCharData (Asn1XmlUtil.CaptureElement (reader, false,false), 3);
        reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
        {
          throw new XmlException ("tag expected");
        }
        if (extElem1 == null)
          extElem1 = new Asn1OpenExt ();
        extElem1.SetOpenType (_item, openIndex++);
      }
      // Outside group mode, the reader must now be on this element's end tag, which is then
      // consumed.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        }
        reader.Read ();
      }
      }
      else {
        reader.Read (); /* end tag for the empty type */
      }
    }

    /// <summary>
    /// When the caller gives no name, the ASN.1 type name is used for the wrapper element.
    /// </summary>
    public override void Encode (Asn1XerEncoder buffer, String elemName) {
      if (elemName == null)
        elemName = "RestrictionUserType-addGrpC";
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
      if (emission != null) {
        buffer.Context.EventDispatcher.StartElement ("emission", -1);
        emission.Encode (buffer, "emission");
        buffer.Context.EventDispatcher.EndElement ("emission", -1);
      }
      if (fuel != null) {
        buffer.Context.EventDispatcher.StartElement ("fuel", -1);
        fuel.Encode (buffer, "fuel");
        buffer.Context.EventDispatcher.EndElement ("fuel", -1);
      }
      // Extension content is written after the known fields, matching where the XML Decode
      // collects it.
      if (extElem1 != null)
        extElem1.Encode (buffer);
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    }

    /// <summary>
    /// Fields are printed one level deeper inside braces. The extension line carries extElem1's
    /// type name in parentheses only when that name is non-empty.
    /// </summary>
    public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
      Indent (_out, _level);
      _out.WriteLine (_varName + " {");
      if (emission != null) {
       emission.Print (_out,"emission",_level + 1);
      }
      if (fuel != null) {
       fuel.Print (_out,"fuel",_level + 1);
      }
      if (extElem1 != null) { 
      String _typename = extElem1.AsnTypeName;
      if (_typename != null && !_typename.Equals(""))
        _typename = " (" + _typename + ")";
      else _typename = "";
       extElem1.Print (_out,"extElem1" + _typename,_level + 1);
      }
      Indent (_out, _level);
      _out.WriteLine ("}");
    }
}
/*
 * End of class 'RestrictionUserType_addGrpC' 
 */
}
