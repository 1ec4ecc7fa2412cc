/*
 * Holds an ordered list of LanePosition values and converts it to and from BER, PER, JSON and XML,
 * with equality, hashing and printing added. Every codec works on the shared elements array:
 * decoders build a fresh array from the input and replace it, and encoders walk it and hand each
 * entry to LanePosition's method for the same format. Decoders can run on an instance from the
 * no-argument constructor. The encoders and getLength need elements to be set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
  /// <summary>
  ///  SIZE(1..8)
  /// </summary>
  public  class GicPart_applicableLanes : Asn1SeqOf, Asn1XerDecodeMethod {
    /// <summary>
    /// Null after the no-argument constructor; the count-based constructor gives an array whose
    /// slots stay null until filled.
    /// </summary>
    public LanePosition[] elements;


    public String AsnTypeName { 
      get { return "SEQUENCE OF";}
    }

    /// <summary>
    /// Runs once before the type is first used, passing two values from _IVIValues to Asn1Type's
    /// static setters.
    /// </summary>
    static GicPart_applicableLanes() {
      Asn1Type._SetKey2(_IVIValues._rtkey);
      Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public GicPart_applicableLanes() {
      elements = null; /* OPTIONAL */
    }

    public GicPart_applicableLanes(int numRecords) {
      elements = new LanePosition[numRecords];
    }

    public GicPart_applicableLanes(LanePosition[] elements_) {
      elements = elements_;
    }

    public int getLength() {
      return elements.Length;
    }

    /// <summary>
    /// Two null arrays are equal and a null array never equals a non-null one. Otherwise the
    /// lengths must match and each pair of slots must be both null or equal. By the inner Equals
    /// call both slots are non-null, since the mixed cases have already returned false.
    /// </summary>
    public override bool Equals(Object obj) {
      if (this == obj) {
        return true;
      }
      if (!(obj is GicPart_applicableLanes)) {
        return false;
      }
      LanePosition[] lelems = ((GicPart_applicableLanes)obj).elements;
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

    public override int GetHashCode() {
      // Starts at 1 and folds in each non-null element hash times 31; for hashes h0 and h1 the
      // result is 31*(31+h0)+h1. Null slots are skipped, and a null array yields 1.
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

    public override Asn1Type[] GetElementValues() {
      // Hands back the same array object, so writing into the result changes this instance.
      Asn1Type[] _a = elements;
      return (_a);
    }

    public override  void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength) {
      int len = ((explicitTagging) 
        ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE)
        : implicitLength);
      ArrayList tempSeqOfList = new ArrayList();
      Asn1BerDecodeContext lcontext = 
      new Asn1BerDecodeContext(buffer, len);
      LanePosition s__type = null;
      int tmpBndryContext = 0;
      int idx = 0;
      // Reads until the context built from len runs out, so the count comes from the input and is
      // not checked against 1..8. idx is incremented between the two events, so the first element
      // starts with 0 and ends with 1.
      while (!lcontext.Expired()) {
        buffer.Context.EventDispatcher.StartElement("elements", idx++);
        s__type = new LanePosition();
        s__type.Decode(buffer, true, tmpBndryContext);
        buffer.Context.EventDispatcher.EndElement("elements", idx);
        tempSeqOfList.Add(s__type);
      }
    
      elements = new LanePosition[tempSeqOfList.Count];
      Asn1Util.ToArray(tempSeqOfList, (Object[])elements);
      // When len is -9999, an end-of-contents tag must follow the last element and is consumed
      // here.
      if (explicitTagging && len == -9999) {
        Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
      }
    }

    public override  int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      int size = 0, i;
      // Entries are written last to first, and the SEQUENCE tag and length come after them because
      // the length needs the summed content size. For elements of 3 and 4 bytes, size is 7, and
      // explicit tagging adds a one-byte tag and a one-byte length for 9.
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
      List<LanePosition> tempJsonList = new List<LanePosition>();   
      buffer.ReadCharacter('[');
      // "[]" skips the loop and leaves a zero-length array; otherwise reading goes on while a
      // comma follows.
      if (buffer.NextCharacterIsNot(']')) {
        for (;;) {
          LanePosition s__type = new LanePosition();
          s__type.Decode(buffer);
          tempJsonList.Add(s__type);
          if (buffer.NextCharacterIs(',')) {
            buffer.ReadCharacter(',');
          } else break;
        }
      }
      buffer.ReadCharacter(']');
      elements = new LanePosition[tempJsonList.Count];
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

    public override  void Decode(Asn1PerDecodeBuffer buffer) {
      int ivenIsx0xlen1;
      if (!buffer.DecodeBit("extbit")) {
        buffer.SetSizeConstraint(1L, 8L);
        ivenIsx0xlen1 = (int)buffer.DecodeLength();
      } else {
        ivenIsx0xlen1 = (int)buffer.DecodeUnconsLength();
      }
      elements = new LanePosition[ivenIsx0xlen1];
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements", i);
        elements[i] = new LanePosition();
        elements[i].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", i);
      }
    }

    public override  void Encode(Asn1PerEncodeBuffer buffer) {
      bool ivenIsx0xlen2 = false;
      // Counts 1 to 8 clear the extension bit and use the constrained length; 0 or more than 8 set
      // it and use an unconstrained length. For example, 3 gives bit false with 3 under 1..8, and
      // 9 gives bit true with 9 unconstrained. The bit goes first because the decoder reads it to
      // choose the form.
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

    public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();/* move to current */
      if (!(reader.IsStartElement())) {
        throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      // As a group there is no wrapper: reading starts at the current node and stops at the first
      // element not named LanePosition. Otherwise a wrapper is required, any other child name
      // throws, and the end tag is consumed.
      if (asGroup || (!reader.IsEmptyElement)) {
        if (!asGroup) {
          reader.Read(); /* move to content */
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element && 
              reader.NodeType != System.Xml.XmlNodeType.EndElement) {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        List<LanePosition> tempXMLList = new List<LanePosition>();
        while (reader.NodeType == System.Xml.XmlNodeType.Element) {
          String elname = reader.LocalName;
          if (elname.Equals("LanePosition")) {
            LanePosition s__type = new LanePosition();
            s__type.Decode(reader, false);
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
        elements = new LanePosition[tempXMLList.Count];
        tempXMLList.CopyTo(elements);
        if (!asGroup) {
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          }
          reader.Read(); /* skip end tag */
        }
      } else {
        // An empty element decodes to no entries and yields an empty array.
        elements = new LanePosition[0];
        reader.Read(); /* skip empty tag */
      }
    }

    public override  void Encode(Asn1XerEncoder buffer, String elemName) {
      // A null name makes the wrapper SEQUENCE_OF; children are written one level deeper as
      // LanePosition.
      if (elemName == null) {
        elemName = "SEQUENCE_OF";
      }
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
      for (int arr = 0; arr < elements.Length; arr++) {
        buffer.Context.EventDispatcher.StartElement("elements["+arr+"]", -1);
        elements[arr].Encode(buffer, "LanePosition");
        buffer.Context.EventDispatcher.EndElement("elements["+arr+"]", -1);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName); /* "</" + elemName + ">" */
    }

    public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
      // Prints nothing for a null array; each entry gets the caller's name plus " [i]" at the
      // caller's level.
      if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
          string v__vi__tmp__name = _varName + " [" + i + "]";
          (elements[i]).Print(_out, v__vi__tmp__name, _level);
        } /* for i */
      }
    } 

  }
}
