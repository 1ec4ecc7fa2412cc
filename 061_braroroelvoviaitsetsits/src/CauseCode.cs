/*
 * CauseCode holds a cause code and a sub-cause code, plus any extension content that follows them,
 * and converts this value to and from BER, PER, JSON (JER) and XML (XER) through the Asn1 runtime
 * buffers. Each decoder first calls Init to clear all three fields, then fills causeCode and
 * subCauseCode in order before collecting whatever remains into extElem1. Encoders write the same
 * two fields followed by any extension content, so unrecognised additions picked up while decoding
 * are written out again on re-encode. Equals, GetHashCode and the element accessors all treat the
 * three fields as one ordered sequence.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;


   namespace braroro.elvovia.its.etsi.ts {
   /// <summary>
   /// Modelled as a sequence with two mandatory components and an extension point; extElem1 stands
   /// for everything after that point.
   /// </summary>
   public class CauseCode : Asn1Seq, Asn1XerDecodeMethod {

    public string AsnTypeName {
           get {
               return "CauseCode";
           }
    }
    public CauseCodeType causeCode;
    public SubCauseCodeType subCauseCode;
    /// <summary>
    /// Null means no extension content. It is set only by a decoder that found extension data or by
    /// the caller.
    /// </summary>
    public Asn1OpenExt extElem1;
    /// <summary>
    /// Runs once, before the first instance is created or any static member is used. It passes
    /// _ITS_ContainerValues._rtkey and _ITS_ContainerValues._licLocation to the Asn1Type static
    /// setters.
    /// </summary>
    static CauseCode() {
       Asn1Type._SetKey2( _ITS_ContainerValues._rtkey );
       Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation );
    }
    /// <summary>
    /// Leaves every field null. The caller must set causeCode and subCauseCode before encoding,
    /// because the PER and JSON encoders throw Asn1MissingRequiredException for either null field.
    /// </summary>
    public CauseCode () {
       Init ();
    }
    public CauseCode (
       CauseCodeType causeCode_
       , SubCauseCodeType subCauseCode_
    ) {
       this.causeCode = causeCode_;
       this.subCauseCode = subCauseCode_;
    }
    public CauseCode (
       Int64 causeCode_
       , Int64 subCauseCode_
    ) {
       // Values are not range-checked here. For example, new CauseCode(300, 0) is accepted, but
       // the BER, JSON and XER encoders of CauseCodeType later throw Asn1ConsVioException, since
       // 300 lies outside 0..255.
       this.causeCode = new CauseCodeType(causeCode_);
       this.subCauseCode = new SubCauseCodeType(subCauseCode_);
    }
    /// <summary>
    /// Every decoder calls this first, so fields from an earlier decode into the same object, such
    /// as old extension content, cannot survive into the new value.
    /// </summary>
    public void Init()
    {
this.causeCode = null;
this.subCauseCode = null;
extElem1 = null;
    }
    /**
     * Check for equality with the given object.
     */
    public override bool Equals(object obj)
    {
       // A reference match short-cuts the field-by-field comparison.
       if (this == obj) return true;
       if (!(obj is CauseCode)) return false;
       CauseCode other = (CauseCode)obj;
       // Each field is compared null-aware: two nulls count as equal, while null against a value
       // does not.
       if (causeCode == null) {
          if (other.causeCode != null) return false;
       }
       else if (!causeCode.Equals(other.causeCode)) return false;
       if (subCauseCode == null) {
          if (other.subCauseCode != null) return false;
       }
       else if (!subCauseCode.Equals(other.subCauseCode)) return false;
       if (extElem1 == null) {
          if (other.extElem1 != null) return false;
       }
       else if (!extElem1.Equals(other.extElem1)) return false;
       return true;
    }
    /**
     * Compute a hash code for this object.
     */
    public override int GetHashCode()
    {
       // Combines the field hashes with multiplier 31 and skips null fields. With field hashes a
       // and b and no extension, the result is 31*(31*1+a)+b = 961+31a+b. Objects that are equal
       // under Equals share the same null pattern, so they hash alike.
       int hashCode = 1;
       if (causeCode != null) {
          hashCode = 31 * hashCode + causeCode.GetHashCode();
       }
       if (subCauseCode != null) {
          hashCode = 31 * hashCode + subCauseCode.GetHashCode();
       }
       if (extElem1 != null) {
          hashCode = 31 * hashCode + extElem1.GetHashCode();
       }
       return hashCode;
    }
    /**
     * Get the number of elements in this sequence/set.
     */
    public override int GetElementCount() { return 3; }
    /**
     * Get the value of the element at the specified index.
     */
    public override object GetElementValue (int index) {
        switch (index) {
        case 0:
            return causeCode;
        case 1:
            return subCauseCode;
        case 2:
            return extElem1;
        default:
            return null;
        }
    }
    /**
     * Get the name of the element at the specified index.
     */
    public override string GetElementName(int index) {
        switch (index) {
        case 0:
            return "causeCode";
        case 1:
            return "subCauseCode";
        case 2:
            // The extension slot has no element name, so it returns null just like an out-of-range
            // index.
            return null;
        default:
            return null;
        }
    }
/**
 * Decode data into this object using BER rules.
 *
 * Parameters:
 *    buffer:           buffer to read data from
 *    explicitTagging:  true if explicit tagging is being used
 *    implicitLength:   implicit length
 *
 * Throws:
 *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
 *                      violated or Java exception occurs
 */
   public override void Decode (Asn1BerDecodeBuffer buffer,
      bool explicitTagging,
      int implicitLength)
   {
      int decodeLen;
      // With explicit tagging, MatchTag consumes the SEQUENCE tag and returns its length.
      // Otherwise the enclosing type has already read the tag and passes the length in.
      decodeLen = explicitTagging ?
         MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
      Init ();
      {
         // The context limits reading to decodeLen bytes, so Expired can tell when the sequence
         // contents have been used up.
         Asn1BerDecodeContext container =
            new Asn1BerDecodeContext (buffer, decodeLen);

         {
            IntHolder elemLen = new IntHolder ();
            // causeCode must come first under context tag [0]. If that tag is absent, decoding
            // stops with Asn1MissingRequiredException rather than skipping ahead.
            if (container.MatchElemTag (Asn1Tag.CONTEXT, 0, 0, elemLen, true)) {
               int currentLen = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement ("causeCode", -1);
               causeCode = new CauseCodeType ();
               ((Asn1Type)causeCode).Decode (buffer, false, elemLen.mValue);
               buffer.Context.EventDispatcher.EndElement ("causeCode", -1);
               // The bytes consumed by the inner decode must equal the declared element length;
               // indefinite-length encodings are exempt from this check.
               if ((buffer.ByteCount - currentLen != elemLen.mValue) &&
                  (elemLen.mValue != Asn1Constants.ASN1_INDEFINITE_LEN)) {
                  throw new Asn1InvalidLengthException ();
               }
            }
            else {
               throw new Asn1MissingRequiredException (buffer);
            }
         }

         {
            IntHolder elemLen = new IntHolder ();
            if (container.MatchElemTag (Asn1Tag.CONTEXT, 0, 1, elemLen, true)) {
               int currentLen = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement
                  ("subCauseCode", -1);
               subCauseCode = new SubCauseCodeType ();
               ((Asn1Type)subCauseCode).Decode (buffer, false, elemLen.mValue);
               buffer.Context.EventDispatcher.EndElement ("subCauseCode", -1);
               if ((buffer.ByteCount - currentLen != elemLen.mValue) &&
                  (elemLen.mValue != Asn1Constants.ASN1_INDEFINITE_LEN)) {
                  throw new Asn1InvalidLengthException ();
               }
            }
            else {
               throw new Asn1MissingRequiredException (buffer);
            }
         }

         // Anything left inside the sequence after the two known fields is extension data. It is
         // read component by component into extElem1 until the context expires.
         if (container.Expired()) {
            extElem1 = null;
         }
         else {
            extElem1 = new Asn1OpenExt();
            while (!container.Expired()) {
               extElem1.DecodeEventComponent (buffer);
            }
         }
      }
      // An explicit sequence with indefinite length ends with end-of-contents octets, which must
      // be consumed so the caller's next read starts at the right place.
      if (explicitTagging && decodeLen == Asn1Constants.ASN1_INDEFINITE_LEN) {
         MatchTag (buffer, Asn1Tag.EOC);
      }
   }
/**
 * Encode this object's data using BER rules.
 *
 * Parameters:
 *    buffer:           buffer to write encoded data to
 *    explicitTagging:  true if explicit tagging is being used
 *
 * Returns:
 *    number of octets encoded
 *
 * Throws:
 *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
 *                      Java exception occurs
 */
   public override int Encode (
      Asn1BerEncodeBuffer buffer,
      bool explicitTagging)
   {
      // Components are encoded last to first, and each tag and length is written only after its
      // content, because the length is known only then. The finished octets therefore read
      // causeCode, then subCauseCode, then extensions. Changing this order changes the wire
      // layout.
      int totalBytes = 0;
      int bytes;
      if (extElem1 != null) {
         buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
         bytes = extElem1.Encode (buffer, false);
         totalBytes += bytes;
         buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
      }
      buffer.Context.EventDispatcher.StartElement ("subCauseCode", -1);
      bytes = subCauseCode.Encode (buffer, false);
      // Context tag [1] with the just-measured content length wraps subCauseCode. Both the header
      // bytes and the content bytes are added to the total.
      totalBytes +=
         buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, 0, 1, bytes);
      totalBytes += bytes;
      buffer.Context.EventDispatcher.EndElement ("subCauseCode", -1);
      buffer.Context.EventDispatcher.StartElement ("causeCode", -1);
      bytes = causeCode.Encode (buffer, false);
      totalBytes +=
         buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, 0, 0, bytes);
      totalBytes += bytes;
      buffer.Context.EventDispatcher.EndElement ("causeCode", -1);
      // The outer SEQUENCE header covers all component bytes. For example, 6 content bytes gain a
      // one-byte tag and a one-byte length, giving a total of 8.
      if (explicitTagging) {
         totalBytes += buffer.EncodeTagAndLength
            (Asn1Tag.SEQUENCE, totalBytes);
      }
      return totalBytes;
   }
   /**
    * Decode data into this object using JER rules.
    *
    * Parameters:
    *    buffer:           buffer to read data from
    *
    * Throws:
    *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
    *                      violated or Java exception occurs
    */
public override void Decode(Asn1JsonDecodeBuffer buffer)
{
    // Members may arrive in any order. The seen array rejects a repeated known key, and required
    // fields are checked only after the closing brace.
    Init();
    bool[] seen = new bool[2];
    buffer.ReadCharacter('{');
    // An empty object {} skips the loop and then fails on the missing causeCode.
    if (buffer.NextCharacterIsNot('}')) {
        while(true) {
            string tag_ = buffer.ReadString();
            buffer.ReadCharacter(':');
            if (tag_.Equals("causeCode")) {
                if (seen[0]) {
                    throw new Asn1SetDuplicateException("causeCode");
                }
                seen[0] = true;
                causeCode = new CauseCodeType();
                ((Asn1Type)causeCode).Decode(buffer);
            }
            else
            if (tag_.Equals("subCauseCode")) {
                if (seen[1]) {
                    throw new Asn1SetDuplicateException("subCauseCode");
                }
                seen[1] = true;
                subCauseCode = new SubCauseCodeType();
                ((Asn1Type)subCauseCode).Decode(buffer);
            }
            else 
            {
                // Any unrecognised key is stored in extElem1 together with its name, so it can be
                // written back out later.
                if (extElem1 == null) {
                    extElem1 = new Asn1OpenExt();
                }
                extElem1.DecodeExtension(buffer, tag_);
            }
            // The loop ends at the first member not followed by a comma, and the closing brace
            // must come next.
            if (!buffer.NextCharacterIs(',')) break;
            buffer.ReadCharacter(',');
        }
    }
    buffer.ReadCharacter('}');
    if (causeCode == null) {
        throw new Asn1MissingRequiredException("causeCode");
    }
    if (subCauseCode == null) {
        throw new Asn1MissingRequiredException("subCauseCode");
    }
}
   /**
    * Encode this object's data using JER rules.
    *
    * Parameters:
    *    buffer:           buffer to write encoded data to
    *
    * Throws:
    *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
    *                      Java exception occurs
    */
   public override void Encode (Asn1JsonOutputStream outstream)
   {
// Output has the form {"causeCode":…,"subCauseCode":…}, with extensions appended. The null checks
// run after earlier text has already gone to the stream, so a missing field leaves partial output
// behind.
outstream.Write('{');
outstream.IncrLevel();
outstream.Indent();
      if (causeCode == null) {
         throw new Asn1MissingRequiredException ("causeCode");
      }
outstream.Write('"');
outstream.Write("causeCode");
outstream.Write("\":");
((Asn1Type)causeCode).Encode(outstream);
      if (subCauseCode == null) {
         throw new Asn1MissingRequiredException ("subCauseCode");
      }
outstream.Write(',');
outstream.Indent();
outstream.Write('"');
outstream.Write("subCauseCode");
outstream.Write("\":");
((Asn1Type)subCauseCode).Encode(outstream);
      // Extension members follow after a comma, at the same indentation level as the known fields.
      if (extElem1 != null) {
         outstream.Write(',');
         outstream.Indent();
         extElem1.Encode(outstream, false);
      }
outstream.DecrLevel();
outstream.Indent();
outstream.Write('}');
   }

   /**
    * Decode data into this object using PER rules.
    *
    * Parameters:
    *    buffer:           buffer to read data from
    *
    * Throws:
    *    Asn1Exception     if decode fails due to corrupt data, ASN.1 constraints
    *                      violated or Java exception occurs
    */
   public override void Decode (Asn1PerDecodeBuffer buffer) {
      bool hasExtensions;
      int extBitOffset;

      Init ();

      // The leading bit states whether extension additions follow the root fields.
      hasExtensions = buffer.DecodeBit ("extbit");

      buffer.Context.EventDispatcher.StartElement ("causeCode", -1);
      // Both root fields are mandatory, so they are decoded directly, with no presence bitmap
      // before them.
      causeCode = new CauseCodeType ();
      ((Asn1Type)causeCode).Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("causeCode", -1);

      buffer.Context.EventDispatcher.StartElement ("subCauseCode", -1);
      subCauseCode = new SubCauseCodeType ();
      ((Asn1Type)subCauseCode).Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("subCauseCode", -1);

      if (hasExtensions) {

         // First comes the number of additions, then one presence bit per addition. All bits are
         // read before any addition's content.
         int extBitLen = buffer.DecodeSmallLength ();
         int i = 0;
         extBitOffset = buffer.BitOffset;
         bool[] extBits = new bool[extBitLen];
         for (; i < extBitLen; i++) {
            extBits[i] = buffer.DecodeBit ("unknown");
         }

         i = 0;
         
         // Because i is 0 at this point, this is just a check that at least one extension bit was
         // read.
         if (i < extBitLen)
         {
            extElem1 = new Asn1OpenExt ();        
         
            // The index advances for every bit, so absent additions keep their slot as null. For
            // example, bits 1,0,1 fill slots 0 and 2 and leave slot 1 null, which keeps positions
            // aligned on re-encode.
            int eventRefIndex_ = 0;
            for (; i < extBitLen; i++) {
               if (extBits[i]) {
                  buffer.Context.EventDispatcher.StartElement ("...", -1);
                  extElem1.DecodeOpenType (buffer, true
                  , eventRefIndex_++);
                  buffer.Context.EventDispatcher.EndElement ("...", -1);
               }
               else {
                  extElem1.SetOpenType (null, eventRefIndex_++);
               }
            }
            
         }
         buffer.ByteAlign ();
      }
   }
/**
 * Encode this object's data using PER rules.
 *
 * Parameters:
 *    buffer:           buffer to write encoded data to
 *
 * Throws:
 *    Asn1Exception     if encode fails due to ASN.1 constraints violated or
 *                      Java exception occurs
 */
   public override void Encode (Asn1PerEncodeBuffer buffer) {
      // The extension bit is set only when extElem1 holds at least one entry, so an empty
      // Asn1OpenExt is encoded the same way as none.
      bool hasExtensions = extElem1 != null && extElem1.mValue.Count != 0;

      buffer.EncodeBit (hasExtensions, "extbit");

      if (causeCode != null) {
         buffer.Context.EventDispatcher.StartElement ("causeCode", -1);
         causeCode.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement ("causeCode", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("causeCode");
      }

      if (subCauseCode != null) {
         buffer.Context.EventDispatcher.StartElement ("subCauseCode", -1);
         subCauseCode.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement ("subCauseCode", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("subCauseCode");
      }

      if (hasExtensions) {
         int extCount = 0;

         //extension component


         
         if (extElem1 != null) {
            extCount += extElem1.mValue.Count;
         }

         // Writes the count, then the presence bits, then the contents, in the order the PER
         // decoder reads them back.
         buffer.EncodeSmallLength (extCount);

         if (extElem1 != null && extElem1.mValue.Count > 0) { 
            extElem1.EncodeExtBits (buffer);
         }

         if (extElem1 != null && extElem1.mValue.Count > 0) {
             extElem1.Encode (buffer);
         }

      }


   }
    /**
     * This method decodes the contents of an XML document.
     * <P>
     * Parameters:
     *    reader           The source for the decoding event stream.
     * <P>
     * Throws:
     *    Asn1Exception    if decode fails due to corrupt data, ASN.1 constraints
     *                     violated or Java exception occurs
     */
public void DecodeDocument (
   XmlReader reader
)
{
   // Advances to the first node, which must be the root start element. It then decodes with
   // asGroup false, so Decode consumes the root's own start and end tags.
   reader.Read ();
   if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
   }
   Decode (reader, false);
}
/**
 * This method decodes XML data.
 * <P>
 * Parameters:
 *    reader           The XmlReader producing SAX events
 *    asGroup          True if decoding a group; false if decoding start tag
 * <P>
 * Throws:
 *    Asn1Exception    if decode fails due to corrupt data, ASN.1 constraints
 *                     violated or Java exception occurs
 */
public void Decode (
   XmlReader reader,
   bool asGroup)
{
   Init ();
   string localName;

   // An empty root element such as <CauseCode/> has no children, so the required causeCode is
   // reported as missing.
   if (!asGroup && reader.IsEmptyElement) {
      throw new Asn1MissingRequiredException ("causeCode");
   }
   else {
      if (!asGroup) {
         // Steps into the first child. MoveToContent skips whitespace and similar nodes so the
         // check sees the next element or end tag.
         reader.Read ();
         reader.MoveToContent ();
         if (reader.NodeType != XmlNodeType.Element &&
             reader.NodeType != XmlNodeType.EndElement) {
             throw new XmlException ("tag expected");
         }
      }
      // Children must appear in the fixed order causeCode, then subCauseCode. Any other element
      // name in those positions throws Asn1XmlUnexpElemExc.
      if (reader.NodeType == XmlNodeType.Element) {
         localName = reader.LocalName;
         if (localName.Equals ("causeCode")) {
            causeCode = new CauseCodeType ();
            causeCode.Decode (reader, false);
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
         }
         else {
            throw new Asn1XmlUnexpElemExc (localName);
         }
      }
      else {
         throw new Asn1MissingRequiredException ("causeCode");
      }
      if (reader.NodeType == XmlNodeType.Element) {
         localName = reader.LocalName;
         if (localName.Equals ("subCauseCode")) {
            subCauseCode = new SubCauseCodeType ();
            subCauseCode.Decode (reader, false);
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
         }
         else {
            throw new Asn1XmlUnexpElemExc (localName);
         }
      }
      else {
         throw new Asn1MissingRequiredException ("subCauseCode");
      }
      {
         int extElemIndex = 0;
         // Each remaining sibling element is captured as raw XML into its own open type, at
         // indices 0, 1, 2 and so on.
         while (reader.NodeType == XmlNodeType.Element) {
            Asn1OpenType extObj = new Asn1OpenType ();
            extObj.SetCharData
               (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
            if (extElem1 == null) {
               extElem1 = new Asn1OpenExt ();
            }
            extElem1.SetOpenType (extObj, extElemIndex);
            extElemIndex++;
         }
      }
      // In non-group mode the next node must be the root end tag, which Read consumes. A further
      // element here is reported as unexpected.
      if (!asGroup) {
         if (reader.NodeType == XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc (reader.LocalName);
         }
         reader.Read ();
      }
   }
}


    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
        // A null element name falls back to CauseCode, and the children are written in the same
        // order the XML decoder expects them.
        if (elemName == null) elemName = "CauseCode";
        buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();
    buffer.Context.EventDispatcher.StartElement("causeCode", -1);
    causeCode.Encode(buffer, "causeCode");
    buffer.Context.EventDispatcher.EndElement("causeCode", -1);
    buffer.Context.EventDispatcher.StartElement("subCauseCode", -1);
    subCauseCode.Encode(buffer, "subCauseCode");
    buffer.Context.EventDispatcher.EndElement("subCauseCode", -1);
    if (extElem1 != null) {
        extElem1.Encode(buffer);
    }
    buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Writes a brace-delimited block with each child one level deeper and skips null fields.
    /// </summary>
    public override void Print (System.IO.TextWriter _out,
       string _varName, int _level) {
       Indent (_out, _level);
       _out.WriteLine (_varName + " {");
       if (causeCode != null) {
          causeCode.Print (_out, "causeCode", _level + 1);
       }
       if (subCauseCode != null) {
          subCauseCode.Print (_out, "subCauseCode", _level + 1);
       }
       if (extElem1 != null) {
           // A non-empty extension type name is appended in parentheses, for example "extElem1
           // (Foo)". Otherwise the label is just extElem1.
           string extobjName = extElem1.AsnTypeName;
           if (extobjName != null && !extobjName.Equals("")) {
               extobjName = " (" + extobjName + ")";
           } else {
               extobjName = "";
           }
           extElem1.Print (_out, "extElem1" + extobjName, _level + 1);
       }

       Indent (_out, _level);
       _out.WriteLine ("}");
    }
 }
}
