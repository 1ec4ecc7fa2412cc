/*
 * Wraps a list of Zid values in the same codec scheme as its LanePosition counterpart: BER, PER,
 * JSON and XML readers each fill a new elements array, and the writers emit that array entry by
 * entry through Zid's own methods. Equality, hashing and printing compare or walk the same array.
 * Encoders and getLength read elements.Length, so the array must be set before they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
  /// <summary>
  /// SIZE(1..8) OF Zid
  /// </summary>
  public  class GicPart_detectionZoneIds : Asn1SeqOf, Asn1XerDecodeMethod {
    /// <summary>
    /// Stays null until a constructor with an argument or a decoder assigns it.
    /// </summary>
    public Zid[] elements;


    public String AsnTypeName { 
      get { return "SEQUENCE OF";}
    }

    /// <summary>
    /// Executed once per type before first use; hands two _IVIValues members to Asn1Type setters.
    /// </summary>
    static GicPart_detectionZoneIds() {
      Asn1Type._SetKey2(_IVIValues._rtkey);
      Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public GicPart_detectionZoneIds() {
      elements = null; /* OPTIONAL */
    }

    public GicPart_detectionZoneIds(int numRecords) {
      elements = new Zid[numRecords];
    }

    public GicPart_detectionZoneIds(Zid[] elements_) {
      elements = elements_;
    }

    public int getLength() {
      return elements.Length;
    }

    /// <summary>
    /// A null array matches only another null array. Equal lengths are required, and slot i must be
    /// null on both sides or pass Zid.Equals.
    /// </summary>
    public override bool Equals(Object obj) {
      if (this == obj) {
        return true;
      }
      if (!(obj is GicPart_detectionZoneIds)) {
        return false;
      }
      Zid[] lelems = ((GicPart_detectionZoneIds)obj).elements;
      if (elements == null && lelems != null) {
        return false;
      }
      if (elements != null && lelems == null) {
        return false;
      }
      if (elements == null && lelems == null) {
        return true; /* sample size 0 */
      }
      if (elements.Length != lelems.Length) {
        return false;
      }
      for (int i = 0; i < elements.Length; i++) {
        if (elements[i] == null && lelems[i] != null) {
          return false;
        }
        if (lelems[i] == null && elements[i] != null) {
          return false;
        }
        if (lelems[i] != null || elements[i] != null) {
          if (!(elements[i]).Equals(lelems[i])) {
            return false;
          }
        } /* else both elements are null -- both are equal */
      }
      return true;
    }

    /// <summary>
    /// With Zid hashes 5 and 7 the result is 31*(31*1+5)+7 = 1123. Null entries add nothing.
    /// </summary>
    public override int GetHashCode() {
      int result = 1;
      if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
          if (elements[i] != null) {
            result = 31 * result + ((elements[i])).GetHashCode();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Returns the elements array itself rather than a copy.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
      Asn1Type[] _a = elements;
      return (_a);
    }

    public override  void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength) {
      // Explicit tagging matches the SEQUENCE tag and takes its length; otherwise implicitLength
      // from the caller bounds the content.
      int len = ((explicitTagging) 
        ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE)
        : implicitLength);
      ArrayList tempSeqOfList = new ArrayList();
      Asn1BerDecodeContext lcontext = 
      new Asn1BerDecodeContext(buffer, len);
      Zid s__type = null;
      int tmpBndryContext = 0;
      int idx = 0;
      // The loop ends when the content bounded by len is exhausted. Each Zid reads its own tag,
      // because it is decoded with explicit tagging set.
      while (!lcontext.Expired()) {
        buffer.Context.EventDispatcher.StartElement("elements", idx++);
        s__type = new Zid();
        s__type.Decode(buffer, true, tmpBndryContext);
        buffer.Context.EventDispatcher.EndElement("elements", idx);
        tempSeqOfList.Add(s__type);
      }
    
      elements = new Zid[tempSeqOfList.Count];
      Asn1Util.ToArray(tempSeqOfList, (Object[])elements);
      // Only with explicit tagging and len equal to -9999 is a trailing end-of-contents tag
      // required.
      if (explicitTagging && len == -9999) {
        Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
      }
    }

    public override  int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      int size = 0, i;
      // Output order is reversed, and the header is added last with the summed size, so the return
      // value covers content plus tag and length when tagging is explicit.
      for (i = elements.Length - 1; i >= 0; i--) { 
        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
        int _size = ((Asn1Type)elements[i]).Encode(buffer, true);
        size += _size;
        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
      } /* end of for loop */
      if (explicitTagging) {
        size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);
      }
      return size;
    }

 
    public override  void Decode(Asn1JsonDecodeBuffer buffer) {
      List<Zid> tempJsonList = new List<Zid>();   
      buffer.ReadCharacter('[');
      // An empty JSON array produces zero entries, and a missing comma ends the list before the
      // closing bracket.
      if (buffer.NextCharacterIsNot(']')) {
        for (;;) {
          Zid s__type = new Zid();
          s__type.Decode(buffer);
          tempJsonList.Add(s__type);
          if (buffer.NextCharacterIs(',')) {
            buffer.ReadCharacter(',');
          } else break;
        }
      }
      buffer.ReadCharacter(']');
      elements = new Zid[tempJsonList.Count];
      tempJsonList.CopyTo(elements);
    }

    public override  void Encode(Asn1JsonOutputStream outstream) {
      outstream.Write('[');
      outstream.IncrLevel();
      outstream.Indent();
      for (int i = 0; i < elements.Length; i++) {
        if (i > 0) {
          outstream.Write(',');
          outstream.Indent();
        }
        elements[i].Encode(outstream);
      }
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write(']');
    }

    /// <summary>
    /// The leading bit selects the length form: clear means a length under the 1..8 constraint, set
    /// means an unconstrained length.
    /// </summary>
    public override  void Decode(Asn1PerDecodeBuffer buffer) {
      int ivenIsx0xlen1;
      if (!buffer.DecodeBit("extbit")) {
        buffer.SetSizeConstraint(1L, 8L);
        ivenIsx0xlen1 = (int)buffer.DecodeLength();
      } else {
        ivenIsx0xlen1 = (int)buffer.DecodeUnconsLength();
      }
      elements = new Zid[ivenIsx0xlen1];
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements", i);
        elements[i] = new Zid();
        elements[i].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", i);
      }
    }

    public override  void Encode(Asn1PerEncodeBuffer buffer) {
      bool ivenIsx0xlen2 = false;
      // An empty list or one longer than 8 falls outside 1..8 and takes the extension form. For
      // example, a list of 8 still uses the constrained form.
      if(elements.Length >= 1 && elements.Length <= 8) {
        ivenIsx0xlen2 = false;
      } else {
        ivenIsx0xlen2 = true; /* Value not in current extension root */
      }
      buffer.EncodeBit(ivenIsx0xlen2, "extbit");
      if (ivenIsx0xlen2) {
        buffer.EncodeUnconsLength(elements.Length);
      } else {
        buffer.SetSizeConstraint(1L, 8L);
        buffer.EncodeLength(elements.Length);
      }
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("element", i);
        elements[i].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("element", i);
      }
    }

    /// <summary>
    /// Reads to the first node, and throws unless it is a start tag.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();/* move to current */
      if (!(reader.IsStartElement())) {
        throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    /// <summary>
    /// Group mode reads sibling Zid elements from the current position and leaves at the first
    /// other name without error. Non-group mode enters the wrapper and rejects foreign children. It
    /// also checks that no element remains before skipping the end tag.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      if (asGroup || (!reader.IsEmptyElement)) {
        if (!asGroup) {
          reader.Read(); /* move to content */
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element && 
              reader.NodeType != System.Xml.XmlNodeType.EndElement) {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        List<Zid> tempXMLList = new List<Zid>();
        while (reader.NodeType == System.Xml.XmlNodeType.Element) {
          String elname = reader.LocalName;
          if (elname.Equals("Zid")) {
            Zid s__type = new Zid();
            s__type.Decode(reader, false);
            // Each Zid must be followed by another element or the closing tag, or an XmlException
            // is thrown.
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element && 
                reader.NodeType != System.Xml.XmlNodeType.EndElement) {
              throw new System.Xml.XmlException("tag expected");
            }
            tempXMLList.Add(s__type);
          } else {
            if (asGroup) {
              break;
            } else {
              throw new Asn1XmlUnexpElemExc(elname);
            }
          }
        }
        elements = new Zid[tempXMLList.Count];
        tempXMLList.CopyTo(elements);
        if (!asGroup) {
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          }
          reader.Read(); /* skip end tag */
        }
      } else {
        // An empty element adds no entries and yields an empty array.
        elements = new Zid[0];
        reader.Read(); /* skip empty tag */
      }
    }

    /// <summary>
    /// Without a name the outer tag is SEQUENCE_OF, and each entry is written as a Zid element.
    /// </summary>
    public override  void Encode(Asn1XerEncoder buffer, String elemName) {
      if (elemName == null) {
        elemName = "SEQUENCE_OF";
      }
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
      for (int arr = 0; arr < elements.Length; arr++) {
        buffer.Context.EventDispatcher.StartElement("elements["+arr+"]", -1);
        elements[arr].Encode(buffer, "Zid");
        buffer.Context.EventDispatcher.EndElement("elements["+arr+"]", -1);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName); /* "</" + elemName + ">" */
    }

    public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
      // Skipped when the array is null; otherwise each entry is labelled with its index.
      if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
          string v__vi__tmp__name = _varName + " [" + i + "]";
          (elements[i]).Print(_out, v__vi__tmp__name, _level);
        } /* for i */
      }
    } 

  }
}
