/*
 * Holds a list of one to five Node values and converts it to and from JSON, PER and XML by
 * delegating each element to Node's own Encode and Decode. The JSON and XML decoders gather
 * elements into a temporary List, copy them into the public elements array and then check the
 * 1-to-5 size. PER decoding gives that range to the buffer before it reads the count. The XML
 * decoder can also run in group mode, reading Node children from the current position and stopping
 * at the first other element. The encoders need elements non-null and filled.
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
public class NodeLink : Asn1SeqOf, Asn1XerDecodeMethod { 
    /// <summary>
    /// getLength and every encoder read this directly, so it must be non-null, and for encoding no
    /// slot may be null.
    /// </summary>
    public Node[] elements;
    
    public string AsnTypeName { get {return "NodeLink";} }

    static NodeLink() {
      Asn1Type._SetKey2(_AddGrpCValues._rtkey);
      Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }

    public NodeLink() {
      elements = null;
    }

    /// <summary>
    /// Creates numRecords null slots, which must be filled with Node objects before encoding.
    /// </summary>
    public NodeLink(int numRecords) {
      elements = new Node[numRecords];
    }
    
    /// <summary>
    /// Keeps the caller's array rather than a copy.
    /// </summary>
    public NodeLink(Node[] elements_) {
      elements = elements_;
    }

    public int getLength() {
      return elements.Length;
    }

    public override Asn1Type[] GetElementValues() {
      Asn1Type[] result = (Asn1Type[])(elements);
      return result;
    }
  
    /// <summary>
    /// Each array item is parsed by a fresh Node from the buffer's current position. An empty [] is
    /// accepted by the parser and only then rejected by the size check.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        List<Node> elements__alt_ = new List<Node>();
      buffer.ReadCharacter('[');
      if (buffer.NextCharacterIsNot(']')) {
    do {
          Node element = new Node();
          element.Decode(buffer);
          elements__alt_.Add(element);
          if (!buffer.NextCharacterIs(',')) break;
          buffer.ReadCharacter(',');
        } while (true);
      }
      buffer.ReadCharacter(']');
      
      elements = new Node[elements__alt_.Count];
      elements__alt_.CopyTo(elements);

      if (this.elements.Length < 1 || this.elements.Length > 5)
        throw new Asn1ConsVioException("elements.Length", this.elements.Length);
  }

    public override void Encode(Asn1JsonOutputStream outstream) {
      if (this.elements.Length < 1 || this.elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", this.elements.Length);
      outstream.Write('['); outstream.IncrLevel(); outstream.Indent();
      for (int elements_i = 0; elements_i < this.elements.Length; elements_i++) { 
        if (elements_i > 0) { outstream.Write(','); outstream.Indent(); }
        this.elements[elements_i].Encode(outstream);
      }
      outstream.DecrLevel(); outstream.Indent(); outstream.Write(']');
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
      
      // The range must be set before DecodeLength so the count is read as a length constrained to
      // 1 to 5.
      buffer.SetSizeConstraint(1, 5);
      int elements__Num = (int)buffer.DecodeLength();
      elements = new Node[elements__Num];
      for (int elements_i = 0; elements_i < elements__Num; elements_i++) {
        buffer.Context.EventDispatcher.StartElement("elements", elements_i);
        // Each slot gets a new Node that reads its own fields from the buffer, so elements are
        // consumed strictly in order.
        this.elements[elements_i] = new Node();
        this.elements[elements_i].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", elements_i);
      }
    }
  
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      buffer.SetSizeConstraint(1, 5);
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
    /// Without asGroup, the reader is on the NodeLink element and steps into its children. With
    /// asGroup, the reader is already on the first child and there is no wrapper to enter or leave.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
      if (asGroup || !reader.IsEmptyElement) {
        if (!asGroup) { 
          reader.Read(); reader.MoveToContent();
          if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
                throw new XmlException("tag expected"); 
        }
        List<Node> elements__alt_ = new List<Node>();
        while (reader.NodeType == XmlNodeType.Element) {
          string tagName0_Decode = (String)reader.LocalName;
          // Only children named Node are accepted. In group mode another name ends the list and is
          // left unread for the caller; otherwise it throws.
          if (tagName0_Decode.Equals("Node")) {
            Node element = new Node();
            element.Decode(reader, false);

            // After a Node decodes itself, the next content node must be another element or the
            // enclosing end tag.
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) 
              throw new XmlException("tag expected"); 

            elements__alt_.Add(element);
          }
          else {
            if (asGroup) break;
            throw new Asn1XmlUnexpElemExc(tagName0_Decode);
          }
        }
        
        elements = new Node[elements__alt_.Count];
        elements__alt_.CopyTo(elements);
        // Only a wrapped list has an end tag to consume; in group mode the reader stays on
        // whatever follows the last Node.
        if (!asGroup) {
          if (reader.NodeType == XmlNodeType.Element) 
              throw new Asn1XmlUnexpElemExc(reader.LocalName);
          reader.Read();
        }
      }
      else {
        // An empty <NodeLink/> yields zero elements, which the size check below then rejects.
        elements = new Node[0];
        reader.Read();
      }
      if (this.elements.Length < 1 || this.elements.Length > 5)
        throw new Asn1ConsVioException("elements.Length", this.elements.Length);
  } // Decode(XmlReader,bool) 

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      if (elemName == null) elemName = "NodeLink";
      buffer.EncodeStartElement(elemName);

      buffer.IncrLevel();
      
      if (this.elements.Length < 1 || this.elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", this.elements.Length);
      for (int elements_i = 0; elements_i < this.elements.Length; elements_i++) {
          buffer.Context.EventDispatcher.StartElement("elements[" + elements_i + "]", -1);
          // Each element is written under the name Node, the only child name the XML decoder
          // accepts.
          this.elements[elements_i].Encode(buffer, "Node");
          buffer.Context.EventDispatcher.EndElement("elements[" + elements_i + "]", -1);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }
    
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
