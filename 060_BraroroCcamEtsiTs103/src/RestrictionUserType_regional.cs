/*
 * Holds a SEQUENCE OF between one and four RegionalExtension values in the elements array, and
 * converts it to and from JSON, PER and XML, and prints it. The JSON and XML paths check the 1 to
 * 4 size bound after decoding and before encoding, and throw Asn1ConsVioException outside it. The
 * PER paths instead set the same bound on the buffer before the length is read or written. The
 * default constructor leaves elements null, so elements must be assigned before getLength,
 * GetElementValues or any Encode is called.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {

/**
 * <p>Class for RestrictionUserType-regional complex type.
 * 
 * <p>The following schema fragment specifies the expected content contained within
 * this class.
 * 
 * <pre>
 * &lt;complexType name="RestrictionUserType-regional">
 *   &lt;complexContent>
 *     &lt;restriction base='OpenType'>
 *       &lt;sequence>
 *         &lt;element name="elements" maxOccurs="4" minOccurs="1">
 *           &lt;complexType>
 *             &lt;complexContent>
 *               &lt;restriction base="SequenceMember">
 *                 &lt;sequence>
 *                   &lt;element name="RegionalExtension" type="RegionalExtension"/>
 *                 &lt;/sequence>
 *               &lt;/restriction>
 *             &lt;/complexContent>
 *           &lt;/complexType>
 *         &lt;/element>
 *       &lt;/sequence>
 *     &lt;/restriction>
 *   &lt;/complexContent>
 * &lt;/complexType>
 * </pre>
 * 
 */
public class RestrictionUserType_regional : Asn1SeqOf, Asn1XerDecodeMethod  {

    public RegionalExtension[] elements;

    public string AsnTypeName {
      get {
        return "SEQUENCE OF";
      }
    }

    static RestrictionUserType_regional () {
        Asn1Type._SetKey2 (_DSRCValues._rtkey);
        Asn1Type._SetLicLocation (_DSRCValues._licLocation);
    }

    public RestrictionUserType_regional  () {
      elements = null;
    }

    /// <summary>
    /// Creates numRecords null slots, and each slot must be filled before encoding.
    /// </summary>
    public RestrictionUserType_regional (int numRecords) {
      elements = new RegionalExtension[numRecords];
    }

    public RestrictionUserType_regional (RegionalExtension[] elements_) {
      elements = elements_;
    }



    public int getLength() {
      return elements.Length;
    }

    /// <summary>
    /// Returns the elements array itself rather than a copy, so changes made through the result
    /// change this object.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
      Asn1Type[] _vals = elements;
      return _vals;
    }


    /// <summary>
    /// Items are gathered in a list and copied to an array only after the closing bracket. The size
    /// check therefore runs after the whole array is read: [] gives a length of 0 and throws, and
    /// so does a five-item array.
    /// </summary>
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
      var vals = new System.Collections.Generic.List<RegionalExtension> ();
      buffer.ReadCharacter ('[');
      if (buffer.NextCharacterIsNot (']')) {
      for (;;) {
        RegionalExtension _val = new RegionalExtension ();
        _val.Decode (buffer);
        vals.Add (_val);
        if (!buffer.NextCharacterIs (','))
          break;
        buffer.ReadCharacter (',');
      }
      }
      buffer.ReadCharacter (']');
      elements = new RegionalExtension[vals.Count];
      vals.CopyTo (elements);
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException ("elements.Length", (long) elements.Length);
      }
    }

    public override void Encode (Asn1JsonOutputStream outstream) {
      int             _aIndex;

      // The size is checked before anything is written, so an out-of-range array produces no
      // partial output.
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException ("elements.Length", (long) elements.Length);
      }
      outstream.Write ('[');
      outstream.IncrLevel ();
      outstream.Indent ();
      for (_aIndex = 0; _aIndex < elements.Length; _aIndex++) {
        if (_aIndex > 0) {
          outstream.Write (',');
          outstream.Indent ();
        }
        elements[_aIndex].Encode (outstream);
      }
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write (']');
    }

    public override void Decode (Asn1PerDecodeBuffer buffer) {
      int _numElems;

      // The 1 to 4 constraint must be set before DecodeLength so the length is read in its
      // constrained form. The PER Encode sets the same bound before writing the length.
      buffer.SetSizeConstraint (1, 4);
      _numElems = (int) buffer.DecodeLength();
      elements = new RegionalExtension[_numElems];

      for (int ei = 0; ei < elements.Length; ei++ ) {

        buffer.Context.EventDispatcher.StartElement ("elements", ei);

        elements[ei] = new RegionalExtension ();
        elements[ei].Decode (buffer);

        buffer.Context.EventDispatcher.EndElement ("elements", ei);

      }
    }

    public override void Encode (Asn1PerEncodeBuffer buffer) {
      buffer.SetSizeConstraint (1, 4);
      // Writes the count under the 1 to 4 bound set just above, and each element follows in order.
      buffer.EncodeLength (elements.Length);

      for (int ei = 0; ei < elements.Length; ei++ ) {

        buffer.Context.EventDispatcher.StartElement ("element", ei);

        elements[ei].Encode (buffer);

        buffer.Context.EventDispatcher.EndElement ("element", ei);

      }
    }

    public void DecodeDocument (XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement())
      {
        throw new Asn1Exception("start tag expected");
      }
      Decode (reader,false);
    }

    /// <summary>
    /// Each child must be named RegionalExtension. In group mode a child with another name ends the
    /// list, and otherwise it throws. A self-closing element yields zero items, which then fails
    /// the size check at the end.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup) {
      if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
      reader.Read ();
      reader.MoveToContent();
      if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
      {
        throw new XmlException ("tag expected");
      }
      }
      var vallist = new System.Collections.Generic.List<RegionalExtension> ();
      while (reader.NodeType == XmlNodeType.Element) {
        String _tag = reader.LocalName;
        if (_tag.Equals ("RegionalExtension")) {
          RegionalExtension _val = new RegionalExtension ();
          _val.Decode (reader,false);
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
          {
            throw new XmlException ("tag expected");
          }
          vallist.Add (_val);
        }
        else {
          if (asGroup)
            break;
          else {
            throw new Asn1XmlUnexpElemExc (_tag);
          }
        }
      }
      elements = new RegionalExtension[vallist.Count];
      vallist.CopyTo (elements);
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        }
        reader.Read ();
      }
      }
      else {
        // An empty element still produces an array, so the size check below reports a length of 0
        // instead of failing on null.
        elements = new RegionalExtension[0];
        reader.Read (); /* end tag for the empty type */
      }
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException ("elements.Length", (long) elements.Length);
      }
    }

    public override void Encode (Asn1XerEncoder buffer, String elemName) {
      // The wrapper element defaults to "SEQUENCE_OF" when no name is given. Each item is written
      // as a RegionalExtension element, which is the name the XML Decode expects.
      if (elemName == null)
        elemName = "SEQUENCE_OF";
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException ("elements.Length", (long) elements.Length);
      }
      for (int _aIndex = 0; _aIndex < elements.Length; _aIndex++) {
        buffer.Context.EventDispatcher.StartElement ("elements[" + _aIndex + "]",-1);
        elements[_aIndex].Encode (buffer, "RegionalExtension");
        buffer.Context.EventDispatcher.EndElement ("elements[" + _aIndex + "]",-1);
      }
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    }

    /// <summary>
    /// Each item is printed at the caller's level, labelled with the variable name and its index,
    /// for example "x [0]". There are no surrounding braces, and nothing is printed when elements
    /// is null.
    /// </summary>
    public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
      if (elements != null) {
      for (int _aIndex = 0; _aIndex < elements.Length; _aIndex++) {
        String _cName = _varName + " [" + _aIndex + "]";
        elements[_aIndex].Print (_out,_cName,_level);
      }
      }
    }
}
/*
 * End of class 'RestrictionUserType_regional' 
 */
}
