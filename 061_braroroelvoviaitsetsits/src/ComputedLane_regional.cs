/*
 * Holds a list of RegionalExtension entries and converts it to and from BER, PER, JSON and XML,
 * with Print for a readable dump. Each format pair does only the outer framing here: a SEQUENCE
 * tag and length for BER, a length count for PER, brackets and commas for JSON, and a wrapping
 * element for XML. The work for each entry is passed to the RegionalExtension method for the same
 * format. Every decode rebuilds the elements array from scratch. The BER, JSON and XML paths throw
 * Asn1ConsVioException unless the list holds 1 to 4 entries, while PER sets that size range on the
 * buffer.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

// SEQUENCE OF
public class ComputedLane_regional : Asn1SeqOf, Asn1XerDecodeMethod {

    /// <summary>
    /// Null after the parameterless constructor; it must be set before any Encode or getLength
    /// call, since those read elements.Length directly.
    /// </summary>
    public RegionalExtension[] elements;

    public string AsnTypeName {
        get {
            return "SEQUENCE OF";
        }
    }

	/// <summary>
	/// Runs once before the type is first used, and hands two _DSRCValues settings to the runtime.
	/// </summary>
	static ComputedLane_regional() {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

    public ComputedLane_regional() {
        elements = null;
    }

    /// <summary>
    /// Creates an array of numRecords null slots, and every slot must be filled before encoding,
    /// because each Encode calls a method on every entry.
    /// </summary>
    public ComputedLane_regional(int numRecords) {
        elements = (new RegionalExtension[numRecords]);
    }

    /// <summary>
    /// Keeps the caller's array reference, so later changes the caller makes to that array show up
    /// here.
    /// </summary>
    public ComputedLane_regional(RegionalExtension[] elements_) {
        elements = elements_;
    }

    public int getLength() {
       return elements.Length;
    }

    /// <summary>
    /// Two null arrays are equal, and a null array never equals a non-null one; otherwise lengths
    /// must match and slots are compared in order, a null slot matching only a null slot, e.g. [a,
    /// null] equals [a2, null] when a.Equals(a2).
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) return true;
        if (!(obj is ComputedLane_regional)) return false;
        ComputedLane_regional _ComputedLane_regional = (ComputedLane_regional)obj;

        RegionalExtension[] _thisElems = elements;
        RegionalExtension[] _copyElems = _ComputedLane_regional.elements;

        if ((_thisElems == null) && (_copyElems != null)) {
            return false;
        }
        if ((_thisElems != null) && (_copyElems == null)) {
            return false;
        }
        if ((_thisElems == null) && (_copyElems == null)) {
            return true;
        }
        if (_thisElems.Length != _copyElems.Length) {
            return false;
        }

        for (int mj = 0; mj < _thisElems.Length; mj++) {
            if ((_thisElems[mj] == null) && (_copyElems[mj] != null)) {
                return false;
            }
            if ((_copyElems[mj] == null) && (_thisElems[mj] != null)) {
                return false;
            }
            if ((_copyElems[mj] != null) || (_thisElems[mj] != null)) {
                if (!((Asn1Type)_thisElems[mj]).Equals((Asn1Type)_copyElems[mj])) {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null entry as 31*result+hash, so one entry hashing to 5
    /// gives 36; null slots are skipped, which keeps equal lists hashing alike.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (elements != null) {
            for (int mj = 0; mj < elements.Length; mj++) {
                if (elements[mj] != null) {
                    result = 31 * result + (elements[mj]).GetHashCode();
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the elements array itself, not a copy, seen as Asn1Type[] through array covariance.
    /// </summary>
    public override Asn1Type[] GetElementValues() {
        Asn1Type[] arr;

        RegionalExtension[] _thisElems = elements;

        arr = _thisElems;

        return arr;
    }

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
		// With explicit tagging the SEQUENCE tag is matched here and its length is used; otherwise
		// the caller supplies the content length.
		int l_len = (explicitTagging) ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		
		ArrayList _dcl_elements = new ArrayList();
		Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, l_len);
		RegionalExtension setOf1;

        int consLen = 0;
        int i = 0;
		// Keeps decoding entries until the context reports the content length used up; each entry
		// reads its own tag, so consLen stays 0.
		while (!_context.Expired()) {
			// The post-increment means StartElement gets the old index and EndElement the new one,
			// e.g. 0 and then 1 for the first entry.
			buffer.Context.EventDispatcher.StartElement("elements", i++);
			setOf1 = new RegionalExtension();
			setOf1.Decode(buffer, true, consLen);
			buffer.Context.EventDispatcher.EndElement("elements", i);
			_dcl_elements.Add(setOf1);
		}
		elements = new RegionalExtension[_dcl_elements.Count];
		Com.Garlabex.Asn1.Runtime.Asn1Util.ToArray(_dcl_elements, elements);

		// The size is checked only after every entry is read, so a fifth entry is fully decoded
		// before the throw.
		if ((elements.Length < 1) || (elements.Length > 4))
			throw new Asn1ConsVioException ("elements.Length", elements.Length);

		// A length of -9999 from MatchTag is followed here by matching an EOC tag.
		if (explicitTagging && l_len == -9999)
			MatchTag(buffer, Asn1Tag.EOC);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  { 
	  	int total = 0;
		int size;

		if ((elements.Length < 1) || (elements.Length > 4))
			throw new Asn1ConsVioException ("elements.Length", elements.Length);

		// Entries are encoded from last index to first, and total, their combined byte count,
		// becomes the length for the SEQUENCE tag.
		for (int i = elements.Length-1; i >= 0; i--) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
			size = elements[i].Encode(buffer, true);
			total += size;
			buffer.Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
		}
		if (explicitTagging)
			total += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, total);

		return total;
	}

  public override void Decode(Asn1JsonDecodeBuffer buffer)
  {
    List<RegionalExtension> vec = new List<RegionalExtension>();

    // An empty JSON array "[]" yields zero entries and then fails the size check below.
    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']'))
    {
      // After each entry the loop goes on only if a comma follows; any other character ends the
      // list before the closing bracket is read.
      while (true)
      {
        RegionalExtension item = new RegionalExtension();
        
        item.Decode(buffer);
        vec.Add(item);
        if (!buffer.NextCharacterIs(','))
        {
          break;
        }
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter(']');

    elements = new RegionalExtension[vec.Count];
    vec.CopyTo(elements);

    if ((elements.Length < 1) || (elements.Length > 4))
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("elements.Length", elements.Length);
  }

  public override void Encode(Asn1JsonOutputStream outstream)   {
    if ((elements.Length < 1) || (elements.Length > 4))
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("elements.Length", elements.Length);

    // Each entry after the first is preceded by a comma and a new indented line at one level
    // deeper than the brackets.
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
        
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // The 1..4 range is set on the buffer before the entry count is read, and that count sizes
        // the array exactly.
        buffer.SetSizeConstraint(1, 4);
        int reclen = (int)buffer.DecodeLength();

        elements = new RegionalExtension[reclen];
         
        for (int i = 0; i < elements.Length; i++) {
             
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new RegionalExtension();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }
  public override void Encode(Asn1PerEncodeBuffer buffer)  { 
		buffer.SetSizeConstraint(1, 4);
		buffer.EncodeLength(elements.Length);
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}

  /// <summary>
  /// Moves to the first node, which must be a start tag, then decodes it as a wrapped list.
  /// </summary>
  public void DecodeDocument(System.Xml.XmlReader reader) {
    reader.Read();

    if (! reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }

    Decode(reader, false);
   }

  /// <summary>
  /// When asGroup is true the entries sit at the reader's position with no wrapper, and the first
  /// element not named RegionalExtension ends the list; when false that element is an error and the
  /// wrapper's tags are consumed here.
  /// </summary>
  public void Decode(System.Xml.XmlReader reader, bool asGroup) {
		if (asGroup || !reader.IsEmptyElement) {
      if (!asGroup) {
        // skip the option element start tag
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != System.Xml.XmlNodeType.Element &&
          reader.NodeType != System.Xml.XmlNodeType.EndElement) {
          throw new System.Xml.XmlException("tag expected");
        }
      }

			List<RegionalExtension> vec = new List<RegionalExtension>();
			while (reader.NodeType == System.Xml.XmlNodeType.Element) {
				string qn = reader.LocalName;
				if (qn.Equals("RegionalExtension")) {
				  RegionalExtension item = new RegionalExtension();
				  item.Decode(reader, false);
				  reader.MoveToContent();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
             reader.NodeType != System.Xml.XmlNodeType.EndElement) {
            throw new System.Xml.XmlException("tag expected");
          }
				  vec.Add(item);
				}
				else {
          if (asGroup) {
            break;
          }
					throw new Asn1XmlUnexpElemExc(qn);
				}
			}
			elements = new RegionalExtension[vec.Count];
			vec.CopyTo(elements);

      // In wrapped mode anything left before the wrapper's end tag is rejected, and Read then
      // moves past that end tag.
      if (!asGroup) {
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
        reader.Read();
      }
    }
    else {
      // An empty wrapper element gives zero entries, which the size check then rejects.
      elements = new RegionalExtension[0];
      reader.Read();
    }

		if ((elements.Length < 1) || (elements.Length > 4))
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
  }

  /// <summary>
  /// The start element is written before the size check, so a throw leaves an unclosed element in
  /// the encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName)   {
    if (elemName == null) {
      elemName = "SEQUENCE_OF";
    }
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
		if ((elements.Length < 1) || (elements.Length > 4))
			throw new Asn1ConsVioException ("elements.Length", elements.Length);

    for (int i = 0; i < elements.Length; i++) {
      buffer.Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
      elements[i].Encode(buffer, "RegionalExtension");
      buffer.Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
    }
    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

	/// <summary>
	/// Each entry prints under a name like "v [0]", and a null array prints nothing.
	/// </summary>
	public override void Print(TextWriter _out, String _varName, int _level) {
	  if (elements != null) {
	    for (int mj=0; mj<elements.Length; mj++) {
	      String elemName = _varName + " [" + mj + "]";
	      elements[mj].Print( _out, elemName, _level );
	    }
	  }
  }
}
}
