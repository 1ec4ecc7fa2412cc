using Com.Garlabex.Asn1.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{
  /// <summary>
  /// A SEQUENCE OF IntersectionState that must hold 1 to 32 entries; every decoder checks this
  /// bound after reading and every encoder before writing, so an empty or oversized list always
  /// fails with Asn1ConsVioException.
  /// </summary>
  public class IntersectionStateList:Asn1SeqOf, Asn1XerDecodeMethod
  {
    public IntersectionState[] elements;
    
    public string AsnTypeName{ get { return "IntersectionStateList"; } }

    static IntersectionStateList()
    {
      // Registers the runtime key and licence location once per type, before any instance is used.
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    /**
     * Constructor
     */
    public IntersectionStateList() 
    {
      elements = null;
    }
      /**
       * Construct the type with specified number of records.
       * Only use when the SEQUENCE OF is variable in size.
       */
    public IntersectionStateList(int numRecords)
    {
        // Slots start null, so each must be filled before Encode or Print, which call members on
        // every element without null checks.
        elements = new IntersectionState[numRecords];
    }

    /**
    * Constructor
    */
    public IntersectionStateList(IntersectionState[] elements_)
    {
      elements = elements_;
    }

    /**
     * Get the number of elements.
     */
    public int getLength()
    {
      // Throws when elements is null, as it is after the parameterless constructor.
      return elements.Length;
    }

    public override bool Equals(object obj)
    {
      if (this == obj) return true;
        if (!(obj is IntersectionStateList)) return false;
        IntersectionState[] lval = ((IntersectionStateList)obj).elements;
        
        if (elements == null && lval != null) return false;
        if (elements != null && lval == null) return false;
        if (elements == null && lval == null) return true;
        
          // Two null lists are equal, and a null list never equals a non-null one, even an empty
          // one.
          if (elements.Length != lval.Length) return false;
          for (int i=0; i<elements.Length; i++) {
            if (elements[i] == null && lval[i] != null) return false;
            if (lval[i] == null && elements[i] != null) return false;
            // Reached only when both slots are non-null, because the two checks above already
            // return on a one-sided null.
            if (lval[i] != null || elements[i] != null)
              if (!elements[i].Equals(lval[i]))
                return false;
          }
      return true;
    }
    
    public override int GetHashCode()
    {
      int result = 1;
      
        if (elements != null) {
          for (int i=0; i<elements.Length; i++) {
            if (elements[i] != null) {
              // Null slots are skipped rather than mixed in, so two lists differing only by null
              // entries can hash alike; Equals still tells them apart.
              result = 31 * result + elements[i].GetHashCode();
            }
          }
        }
      return result;
    }
/**
   * Get the values of the element components of this structure.
   */
    public override Asn1Type[] GetElementValues()
    {
        // Returns the live array, not a copy; changes through it alter this value.
        Asn1Type[] array = elements;
        return array;
    }

    /**
     * Decode a SEQUENCE OF value from a buffer using ASN.1 BER decoding rules.
     */
    public override void Decode
      (Asn1BerDecodeBuffer buffer, 
       bool explicitTagging, int implicitLength)
    {
      // With implicit tagging the caller has already read the tag and passes the content length. A
      // length of -9999 marks indefinite-length form, which ends with an EOC tag checked below.
      int msgLen = 	explicitTagging ?
        MatchTag(buffer, Asn1Tag.SEQUENCE) :
      implicitLength;
      
        ArrayList list = new ArrayList();
        
      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, msgLen);
        IntersectionState comp1;
        // Tag 0 with explicit tagging means each element reads its own SEQUENCE tag.
        int tag = 0;
        int elemCount = 0;
        while (!context.Expired()) {
          // elemCount is bumped before EndElement, so start and end events carry different
          // indexes, e.g. 0 then 1 for the first element.
          buffer.Context.EventDispatcher.StartElement("elements", elemCount++);
          comp1 = new IntersectionState();
          comp1.Decode(buffer, true, tag);
          buffer.Context.EventDispatcher.EndElement("elements", elemCount);
      list.Add(comp1);
        }
        elements = new IntersectionState[list.Count];
        Asn1Util.ToArray(list, elements);
    // Checked only after all elements are read, so an oversized list is decoded in full before it
    // is rejected.
    if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);

     if (explicitTagging && msgLen == -9999) 
        MatchTag(buffer, Asn1Tag.EOC);
    }
    
/**
     * Encode a SEQUENCE OF value into a buffer using ASN.1 BER encoding rules.
     */
    public override int Encode
      (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      int encodedLength = 0;
      
    if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);

      int size;
      // BER encoding runs backwards into the buffer, so elements are written last to first to come
      // out in order; the SEQUENCE header is added after its content length is known.
      for (int i=elements.Length - 1; i >= 0; i--) {
        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        size = elements[i].Encode(buffer, true);
        encodedLength += size;
        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
      }
      
      if (explicitTagging) encodedLength += 
        buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
      return encodedLength;      
    }

    /**
     * Decode a SEQUENCE OF value from a buffer using ASN.1 JSON encoding rules.
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      List<IntersectionState> list = new List<IntersectionState>();

      // Accepts "[]" but then fails the size check, as the type needs at least one entry.
      buffer.ReadCharacter('[');

      if (buffer.NextCharacterIsNot(']')) {
        for (;;) {
          IntersectionState comp1 = new IntersectionState();
          comp1.Decode(buffer);
          list.Add(comp1);

          if (buffer.NextCharacterIs(','))
            buffer.ReadCharacter(',');
          else
            break;
        }
      }

      buffer.ReadCharacter(']');

      elements = new IntersectionState[list.Count];
      list.CopyTo(elements);

    if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
    }

    /**
     * Encode a SEQUENCE OF value into a buffer using ASN.1 JSON encoding rules. 
     */
    public override void Encode(Asn1JsonOutputStream outstream)
    {
    // Checked before any output, so a size fault leaves nothing half written.
    if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);

       outstream.Write('[');
       outstream.IncrLevel();
       outstream.Indent();
      for (int i = 0; i < elements.Length; i++) {
        if (i > 0)
        {
           outstream.Write(',');
           outstream.Indent();
        }
        elements[i].Encode(outstream);
      }
       outstream.DecrLevel();
       outstream.Indent();
       outstream.Write(']');
    }
/**
     * Decode a SEQUENCE OF value from a buffer using ASN.1 PER decoding rules.
     */
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
    // With the 1..32 constraint, the count is sent as a constrained number (0..31 offset from 1)
    // with no length field of its own; encoder and decoder must use the same bounds.
    buffer.SetSizeConstraint(1, 32);
      int len = (int)buffer.DecodeLength();

      elements = new IntersectionState[len];
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements", i);
        elements[i] = new IntersectionState();
        elements[i].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", i);
                }
      }
    
/**
     * Encode a SEQUENCE OF value into a buffer using ASN.1 PER encoding rules.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
    buffer.SetSizeConstraint(1, 32);
      buffer.EncodeLength(elements.Length);
      for (int i = 0; i < elements.Length; i++) {
        // The encoder reports "element" while the decoder reports "elements"; event listeners see
        // both names.
        buffer.Context.EventDispatcher.StartElement("element", i);
        elements[i].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("element", i);
                }
      }
    
/**
   * Decode a value from an XML Document using XER encoding rules.
   */
  public void DecodeDocument(XmlReader reader)
  {
    reader.Read(); // read first element tag
    if (!reader.IsStartElement())
      throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  }

    /**
     * Decode a value from an XML stream using ASN.1 XER decoding rules.
     */
    public void Decode(XmlReader reader, bool asGroup)
    {
      // An empty element like <IntersectionStateList/> skips to the else branch, which sets
      // elements to an empty array, so the size check at the end then rejects it.
      if (asGroup || !reader.IsEmptyElement) {
        // As a group, the reader is already on the first child and there is no wrapper to step
        // into or close.
        if (!asGroup) {
          reader.Read(); reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType  != XmlNodeType.EndElement)
            throw new XmlException("tag expected");
        }
        List<IntersectionState> list = new List<IntersectionState>();
        while (reader.NodeType == XmlNodeType.Element) {
          string localName = reader.LocalName;
          // Only IntersectionState children are accepted; any other name fails outside a group and
          // ends the list inside one.
          if (localName.Equals("IntersectionState")) {
            IntersectionState comp1 = new IntersectionState();
            comp1.Decode(reader, false);
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException("tag expected");
            list.Add(comp1);
          }
          else { if (!asGroup)
              throw new Asn1XmlUnexpElemExc(localName);
            else break;
          }
        }
        elements = new IntersectionState[list.Count];
        list.CopyTo(elements);
        if (!asGroup) {
          if (reader.NodeType == XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          reader.Read(); // advance to next tag
        }
      } 
      else {
        elements = new IntersectionState[0];
        reader.Read(); // empty element case, advance to the next tag
      }
    
    if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
    
  }

    /**
     * Encode a value into a buffer using ASN.1 XML encoding rules.
     */
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
      // Outside a null name, the caller's element name wraps the list.
      if (elemName == null) elemName = "IntersectionStateList";
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
     // Checked after the start tag is written, so a size fault leaves an opened element in the
     // buffer.
     if (elements.Length < 1 || elements.Length > 32)
        throw new Asn1ConsVioException("elements.Length", (long)elements.Length);

      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        elements[i].Encode(buffer, "IntersectionState");
        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        
        }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

    /**
     * Print the value of a variable into a text stream.
     */
    public override void Print(TextWriter _out, String _varName, int _level)
    {
      if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
          String elemName = _varName + " [" + i + "]";
                            elements[i].Print(_out, elemName, _level);
        }
      }
    }
  }
}
