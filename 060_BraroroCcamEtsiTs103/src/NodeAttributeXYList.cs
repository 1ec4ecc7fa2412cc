/*
 * Holds a list of one to eight NodeAttributeXY values and converts it to and from JSON arrays, PER
 * and XML. The JSON and XML decoders collect elements into a temporary List, copy them into the
 * public elements array and then check the 1-to-8 size. PER decoding instead gives that range to
 * the buffer before it reads the count. Elements are shared instances from ValueOf, so an unknown
 * name becomes the undefined value rather than an error. The encoders read elements directly and
 * need it non-null and filled.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

using static Braroro.Ccam.Etsi.Ts103.DSRCReqd;
using static Braroro.Ccam.Etsi.Ts103.DSRCOpt;
using static Braroro.Ccam.Etsi.Ts103.IVIReqd;
using static Braroro.Ccam.Etsi.Ts103.IVIOpt;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpAUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpBUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCValues;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCUPER;
using static Braroro.Ccam.Etsi.Ts103.AddGrpCUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.DSRCValues;
using static Braroro.Ccam.Etsi.Ts103.DSRCJER;
using static Braroro.Ccam.Etsi.Ts103.DSRCUPER;
using static Braroro.Ccam.Etsi.Ts103.DSRCUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.IVIValues;
using static Braroro.Ccam.Etsi.Ts103.IVIJER;
using static Braroro.Ccam.Etsi.Ts103.IVIUPER;
using static Braroro.Ccam.Etsi.Ts103.IVIUNALIGNEDPER;
using static Braroro.Ccam.Etsi.Ts103.RegionalValues;

namespace Braroro.Ccam.Etsi.Ts103{
public class NodeAttributeXYList : Asn1SeqOf, Asn1XerDecodeMethod { 
    /// <summary>
    /// getLength and every encoder read this array directly, so it must be non-null, and for
    /// encoding no slot may be null.
    /// </summary>
    public NodeAttributeXY[] elements;
    
    public string AsnTypeName { get {return "NodeAttributeXYList";} }

    static NodeAttributeXYList() {
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public NodeAttributeXYList() {
      elements = null;
    }

    /// <summary>
    /// Creates numRecords null slots, which must be filled before any encoder runs.
    /// </summary>
    public NodeAttributeXYList(int numRecords) {
      elements = new NodeAttributeXY[numRecords];
    }
    
    /// <summary>
    /// Stores the given array itself, so later changes made through the caller's reference show in
    /// this list.
    /// </summary>
    public NodeAttributeXYList(NodeAttributeXY[] elements_) {
      elements = elements_;
    }

    public int getLength() {
      return elements.Length;
    }

    /// <summary>
    /// Returns the same array through array covariance, not a copy; storing anything other than a
    /// NodeAttributeXY into it throws ArrayTypeMismatchException.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
      Asn1Type[] result = (Asn1Type[])(elements);
      return result;
    }
  
    /// <summary>
    /// Reads a JSON array of names; e.g. ["stopLine","mergePoint"] gives two elements. An empty
    /// array [] is parsed without error and only then rejected by the size check.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      List<NodeAttributeXY> elements__alt_ = new List<NodeAttributeXY>();
      buffer.ReadCharacter('[');
      if (buffer.NextCharacterIsNot(']')) {
  	    do {
  	      NodeAttributeXY element = NodeAttributeXY.ValueOf(NodeAttributeXY.ParseJSONValue(buffer.ReadString()));
          elements__alt_.Add(element);
  	      if (!buffer.NextCharacterIs(',')) break;
  	      buffer.ReadCharacter(',');
  	    } while (true);
      }
      buffer.ReadCharacter(']');
      
      elements = new NodeAttributeXY[elements__alt_.Count];
      elements__alt_.CopyTo(elements);
  
      // Checked only after the whole array is consumed, so a nine-item array is read up to its
      // closing bracket before this throws.
      if (this.elements.Length < 1 || this.elements.Length > 8)
        throw new Asn1ConsVioException("elements.Length", this.elements.Length);
    }
  
    public override void Encode(Asn1JsonOutputStream outstream) {
      // Checked before anything is written, so a size violation leaves the stream untouched.
      if (this.elements.Length < 1 || this.elements.Length > 8)
          throw new Asn1ConsVioException("elements.Length", this.elements.Length);
      outstream.Write('['); outstream.IncrLevel(); outstream.Indent();
      for (int elements_i = 0; elements_i < this.elements.Length; elements_i++) { 
        if (elements_i > 0) { outstream.Write(','); outstream.Indent(); }
        this.elements[elements_i].Encode(outstream);
      }
      outstream.DecrLevel(); outstream.Indent(); outstream.Write(']');
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
      
      // The size range must be set before DecodeLength so that the count is read as a length
      // constrained to 1 to 8.
      buffer.SetSizeConstraint(1, 8);
      int elements__Num = (int)buffer.DecodeLength();
      elements = new NodeAttributeXY[elements__Num];
      for (int elements_i = 0; elements_i < elements__Num; elements_i++) {
        buffer.Context.EventDispatcher.StartElement("elements", elements_i);
        // Each element carries its own extension bit, so an extension item becomes the undefined
        // instance while a bad root index throws partway through the list.
        int itmp = NodeAttributeXY.DecodeEnumValue(buffer);
        this.elements[elements_i] = NodeAttributeXY.ValueOf(itmp);
        buffer.Context.EventDispatcher.EndElement("elements", elements_i);
      }
    }
  
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      buffer.SetSizeConstraint(1, 8);
      buffer.EncodeLength(this.elements.Length);
      for (int elements_i = 0; elements_i < this.elements.Length; elements_i++) {
          buffer.Context.EventDispatcher.StartElement("element", elements_i);
          this.elements[elements_i].Encode(buffer);
          buffer.Context.EventDispatcher.EndElement("element", elements_i);
      }
    }
    
    public void DecodeDocument(XmlReader reader)
    {
      reader.Read();
      if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");
      Decode(reader, false);
    }

    /// <summary>
    /// Each child's local name is the value, e.g.
    /// &lt;NodeAttributeXYList&gt;&lt;stopLine/&gt;&lt;safeIsland/&gt;&lt;/NodeAttributeXYList&gt;;
    /// asGroup is not consulted. An empty list element yields zero elements and so fails the size
    /// check.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
      if (!reader.IsEmptyElement) {
        reader.Read(); reader.MoveToContent();
        if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
              throw new XmlException("tag expected"); 
        
        List<NodeAttributeXY> elements__alt_ = new List<NodeAttributeXY>();
        while (reader.NodeType == XmlNodeType.Element) {
          string tagName0_Decode = (String)reader.LocalName;
    
          // A child holding text or nested elements throws, because a value is carried only by its
          // tag name.
          if (!reader.IsEmptyElement) {
            reader.Read(); reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
              throw new XmlException("tag expected");
            if (reader.NodeType != XmlNodeType.EndElement)
              throw new Asn1Exception("non-empty element content");
          }
          reader.Read();
          NodeAttributeXY element = NodeAttributeXY.ValueOf(NodeAttributeXY.ParseValue(tagName0_Decode));
          
          reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
              throw new XmlException("tag expected"); 
          
          elements__alt_.Add(element);
        }
        
        elements = new NodeAttributeXY[elements__alt_.Count];
        elements__alt_.CopyTo(elements);
        
        if (reader.NodeType == XmlNodeType.Element) 
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
        // Moves past the list's end tag, which the loop stopped on.
        reader.Read();
      }
      else {
        elements = new NodeAttributeXY[0];
        reader.Read();
      }
      if (this.elements.Length < 1 || this.elements.Length > 8)
        throw new Asn1ConsVioException("elements.Length", this.elements.Length);
  } // Decode(XmlReader,bool) 

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      if (elemName == null) elemName = "NodeAttributeXYList";
      buffer.EncodeStartElement(elemName);

      buffer.IncrLevel();
      
      if (this.elements.Length < 1 || this.elements.Length > 8)
          throw new Asn1ConsVioException("elements.Length", this.elements.Length);
      for (int elements_i = 0; elements_i < this.elements.Length; elements_i++) {
          buffer.Context.EventDispatcher.StartElement("elements[" + elements_i + "]", -1);
          this.elements[elements_i].Encode(buffer, "");
          buffer.Context.EventDispatcher.EndElement("elements[" + elements_i + "]", -1);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }
    
    /// <summary>
    /// Prints one line per element, labelled with the variable name and index such as "v [0]", all
    /// at the same level; a null array prints nothing.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
      if (elements != null) {
        for (int _i=0; _i<elements.Length; _i++) {
          String _tmp = _varName + " [" + _i + "]";
          elements[_i].Print(_out, _tmp, _level);
        }
      }
    }
}
}
