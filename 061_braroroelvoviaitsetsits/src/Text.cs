/*
 * Models an ASN.1 SEQUENCE with three fields: an optional integer id, a required bit string of
 * exactly 10 bits, and a required UTF-8 string. It converts that sequence to and from BER, PER,
 * JSON and XER, and can also print it. Every Decode first calls Init to clear the fields, then
 * fills them in schema order and throws on a missing required field or a wrong-sized language
 * value. The BER, PER and XER encoders, and the BER and PER decoders, report each element's start
 * and end to the buffer context's event dispatcher. Equals, GetHashCode and the GetElement methods
 * treat the fields as an ordered list indexed 0 to 2.
 */
namespace braroro.elvovia.its.etsi.ts {
  using System;
  using System.Xml;
  using System.Xml.Serialization;
  using System.IO;
  using Com.Garlabex.Asn1.Runtime;
  
  public class Text : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Optional element with context tag 0. Null means absent, and every encoder skips it then. In
    /// PER, values 1 to 4 use the short constrained form.
    /// </summary>
    public Com.Garlabex.Asn1.Runtime.Asn1Integer layoutComponentId;
    /// <summary>
    /// Required element with context tag 1. It must hold exactly 10 bits: BER, JSON and XER check
    /// Length after decoding and before encoding, and PER passes 10..10 size bounds.
    /// </summary>
    public Com.Garlabex.Asn1.Runtime.Asn1BitString language;
    /// <summary>
    /// Required element with context tag 2. BER and XER encode it without a null check, while JSON
    /// and PER throw Asn1MissingRequiredException when it is null.
    /// </summary>
    public Com.Garlabex.Asn1.Runtime.Asn1UTF8String textContent;
    
    public string AsnTypeName {get { return "Text"; }}
    
    /// <summary>
    /// Runs once, before any Text member is first used, and passes two static values of _IVIValues
    /// to the Asn1Type setters.
    /// </summary>
    static Text() {
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_IVIValues._rtkey);
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    
    /// <summary>
    /// Leaves every field null. Such an instance needs language and textContent set before the JSON
    /// or PER encoders will accept it.
    /// </summary>
    public Text() { 
      Init();
    }
    
    public Text(Com.Garlabex.Asn1.Runtime.Asn1Integer layoutComponentId_, Com.Garlabex.Asn1.Runtime.Asn1BitString language_, Com.Garlabex.Asn1.Runtime.Asn1UTF8String textContent_) { 
      layoutComponentId = layoutComponentId_;
      language = language_;
      textContent = textContent_;
    }
    
    /// <summary>
    /// Leaves layoutComponentId null, so encoders omit the optional element.
    /// </summary>
    public Text(Com.Garlabex.Asn1.Runtime.Asn1BitString language_, Com.Garlabex.Asn1.Runtime.Asn1UTF8String textContent_) { 
      language = language_;
      textContent = textContent_;
    }
    
    /// <summary>
    /// Wraps plain values in runtime types, so this overload always makes layoutComponentId
    /// present.
    /// </summary>
    public Text(long layoutComponentId_, Com.Garlabex.Asn1.Runtime.Asn1BitString language_, string textContent_) { 
      layoutComponentId = new Com.Garlabex.Asn1.Runtime.Asn1Integer(layoutComponentId_);
      language = language_;
      textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String(textContent_);
    }
    
    public Text(Com.Garlabex.Asn1.Runtime.Asn1BitString language_, string textContent_) { 
      language = language_;
      textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String(textContent_);
    }
    
    /// <summary>
    /// Every Decode calls this first, so a reused instance keeps nothing from a previous decode.
    /// Any element that is not found stays null.
    /// </summary>
    public void Init() {
      layoutComponentId = null;
      language = null;
      textContent = null;
    }
    
    /// <summary>
    /// Compares the fields in order. Two nulls match, a null never matches a non-null, and
    /// otherwise the field's own Equals decides.
    /// </summary>
    public override bool Equals(Object obj) { 
      if (this == obj) return true;
      if (!(obj is Text)) return false;
      Text x = (Text) obj;
      
      if (layoutComponentId == null) {
        if (x.layoutComponentId != null)
          return false;
      }
      else if (!layoutComponentId.Equals(x.layoutComponentId))
          return false;
      if (language == null) {
        if (x.language != null)
          return false;
      }
      else if (!language.Equals(x.language))
          return false;
      if (textContent == null) {
        if (x.textContent != null)
          return false;
      }
      else if (!textContent.Equals(x.textContent))
          return false;
      return true;
    }
    
    /// <summary>
    /// Folds each non-null field's hash into the result with multiplier 31, starting from 1, and
    /// skips null fields. For example, with only language set and hashing to h, the result is 31 *
    /// 1 + h. Objects that are equal have the same null pattern, so they hash alike.
    /// </summary>
    public override int GetHashCode() {
      int result = 1;
      
      if (layoutComponentId != null) {
        result = 31 * result + layoutComponentId.GetHashCode();
      }
      if (language != null) {
        result = 31 * result + language.GetHashCode();
      }
      if (textContent != null) {
        result = 31 * result + textContent.GetHashCode();
      }
      return result;
    }
    
    /// <summary>
    /// The count matches the indexes 0 to 2 served by GetElementValue and GetElementName.
    /// </summary>
    public override int GetElementCount() { 
      return 3;
    }
    
    /// <summary>
    /// Indexes follow the declaration and tag order. An out-of-range index returns null, which
    /// looks the same as an absent optional field.
    /// </summary>
    public override Object GetElementValue(int index) {
      switch (index) {
      case 0: return layoutComponentId;
      case 1: return language;
      case 2: return textContent;
      default:
        return null; 
      }
    }
    
    public override String GetElementName(int index) {
      switch (index) {
      case 0: return "layoutComponentId";
      case 1: return "language";
      case 2: return "textContent";
      default: 
        return null; 
      }
    }
        
    /* 
     * Decode (BER)
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      IntHolder lenHolder = new IntHolder ();
      int sublen;
      
      // With explicit tagging, the outer SEQUENCE tag is matched here and its length is used.
      // Otherwise the caller has already consumed the tag and passes the length in.
      int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : (int) implicitLength;
      
      Init();
      
      /* decode elements of sequence */
      Asn1BerDecodeContext container = new Asn1BerDecodeContext (buffer, len);
      // Tag [0] is optional, so there is no else branch. If it does not match, the field stays
      // null and decoding moves on to tag [1].
      if (container.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0, lenHolder, true)) {
        // Records the buffer position so the bytes consumed can be compared with the declared
        // element length. A mismatch throws, unless the length was indefinite.
        sublen = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
        layoutComponentId = new Com.Garlabex.Asn1.Runtime.Asn1Integer ();
        layoutComponentId.Decode (buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
        if (((int) (buffer.ByteCount - sublen) != lenHolder.mValue) && (lenHolder.mValue != Asn1Type.Indefinite))
          throw new Asn1InvalidLengthException ();
      }
      
      if (container.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, lenHolder, true)) {
        sublen = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("language", -1);
        language = new Com.Garlabex.Asn1.Runtime.Asn1BitString ();
        language.Decode (buffer, false, lenHolder.mValue);
        // The size check runs right after reading and before EndElement, so a wrong-sized value
        // stops the decode.
        if (language.Length != 10)
          throw new Asn1ConsVioException ("language.Length", language.Length);
        buffer.Context.EventDispatcher.EndElement ("language", -1);
        if (((int) (buffer.ByteCount - sublen) != lenHolder.mValue) && (lenHolder.mValue != Asn1Type.Indefinite))
          throw new Asn1InvalidLengthException ();
      }
      else
        throw new Asn1MissingRequiredException (buffer);
      
      // Unlike tag [0], a missing tag [2] throws Asn1MissingRequiredException.
      if (container.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, lenHolder, true)) {
        sublen = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("textContent", -1);
        textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String ();
        textContent.Decode (buffer, false, lenHolder.mValue);
        buffer.Context.EventDispatcher.EndElement ("textContent", -1);
        if (((int) (buffer.ByteCount - sublen) != lenHolder.mValue) && (lenHolder.mValue != Asn1Type.Indefinite))
          throw new Asn1InvalidLengthException ();
      }
      else
        throw new Asn1MissingRequiredException (buffer);
      
      /* read end-of-contents octets if indefinite length */
      if (explicitTagging && len == Asn1Type.Indefinite) {
        // For an explicitly tagged value of indefinite length, the end-of-contents octets must be
        // consumed so the buffer ends up positioned after this value.
        MatchTag(buffer, Asn1Tag.EOC);
      }
    }
    
    
    /* 
     * Encode (BER)
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      int sublen;
      int totlen = 0;
    
      // Elements are handled in reverse of the decode order. Each element's content is encoded
      // before its tag and length, because the header needs sublen.
      buffer.Context.EventDispatcher.StartElement ("textContent", -1);
      sublen = textContent.Encode (buffer, false);
      // totlen adds both the content and the header. For example, 5 content bytes with a 2-byte
      // header add 7.
      totlen += sublen + buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, sublen);
      buffer.Context.EventDispatcher.EndElement ("textContent", -1);
      
      buffer.Context.EventDispatcher.StartElement ("language", -1);
      // The check runs before anything is written for language, so a wrong size leaves no partial
      // element.
      if (language.Length != 10)
        throw new Asn1ConsVioException ("language.Length", language.Length);
      sublen = language.Encode (buffer, false);
      totlen += sublen + buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, sublen);
      buffer.Context.EventDispatcher.EndElement ("language", -1);
      
      // The optional element is encoded only when it is present.
      if (layoutComponentId != null) {
        buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
        sublen = layoutComponentId.Encode (buffer, false);
        totlen += sublen + buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0, sublen);
        buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
      }
      
      // The outer SEQUENCE header covers the totlen of all elements. The returned total includes
      // this header only when tagging is explicit.
      if (explicitTagging) {
        totlen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totlen);
      }
      
      return totlen;
    }
    
    /* 
     * Decode (JSON) 
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      String elemName;
      
      Init();
      
      // Holds one flag per element index. Members may arrive in any order, but a second occurrence
      // of the same name throws Asn1SetDuplicateException.
      bool[]  bElemFound = new bool[3];  /* has optional elem been found flags */
      
      buffer.ReadCharacter('{');
      // For an empty object {}, the loop is skipped and the required check below then fails on
      // language.
      if (buffer.NextCharacterIsNot('}')) {
        for (;;) {
          elemName = buffer.ReadString ();
          buffer.ReadCharacter(':');
          
          if (elemName.Equals ("layoutComponentId")) {
            if (bElemFound [0])
              throw new Asn1SetDuplicateException ("layoutComponentId");
            bElemFound [0] = true;
            
            // Peeking at 'n' accepts a JSON null for the optional id and leaves the field null.
            if (buffer.NextCharacterIs('n')) {
              buffer.ReadNull ();
            }
            else {
              layoutComponentId = new Com.Garlabex.Asn1.Runtime.Asn1Integer ();
              layoutComponentId.Decode (buffer);
              
            }
          }
          else
          if (elemName.Equals ("language")) {
            if (bElemFound [1])
              throw new Asn1SetDuplicateException ("language");
            bElemFound [1] = true;
            
            language = new Com.Garlabex.Asn1.Runtime.Asn1BitString ();
            // DecodeString is given the expected size of 10, and Length is still checked
            // afterwards.
            language.DecodeString (buffer, 10);
            if (language.Length != 10)
              throw new Asn1ConsVioException ("language.Length", language.Length);
            
          }
          else
          if (elemName.Equals ("textContent")) {
            if (bElemFound [2])
              throw new Asn1SetDuplicateException ("textContent");
            bElemFound [2] = true;
            
            textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String ();
            textContent.Decode (buffer);
            
          }
          else {
            // Any member name outside the three known ones is rejected.
            throw new Asn1Exception("unexpected elem: " + elemName);
          }
          
          // A comma means another member follows. Anything else ends the loop, and a closing brace
          // must come next.
          if (buffer.NextCharacterIs(',')) {
            buffer.ReadCharacter(',');
            continue;
          }
          else {
            break;
          }
        }
      }
      // The required checks run only after the closing brace, which is why member order does not
      // matter.
      buffer.ReadCharacter('}');
      
      /* make sure all required elems were decoded */
      if (language == null) {
        throw new Asn1MissingRequiredException ("language");
      }
      if (textContent == null) {
        throw new Asn1MissingRequiredException ("textContent");
      }
    }
    
    /* 
     * Encode (JSON) 
     */
    public override void Encode(Asn1JsonOutputStream outstream) {
      
      // Tracks whether a member has already been written, so the next one gets a leading comma and
      // indent.
      Boolean commaEncoded = false;
      
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();
      
      if (layoutComponentId != null) {
        outstream.Write('"');
        outstream.Write("layoutComponentId");
        outstream.Write("\":");
        layoutComponentId.Encode (outstream);
        commaEncoded = true;
        
      }
      
      // Required fields are checked while writing. A missing field throws after earlier members
      // have already gone to outstream.
      if (language == null) {
        throw new Asn1MissingRequiredException ("language");
      }
      if (commaEncoded) { outstream.Write (','); outstream.Indent(); }
      outstream.Write('"');
      outstream.Write("language");
      outstream.Write("\":");
      
        if (language.Length != 10)
          throw new Asn1ConsVioException ("language.Length", language.Length);
        language.EncodeAsString (outstream);
        
      commaEncoded = true;      
      
      if (textContent == null) {
        throw new Asn1MissingRequiredException ("textContent");
      }
      // This comma is unconditional because language is always written just before textContent.
      outstream.Write(','); outstream.Indent();
      outstream.Write('"');
      outstream.Write("textContent");
      outstream.Write("\":");
      textContent.Encode (outstream);
      
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }
    
    
    /* 
     * Decode (PER) 
     */
    public override void Decode(Asn1PerDecodeBuffer buffer) {
      Init();
      
      // A presence bit comes before the optional id. A 0 bit leaves the field null.
      if (buffer.DecodeBit("layoutComponentIdPresent")) {
        buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
        layoutComponentId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
        // An extension bit of 0 means the value lies in the root range 1..4 and is decoded as a
        // constrained number. A 1 bit means it uses the unconstrained form.
        if (!buffer.DecodeBit("extbit"))
          layoutComponentId.Decode(buffer, (long) 1, (long) 4);
        else
          layoutComponentId.Decode(buffer);
         buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
      }
      else {
        layoutComponentId = null;
      }
      
      buffer.Context.EventDispatcher.StartElement("language", -1);
      language = new Com.Garlabex.Asn1.Runtime.Asn1BitString();
      // Equal lower and upper bounds fix the size at 10 bits, so no length determinant is read.
      language.Decode(buffer, (long) 10, (long) 10);
       buffer.Context.EventDispatcher.EndElement("language", -1);
      
      buffer.Context.EventDispatcher.StartElement("textContent", -1);
      textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String();
      textContent.Decode(buffer);
       buffer.Context.EventDispatcher.EndElement("textContent", -1);
    }
    
    
    /* 
     * Encode (PER)
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      // The presence bit comes first, in the same position the decoder reads it.
      buffer.EncodeBit(layoutComponentId != null, null);
      if (layoutComponentId != null) {
        buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
        {
          // For example, 3 leaves the flag false and is written as an offset within 1..4 in 2
          // bits. Values such as 0 or 7 set the flag and use the unconstrained form.
          bool _extFlag_ = layoutComponentId.mValue < 1 || layoutComponentId.mValue > 4;
          buffer.EncodeBit(_extFlag_, "extbit_1");
          if (_extFlag_)
            layoutComponentId.Encode(buffer);
          else
             layoutComponentId.Encode(buffer, 1L, 4L);
        }
        buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
      }
      
      if (language != null) {
        buffer.Context.EventDispatcher.StartElement("language", -1);
        // The 10..10 bounds are passed to Encode here, instead of the separate Length check the
        // other encoders make.
        language.Encode(buffer, (long) 10, (long) 10);
        buffer.Context.EventDispatcher.EndElement("language", -1);
      }
      else {
        throw new Asn1MissingRequiredException ("language");
      }
      
      if (textContent != null) {
        buffer.Context.EventDispatcher.StartElement("textContent", -1);
        textContent.Encode(buffer);
        buffer.Context.EventDispatcher.EndElement("textContent", -1);
      }
      else {
        throw new Asn1MissingRequiredException ("textContent");
      }
    }
    
      
    /* 
     * Decode (XER)
     */
    public void DecodeDocument (XmlReader reader) {
      // Read moves to the first node. IsStartElement calls MoveToContent, so a declaration or
      // whitespace is skipped before the test.
      reader.Read ();
        
      if (!reader.IsStartElement ())
        throw new Asn1Exception ("start tag expected");
      
      // asGroup is false because the root element itself is the wrapper tag for Text.
      Decode (reader, false);
    }
    
    /// <summary>
    /// When asGroup is true, the reader already sits on the first child and there is no wrapper
    /// tag. When false, the reader is on the Text start tag, which is consumed here along with its
    /// end tag.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup) {
      string elemName = null;
      
      Init ();
      
      // An empty wrapper such as <Text/> has no children, so it goes to the else branch and
      // reports language as missing.
      if (asGroup || !reader.IsEmptyElement) {
        if (!asGroup) {
        
          /* move to first element tag */
          reader.Read (); reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");
      
        }
      
        /* decode optional element "layoutComponentId" */
        if (reader.NodeType == XmlNodeType.Element) {
          // elemName is taken before the name is tested. If the element is not layoutComponentId,
          // the language check below reuses the same name.
          elemName = reader.LocalName;
          if (elemName.Equals ("layoutComponentId")) {
            layoutComponentId = new Com.Garlabex.Asn1.Runtime.Asn1Integer ();
            String content = reader.ReadElementContentAsString ();
            layoutComponentId.DecodeXER (content, null);
            // After reading the element content, MoveToContent skips whitespace. Only another
            // element or the closing tag may follow.
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException ("tag expected");
            // If the end tag comes next, the language branch sees no element and throws
            // Asn1MissingRequiredException.
            if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
          }
        }
        
        /* decode required element "language" */
        if (reader.NodeType == XmlNodeType.Element) {
          if (elemName.Equals ("language")) {
            language = new Com.Garlabex.Asn1.Runtime.Asn1BitString ();
            String content = reader.ReadElementContentAsString ();
            language.DecodeXER (content, null);
            // The element's text is parsed first and then checked for exactly 10 bits.
            if (language.Length != 10)
              throw new Asn1ConsVioException ("language.Length", language.Length);
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException ("tag expected");

          }
          else
            throw new Asn1XmlUnexpElemExc (elemName);
        }
        else
          throw new Asn1MissingRequiredException ("language");
        
        /* decode required element "textContent" */
        if (reader.NodeType == XmlNodeType.Element) {
          // The name is reread here because the language element has been consumed.
          elemName = reader.LocalName;
          if (elemName.Equals ("textContent")) {
            textContent = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String ();
            String content = reader.ReadElementContentAsString ();
            textContent.DecodeXER (content, null);
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
              throw new XmlException ("tag expected");

          }
          else
            throw new Asn1XmlUnexpElemExc (elemName);
        }
        else
          throw new Asn1MissingRequiredException ("textContent");
        
      
        /* read end tag for Text */
        if (!asGroup) {
          // Any element after textContent is rejected. Otherwise Read consumes the Text end tag.
          if (reader.NodeType == XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc (reader.LocalName);
          
          reader.Read ();
        }
      }
      else { /* must have at least 1 required elem */
        throw new Asn1MissingRequiredException ("language");
      }
    }
    
    /*
     * Encode (XER)
     */
    public override void Encode (Asn1XerEncoder buffer, String elemName) {
      
      // A null name makes the type name the wrapper tag.
      if (elemName == null)
        elemName = "Text" ;

      buffer.EncodeStartElement (elemName);
      
      buffer.IncrLevel();
      
      /* encode optional element "layoutComponentId" */
      if (layoutComponentId != null) {
        buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
        layoutComponentId.Encode(buffer, "layoutComponentId");
        buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
      }
      
      /* encode required element "language" */
      buffer.Context.EventDispatcher.StartElement("language", -1);
      // The check runs before anything for language is written, matching the BER and JSON
      // encoders.
      if (language.Length != 10)
        throw new Asn1ConsVioException ("language.Length", language.Length);
      language.Encode(buffer, "language");
      buffer.Context.EventDispatcher.EndElement("language", -1);
      
      /* encode required element "textContent" */
      buffer.Context.EventDispatcher.StartElement("textContent", -1);
      textContent.Encode(buffer, "textContent");
      buffer.Context.EventDispatcher.EndElement("textContent", -1);
      
      buffer.DecrLevel();

      buffer.EncodeEndElement (elemName);
    }
    
    /* 
     * Print 
     */
    public override void Print(TextWriter _out, String _varName, int _level) {
      // Prints each present field on its own line one level deeper. Absent fields are left out
      // rather than printed as null.
      Indent(_out, _level); _out.WriteLine(_varName + " {");
      if(layoutComponentId != null) {
        layoutComponentId.Print(_out, "layoutComponentId", _level+1);
      }
      if(language != null) {
        language.Print(_out, "language", _level+1);
      }
      if(textContent != null) {
        textContent.Print(_out, "textContent", _level+1);
      }
      Indent(_out, _level); _out.WriteLine("}");
    }
  }
}
