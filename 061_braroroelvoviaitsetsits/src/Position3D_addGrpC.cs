/*
 * Holds one required altitude plus any extension content this type does not model, and converts
 * that value to and from BER, JSON, PER and XML, and to a text dump. Each decoder calls Init to
 * clear both fields, fills altitude, then gathers whatever follows into extElem1, which stays null
 * when nothing follows. Each encoder writes altitude first in output order and writes extElem1
 * only when it is set. JSON and PER encoding reject a null altitude with
 * Asn1MissingRequiredException. Both fields are public and shared by every codec, so a value
 * decoded from one encoding can be encoded into another.
 */
namespace braroro.elvovia.its.etsi.ts {
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

public class Position3D_addGrpC : Asn1Seq , Asn1XerDecodeMethod {
  
  /// <summary>
  /// BER tag class and form bits; together with tag number 0 they make the constructed [0] tag that
  /// wraps altitude.
  /// </summary>
  private const short ContextSpecificClass = 128;
  private const short ConstructedForm = 32;
  /// <summary>
  /// Sentinel length that the BER decoder compares against; when it appears, the content is closed
  /// by an end-of-contents marker that has to be consumed separately.
  /// </summary>
  private const int IndefiniteLength = -9999;
  /// <summary>
  /// Mode value passed with the captured raw XML text to SetCharData for each unknown child
  /// element.
  /// </summary>
  private const int OpenTypeCharData = 3;

  /// <summary>
  /// Required component: every decoder throws Asn1MissingRequiredException when it is absent.
  /// </summary>
  public Altitude altitude;
  /// <summary>
  /// Holds extension additions in decoded order so that each encoder can write them back; null
  /// means there are none.
  /// </summary>
  public Asn1OpenExt extElem1 = null;

  /// <summary>
  /// Runs once, before the type is first used, and passes the values in _AddGrpCValues to the
  /// base-class setters.
  /// </summary>
  static Position3D_addGrpC()
  {
    _SetKey2(_AddGrpCValues._rtkey);
    _SetLicLocation(_AddGrpCValues._licLocation);
  }
  
  /// <summary>
  /// Hyphenated ASN.1 name; XER Encode uses it as the element name when the caller passes null.
  /// </summary>
  public string AsnTypeName {
    get {
      return "Position3D-addGrpC";
    }
  }

  /**
   * Default constructor
   */
  public Position3D_addGrpC() {
    Init();
  }

  /**
   * Constructor
   */
  public Position3D_addGrpC
    (Altitude altitude_
  ) {
    // Leaves extElem1 at its field initializer value, null.
    altitude = altitude_;
  }
  
  /**
   * Initialization method.
   */
  public void Init() {
    altitude = null;
    extElem1 = null;
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of function section
   *///////////////////////////////////////////////////////////////////////
  

  public override bool Equals (object obj) {
    // Compares the two fields in turn; two nulls count as equal, while null against non-null does
    // not.
    if (this == obj)
      return true;

    if (!(obj is Position3D_addGrpC))
      return false;

    Position3D_addGrpC rhsValue = (Position3D_addGrpC)obj;
    if (altitude == null) {
      if (rhsValue.altitude != null)
        return false;
    }
    else if (!(altitude.Equals (rhsValue.altitude)))
      return false;
    if (extElem1 == null) {
      if (rhsValue.extElem1 != null)
        return false;
    }
    else if (!(extElem1.Equals (rhsValue.extElem1)))
      return false;

    return true;
  }

  /// <summary>
  /// Starts at 1 and, for each non-null field, multiplies by 31 and adds that field's hash, so a
  /// value with only altitude set hashes to 31 + altitude's hash.
  /// </summary>
  public override int GetHashCode () {
    int result = 1;
    if (altitude != null) {
      result = 31 * result + altitude.GetHashCode ();
    }
    if (extElem1 != null) {
      result = 31 * result + extElem1.GetHashCode ();
    }

    return result;
  }

  /// <summary>
  /// Slot 0 is altitude and slot 1 is the extension holder, matching GetElementValue and
  /// GetElementName.
  /// </summary>
  public override int GetElementCount() {
    return 2;
  }

  public override object GetElementValue(int index) {
    switch (index) {
    case 0x0:
      return (object)altitude;
    case 0x1:
      return (object)extElem1;
    default:
      return null;
    }
  }

  public override string GetElementName(int index) {
    switch (index) {
    case 0x0:
      return "altitude";
    // The extension slot has no ASN.1 component name.
    case 0x1:
      return null;
    default:
      return null;
    }
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of BER encoding and decoding function section
   *///////////////////////////////////////////////////////////////////////
  
  /**
   * This function decodes the value of Position3D-addGrpC from a BER-encoded message buffer.
   */
  public override void Decode(Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength)
  {
    // With implicit tagging the caller supplies the length; otherwise it comes from matching the
    // outer SEQUENCE tag.
    int totalLength = implicitLength;
    if (explicitTagging)
      totalLength = MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE);
    // Clears both fields first so that values from an earlier decode of this instance cannot
    // survive.
    Init();
    Asn1BerDecodeContext context = new Asn1BerDecodeContext
      (buffer, totalLength);
    IntHolder elmtLen1 = new IntHolder();
    // Altitude must arrive inside a constructed [0] tag. With a definite length, the bytes
    // consumed are checked against that length: if the tag declares 5 bytes and Altitude reads 4,
    // Asn1InvalidLengthException is thrown.
    if (context.MatchElemTag(ContextSpecificClass,
      ConstructedForm, 0, elmtLen1, true))
    {
      int startPos = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      altitude = new Altitude();
      altitude.Decode(buffer, false, elmtLen1.mValue);
      buffer.Context.EventDispatcher.EndElement("altitude", -1);
      if (((buffer.ByteCount - startPos) != elmtLen1.mValue) &&
          (elmtLen1.mValue != IndefiniteLength))
        throw new Asn1InvalidLengthException();
      // An indefinite [0] wrapper ends with an EOC, which has to be read before the next
      // component.
      if (elmtLen1.mValue == IndefiniteLength) 
        MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
    }
    else {
      throw new Asn1MissingRequiredException(buffer);
    }
    // Anything left inside the sequence after altitude is treated as extension content and read
    // one component at a time until the context's length is used up.
    if (!context.Expired ()) {
      extElem1 = new Asn1OpenExt ();
      while (!context.Expired()) {
        extElem1.DecodeEventComponent (buffer);
      }
    }
    else
      extElem1 = null;
    // Only an indefinite outer length has a closing EOC to consume; a definite length is already
    // bounded by the context.
    if (explicitTagging) {
      if (totalLength == IndefiniteLength)
        MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
    }
  }

  /**
   * This member function encodes the value of Position3D-addGrpC into a
   *  BER-encoded message buffer.
   */
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    // The buffer is filled from the end, as shown by writing each tag after its contents, so
    // extElem1 is encoded first to make it appear after altitude.
    int totalEncodedLen = 0, encodedLen = 0;
    if (extElem1 != null) {
      buffer.Context.EventDispatcher.StartElement("extElem1", -1);
      encodedLen = extElem1.Encode(buffer, false);
      totalEncodedLen += encodedLen;
      buffer.Context.EventDispatcher.EndElement("extElem1", -1);
    }
    buffer.Context.EventDispatcher.StartElement("altitude", -1);
    encodedLen = altitude.Encode(buffer, false);
    // Altitude's length is known only after its contents are encoded, so the [0] tag and length
    // come next, and the header's byte count is added to the total.
    totalEncodedLen += 
      buffer.EncodeTagAndLength
(ContextSpecificClass,
         ConstructedForm, 0, encodedLen);
    totalEncodedLen += encodedLen;
    buffer.Context.EventDispatcher.EndElement("altitude", -1);
    if (explicitTagging) {
      totalEncodedLen += 
        buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalEncodedLen);
    }

    // The total includes the contents and every tag and length header written here.
    return totalEncodedLen;
  }

  // /////////////////////////////////////////////////////////////////////////
  // Begin of JSON encoding and decoding function section
  // /////////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of ASN.1 type Position3D-addGrpC from a JSON-encoded 
   * message buffer.
   */
  public override void Decode(Asn1JsonDecodeBuffer buffer) 
  {
    Init();
    // flags[0] records that altitude has been seen, so a second "altitude" key throws
    // Asn1SetDuplicateException.
    bool[] flags = new bool[1];
    
    buffer.ReadCharacter('{');
    // An empty object {} skips the loop and then fails the required-altitude check below.
    if(buffer.NextCharacterIsNot('}'))
    {
    for (;;) {
       
      string elmtName = buffer.ReadString();
      buffer.ReadCharacter(':');
      if (elmtName.Equals("altitude")) {
        if(flags[0])
        {
          throw new Asn1SetDuplicateException("altitude");
        }
        flags[0] = true;
        altitude = new Altitude();
        altitude.Decode(buffer);
      }
      else {
        // Any other key is kept as an extension, in document order; the holder is created on the
        // first unknown key.
        if (extElem1 == null)
          extElem1 = new Asn1OpenExt ();
        extElem1.DecodeExtension(buffer, elmtName);
      }
      
      // The loop ends at the first member that is not followed by a comma.
      if (!buffer.NextCharacterIs(','))
        break;
      
      buffer.ReadCharacter(',');
    }
    }
    buffer.ReadCharacter('}');
    // The check runs after the closing brace, so keys may appear in any order.
    if(altitude == null)
    {
      throw new Asn1MissingRequiredException("altitude");
    }
  }
  
  /**
   * This function encodes the value of Position3D-addGrpC into a JSON-encoded 
   * message buffer.
   */
  public override void Encode(Asn1JsonOutputStream outstream) 
  {

     outstream.Write('{');
     outstream.IncrLevel();
     outstream.Indent();
     // The check runs after '{' has already been written, so a failure leaves partial output in
     // the stream.
     if(altitude == null)
     {
       throw new Asn1MissingRequiredException("altitude");
     }
     outstream.Write('\"');
     outstream.Write("altitude");
     outstream.Write("\":");
     altitude.Encode(outstream);

    // Extension content follows on its own indented line after a comma, inside the same braces.
    if (extElem1 != null) {
      outstream.Write(',');
      outstream.Indent();
      extElem1.Encode(outstream, false);
    }
     outstream.DecrLevel();
     outstream.Indent();
     outstream.Write('}');

  }

  // /////////////////////////////////////////////////////////////////////////
  // Begin of PER encoding and decoding function section
  // /////////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of Position3D-addGrpC from a PER-encoded 
   * message buffer.
   */
  public override void Decode(Asn1PerDecodeBuffer buffer) 
  {
    Init();
    // The leading extension bit tells the decoder whether an extension bitmap and open types
    // follow the root components.
    bool extbit = buffer.DecodeBit("extbit");
    buffer.Context.EventDispatcher.StartElement("altitude", -1);
    altitude = new Altitude();
    // Altitude is required, so no presence bit comes before it.
    altitude.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("altitude", -1);
  if (extbit) {
    // The bitmap is a small length n followed by n bits. For bits 1,0, one open type is decoded
    // into index 0 and index 1 is set to null.
    int bmplen = buffer.DecodeSmallLength();
    int count = 0;
    bool[] bits = new bool[bmplen];
    while (count < bmplen)
      bits[count++] = buffer.DecodeBit("unknown");
    
    count = 0;
    if (count < bmplen) {
      extElem1 = new Asn1OpenExt();
      // elemIndex advances for absent additions as well, so each index stays aligned with its bit.
      int elemIndex = 0;
      
      while (count < bmplen) {
        if (bits[count])
        {
          buffer.Context.EventDispatcher.StartElement("...", -1);
          extElem1.DecodeOpenType(buffer, true, elemIndex++);
          buffer.Context.EventDispatcher.EndElement("...", -1);
        }
        else
          extElem1.SetOpenType(null, elemIndex++);
        count++;
      }
    }
    // Realigns to a byte boundary after the extension additions, and only when the extension bit
    // was set.
    buffer.ByteAlign();
  }
    
  }

  /**
   * This member function encodes the value of Position3D-addGrpC into a
   *  PER-encoded message buffer.
   */
  public override void Encode(Asn1PerEncodeBuffer buffer) 
  {
    // A holder with no entries is encoded as having no extensions, the same as a null holder.
    bool extensionPresent = extElem1 != null && extElem1.mValue.Count != 0;
      

    // The bit goes before altitude to match the order the decoder reads.
    buffer.EncodeBit(extensionPresent, "extbit");

    if (altitude != null)
    {
      buffer.Context.EventDispatcher.StartElement("altitude", -1);
      altitude.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("altitude", -1);
    }
    else
    {
      throw new Asn1MissingRequiredException("altitude");
    }

if (extensionPresent) {
  
  
  // Writes the bitmap length as the number of stored additions, then the bits, then the open
  // types, in the order the decoder expects.
  int nSeqOfSmallN = 0;
    if (extElem1 != null)
      nSeqOfSmallN += extElem1.mValue.Count;
    buffer.EncodeSmallLength(nSeqOfSmallN);
  
  if(extElem1 != null && extElem1.mValue.Count > 0){
    extElem1.EncodeExtBits(buffer);
  }

  if(extElem1 != null && extElem1.mValue.Count > 0){
    extElem1.Encode(buffer);
  }
    
}
    
  }

  /*/////////////////////////////////////////////////////////////////////////
   * Begin of XML encoding and decoding function section
   *///////////////////////////////////////////////////////////////////////

  /**
   * This function decodes the value of Position3D-addGrpC from a XML-encoded 
   * message buffer.
   */
  public void DecodeDocument (XmlReader reader)
  {
    // Moves to the first node, requires a start tag, and decodes it as this type's wrapper
    // element.
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }
    Decode(reader, false);
  }

  /// <summary>
  /// asGroup true means the reader already sits on the child elements with no wrapper; false means
  /// it sits on the wrapper, whose start and end tags are both consumed here.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    Init();
    // An empty wrapper such as <Position3D-addGrpC/> cannot hold altitude, so it leads to the
    // exception in the else branch.
    if (asGroup || !reader.IsEmptyElement) {
      string elemName = null;
      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
          throw new XmlException ("tag expected");
       }
      // The first child has to be altitude. Another element name throws Asn1XmlUnexpElemExc, and
      // an immediate end tag throws Asn1MissingRequiredException.
      if (reader.NodeType == XmlNodeType.Element) {
        elemName = reader.LocalName;
        if(elemName.Equals("altitude")) {
          altitude = new Altitude();
          altitude.Decode (reader, false);
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");
        }
        else {
          throw new Asn1XmlUnexpElemExc(elemName);
        }
      }
      else {
        throw new Asn1MissingRequiredException("altitude");
      }
      int count = 0;
      // Each further child element is captured whole as raw text into an open type at consecutive
      // indices 0, 1, 2 and so on.
      while (reader.NodeType == XmlNodeType.Element) {
      Asn1OpenType asn1Open = new Asn1OpenType();
      asn1Open.SetCharData
(Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement(reader, false, false), OpenTypeCharData);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
        throw new XmlException ("tag expected");
          if (extElem1 == null)
            extElem1 = new Asn1OpenExt ();
          extElem1.SetOpenType(asn1Open, count++);
       }
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        // Consumes the wrapper's end tag.
        reader.Read ();
      }
    }
    else {
      throw new Asn1MissingRequiredException("altitude");
    }
  }    

  /**
   * This function encodes the value of Position3D-addGrpC into a XML-encoded 
   * message buffer.
   */
  public override void Encode(Asn1XerEncoder buffer, string elemName) 
  {
    // When elemName is null, the ASN.1 type name is used as the element name.
    if (elemName == null) elemName = AsnTypeName;
    buffer.EncodeStartElement (elemName);
    ((Asn1XmlXerEncoder)buffer).IncrLevel();
    // encode required element altitude
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("altitude", -1);
    altitude.Encode(buffer, "altitude");
    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("altitude", -1);


    // Extension content is written after altitude, inside the same element.
    if (extElem1 != null) {
      extElem1.Encode(buffer);
    }
    ((Asn1XmlXerEncoder)buffer).DecrLevel();
    buffer.EncodeEndElement (elemName);
  }

  /**
   * Standard print function that writes to provided string.
   */
  public override void Print(TextWriter _out, string _varName, int _level)
  {
    // Writes "name {", then the fields at one level deeper, then the closing brace at the original
    // level.
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");
    if (altitude != null) {
      altitude.Print(_out, "altitude", _level + 1);
    }
    if (extElem1 != null) {
      // The extension label gets its type name in parentheses when that name is non-empty, e.g.
      // "extElem1 (T)"; otherwise it is plain "extElem1".
      string asnTypeName = extElem1.AsnTypeName;
      if (asnTypeName != null && !asnTypeName.Equals("")) {
        asnTypeName = " (" + asnTypeName + ")";
      }
      else {
        asnTypeName = "";
       }
      extElem1.Print(_out, "extElem1" + asnTypeName, _level + 1);
    }
    Indent(_out, _level);
    _out.WriteLine("}");
  }

} // End of Position3D_addGrpC class
}
