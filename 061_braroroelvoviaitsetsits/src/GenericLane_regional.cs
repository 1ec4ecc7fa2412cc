/*
 * Holds a list of RegionalExtension values as an ASN.1 SEQUENCE OF and converts it to and from
 * BER, PER, JSON and XML forms, each codec enforcing a size of one to four items. Every decoder
 * builds a new elements array and replaces the old one, while the encoders read that array and
 * hand each item to RegionalExtension's own codec of the same kind. The BER, PER and XER paths
 * also report each item to the buffer context's event dispatcher through paired start and end
 * calls. Equals and GetHashCode compare the list item by item.
 */
namespace braroro.elvovia.its.etsi.ts
{


  using Com.Garlabex.Asn1.Runtime;


  public class GenericLane_regional : Com.Garlabex.Asn1.Runtime.Asn1SeqOf, Asn1XerDecodeMethod
  {
    /// <summary>
    /// Runs once before the type is first used, passing two values from _DSRCValues to the Asn1Type
    /// setters.
    /// </summary>
    static GenericLane_regional()
    {
      Asn1Type._SetKey2(_DSRCValues._rtkey);
      Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    /// <summary>
    /// Leaves elements null, so it must be assigned or decoded before getLength or any Encode call,
    /// which all read elements.Length.
    /// </summary>
    public GenericLane_regional() { elements = null; }

    /// <summary>
    /// Creates numRecords empty slots; the caller must fill each one, because the encoders call
    /// methods on every item without a null test.
    /// </summary>
    public GenericLane_regional(int numRecords) {
      elements = new RegionalExtension[numRecords];
    }

    public GenericLane_regional(RegionalExtension[] elements_) { elements = elements_; }

    public int getLength() { return elements.Length; }

    public override bool Equals(System.Object obj)
    {
      if (this == obj) return true;
      if (!(obj is GenericLane_regional)) return false;
      RegionalExtension[] comp = ((GenericLane_regional)obj).elements;
      // These three tests settle the cases where either array is null: equal only when both are
      // null.
      if (elements == null && comp != null) return false;
      if (elements != null && comp == null) return false;
      if (elements == null && comp == null) return true;
      if (elements.Length != comp.Length) return false;
      for (int i = 0 ; i < elements.Length; i++) {
        if (elements[i] == null && comp[i] != null) return false;
        if (comp[i] == null && elements[i] != null) return false;
        // By this point both items are either null or non-null, so this is reached only when both
        // are non-null.
        if (comp[i] != null || elements[i] != null) {
        if (!elements[i].Equals(comp[i])) return false;
        }
      }
      return true;
    }

    public override int GetHashCode()
    {
      // Null items are skipped and leave the result unchanged; for two items hashing to 5 and 7,
      // the result is 31*1+5=36, then 31*36+7=1123.
      int result = 1;
      if (elements != null) {
        for (int i = 0 ; i < elements.Length; i++) {
          if (elements[i] != null) result = 31 * result + elements[i].GetHashCode();
        }
      }
      return result;
    }

    public override Asn1Type[] GetElementValues() { return elements; }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // With explicit tagging the SEQUENCE tag is matched and its length used; otherwise the
      // caller supplies the length.
      int length = explicitTagging ? 
        MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      System.Collections.ArrayList vecelements = new System.Collections.ArrayList();
      Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, length);
      RegionalExtension aSequenceOfelement;
      int len = 0;
      int count = 0;
      // Reads items until the context has consumed length bytes; each item carries its own tag, so
      // it is decoded with explicit tagging, and len stays 0.
      while (!lcontext.Expired()) {
        // count is incremented after it is passed here, so the first item reports start index 0
        // and end index 1.
        buffer.Context.EventDispatcher.StartElement("elements", count++);
        aSequenceOfelement = new RegionalExtension();
        aSequenceOfelement.Decode(buffer, true, len);
        buffer.Context.EventDispatcher.EndElement("elements", count);
        vecelements.Add(aSequenceOfelement);
      }
      elements = new RegionalExtension[vecelements.Count];
      Asn1Util.ToArray(vecelements, elements);
      // The bound is checked only after every item has been read, so an oversized list is fully
      // decoded before it is rejected.
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
      // An indefinite-length encoding ends with an end-of-contents marker that must be consumed
      // here.
      if (explicitTagging && length == Asn1Type.INDEFINITE_LENGTH) {
        MatchTag(buffer, Asn1Tag.EOC);
      }
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      int total_length = 0;
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
      {
        int seq_length;
        // Items are written from last to first, and the tag and length after the contents, which
        // suits a buffer filled from its end; total_length adds the byte count each call returns.
        for (int i = elements.Length-1; i >= 0; i--) {
          buffer.Context.EventDispatcher.StartElement("elements[" + System.Convert.ToString(i) + "]", -1);
          seq_length = elements[i].Encode(buffer, true);
          total_length += seq_length;
          buffer.Context.EventDispatcher.EndElement("elements[" + System.Convert.ToString(i) + "]", -1);
        }
      }
      if (explicitTagging) {
      total_length += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, total_length);
      }
      return total_length;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
      System.Collections.Generic.List<RegionalExtension> _vector = new System.Collections.Generic.List<RegionalExtension>();
      buffer.ReadCharacter('[');
      // An empty JSON array "[]" produces zero items, which then fails the size check below.
      if (buffer.NextCharacterIsNot (']')) {
      for (;;) {
        RegionalExtension item = new RegionalExtension();
        item.Decode(buffer);
        _vector.Add (item);
        // Items are separated by commas; any other next character ends the list.
        if (!buffer.NextCharacterIs (',')) break;
        buffer.ReadCharacter (',');
      }
      }

      buffer.ReadCharacter(']');
      elements = new RegionalExtension[_vector.Count];
      _vector.CopyTo (elements);
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
      // The bound is checked before anything is written, so a bad list produces no output.
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
      outstream.Write ('[');
      outstream.IncrLevel ();
      outstream.Indent ();
      for (int i = 0; i < elements.Length; i++) {
        // A comma goes before every item except the first.
        if (i > 0) {
          outstream.Write (',');
          outstream.Indent ();
        }
        elements[i].Encode(outstream);
      }
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write (']');
    }

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
      // The 1..4 constraint must be set before DecodeLength so that the length is read in its
      // constrained form; the item count therefore comes from that length.
      buffer.SetSizeConstraint(1, 4);
      int len = (int)(buffer.DecodeLength());
      elements = new RegionalExtension[len];
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("elements", i);
        elements[i] = new RegionalExtension();
        elements[i].Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("elements", i);
      }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      // This must match the constraint used in PER Decode, or the length field would be read with
      // a different layout.
      buffer.SetSizeConstraint(1, 4);
      buffer.EncodeLength(elements.Length);
      for (int i = 0; i < elements.Length; i++) {
        buffer.Context.EventDispatcher.StartElement("element", i);
        elements[i].Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("element", i);
      }
    }

    public void DecodeDocument(System.Xml.XmlReader reader)
    {
      // Expects the reader to be positioned before the root, and moves it onto that element.
      reader.Read();
      if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
      }
      Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {
      // An empty element such as <x/> has no end tag to skip; elements becomes an empty array, and
      // the size check below then fails with a constraint error.
      if (!asGroup && reader.IsEmptyElement) {
        elements = new RegionalExtension[0];
        reader.Read();
      }
      else {
      // When asGroup is true, the items sit directly among their siblings with no wrapping
      // element, so no start or end tag is consumed.
      if (!asGroup) {
      reader.Read(); /* skip start tag */
      reader.MoveToContent();
      if (reader.NodeType != System.Xml.XmlNodeType.Element
        && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
          throw new System.Xml.XmlException("tag expected");
      }
      }
      System.Collections.Generic.List<RegionalExtension> _vector = new System.Collections.Generic.List<RegionalExtension>();
      while (reader.NodeType == System.Xml.XmlNodeType.Element) {
        System.String elem_name = reader.LocalName;
        if (elem_name.Equals("RegionalExtension")) {
          RegionalExtension item = new RegionalExtension();
          item.Decode(reader, false);

          reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element
            && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
              throw new System.Xml.XmlException("tag expected");
          }
          _vector.Add(item);
        }
        else {
          // In group mode, a different element marks the end of the list rather than an error.
          if (asGroup) break;
          throw new Asn1XmlUnexpElemExc(elem_name);
        }
      }
      elements = new RegionalExtension[_vector.Count];
      _vector.CopyTo(elements);
      if (!asGroup) {
        // Without group mode, only the closing tag may follow the items.
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read(); /* skip end tag */
      }
      }
      // This check covers both branches, including an empty element.
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
    }

    public override void Encode(Asn1XerEncoder buffer, System.String elemName)
    {
      if (elemName == null) {
        // A null name falls back to a generic element name.
        elemName = "SEQUENCE_OF";
      }
      buffer.EncodeStartElement(elemName);
      ((Asn1XmlXerEncoder)buffer).IncrLevel();
      // The bound is checked after the start tag has been written.
      if (elements.Length < 1 || elements.Length > 4) {
        throw new Asn1ConsVioException("elements.Length", elements.Length);
      }
      for (int i = 0; i < elements.Length; i++) {
        ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + System.Convert.ToString(i) + "]", -1);
        // Each item is written as a RegionalExtension element, the only child name that the XML
        // Decode accepts.
        elements[i].Encode(buffer, "RegionalExtension");
        ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + System.Convert.ToString(i) + "]", -1);
      }
      ((Asn1XmlXerEncoder)buffer).DecrLevel();
      buffer.EncodeEndElement(elemName);
    }


    public string AsnTypeName => "SEQUENCE OF";

    /// <summary>
    /// Prints each item under the variable name followed by its bracketed index, at the same level;
    /// a null array prints nothing.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, System.String _varName, int _level)
    {
      if (elements != null) {
        for (int i = 0 ; i < elements.Length; i++) {
          System.String name = _varName  + " [" + 
        System.Convert.ToString(i) + "]";
          elements[i].Print(_out, name, _level);
        }
      }
    }

    /// <summary>
    /// The array that every codec, Equals and Print use.
    /// </summary>
    public RegionalExtension[] elements;

  }
}
