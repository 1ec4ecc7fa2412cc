/*
 * Holds a list of LayoutComponent values and converts it to and from BER, JSON, PER and XML. Each
 * codec walks the elements array and hands every item to LayoutComponent's method for the same
 * format. The decoders collect items in a growable list and replace elements with a fresh array
 * only at the end. The encoders read elements directly, so it must be set and fully filled first.
 * The static constructor passes _IVIValues._rtkey and _licLocation to Asn1Type before any instance
 * is built.
 */
namespace braroro.elvovia.its.etsi.ts{

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

public class LayoutContainer_layoutComponents : Asn1SeqOf, Asn1XerDecodeMethod {

    /// <summary>
    /// Null after the parameterless constructor; getLength, GetElementValues' callers and every
    /// Encode method read elements.Length, so it has to be assigned before use.
    /// </summary>
    public LayoutComponent[] elements;

    public string AsnTypeName {
      get { return "SEQUENCE OF"; }
    }

static LayoutContainer_layoutComponents()
{
  Asn1Type._SetKey2(_IVIValues._rtkey);
  Asn1Type._SetLicLocation(_IVIValues._licLocation);
}

	public LayoutContainer_layoutComponents() {

		elements = null;
	}

	/// <summary>
	/// Creates numRecords empty slots; each must be filled before encoding, because every encoder
	/// calls Encode on each item.
	/// </summary>
	public LayoutContainer_layoutComponents(int numRecords) {
		elements = new LayoutComponent[numRecords];
	}

	public LayoutContainer_layoutComponents(LayoutComponent[] elements_) {
		elements = elements_;
	}

	public int getLength() {
		return elements.Length;
	}


  /// <summary>
  /// Two null arrays count as equal, and so do matching positions that are both null; otherwise
  /// items are compared in order with LayoutComponent.Equals, so a different order means not equal.
  /// </summary>
  public override bool Equals(Object obj) {
    if (this == obj) {
      return true;
    }

    if (!(obj is LayoutContainer_layoutComponents)) {
      return false;
    }
    LayoutComponent[] eList = ((LayoutContainer_layoutComponents)obj).elements;
    if (elements == null && eList != null) {
      return false;
    }
    if (elements != null && eList == null) {
      return false;
    }
    if (elements == null && eList == null) {
      return true;
    }
    if (elements.Length != eList.Length) {
      return false;
    }
    for (int i = 0; i < elements.Length; i++) {
      if (elements[i] == null && eList[i] != null) {
        return false;
      }
      if (eList[i] == null && elements[i] != null)
        return false;
      else if (eList[i] != null || elements[i] != null)
      {
        if (!elements[i].Equals(eList[i]))
          return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Null items are skipped rather than mixed in, e.g. item hashes 5 and 7 give 31*1+5=36, then
  /// 31*36+7=1123.
  /// </summary>
  public override int GetHashCode() {
    int result = 1;
	if (elements != null) {
        for (int i = 0; i < elements.Length; i++) {
	        if (elements[i] != null) {
              result = 31*result + elements[i].GetHashCode();
            }
        }
    }

    return result;
  }

  /// <summary>
  /// Hands back the same array, not a copy, so changes made through the result show up in elements.
  /// </summary>
  public override Asn1Type[] GetElementValues() {
    Asn1Type[] elems = elements;
    return elems;
  }

  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
    int implicitLength) {
    // With explicit tagging the SEQUENCE tag is matched and its length read; otherwise the
    // caller's implicitLength bounds the items.
    int vlen = explicitTagging ?
      Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
    ArrayList elemList = new ArrayList();
    Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, vlen);
    int elemIndex = 0;
    // Items are read until the decode context's length is used up, each with its own explicit tag.
    while (!context.Expired()) {
	    buffer.Context.EventDispatcher.StartElement("elements", elemIndex++);
      LayoutComponent val = new LayoutComponent();
      val.Decode(buffer, true, 0);
      buffer.Context.EventDispatcher.EndElement("elements", elemIndex);
      elemList.Add(val);

    }
    elements = new LayoutComponent[elemList.Count];
    Asn1Util.ToArray(elemList, elements);

	  // In this case an EOC tag is matched after the last item.
	  if (explicitTagging && vlen == -9999)
      Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
  }

  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totallen = 0;

    // Items go from last to first and the SEQUENCE header is written after them, so its length can
    // be the summed item lengths, e.g. items of 3 and 4 bytes give a header length of 7.
    for (int elemInx = elements.Length - 1; elemInx >= 0; elemInx--) {
      buffer.Context.EventDispatcher.StartElement("elements[" + elemInx + "]", -1);
      int len = elements[elemInx].Encode(buffer, true);
      totallen += len;
      buffer.Context.EventDispatcher.EndElement("elements[" + elemInx + "]", -1);
    }
    if (explicitTagging) {
      totallen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totallen);
    }
    return totallen;
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    List <LayoutComponent> lst = new List <LayoutComponent> ();

    // "[]" gives an empty array; after each item a comma means another item follows, anything else
    // ends the list.
    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']')) {
      while (true) {
        LayoutComponent new_elem = new LayoutComponent();
        new_elem.Decode(buffer);
        lst.Add(new_elem);

        if (buffer.NextCharacterIs(',')) 
		    buffer.ReadCharacter(',');
        else
           break;
      }
     }
    buffer.ReadCharacter(']');

    elements = new LayoutComponent[lst.Count];
    lst.CopyTo(elements);
  }

  /// <summary>
  /// Items are written one level deeper, with a comma and new indent before each one but the first.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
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

  public override void Decode(Asn1PerDecodeBuffer buffer)
  {
    int number_of_items;
    // The extension bit is false when the count is within 1..4, sent as a length constrained to
    // that range; when true the count is sent unconstrained.
    bool extbit = buffer.DecodeBit("extbit");
    if (!extbit) {
       buffer.SetSizeConstraint (1, 4);
       number_of_items = (int)buffer.DecodeLength();
    }
    else {
      number_of_items = (int)buffer.DecodeUnconsLength();
    }
    elements = new LayoutComponent [number_of_items];

    for (int i = 0; i < elements.Length; i++) {
		  buffer.Context.EventDispatcher.StartElement("elements", i);
      elements [i] = new LayoutComponent();
      elements[i].Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("elements", i);
    }
  }

  public override void Encode(Asn1PerEncodeBuffer buffer)
  {
    bool extbit;
    // E.g. 3 items give extbit false and a constrained length; 0 or 5 items give extbit true and
    // an unconstrained length.
    if (elements.Length >= 1 && elements.Length <= 4) {
      extbit = false;
    }
    else {
      extbit = true;
    }
    buffer.EncodeBit (extbit, "extbit");
    if (extbit)
      buffer.EncodeUnconsLength (elements.Length);
    else {
      buffer.SetSizeConstraint (1, 4);
      buffer.EncodeLength (elements.Length);
    }
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("element", i);
      elements[i].Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("element", i);
    }
  }

  /// <summary>
  /// Steps to the first node, which must be a start tag, then decodes it as the enclosing element.
  /// </summary>
  public void DecodeDocument(System.Xml.XmlReader reader){
    reader.Read();
    if(!reader.IsStartElement())
	    throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
    Decode(reader, /*asGroup=*/ false);
  }

  /// <summary>
  /// With asGroup true the items are read in place without an enclosing element, and reading stops
  /// at the first element not named LayoutComponent; otherwise the enclosing element is entered,
  /// every child must be LayoutComponent and the end tag is consumed.
  /// </summary>
  public void Decode(System.Xml.XmlReader reader, bool asGroup) {
    // An empty element such as <x/> has no children, so it is only stepped past and elements
    // becomes an empty array.
    if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
	      reader.Read();
	      reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
	        throw new System.Xml.XmlException("tag expected");
        }
      }
      List <LayoutComponent> lst = new List <LayoutComponent>();
      while (reader.NodeType == System.Xml.XmlNodeType.Element) {
        String elemName = reader.LocalName;
        if (elemName.Equals("LayoutComponent")) {
          LayoutComponent new_elem = new LayoutComponent();
          new_elem.Decode(reader, false);
	        // After each item the reader must rest on the next element or on the closing tag.
	        reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
            reader.NodeType != System.Xml.XmlNodeType.EndElement) {
	          throw new System.Xml.XmlException("tag expected");
          }
          lst.Add(new_elem);
        }
        else if (asGroup) break;
        else throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
      }
      elements = new LayoutComponent[lst.Count];
      lst.CopyTo(elements);
      if (!asGroup) {
        // The loop only ends on a non-element node here, so an element still waiting is one not
        // named LayoutComponent.
        if (reader.NodeType == System.Xml.XmlNodeType.Element)
          throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
        reader.Read();
      }
    }
    else {
      elements = new LayoutComponent[0];
      reader.Read();
    }
  }

  /// <summary>
  /// A null name defaults to SEQUENCE_OF; every item is written under a LayoutComponent tag.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null)
      elemName = "SEQUENCE_OF";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
      elements[i].Encode(buffer, "LayoutComponent");
      buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>
  /// Each item prints under the name plus its index, e.g. "x [0]"; a null array prints nothing.
  /// </summary>
  public override void Print(System.IO.TextWriter _out,
    String _varName, int _level){
    if (elements != null){
      for (int i = 0; i < elements.Length; i++){
	      string _namexx = _varName + " [" + i + "]";
	      elements[i].Print(_out, _namexx, _level);
      }
    }
  }

} /* LayoutContainer_layoutComponents */

}
