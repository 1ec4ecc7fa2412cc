/*
 * Models an ASN.1 SEQUENCE with an optional integer layoutComponentId and a required code, and
 * converts it to and from BER, JSON, PER and XML (XER), plus equality, hashing and text printing.
 * Every decoder calls Init first, so fields left over from earlier use never survive a decode, and
 * each codec signals a missing code with an exception. The encoders write layoutComponentId only
 * when it is non-null, so null is the single way to mark it absent. Around each element, the BER,
 * PER and XER paths raise StartElement/EndElement events on the buffer context's dispatcher.
 */
#pragma warning disable 219, 642
namespace braroro.elvovia.its.etsi.ts {

using System;


using Com.Garlabex.Asn1.Runtime;

 

public class RSCode : Asn1Seq,Asn1XerDecodeMethod {
    
    /// <summary>
    /// Optional; null means absent in every codec. PER encodes values 1 to 4 compactly and any
    /// other value through an extension bit.
    /// </summary>
    public Asn1Integer layoutComponentId;
    
    /// <summary>
    /// Required; BER and XML decoding, JSON decoding and encoding, and PER encoding all throw
    /// Asn1MissingRequiredException when it is missing.
    /// </summary>
    public RSCode_code code;
    
      /// <summary>
      /// Runs once before the type is first used and passes the values from _IVIValues to the
      /// runtime base class.
      /// </summary>
      static RSCode() {
        _SetKey2(_IVIValues._rtkey);
        _SetLicLocation(_IVIValues._licLocation);
    }

    public RSCode() {
        Init();
    }
    

    public RSCode(
        Asn1Integer layoutComponentId_,
        RSCode_code code_) {
        this.layoutComponentId = layoutComponentId_;
        this.code = code_;
    }
    
    
    /// <summary>
    /// Leaves layoutComponentId null, so this instance encodes without that optional element.
    /// </summary>
    public RSCode(
        RSCode_code code_) {
        this.code = code_;
    }
    
    
    /// <summary>
    /// Wraps the raw long in an Asn1Integer, e.g. 2 becomes an Asn1Integer holding 2.
    /// </summary>
    public RSCode(
        long layoutComponentId_,
        RSCode_code code_) {
        this.layoutComponentId = new Asn1Integer(layoutComponentId_);
        this.code = code_;
    }
    

  public string AsnTypeName {
    get {
      return "RSCode";
    }
  }
    /// <summary>
    /// Resets both fields to null; the decoders depend on this so that an element missing from the
    /// input reads as absent.
    /// </summary>
    public void Init() {
        {
            layoutComponentId = null;
            code = null;
        }
    }
    
    
    /// <summary>
    /// Compares field by field, treating two nulls as equal and a null against a non-null as
    /// unequal, then delegates to each field's own Equals.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) {
            return true;
        }
        if (! (obj is RSCode)) {
            return false;
        }
        RSCode other = (RSCode) obj;

        if (layoutComponentId == null) {
            if (other.layoutComponentId != null) {
                return false;
            }
        }
        else if (! layoutComponentId.Equals(other.layoutComponentId)) {
            return false;
        }

        if (code == null) {
            if (other.code != null) {
                return false;
            }
        }
        else if (! code.Equals(other.code)) {
            return false;
        }

        return true;
    }
    
    
    /// <summary>
    /// Folds the field hashes with multiplier 31, skipping null fields: both null gives 1, and only
    /// code with hash h gives 31 + h, so it agrees with Equals for equal instances.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;

        if (this.layoutComponentId != null) {
            result = 31 * result + this.layoutComponentId.GetHashCode();
        }

        if (this.code != null) {
            result = 31 * result + this.code.GetHashCode();
        }

        return result;
    }
    
      
    public override int GetElementCount() {
        return 2;
    }
    
    
    /// <summary>
    /// Index 0 is layoutComponentId and 1 is code, matching GetElementName; any other index yields
    /// null rather than throwing.
    /// </summary>
    public override Object GetElementValue(int index) {
        switch (index) {
            case 0: return layoutComponentId;
            case 1: return code;
            default: return null;
        }
    }
    
    
    public override string GetElementName(int index) {
        switch (index) {
            case 0: return "layoutComponentId";
            case 1: return "code";
            default: return null;
        }
    }
    



      
    public override void Decode(
        Asn1BerDecodeBuffer buffer,
        bool            explicitTagging,
        int             implicitLength)
    {
        // With explicit tagging the outer SEQUENCE tag is matched here and its length read;
        // otherwise the caller has already consumed the tag and passes the length in.
        int explicitEOCLength = 
            explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        
        Init();
        Asn1BerDecodeContext decodeContext = 
            new Asn1BerDecodeContext (buffer, explicitEOCLength);
        IntHolder elemLen = new IntHolder ();
        
      
        // Matches context-specific primitive tag [0]; if it is absent, layoutComponentId stays
        // null from Init and decoding moves on to code.
        if (decodeContext.MatchElemTag (128, 0, 0, elemLen, true)) {
      // Start decoding tag `layoutComponentId`
      int abl = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement  ("layoutComponentId", -1);
      this.layoutComponentId = new Asn1Integer ();
      this.layoutComponentId.Decode (buffer, false, elemLen.mValue);
      buffer.Context.EventDispatcher.EndElement  ("layoutComponentId", -1);

      // Checks that the integer consumed exactly the byte count its length claimed, otherwise the
      // element is rejected as badly formed.
      if (((buffer.ByteCount - abl) != elemLen.mValue) && elemLen.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }// End decode tag `layoutComponentId`
        }
      
        // Code uses context-specific constructed tag [1] (class 128, constructed flag 32) and is
        // decoded with its own inner tag, hence explicitTagging true.
        if (decodeContext.MatchElemTag (128, 32, 1, elemLen, true)) {
      // Start decoding tag `code`
      int abl = buffer.ByteCount;

      buffer.Context.EventDispatcher.StartElement  ("code", -1);
      this.code = new RSCode_code ();
      this.code.Decode (buffer, true, elemLen.mValue);
      buffer.Context.EventDispatcher.EndElement  ("code", -1);

      if (((buffer.ByteCount - abl) != elemLen.mValue) && elemLen.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }
      // Handle indefinite length encoding
      if (elemLen.mValue == Asn1Type.INDEFINITE_LEN) {
        MatchTag (buffer, Asn1Tag.EOC);
      }
      // End decode tag `code`
        }
        else {
            throw new Asn1MissingRequiredException (buffer);
        }

        // Only an explicitly tagged indefinite-length sequence has its own end-of-contents marker
        // left to read.
        if (explicitTagging && explicitEOCLength == Asn1Type.INDEFINITE_LEN) {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }
    
     
    /// <summary>
    /// Writes elements in the reverse of the order Decode reads them (code, then layoutComponentId,
    /// then the SEQUENCE header last), so each tag and length is written after its content length
    /// is known; the returned total counts every header plus content.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int encodedLength = 0;
        buffer.Context.EventDispatcher.StartElement ("code", -1);
        int length  = this.code.Encode(buffer, true);
        encodedLength += buffer.EncodeTagAndLength(128, 32, 1, length);
        encodedLength += length;
        buffer.Context.EventDispatcher.EndElement ("code", -1);
        if (this.layoutComponentId != null) {
            buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
            length  = this.layoutComponentId.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(128, 0, 0, length);
            encodedLength += length;
            buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
        }
        if (explicitTagging) {
            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
        }
        return encodedLength;
    }

     
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
        Init();
        bool[] seen = new bool[2];
                  
        // Keys may come in any order; an empty object {} reaches the closing brace directly and
        // then fails the required-code check below.
        buffer.ReadCharacter ('{');
        if (buffer.NextCharacterIsNot ('}')) {
            for ( ; ; ) {
                
                string elementName = buffer.ReadString ();
                buffer.ReadCharacter ((char)':');
                if (elementName.Equals ("layoutComponentId")) {
                      // The seen flags reject a key given twice instead of silently keeping the
                      // last value.
                      if (seen[0]) {
                        throw new Asn1SetDuplicateException ("layoutComponentId");
                      }
                      seen[0] = true;
                    
                    // A JSON null for layoutComponentId is accepted and leaves the field absent.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull ();
                    }
                    else {
                        this.layoutComponentId=new Asn1Integer();
                        this.layoutComponentId.Decode (buffer);
                    }
                    
                } 
                else if (elementName.Equals ("code")) {
                      if (seen[1]) {
                        throw new Asn1SetDuplicateException ("code");
                      }
                      seen[1] = true;
                    
                    this.code=new RSCode_code();
                    this.code.Decode (buffer);
                    
                } 
                else {
                    // Any key other than the two element names fails the whole decode.
                    throw new Asn1Exception ("unexpected elem: " + elementName);
                }
                // The loop ends at the first value not followed by a comma, and the closing brace
                // must come next.
                if (buffer.NextCharacterIs (',')) {
                    buffer.ReadCharacter (',');
                }
                else {
                    break;
                }
            }
        }
        buffer.ReadCharacter ('}');
        if (this.code == null) {
            throw new Asn1MissingRequiredException ("code");
        }
    }

     
    /// <summary>
    /// Output is an object with layoutComponentId first when present; encodedOne controls whether a
    /// comma separates it from code.
    /// </summary>
    public override void Encode (Asn1JsonOutputStream outstream) {
        bool encodedOne = false;
        
        outstream.Write ('{');
        outstream.IncrLevel ();
          outstream.Indent ();
                  
        if (this.layoutComponentId != null) {
            outstream.Write ('"');
            outstream.Write ("layoutComponentId");
            outstream.Write ('"');
            outstream.Write (':');
            this.layoutComponentId.Encode (outstream);
            encodedOne = true;
        }
        
        // The required check happens after layoutComponentId has been written, so a failure can
        // leave a partial object in the stream.
        if (this.code == null) {
            throw new Asn1MissingRequiredException ("code");
        }
        if (encodedOne) {
            outstream.Write (',');
            outstream.Indent ();
        }
        
        outstream.Write ('"');
        outstream.Write ("code");
        outstream.Write ('"');
        outstream.Write (':');
        this.code.Encode (outstream);
        encodedOne = true;
        
        outstream.DecrLevel ();
          outstream.Indent ();
        outstream.Write ('}');
    }

     
    /// <summary>
    /// Reads a presence bit for the optional element, then code, which has no presence bit because
    /// it is required.
    /// </summary>
    public  override void Decode(Asn1PerDecodeBuffer buffer) {
        Init();
      
      if (buffer.DecodeBit ("layoutComponentIdPresent")) {
      buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
      this.layoutComponentId = new Asn1Integer ();
      
        // A set extension bit means the value was encoded unconstrained; a clear bit means it lies
        // in the root range 1 to 4.
        if (buffer.DecodeBit("extbit")) {
            ((Asn1Type)this.layoutComponentId).Decode (buffer);
        }
        else {
            this.layoutComponentId.Decode (buffer, 1, 4);
        }
      
      buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
      
          
      } else {
        this.layoutComponentId = null;
      }
      
      buffer.Context.EventDispatcher.StartElement ("code", -1);
      this.code = new RSCode_code ();
      
        ((Asn1Type) this.code).Decode (buffer);
      
      buffer.Context.EventDispatcher.EndElement ("code", -1);
        
    }

      
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
      // The presence bit comes before any content, matching the first DecodeBit in the PER
      // decoder.
      buffer.EncodeBit (this.layoutComponentId != null, null);
      
      if (this.layoutComponentId != null) {
        
        
        buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
        
          bool extbit_1;
          {
          // For example, value 3 sets extbit_1 false and encodes within the 4-value range 1..4,
          // while value 7 sets it true and uses the unconstrained integer encoding.
          if(this.layoutComponentId.mValue >= 1 && 
                  this.layoutComponentId.mValue <= 4) {
            extbit_1 = false;
          } else {
            extbit_1 = true;
          }
          }
          buffer.EncodeBit (extbit_1, "extbit_1");
          if (extbit_1) {
            ((Asn1Type)this.layoutComponentId).Encode (buffer);
      } else {
            this.layoutComponentId.Encode (buffer, 1, 4);
          }
            
        buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
      }
      
      
        
      if(this.code != null) {
        buffer.Context.EventDispatcher.StartElement ("code", -1);
        
        ((Asn1Type) this.code).Encode(buffer);
        
        buffer.Context.EventDispatcher.EndElement ("code", -1);
            
      } else {
        throw new Asn1MissingRequiredException ("code");
      }
    }

    /// <summary>
    /// XmlReader.IsStartElement skips to content, so leading whitespace or an XML declaration
    /// before the root element is tolerated.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
        Decode(reader, false/* as xml document not as group type */);
    }

    /// <summary>
    /// With asGroup false the reader sits on the RSCode start tag, which is consumed here along
    /// with its end tag; with asGroup true the reader is already on the first child and the
    /// enclosing tags are left to the caller.
    /// </summary>
    public void Decode (System.Xml.XmlReader reader, bool asGroup) {
        Init();
    
        // An empty non-group element cannot contain the required code, so the else branch rejects
        // it.
        if (asGroup || !reader.IsEmptyElement) {
            string tagName = null;


            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
            }
            

            // decode optional element `layoutComponentId`
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                // tagName keeps the local name of the current child element; after a
                // layoutComponentId it is refreshed only if another element follows.
                tagName = reader.LocalName;
                if (tagName.Equals("layoutComponentId")) {
                    this.layoutComponentId = new Asn1Integer();
                    string txt = reader.ReadElementContentAsString();
                    this.layoutComponentId.DecodeXER(txt, null);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        tagName = reader.LocalName;
                    }
                    
                }
            }

            // decode mandatory element `code`
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (tagName.Equals("code")) {
                    this.code = new RSCode_code();
                    this.code.Decode(reader, false/* as xml document not as group type */);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
                
                }
                else {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(tagName);
                }
                
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("code");
            }

            if (!asGroup) {
                // Any element after code is rejected; otherwise Read consumes the closing RSCode
                // tag.
                if (reader.NodeType == System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }
        else {
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("code");
        }
    }

      /// <summary>
      /// A null element name falls back to RSCode; children are written in sequence order inside
      /// it, with layoutComponentId omitted when null.
      /// </summary>
      public override void Encode(Asn1XerEncoder buffer, String elemName) {
        if(elemName == null) elemName = "RSCode";
        buffer.EncodeStartElement(elemName);  // beginning
        buffer.IncrLevel ();
      
        if (this.layoutComponentId != null) {
          buffer.Context.EventDispatcher.StartElement ("layoutComponentId", -1);
          ((Asn1Type) this.layoutComponentId).Encode(buffer, "layoutComponentId");
          buffer.Context.EventDispatcher.EndElement ("layoutComponentId", -1);
        }
      

        buffer.Context.EventDispatcher.StartElement ("code", -1);
        ((Asn1Type) this.code).Encode(buffer, "code");
        buffer.Context.EventDispatcher.EndElement ("code", -1);
      
        buffer.DecrLevel ();
        buffer.EncodeEndElement(elemName);  // end
      }

     /// <summary>
     /// Writes the name and an opening brace at the given indent, then each non-null field one
     /// level deeper, then the closing brace back at the original level.
     /// </summary>
     public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
     Indent(_out, _level);
     _out.WriteLine(_varName + " {");
      if (this.layoutComponentId != null) {
          this.layoutComponentId.Print(_out, "layoutComponentId", _level + 1);
      }
      

      if (this.code != null) {
          this.code.Print(_out, "code", _level + 1);
      }
      
     Indent(_out, _level);
     _out.WriteLine("}");
   }
}
}
