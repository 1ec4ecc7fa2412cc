/*
 * Represents a three-field ASN.1 SEQUENCE made of two SemiAxisLength values and one HeadingValue,
 * and converts it to and from BER, JSON, PER and XML, with a Print method for text dumps. Every
 * decoder first calls Init to clear all three fields and then fills them. Each decoder except JSON
 * reads them in the fixed order semiMajorConfidence, semiMinorConfidence, semiMajorOrientation;
 * JSON accepts any order. The field types code their own values, and this class only adds the
 * framing around them: context tags, JSON keys or XML element names. The BER and PER coders and
 * the XER encoder wrap each field in EventDispatcher StartElement and EndElement calls.
 */
namespace braroro.elvovia.its.etsi.ts {
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
using System;

/// <summary>
/// All three fields are required. Each decoder throws Asn1MissingRequiredException when one is
/// absent, and the JSON and PER encoders throw it when a field is null.
/// </summary>
public class PosConfidenceEllipse : Asn1Seq, Asn1XerDecodeMethod {
   [CLSCompliant(false)]
   public SemiAxisLength semiMajorConfidence;
   [CLSCompliant(false)]
   public SemiAxisLength semiMinorConfidence;
   [CLSCompliant(false)]
   public HeadingValue semiMajorOrientation;

   public string AsnTypeName {
      get {
         return "PosConfidenceEllipse";
      }
   }


   /// <summary>
   /// Runs once before the type is first used. It hands _ITS_ContainerValues._rtkey and
   /// _licLocation to _SetKey2 and _SetLicLocation.
   /// </summary>
   static PosConfidenceEllipse() {
      _SetKey2(_ITS_ContainerValues._rtkey);
      _SetLicLocation(_ITS_ContainerValues._licLocation);
   }

   /// <summary>
   /// Leaves every field null, so the object must be filled or decoded before any encoder is
   /// called.
   /// </summary>
   public PosConfidenceEllipse() {
      Init();
   }

   [CLSCompliant(false)]
   public PosConfidenceEllipse(SemiAxisLength semiMajorConfidence_,
                               SemiAxisLength semiMinorConfidence_,
                               HeadingValue semiMajorOrientation_
                               ) {
      // Stores the given references as they are, so later changes to those objects show up in this
      // instance.
      semiMajorConfidence = semiMajorConfidence_;
      semiMinorConfidence = semiMinorConfidence_;
      semiMajorOrientation = semiMajorOrientation_;
   }

   [CLSCompliant(false)]
   public PosConfidenceEllipse(long semiMajorConfidence_,
                               long semiMinorConfidence_,
                               long semiMajorOrientation_
                               ) {
      // Wraps each raw number in a new field object. For example, (3, 2, 900) yields
      // semiMajorConfidence 3, semiMinorConfidence 2 and semiMajorOrientation 900.
      semiMajorConfidence = new SemiAxisLength(semiMajorConfidence_);
      semiMinorConfidence = new SemiAxisLength(semiMinorConfidence_);
      semiMajorOrientation = new HeadingValue(semiMajorOrientation_);
   }

   /// <summary>
   /// Decoders call this first, so a field the input lacks stays null; the JSON required-field
   /// checks depend on that.
   /// </summary>
   public void Init() {
      semiMajorConfidence = null;
      semiMinorConfidence = null;
      semiMajorOrientation = null;
   }

   /// <summary>
   /// Compares the fields pairwise, where two nulls count as equal and a null never equals a set
   /// field; each non-null field is compared through its own Equals.
   /// </summary>
   public override bool Equals(Object obj) {
     if (this == obj) return true;

      if (!(obj is PosConfidenceEllipse)) return false;

      PosConfidenceEllipse lObj = (PosConfidenceEllipse)obj;

      if(semiMajorConfidence == null) {
         if (lObj.semiMajorConfidence != null) return false;
      }
      else 
      if (! semiMajorConfidence.Equals(lObj.semiMajorConfidence)) return false;

      if(semiMinorConfidence == null) {
         if (lObj.semiMinorConfidence != null) return false;
      }
      else 
      if (! semiMinorConfidence.Equals(lObj.semiMinorConfidence)) return false;

      if(semiMajorOrientation == null) {
         if (lObj.semiMajorOrientation != null) return false;
      }
      else 
      if (! semiMajorOrientation.Equals(lObj.semiMajorOrientation)) return false;

   return true;
   }

   /// <summary>
   /// Skips null fields instead of mixing in a zero. With all fields null the result is 1, and with
   /// only semiMajorOrientation set to hash h it is 31 + h. So (x, null, y) and (null, x, y) hash
   /// alike, while Equals still tells them apart.
   /// </summary>
   public override int GetHashCode() {
      int hash = 1;
      if (semiMajorConfidence != null) hash = 31 * hash + semiMajorConfidence.GetHashCode();
      if (semiMinorConfidence != null) hash = 31 * hash + semiMinorConfidence.GetHashCode();
      if (semiMajorOrientation != null) hash = 31 * hash + semiMajorOrientation.GetHashCode();
      return hash;
   }

   /// <summary>
   /// Pairs with GetElementValue and GetElementName, which accept indexes 0 to 2.
   /// </summary>
   public override int GetElementCount() {
      return (3);
   }

   /// <summary>
   /// Index 0, 1 and 2 map to the fields in declaration order; any other index gives null instead
   /// of throwing.
   /// </summary>
   public override Object GetElementValue(int index) {
      switch (index) {
         case 0:
            return (semiMajorConfidence);

         case 1:
            return (semiMinorConfidence);

         case 2:
            return (semiMajorOrientation);

         default:
            return (null);
      }
   }

   /// <summary>
   /// Names match the field names and the JSON and XML keys; any index outside 0 to 2 gives null.
   /// </summary>
   public override string GetElementName(int index) {
      switch (index) {
         case 0:
            return ("semiMajorConfidence");

         case 1:
            return ("semiMinorConfidence");

         case 2:
            return ("semiMajorOrientation");

         default:
            return (null);
      }
   }


   /// <summary>
   /// Reads the three context-tagged elements strictly in tag order [0], [1], [2], and a missing or
   /// out-of-order element throws Asn1MissingRequiredException. Each element is decoded with
   /// implicit tagging, using the length from its own tag.
   /// </summary>
   public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
      // With explicit tagging the SEQUENCE tag is read here. Otherwise the caller has already
      // consumed it and passes its length in as implicitLength.
      int seqLen = explicitTagging ?
         MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      IntHolder lenHolder = new IntHolder();

      Init();

      // Bounds the element search to this sequence's length, so tags beyond it are not taken as
      // members.
      Asn1BerDecodeContext context = new Asn1BerDecodeContext
         (buffer, seqLen);

/* Decode the primitive fields */

      if (context.MatchElemTag(0x80, 0, 0, lenHolder, true)) {
         // 0x80 is the BER context-specific tag class and 0 is tag [0]. The start position is
         // recorded so the bytes the field consumes can be checked against the declared length.
         int startPos1 = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement(
            "semiMajorConfidence", -1);
         semiMajorConfidence = new SemiAxisLength();
         semiMajorConfidence.Decode
            (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement(
            "semiMajorConfidence", -1);
         // The field must use exactly the length its tag declared; for example, a declared length
         // of 2 with only 1 byte read throws Asn1InvalidLengthException. The value -9999 skips the
         // check, and the end-of-sequence handling below treats it as indefinite length.
         if (buffer.ByteCount - startPos1 != lenHolder.mValue &&
            lenHolder.mValue != -9999)
            throw new Asn1InvalidLengthException();
      }
      else 
         throw new Asn1MissingRequiredException(buffer);

      // Same pattern for tag [1]; only the field type and name differ from tag [0].
      if (context.MatchElemTag(0x80, 0, 1, lenHolder, true)) {
         int startPos1 = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement(
            "semiMinorConfidence", -1);
         semiMinorConfidence = new SemiAxisLength();
         semiMinorConfidence.Decode
            (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement(
            "semiMinorConfidence", -1);
         if (buffer.ByteCount - startPos1 != lenHolder.mValue &&
            lenHolder.mValue != -9999)
            throw new Asn1InvalidLengthException();
      }
      else 
         throw new Asn1MissingRequiredException(buffer);

      // Same pattern for tag [2], decoded as a HeadingValue.
      if (context.MatchElemTag(0x80, 0, 2, lenHolder, true)) {
         int startPos1 = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement(
            "semiMajorOrientation", -1);
         semiMajorOrientation = new HeadingValue();
         semiMajorOrientation.Decode
            (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement(
            "semiMajorOrientation", -1);
         if (buffer.ByteCount - startPos1 != lenHolder.mValue &&
            lenHolder.mValue != -9999)
            throw new Asn1InvalidLengthException();
      }
      else 
         throw new Asn1MissingRequiredException(buffer);

      // An explicitly tagged sequence with indefinite length ends with an EOC marker, which is
      // consumed here so the buffer lands after the sequence.
      if (explicitTagging && seqLen == -9999)
         MatchTag(buffer, Asn1Tag.EOC);

   }

   /// <summary>
   /// Encodes the fields last to first and writes each tag-and-length after its content, because
   /// the content length is only known once written. The buffer is filled back to front, so the
   /// finished bytes read [0], [1], [2] as Decode expects. The return value is the byte count
   /// including any SEQUENCE header.
   /// </summary>
   public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  {

      int encodeLength = 0, totalLength = 0;
      buffer.Context.EventDispatcher.StartElement("semiMajorOrientation", -1);
      encodeLength = semiMajorOrientation.Encode(buffer, false);
      totalLength += buffer.EncodeTagAndLength(0x80, 0, 2, encodeLength);
      totalLength += encodeLength;
      buffer.Context.EventDispatcher.EndElement("semiMajorOrientation", -1);

      buffer.Context.EventDispatcher.StartElement("semiMinorConfidence", -1);
      encodeLength = semiMinorConfidence.Encode(buffer, false);
      totalLength += buffer.EncodeTagAndLength(0x80, 0, 1, encodeLength);
      totalLength += encodeLength;
      buffer.Context.EventDispatcher.EndElement("semiMinorConfidence", -1);

      buffer.Context.EventDispatcher.StartElement("semiMajorConfidence", -1);
      encodeLength = semiMajorConfidence.Encode(buffer, false);
      totalLength += buffer.EncodeTagAndLength(0x80, 0, 0, encodeLength);
      totalLength += encodeLength;
      buffer.Context.EventDispatcher.EndElement("semiMajorConfidence", -1);

      // The SEQUENCE header goes in last, since only now is totalLength, the sum of all three
      // tagged elements, known.
      if (explicitTagging)
         totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);

      return totalLength;
   }

   /// <summary>
   /// Reads a JSON object whose keys may come in any order. A repeated key throws
   /// Asn1SetDuplicateException and an unknown key throws Asn1Exception.
   /// </summary>
   public override void Decode(Asn1JsonDecodeBuffer buffer) {
      Init();

      // Indexes 0, 1 and 2 track the keys already seen, to reject duplicates.
      bool[] fieldPresent = new bool[3];

      buffer.ReadCharacter('{');

      // An empty object "{}" skips the loop and then fails on the missing semiMajorConfidence
      // check.
      if (buffer.NextCharacterIsNot('}')) {
         for(;;) {
            String fieldName = buffer.ReadString();
            buffer.ReadCharacter(':');

            if(fieldName.Equals("semiMajorConfidence")) {
               if(fieldPresent[0])
                  throw new Asn1SetDuplicateException("semiMajorConfidence" );

               fieldPresent[0] = true;

               semiMajorConfidence = new SemiAxisLength();
               semiMajorConfidence.Decode(buffer);
            }
            else
               if(fieldName.Equals("semiMinorConfidence")) {
                  if(fieldPresent[1])
                     throw new Asn1SetDuplicateException("semiMinorConfidence" );

                  fieldPresent[1] = true;

                  semiMinorConfidence = new SemiAxisLength();
                  semiMinorConfidence.Decode(buffer);
               }
            else
               if(fieldName.Equals("semiMajorOrientation")) {
                  if(fieldPresent[2])
                     throw new Asn1SetDuplicateException("semiMajorOrientation" );

                  fieldPresent[2] = true;

                  semiMajorOrientation = new HeadingValue();
                  semiMajorOrientation.Decode(buffer);
               }
            else
               throw new Asn1Exception("unexpected elem: " + fieldName);

            // A comma means another key follows; anything else ends the loop, and the closing
            // brace is read afterwards.
            if(buffer.NextCharacterIs(','))
               buffer.ReadCharacter(',');
            else
               break;

         }
      }

      buffer.ReadCharacter('}');

      // Presence is checked only after the whole object is read, which is why Init has to null the
      // fields first.
      if (semiMajorConfidence == null) 
         throw new Asn1MissingRequiredException("semiMajorConfidence");

      if (semiMinorConfidence == null) 
         throw new Asn1MissingRequiredException("semiMinorConfidence");

      if (semiMajorOrientation == null) 
         throw new Asn1MissingRequiredException("semiMajorOrientation");

   }

   /// <summary>
   /// Writes the keys in declaration order. Only the second and third are preceded by a comma, so
   /// no trailing comma appears. Each key is on its own indented line, and the closing brace sits
   /// one level out.
   /// </summary>
   public override void Encode(Asn1JsonOutputStream outstream) {
      outstream.Write('{');
      outstream.IncrLevel();

      outstream.Indent();

      // A null field throws at this point; whatever was written before it remains in the stream.
      if (semiMajorConfidence == null) 
         throw new Asn1MissingRequiredException("semiMajorConfidence");
      else
      {
         outstream.Write('\"');
         outstream.Write("semiMajorConfidence");
         outstream.Write("\":");
         semiMajorConfidence.Encode(outstream);
      }


      if (semiMinorConfidence == null) 
         throw new Asn1MissingRequiredException("semiMinorConfidence");
      else
      {
         outstream.Write(',');
         outstream.Indent();
         outstream.Write('\"');
         outstream.Write("semiMinorConfidence");
         outstream.Write("\":");
         semiMinorConfidence.Encode(outstream);
      }


      if (semiMajorOrientation == null) 
         throw new Asn1MissingRequiredException("semiMajorOrientation");
      else
      {
         outstream.Write(',');
         outstream.Indent();
         outstream.Write('\"');
         outstream.Write("semiMajorOrientation");
         outstream.Write("\":");
         semiMajorOrientation.Encode(outstream);
      }

      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');

   }


   /// <summary>
   /// PER has no tags or presence bits for these required fields. The three values are read back to
   /// back in declaration order, so the order here must match the encoder's.
   /// </summary>
   public override void Decode(Asn1PerDecodeBuffer buffer) {
      Init();

      buffer.Context.EventDispatcher.StartElement("semiMajorConfidence", -1);
      semiMajorConfidence = new SemiAxisLength();
      semiMajorConfidence.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("semiMajorConfidence", -1);

      buffer.Context.EventDispatcher.StartElement("semiMinorConfidence", -1);
      semiMinorConfidence = new SemiAxisLength();
      semiMinorConfidence.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("semiMinorConfidence", -1);

      buffer.Context.EventDispatcher.StartElement("semiMajorOrientation", -1);
      semiMajorOrientation = new HeadingValue();
      semiMajorOrientation.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("semiMajorOrientation", -1);

   }


   /// <summary>
   /// Writes the fields in the same fixed order Decode reads them. A null field throws before
   /// anything is written for that field or any later one.
   /// </summary>
   public override void Encode(Asn1PerEncodeBuffer buffer) {

      if (semiMajorConfidence != null) {
         buffer.Context.EventDispatcher.StartElement("semiMajorConfidence", -1);
         semiMajorConfidence.Encode(buffer);
         buffer.Context.EventDispatcher.EndElement("semiMajorConfidence", -1);
      }
      else {
         throw new Asn1MissingRequiredException("semiMajorConfidence");
      }

      if (semiMinorConfidence != null) {
         buffer.Context.EventDispatcher.StartElement("semiMinorConfidence", -1);
         semiMinorConfidence.Encode(buffer);
         buffer.Context.EventDispatcher.EndElement("semiMinorConfidence", -1);
      }
      else {
         throw new Asn1MissingRequiredException("semiMinorConfidence");
      }

      if (semiMajorOrientation != null) {
         buffer.Context.EventDispatcher.StartElement("semiMajorOrientation", -1);
         semiMajorOrientation.Encode(buffer);
         buffer.Context.EventDispatcher.EndElement("semiMajorOrientation", -1);
      }
      else {
         throw new Asn1MissingRequiredException("semiMajorOrientation");
      }

   }

   /// <summary>
   /// Read moves to the first node, and IsStartElement skips to content and confirms an element
   /// start before the full decode begins.
   /// </summary>
   public void DecodeDocument(XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement())
         throw new Asn1Exception("start tag expected");
      Decode(reader, false);
   }

   /**
     * Expects to be positioned on initial start tag.
     * If asGroup is true, reads elements until/including unexpected tag.
     * Else, expects to end on end tag for this production.
     * @param asGroup - if true, decodes element(s) rather than an element within a container
     **/
   public void Decode(XmlReader reader, bool asGroup)  {
      // With asGroup false, the reader must be on this type's own start tag; with asGroup true, it
      // must already be on the first child.
      Init();

      // An empty element such as <PosConfidenceEllipse/> has no children, so the first required
      // field is reported missing.
      if (asGroup || !reader.IsEmptyElement) {
         String elemName = null;

         // Steps past the container's start tag onto its first child, or onto its end tag if it
         // has none.
         if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement)
                   throw new XmlException("tag expected");
         }

         if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
            // Children must appear in declaration order. Any other name here throws
            // Asn1XmlUnexpElemExc, while reaching the end tag instead throws
            // Asn1MissingRequiredException.
            if (elemName.Equals("semiMajorConfidence")) {
               semiMajorConfidence = new SemiAxisLength();
               semiMajorConfidence.Decode(reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element &&
                   reader.NodeType != XmlNodeType.EndElement)
                      throw new XmlException("tag expected");
            }
            else
               throw new Asn1XmlUnexpElemExc(elemName);
         } else throw new Asn1MissingRequiredException("semiMajorConfidence");

         if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
            if (elemName.Equals("semiMinorConfidence")) {
               semiMinorConfidence = new SemiAxisLength();
               semiMinorConfidence.Decode(reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element &&
                   reader.NodeType != XmlNodeType.EndElement)
                      throw new XmlException("tag expected");
            }
            else
               throw new Asn1XmlUnexpElemExc(elemName);
         } else throw new Asn1MissingRequiredException("semiMinorConfidence");

         if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
            if (elemName.Equals("semiMajorOrientation")) {
               semiMajorOrientation = new HeadingValue();
               semiMajorOrientation.Decode(reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element &&
                   reader.NodeType != XmlNodeType.EndElement)
                      throw new XmlException("tag expected");
            }
            else
               throw new Asn1XmlUnexpElemExc(elemName);
         } else throw new Asn1MissingRequiredException("semiMajorOrientation");

         // After the third field, only the container's end tag may follow; a fourth child element
         // is rejected.
         if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element) {
               throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }

            // Consumes the end tag so the caller's reader is positioned after this element. In
            // group mode nothing is consumed and the caller continues from the current node.
            reader.Read();
         }

      } else throw new Asn1MissingRequiredException("semiMajorConfidence");
   }

   /**
     * If passed elemName is null, packs into PosConfidenceEllipse container element.
     **/
   public override void Encode(Asn1XerEncoder buffer, String elemName) {
      // A null elemName falls back to the type name, so a standalone value still gets a root
      // element.
      if (elemName == null) {
         elemName = "PosConfidenceEllipse";
      }
      // The children are written in declaration order, one nesting level deeper than the
      // container's start and end tags.
      buffer.EncodeStartElement(elemName);
      buffer.IncrLevel();

      buffer.Context.EventDispatcher.StartElement("semiMajorConfidence", -1);
      semiMajorConfidence.Encode(buffer, "semiMajorConfidence");
      buffer.Context.EventDispatcher.EndElement("semiMajorConfidence", -1);

      buffer.Context.EventDispatcher.StartElement("semiMinorConfidence", -1);
      semiMinorConfidence.Encode(buffer, "semiMinorConfidence");
      buffer.Context.EventDispatcher.EndElement("semiMinorConfidence", -1);

      buffer.Context.EventDispatcher.StartElement("semiMajorOrientation", -1);
      semiMajorOrientation.Encode(buffer, "semiMajorOrientation");
      buffer.Context.EventDispatcher.EndElement("semiMajorOrientation", -1);

      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
   }

   /// <summary>
   /// Writes the _varName line at _level, then each non-null field one level deeper, and a closing
   /// brace; null fields are left out rather than printed.
   /// </summary>
   public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");

      if (semiMajorConfidence != null) {
         semiMajorConfidence.Print(_out, "semiMajorConfidence", _level + 1);
      }

      if (semiMinorConfidence != null) {
         semiMinorConfidence.Print(_out, "semiMinorConfidence", _level + 1);
      }

      if (semiMajorOrientation != null) {
         semiMajorOrientation.Print(_out, "semiMajorOrientation", _level + 1);
      }


      Indent(_out, _level);
      _out.WriteLine("}");
   }

}

}
