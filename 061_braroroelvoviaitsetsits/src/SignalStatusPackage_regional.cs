/*
 * Two list types hold one to four RegionalExtension values each and share the same behaviour, and
 * a third type wraps an integer kept within 0..255. Each list type turns its elements array into
 * BER, JSON, packed PER or XML, and back again. Decoding builds a fresh RegionalExtension for
 * every item and hands the buffer or reader to that item's own decoder. Encoding walks the array
 * and calls each item's encoder in the same way. Before encoding, the array must already be set
 * and filled, because every encoder reads elements.Length and calls into each slot.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Numerics;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
#line 376 "..\\..\\DSRC.asn"
/// <summary>
/// Holds between one and four RegionalExtension items. Every BER, JSON and XML decode and encode
/// path checks that bound itself, while the PER paths pass it to the buffer as a size constraint.
/// </summary>
public class SignalStatusPackage_regional : Asn1SeqOf, Asn1XerDecodeMethod {
  /// <summary>
  /// Stays null until a constructor or a decode method sets it, and each decode method replaces the
  /// whole array.
  /// </summary>
  public RegionalExtension[] elements;

  /// <summary>
  /// Reports the same "SEQUENCE OF" text as SignalStatus_regional, so this name alone cannot tell
  /// the two types apart.
  /// </summary>
  public string AsnTypeName {
    get { return "SEQUENCE OF"; }
  }

  /// <summary>
  /// Runs once before the type is first used and passes the shared _DSRCValues fields to the
  /// base-class setters.
  /// </summary>
  static SignalStatusPackage_regional () {
    _SetKey2 (_DSRCValues._rtkey);
    _SetLicLocation (_DSRCValues._licLocation);
  }

  /// <summary>
  /// The array starts out null, so getLength and every Encode method need elements to be set before
  /// they are called.
  /// </summary>
  public SignalStatusPackage_regional () {
    elements = null;
  }

  /// <summary>
  /// Creates numRecords empty slots, and each slot must be given a RegionalExtension before
  /// encoding, because the encoders call each element's methods.
  /// </summary>
  public SignalStatusPackage_regional (int numRecords) {
    elements = new RegionalExtension[numRecords];
  }

  /// <summary>
  /// Keeps a reference to the caller's array rather than a copy, so later changes to that array
  /// show up in this object.
  /// </summary>
  public SignalStatusPackage_regional (RegionalExtension[] elements_) {
    elements = elements_;
  }

  /// <summary>
  /// Reads elements.Length directly, so calling it while elements is null throws
  /// NullReferenceException.
  /// </summary>
  public int getLength () {
    return this.elements.Length;
  }

  /// <summary>
  /// Compares the two arrays element by element. Two null arrays count as equal, and so do two null
  /// entries at the same index.
  /// </summary>
  public override bool Equals (Object obj) {
    if (this == obj) { return true; }

    if (!(obj is SignalStatusPackage_regional)) { return false; }
    RegionalExtension[] otherVal = ((SignalStatusPackage_regional)obj).elements;

    if (this.elements == null && otherVal != null) { return false; }
    else if (this.elements != null && otherVal == null) { return false; }
    else if (this.elements == null && otherVal == null) { return true; }
    if (this.elements.Length != otherVal.Length) { return false; }
    // After the length check both arrays have the same length, so indexing otherVal[i] stays in
    // range.
    for (int i = 0; i < this.elements.Length; i++) {
      if (this.elements[i] == null && otherVal[i] != null) { return false; }
      else if (otherVal[i] == null && this.elements[i] != null) { return false; }
      // This branch is reached only when both entries are non-null, because a mismatched pair has
      // already returned false, so calling Equals on this.elements[i] is safe.
      if (otherVal[i] != null || this.elements[i] != null) {
        if (!(this.elements[i].Equals (otherVal[i]))) { return false; }
      }
    }

    return true;
  }

  /// <summary>
  /// Uses the usual 31-multiplier rolling hash and starts at 1, so a null array and an array with
  /// no entries both hash to 1.
  /// </summary>
  public override int GetHashCode () {
    int result = 1;
    if (this.elements != null) {
      for (int i = 0; i < this.elements.Length; i++) {
        if (this.elements[i] != null) {
          // Null entries add nothing to the hash. For two entries with hashes 3 and 4 the steps
          // are 31*1+3=34, then 31*34+4=1058.
          result = 31 * result + this.elements[i].GetHashCode ();
        }
      }
    }

    return result;
  }

  /// <summary>
  /// Returns the field's own array, not a copy. Because of array covariance, storing anything other
  /// than a RegionalExtension through the result throws ArrayTypeMismatchException.
  /// </summary>
  public override Asn1Type[] GetElementValues () {
    Asn1Type[] result = this.elements;
    return result;
  }

#region " Basic Encoder/Decoder functions "

  /// <summary>
  /// Reads RegionalExtension values until the content length runs out, then stores them as a new
  /// array and checks the 1..4 size rule.
  /// </summary>
  public override void Decode
    (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    // With explicit tagging the SEQUENCE tag is matched here and its length is returned. Otherwise
    // the caller has already consumed the tag and supplies the length.
    int vlen = explicitTagging ?
      MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

    ArrayList list = new ArrayList ();
    // This context is what tells the loop where this list's contents end, for both a definite
    // length and INDEFLEN.
    Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext (buffer, vlen);
    RegionalExtension val;
    int lenlen = 0;
    int xi = 0;
    // Each item is decoded with explicit tagging, so every element brings its own tag and length,
    // and lenlen is passed only as the unused implicit length.
    while (!lcontext.Expired ()) {
      buffer.Context.EventDispatcher.StartElement ("elements", xi++);
      val = new RegionalExtension ();
      val.Decode (buffer, true, lenlen);
      buffer.Context.EventDispatcher.EndElement ("elements", xi);
      list.Add (val);
    }
    elements = new RegionalExtension[list.Count];
    Asn1Util.ToArray (list, (Object[])elements);

    // The check runs only after every item has been read, so a list of five items is fully decoded
    // first and then rejected with length 5.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }

    // An indefinite-length encoding ends with end-of-contents octets, which are consumed here so
    // the reader is left just after this list.
    if (explicitTagging) {
      if (vlen == Asn1SeqOf.INDEFLEN) {
        Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
      }
    }
  }


  /// <summary>
  /// Returns the total number of bytes written, header included.
  /// </summary>
  public override int Encode
    (Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    int totLen = 0;

    // Checking before any output means a list with the wrong number of items writes nothing to the
    // buffer.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    {
      int i_;
      // Goes from the last element to the first, adding each element's encoded length to totLen.
      for (i_ = elements.Length - 1; i_ >= 0; --i_)
      {
        int len_;
        buffer.Context.EventDispatcher.StartElement
          ("elements[" + i_.ToString() + "]", -1);
        len_ = elements[i_].Encode (buffer, true);
        totLen += len_;
        buffer.Context.EventDispatcher.EndElement
          ("elements[" + i_.ToString() + "]", -1);
      }
    }
    // The SEQUENCE tag and length come after the contents because they need totLen. Two items of 5
    // and 7 bytes give totLen 12, plus 2 header bytes (tag and short-form length), so 14 is
    // returned.
    if (explicitTagging) {
      totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
    }

    return totLen;
  }

#endregion

#region " JSON Encoder/Decoder functions "

  /// <summary>
  /// Expects a JSON array whose items are RegionalExtension values separated by commas.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    List<RegionalExtension> list = new List<RegionalExtension> ();

    buffer.ReadCharacter('[');
    // For "[]" the loop is skipped and the list stays empty, so the size check below then throws
    // with length 0.
    if (buffer.NextCharacterIsNot(']')) {
      while (true) {
        RegionalExtension val = new RegionalExtension ();
        val.Decode (buffer);
    
        list.Add (val);
        // A comma means another item follows. Any other next character ends the loop, and the
        // closing bracket is read after it. For example, "[a,b]" yields two items.
        if (!buffer.NextCharacterIs(',')) {
          break;
        }
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter(']');

    elements = new RegionalExtension[list.Count];
    list.CopyTo (elements);

    // The size check runs only after the full array text has been read.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }

  /// <summary>
  /// Writes the items in array order. Each comma is followed by a new indented line, and one indent
  /// level is added for the items and removed before the closing bracket.
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream)
  {
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    {
      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        if (i_ > 0) { outstream.Write(','); outstream.Indent(); }
        elements[i_].Encode (outstream);
      }
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  }

#endregion

#region " Packed Encoder/Decoder functions "

  /// <summary>
  /// The decoded length sets the array size. A value outside 1..4 is handled by the buffer's size
  /// constraint, and this method adds no check of its own.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // The constraint has to be set before DecodeLength so that the length is read in the same
    // constrained form that Encode wrote it in.
    buffer.SetSizeConstraint (1L, 4L);
    int len = (int)buffer.DecodeLength();

    // Items are decoded straight into their slots in order, because PER writes no per-item tag or
    // length to separate them.
    elements = new RegionalExtension[len];
    {
      int i_;
      for (i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("elements", i_);
        elements[i_] = new RegionalExtension ();
        elements[i_].Decode (buffer);
        buffer.Context.EventDispatcher.EndElement ("elements", i_);
      }
    }

  }

  /// <summary>
  /// Writes the item count followed by each item in array order, matching the PER Decode above.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // This uses the same 1..4 bounds as Decode, and the two must stay identical or the length
    // field will be read differently from how it was written.
    buffer.SetSizeConstraint (1L, 4L);
    buffer.EncodeLength (elements.Length);
    {
      int i_;
      for (i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("element", i_);
        elements[i_].Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("element", i_);
      }
    }

  }

#endregion

#region " XML Encoder/Decoder functions "

  /// <summary>
  /// Moves from the start of the document to the first start element, then decodes that element as
  /// the list's wrapper.
  /// </summary>
  public void DecodeDocument (XmlReader reader)
  {
    // IsStartElement moves past whitespace and similar nodes before testing, so a leading XML
    // declaration or whitespace is accepted.
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception ("start tag expected");
    }

    Decode (reader, false);
  }

  /// <summary>
  /// When asGroup is false the reader is on a wrapper element, which is consumed along with its end
  /// tag. When asGroup is true the items are read from the current position and there is no
  /// wrapper.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    List<RegionalExtension> list = new List<RegionalExtension> ();

    // An empty element such as <SEQUENCE_OF/> has no children, so the reader only moves past it;
    // the elements array is set to an empty array in this branch.
    if (asGroup == false && reader.IsEmptyElement == true)
    {
      elements = new RegionalExtension[0];
      reader.Read();
    } else {
      // Steps into the wrapper's children. Only an item element or the wrapper's end tag may come
      // first.
      if (asGroup == false) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      // Reads consecutive RegionalExtension elements. Each one's decoder leaves the reader after
      // that element.
      while (reader.NodeType == XmlNodeType.Element) {
        string s = reader.LocalName;
        if (s.Equals ("RegionalExtension")) {
          RegionalExtension val = new RegionalExtension ();
          val.Decode (reader, false);
          // Skips whitespace between items so the next test sees the next tag.
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          list.Add (val);
        } else {
          // In group mode, a differently named element belongs to the caller, so the loop stops
          // and leaves the reader on it. Without group mode the same element is an error.
          if (asGroup) { break; }
          else { throw new Asn1XmlUnexpElemExc (s); }
        }
      }

      elements = new RegionalExtension[list.Count];
      list.CopyTo (elements);

      // Only the non-group path owns the wrapper, so only that path consumes the wrapper's end
      // tag.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        }
        reader.Read();
      }
    }

    // This also applies to the empty-element branch above, whose zero-length array fails the 1..4
    // rule.
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }

  /// <summary>
  /// Writes a wrapper element around one RegionalExtension element per item, at one extra indent
  /// level.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName)
  {
    // A null name falls back to the "SEQUENCE_OF" wrapper that the empty-element case in Decode
    // also refers to.
    if (elemName == null) {
      elemName = "SEQUENCE_OF";
    }
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    {
      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement
          ("elements[" + i_.ToString() + "]", -1);
        elements[i_].Encode (buffer, "RegionalExtension");
        buffer.Context.EventDispatcher.EndElement
          ("elements[" + i_.ToString() + "]", -1);
      }
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  }

#endregion

  /// <summary>
  /// Prints nothing when elements is null. Otherwise each item prints itself at the same level.
  /// </summary>
  public override void Print (TextWriter _out, string _varName, int _level)
  {
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        // Each item gets the variable name plus its index, for example "list [0]" and "list [1]".
        string name = _varName + " [" + i + "]";
        elements[i].Print (_out, name, _level);
      }
    }
  }
}

#line 398 "..\\..\\DSRC.asn"
/// <summary>
/// Same layout, 1..4 size rule and behaviour in every encoding as SignalStatusPackage_regional,
/// applied to its own elements array.
/// </summary>
public class SignalStatus_regional : Asn1SeqOf, Asn1XerDecodeMethod {
  public RegionalExtension[] elements;

  public string AsnTypeName {
    get { return "SEQUENCE OF"; }
  }

  /// <summary>
  /// Passes the same _DSRCValues fields as SignalStatusPackage_regional, once before the type is
  /// first used.
  /// </summary>
  static SignalStatus_regional () {
    _SetKey2 (_DSRCValues._rtkey);
    _SetLicLocation (_DSRCValues._licLocation);
  }

  public SignalStatus_regional () {
    elements = null;
  }

  public SignalStatus_regional (int numRecords) {
    elements = new RegionalExtension[numRecords];
  }

  public SignalStatus_regional (RegionalExtension[] elements_) {
    elements = elements_;
  }

  public int getLength () {
    return this.elements.Length;
  }

  /// <summary>
  /// Two null arrays count as equal, two null entries at the same index match, and any other
  /// pairing needs equal lengths and equal items.
  /// </summary>
  public override bool Equals (Object obj) {
    if (this == obj) { return true; }

    if (!(obj is SignalStatus_regional)) { return false; }
    RegionalExtension[] otherVal = ((SignalStatus_regional)obj).elements;

    if (this.elements == null && otherVal != null) { return false; }
    else if (this.elements != null && otherVal == null) { return false; }
    else if (this.elements == null && otherVal == null) { return true; }
    if (this.elements.Length != otherVal.Length) { return false; }
    for (int i = 0; i < this.elements.Length; i++) {
      if (this.elements[i] == null && otherVal[i] != null) { return false; }
      else if (otherVal[i] == null && this.elements[i] != null) { return false; }
      if (otherVal[i] != null || this.elements[i] != null) {
        if (!(this.elements[i].Equals (otherVal[i]))) { return false; }
      }
    }

    return true;
  }

  /// <summary>
  /// Null entries are skipped, and a null array hashes to 1, which keeps it consistent with Equals
  /// for two null arrays.
  /// </summary>
  public override int GetHashCode () {
    int result = 1;
    if (this.elements != null) {
      for (int i = 0; i < this.elements.Length; i++) {
        if (this.elements[i] != null) {
          result = 31 * result + this.elements[i].GetHashCode ();
        }
      }
    }

    return result;
  }

  public override Asn1Type[] GetElementValues () {
    Asn1Type[] result = this.elements;
    return result;
  }

#region " Basic Encoder/Decoder functions "

  /// <summary>
  /// Matches the SEQUENCE tag only when explicitTagging is set, reads items until the length ends,
  /// and consumes the end-of-contents octets when the length is indefinite.
  /// </summary>
  public override void Decode
    (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    int vlen = explicitTagging ?
      MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

    ArrayList list = new ArrayList ();
    Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext (buffer, vlen);
    RegionalExtension val;
    int lenlen = 0;
    int xi = 0;
    while (!lcontext.Expired ()) {
      buffer.Context.EventDispatcher.StartElement ("elements", xi++);
      val = new RegionalExtension ();
      val.Decode (buffer, true, lenlen);
      buffer.Context.EventDispatcher.EndElement ("elements", xi);
      list.Add (val);
    }
    elements = new RegionalExtension[list.Count];
    Asn1Util.ToArray (list, (Object[])elements);

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }

    if (explicitTagging) {
      if (vlen == Asn1SeqOf.INDEFLEN) {
        Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
      }
    }
  }


  /// <summary>
  /// Items are written last to first, and the SEQUENCE header comes last so that it can carry the
  /// summed length totLen.
  /// </summary>
  public override int Encode
    (Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    int totLen = 0;

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    {
      int i_;
      for (i_ = elements.Length - 1; i_ >= 0; --i_)
      {
        int len_;
        buffer.Context.EventDispatcher.StartElement
          ("elements[" + i_.ToString() + "]", -1);
        len_ = elements[i_].Encode (buffer, true);
        totLen += len_;
        buffer.Context.EventDispatcher.EndElement
          ("elements[" + i_.ToString() + "]", -1);
      }
    }
    if (explicitTagging) {
      totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
    }

    return totLen;
  }

#endregion

#region " JSON Encoder/Decoder functions "

  /// <summary>
  /// An empty "[]" parses successfully but is then rejected by the 1..4 check.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    List<RegionalExtension> list = new List<RegionalExtension> ();

    buffer.ReadCharacter('[');
    if (buffer.NextCharacterIsNot(']')) {
      while (true) {
        RegionalExtension val = new RegionalExtension ();
        val.Decode (buffer);
    
        list.Add (val);
        if (!buffer.NextCharacterIs(',')) {
          break;
        }
        buffer.ReadCharacter(',');
      }
    }
    buffer.ReadCharacter(']');

    elements = new RegionalExtension[list.Count];
    list.CopyTo (elements);

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }

  public override void Encode (Asn1JsonOutputStream outstream)
  {
    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    outstream.Write('[');
    outstream.IncrLevel();
    outstream.Indent();
    {
      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        if (i_ > 0) { outstream.Write(','); outstream.Indent(); }
        elements[i_].Encode (outstream);
      }
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write(']');
  }

#endregion

#region " Packed Encoder/Decoder functions "

  /// <summary>
  /// The size constraint must be set before DecodeLength, with the same bounds that Encode uses.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    buffer.SetSizeConstraint (1L, 4L);
    int len = (int)buffer.DecodeLength();

    elements = new RegionalExtension[len];
    {
      int i_;
      for (i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("elements", i_);
        elements[i_] = new RegionalExtension ();
        elements[i_].Decode (buffer);
        buffer.Context.EventDispatcher.EndElement ("elements", i_);
      }
    }

  }

  /// <summary>
  /// The size constraint must stay 1..4 so that the written length matches what Decode expects.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    buffer.SetSizeConstraint (1L, 4L);
    buffer.EncodeLength (elements.Length);
    {
      int i_;
      for (i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement ("element", i_);
        elements[i_].Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("element", i_);
      }
    }

  }

#endregion

#region " XML Encoder/Decoder functions "

  public void DecodeDocument (XmlReader reader)
  {
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception ("start tag expected");
    }

    Decode (reader, false);
  }

  /// <summary>
  /// Follows the same wrapper, group and error rules as SignalStatusPackage_regional's XML Decode.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    List<RegionalExtension> list = new List<RegionalExtension> ();

    // An empty element only advances the reader; the elements array is set to an empty array in
    // this branch.
    if (asGroup == false && reader.IsEmptyElement == true)
    {
      elements = new RegionalExtension[0];
      reader.Read();
    } else {
      if (asGroup == false) {
        reader.Read();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      while (reader.NodeType == XmlNodeType.Element) {
        string s = reader.LocalName;
        if (s.Equals ("RegionalExtension")) {
          RegionalExtension val = new RegionalExtension ();
          val.Decode (reader, false);
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          list.Add (val);
        } else {
          // In group mode, a foreign element ends the list and is left for the caller to read.
          if (asGroup) { break; }
          else { throw new Asn1XmlUnexpElemExc (s); }
        }
      }

      elements = new RegionalExtension[list.Count];
      list.CopyTo (elements);

      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
        }
        reader.Read();
      }
    }

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
  }

  /// <summary>
  /// Falls back to the "SEQUENCE_OF" wrapper name when elemName is null.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName)
  {
    if (elemName == null) {
      elemName = "SEQUENCE_OF";
    }
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel();

    if (elements.Length < 1 || elements.Length > 4) {
      throw new Asn1ConsVioException ("elements.Length", elements.Length);
    }
    {
      for (int i_ = 0; i_ < elements.Length; i_++)
      {
        buffer.Context.EventDispatcher.StartElement
          ("elements[" + i_.ToString() + "]", -1);
        elements[i_].Encode (buffer, "RegionalExtension");
        buffer.Context.EventDispatcher.EndElement
          ("elements[" + i_.ToString() + "]", -1);
      }
    }

    buffer.DecrLevel();
    buffer.EncodeEndElement (elemName);
  }

#endregion

  /// <summary>
  /// Prints nothing for a null array and prints each item under the name "name [i]".
  /// </summary>
  public override void Print (TextWriter _out, string _varName, int _level)
  {
    if (elements != null) {
      for (int i = 0; i < elements.Length; i++) {
        string name = _varName + " [" + i + "]";
        elements[i].Print (_out, name, _level);
      }
    }
  }
}

#line 437 "..\\..\\DSRC.asn"
/// <summary>
/// An integer that every encode and decode path keeps within 0..255. The named constants cover only
/// 0 through 3.
/// </summary>
public class SignalViolationSubCauseCode : Asn1Integer, Asn1XerDecodeMethod {
  /// <summary>
  /// The named constants are plain ints, and values 4..255 still pass every range check.
  /// </summary>
  public const int unavailable = 0;
  public const int stopSignViolation = 1;
  public const int trafficLightViolation = 2;
  public const int turningRegulationViolation = 3;

  public string AsnTypeName {
    get { return "SignalViolationSubCauseCode"; }
  }

  /// <summary>
  /// Unlike the list types, this class passes the _ITS_ContainerValues fields to the base setters.
  /// </summary>
  static SignalViolationSubCauseCode () {
    _SetKey2 (_ITS_ContainerValues._rtkey);
    _SetLicLocation (_ITS_ContainerValues._licLocation);
  }

  public SignalViolationSubCauseCode () {
  }

  /// <summary>
  /// The value is not range-checked here, so an out-of-range value is only rejected when it is
  /// encoded.
  /// </summary>
  public SignalViolationSubCauseCode (long value_) : base (value_) {
  }

#region " Basic Encoder/Decoder functions "

  /// <summary>
  /// The base class decodes first and the range is checked afterwards, so the value 300 is read and
  /// then rejected.
  /// </summary>
  public override void Decode
    (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
    base.Decode (buffer, explicitTagging, implicitLength);
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  public override int Encode
    (Asn1BerEncodeBuffer buffer, bool explicitTagging)
  {
    // The check comes before base.Encode, so an out-of-range value writes nothing to the buffer.
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
    return base.Encode (buffer, explicitTagging);
  }

#endregion

#region " JSON Encoder/Decoder functions "

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    base.Decode (buffer);
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  public override void Encode (Asn1JsonOutputStream outstream)
  {
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
    base.Encode (outstream);
  }

#endregion

#region " Packed Encoder/Decoder functions "

  /// <summary>
  /// The bounds are handed to the base decoder, which reads the value as a constrained whole number
  /// instead of checking it afterwards.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    base.Decode (buffer, 0L, 255L);
  }

  /// <summary>
  /// Under PER, a range of 256 values fits an 8-bit field, so the value 2 is written as 00000010.
  /// </summary>
  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    base.Encode (buffer, 0L, 255L);
  }

#endregion

#region " XML Encoder/Decoder functions "

  public void DecodeDocument (XmlReader reader)
  {
    reader.Read();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception ("start tag expected");
    }

    Decode (reader, false);
  }

  /// <summary>
  /// Reads the element's text content and parses it with DecodeXER, then checks the 0..255 range.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    // ReadElementContentAsString also moves the reader past the end tag, leaving it on the next
    // node for the caller.
    string xmlstr = reader.ReadElementContentAsString();
    DecodeXER (xmlstr, null);
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
  }

  /// <summary>
  /// Rejects an out-of-range value before the base class writes anything.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, string elemName)
  {
    if (mValue < 0L || mValue > 255L) {
      throw new Asn1ConsVioException ("mValue", mValue);
    }
    base.Encode (buffer, elemName);
  }

#endregion
}
}
