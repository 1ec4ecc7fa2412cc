/*
 * Holds a list of 1 to 64 SignalHeadLocation values and converts it to and from BER, JSON, PER and
 * XML forms, handing each element to SignalHeadLocation's own codec for the same form. Every
 * decoder builds a new elements array from what it reads and then checks the 1..64 size bound,
 * throwing Asn1ConsVioException outside it. The BER, JSON and XML encoders check the same bound
 * before writing elements, while PER passes the bound to the buffer as a size constraint. Equals
 * and GetHashCode compare the array element by element, allowing null slots.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
  public class SignalHeadLocationList : Asn1SeqOf, Asn1XerDecodeMethod {
    public SignalHeadLocation[] elements;

    public string AsnTypeName {
      get {
        return "SignalHeadLocationList";
      }
    }

    /// <summary>
    /// Runs once before the type is first used and passes _AddGrpCValues._rtkey and
    /// _AddGrpCValues._licLocation to the Asn1Type setters.
    /// </summary>
    static SignalHeadLocationList() {
      Asn1Type._SetKey2(_AddGrpCValues._rtkey);
      Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }

    /// <summary>
    /// elements stays null until a Decode call or assignment fills it, so getLength and the
    /// encoders need it set first.
    /// </summary>
    public SignalHeadLocationList() : base() {
      elements = null;
    }

    /// <summary>
    /// Every slot starts null, and each must be filled before encoding, because the encoders call
    /// Encode on every element.
    /// </summary>
    public SignalHeadLocationList(int numRecords) : base() {
      elements = new SignalHeadLocation[numRecords];
    }

    /// <summary>
    /// Keeps the caller's array reference, so later changes to that array show through this list.
    /// </summary>
    public SignalHeadLocationList(SignalHeadLocation[] elements_) : base() {
      elements = elements_;
    }

    public int getLength() {
      return elements.Length;
    }

    public override bool Equals(object obj) {
      if (this == obj) {
        return true;
      }

      if (!(obj is SignalHeadLocationList)) {
        return false;
      }

      SignalHeadLocation[] other_elements = ((SignalHeadLocationList)obj).elements;
      // Two null arrays count as equal, and exactly one null array makes the lists unequal.
      if ((elements == null && other_elements != null) ||
          (elements != null && other_elements == null))
        return false;
      if (elements == null && other_elements == null)
        return true;
      if (elements.Length != other_elements.Length)
        return false;
      // Compares slot by slot: a null slot matches only a null slot, and non-null slots use
      // SignalHeadLocation.Equals.
      for (int i = 0; i < elements.Length; i++) {
        if (elements[i] == null && other_elements[i] != null)
          return false;
        if (other_elements[i] == null && elements[i] != null)
          return false;
        if (other_elements[i] != null && elements[i] != null) {
          if ( !( elements[i].Equals(other_elements[i])) )
            return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Folds element hashes as hash = 31 * hash + h, skipping null slots; for element hashes 2 and
    /// 5 this gives 1, then 33, then 31 * 33 + 5 = 1028.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;

      if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
          if (elements[i] != null)
            hash = 31 * hash + elements[i].GetHashCode();
        }
      }

      return hash;
    }

    override public Asn1Type[] GetElementValues() {
      // Returns the same array, not a copy, which works because a SignalHeadLocation[] can be used
      // as an Asn1Type[].
      Asn1Type[] temp = elements;
      return temp;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      int totalLength;

      // With explicit tagging the SEQUENCE tag is read here and its length used; otherwise the
      // caller supplies the content length.
      if (explicitTagging)
        totalLength = MatchTag(buffer, Asn1Tag.SEQUENCE);
      else totalLength = implicitLength;

      System.Collections.ArrayList elements_array = new System.Collections.ArrayList();
      // The context tracks how much of totalLength has been read, so the loop stops once the
      // content bytes are used up.
      Asn1BerDecodeContext lcldctxt = new Asn1BerDecodeContext(buffer, totalLength);
      SignalHeadLocation elements_element;
      int elements_length = 0, elements_index = 0;
      while (! lcldctxt.Expired()) {
        buffer.Context.EventDispatcher.StartElement("elements", elements_index++);
        elements_element = new SignalHeadLocation();
        elements_element.Decode(buffer, true, elements_length);
        buffer.Context.EventDispatcher.EndElement("elements", elements_index);
        elements_array.Add(elements_element);
      }

      elements = new SignalHeadLocation[elements_array.Count];
      Asn1Util.ToArray(elements_array, elements);
      // The bound is checked only after all elements are read, so an empty list or one with 65
      // elements is consumed in full and then rejected.
      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      // An indefinite-length SEQUENCE ends with an end-of-contents marker, which has to be
      // consumed here so the next read starts after this value.
      if (explicitTagging)
        if (totalLength == Asn1Type.Indefinite)
          MatchTag(buffer, Asn1Tag.EOC);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      int totalBits = 0, length;

      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      // Elements are written from last to first, and the tag and length go in after the contents,
      // as the BER encode buffer builds output back to front; the summed element lengths become
      // the content length.
      for (int i = elements.Length - 1; i >= 0; i--) {
        buffer.Context.EventDispatcher.StartElement("elements["+i+"]", -1);
        length = elements[i].Encode(buffer, true);
        totalBits += length;
        buffer.Context.EventDispatcher.EndElement("elements["+i+"]", -1);
      }

      if (explicitTagging) {
        // Adds the size of the tag and length just written, so the return value covers the whole
        // encoding.
        totalBits += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBits);
      }

      return totalBits;
    }
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      System.Collections.Generic.List<SignalHeadLocation> elements_list = new System.Collections.Generic.List<SignalHeadLocation>();
      buffer.ReadCharacter('[');
      // An empty JSON array [] skips the loop and yields zero elements, which the bound check
      // below rejects.
      if (buffer.NextCharacterIsNot(']')) {
        for (;;) {
          SignalHeadLocation elements_element = new SignalHeadLocation();
          elements_element.Decode(buffer);
          elements_list.Add(elements_element);
          // Reading continues only while a comma follows the element just decoded.
          if (!buffer.NextCharacterIs(',')) break;
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter(']');
      elements = new SignalHeadLocation[elements_list.Count];
      elements_list.CopyTo(elements);
      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      outstream.Write('[');
      outstream.IncrLevel();
      outstream.Indent();
      // A comma and a fresh indent go before every element except the first.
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
    public override void Decode(Asn1PerDecodeBuffer buffer) {
      long elements_length;
      
      // The 1..64 constraint must be set before DecodeLength so the length is read in its
      // constrained form.
      buffer.SetSizeConstraint(1, 64);
      elements_length = buffer.DecodeLength();

      elements = new SignalHeadLocation[(int) elements_length];
      for (int elements_i =  0; elements_i < elements.Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement("elements", elements_i);
        (elements[elements_i] = new SignalHeadLocation()).Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", elements_i);
      }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
      // Sets the same 1..64 constraint the PER decoder uses, so the length is written in the form
      // the decoder expects.
      buffer.SetSizeConstraint( 1, 64);
      buffer.EncodeLength(elements.Length);
      for (int elements_i = 0; elements_i < elements.Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement("element", elements_i);
        elements[elements_i].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("element", elements_i);
      }
    }
    /// <summary>
    /// Reads to the first node, requires it to be a start tag, and decodes that element as the list
    /// wrapper.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {        
        throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }
    /// <summary>
    /// When asGroup is false the reader sits on a wrapper element whose children are read and whose
    /// end tag is consumed; when true the SignalHeadLocation elements are read directly and reading
    /// stops at the first element with another name, without consuming anything after it.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      if (asGroup || !reader.IsEmptyElement) {
        if (!asGroup) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement) {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        System.Collections.Generic.List<SignalHeadLocation> elements_list = new System.Collections.Generic.List<SignalHeadLocation>();
        while (reader.NodeType == System.Xml.XmlNodeType.Element) {
          string localName = reader.LocalName;
          if (localName.Equals("SignalHeadLocation")) {
            SignalHeadLocation elements_element = new SignalHeadLocation();
            elements_element.Decode(reader, false);
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement) {
              throw new System.Xml.XmlException("tag expected");
            }
            elements_list.Add(elements_element);
          } else {
            if (asGroup) break;
            throw new Asn1XmlUnexpElemExc(localName);
          }
        }
        elements = new SignalHeadLocation[elements_list.Count];
        elements_list.CopyTo(elements);
        if (!asGroup) {
          // Any element still present here had another name, since the loop reads only
          // SignalHeadLocation children.
          if (reader.NodeType == System.Xml.XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc(reader.LocalName);
          reader.Read();
        }
      } else {
        // An empty wrapper such as <SignalHeadLocationList/> yields zero elements, which the bound
        // check rejects.
        elements = new SignalHeadLocation[0];
        reader.Read();
      }
      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
    }
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
      // With no name given, the type name is used for the outer element, and each child is always
      // written as SignalHeadLocation.
      if (elemName == null)
        elemName = "SignalHeadLocationList";
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();
      if (elements.Length < 1 || elements.Length > 64)
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      for (int elements_i = 0; elements_i < elements.Length; elements_i++) {
        buffer.Context.EventDispatcher.StartElement("elements["+elements_i+"]", -1);
        elements[elements_i].Encode(buffer,"SignalHeadLocation");
        buffer.Context.EventDispatcher.EndElement("elements["+elements_i+"]", -1);
      }
      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }
    public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
      // Each element is printed under the list name with its index appended, as name [0], name
      // [1]; a null array prints nothing.
      if (elements != null) {
        for (int elements_i = 0; elements_i < elements.Length; elements_i++) {
          string elements_varName = _varName + " [" + elements_i + "]";
          elements[elements_i].Print(_out, elements_varName, _level);
        }
      }
    }
  }
}
