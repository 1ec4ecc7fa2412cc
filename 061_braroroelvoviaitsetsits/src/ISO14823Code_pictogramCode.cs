/*
 * Holds one record of three fields, an optional two-byte countryCode and two mandatory nested
 * category codes, and converts it to and from BER, PER, JSON and XML, and also prints it as
 * indented text. Each Decode calls Init first to clear every field, then fills the fields from the
 * input. The matching Encode reads the fields back, so both sides of one format must visit the
 * elements in the same order with the same tagging choices. The two-byte size of countryCode is
 * checked explicitly on the BER, JSON and XML paths and is passed as size bounds on the PER path.
 * The nested codes encode themselves, and this class only frames them with tags, keys or element
 * names and, on the BER, PER and XML paths, reports their start and end to the buffer's event
 * dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts{

// SEQUENCE definition
// extensions: false;  num. elements: 3

//ASN.1 : countryCode [0] OCTET STRING (SIZE (2)) OPTIONAL,
//ASN.1 : serviceCategoryCode [1] ISO14823Code.pictogramCode.serviceCategoryCode,
//ASN.1 : pictogramCategoryCode [2] ISO14823Code.pictogramCode.pictogramCategoryCode,

public class ISO14823Code_pictogramCode : Asn1Seq, Asn1XerDecodeMethod {
   /// <summary>
   /// Runs once before the first use of the type and hands two static values from _IVIValues to the
   /// base class setters, so every instance shares them.
   /// </summary>
   static ISO14823Code_pictogramCode () {
      _SetKey2(_IVIValues._rtkey);
      _SetLicLocation(_IVIValues._licLocation);
   }

   /// <summary>
   /// Null means the optional element is absent, and each encoder then omits it entirely. A
   /// non-null value must hold exactly 2 bytes or the encoders throw Asn1ConsVioException.
   /// </summary>
   public Asn1OctetString countryCode;         // optional
   /// <summary>
   /// Mandatory: the JSON and PER encoders throw Asn1MissingRequiredException if this is null, and
   /// every decoder throws that exception when the element is missing.
   /// </summary>
   public ISO14823Code_pictogramCode_serviceCategoryCode serviceCategoryCode;
   public ISO14823Code_pictogramCode_pictogramCategoryCode pictogramCategoryCode;


   /// <summary>
   /// Leaves all three fields null, so the object is not encodable until both mandatory fields are
   /// assigned.
   /// </summary>
   public ISO14823Code_pictogramCode () {
      Init();
   }

   public ISO14823Code_pictogramCode (Asn1OctetString countryCode_, ISO14823Code_pictogramCode_serviceCategoryCode serviceCategoryCode_, ISO14823Code_pictogramCode_pictogramCategoryCode pictogramCategoryCode_) {
      countryCode = countryCode_;
      serviceCategoryCode = serviceCategoryCode_;
      pictogramCategoryCode = pictogramCategoryCode_;
   }
   /// <summary>
   /// Leaves countryCode null, which encodes as an absent optional element.
   /// </summary>
   public ISO14823Code_pictogramCode (ISO14823Code_pictogramCode_serviceCategoryCode serviceCategoryCode_, ISO14823Code_pictogramCode_pictogramCategoryCode pictogramCategoryCode_) {
      serviceCategoryCode = serviceCategoryCode_;
      pictogramCategoryCode = pictogramCategoryCode_;
   }

   /// <summary>
   /// Wraps the raw bytes without checking their count; a length other than 2 only surfaces later,
   /// when an encoder throws Asn1ConsVioException.
   /// </summary>
   public ISO14823Code_pictogramCode (byte[] countryCode_, ISO14823Code_pictogramCode_serviceCategoryCode serviceCategoryCode_, ISO14823Code_pictogramCode_pictogramCategoryCode pictogramCategoryCode_) {
      countryCode = new Asn1OctetString (countryCode_);
      serviceCategoryCode = serviceCategoryCode_;
      pictogramCategoryCode = pictogramCategoryCode_;
   }

   public string AsnTypeName { get { return "SEQUENCE"; } }

   public void
   Init () {
      countryCode = null;                         // optional
      serviceCategoryCode = null;
      pictogramCategoryCode = null;
   }

   public override bool Equals (Object obj) {
      // A reference match short-circuits; after that, each field is compared in turn, and two
      // nulls count as equal while null against non-null does not.
      if (this == obj) return true;
      if (! (obj is ISO14823Code_pictogramCode)) return false;
      ISO14823Code_pictogramCode other = (ISO14823Code_pictogramCode) obj;
      if (countryCode == null) {
         if (other.countryCode != null) return false;
      } 
      else if (! countryCode.Equals (other.countryCode))
         return false;
      if (serviceCategoryCode == null) {
         if (other.serviceCategoryCode != null) return false;
      } 
      else if (! serviceCategoryCode.Equals (other.serviceCategoryCode))
         return false;
      if (pictogramCategoryCode == null) {
         if (other.pictogramCategoryCode != null) return false;
      } 
      else if (! pictogramCategoryCode.Equals (other.pictogramCategoryCode))
         return false;
      return true;
   }

   public override int GetHashCode() {
      // Mixes fields in declaration order with multiplier 31, and a null field leaves the result
      // unchanged, which agrees with Equals treating null alike. Example: only countryCode set,
      // with hash h, gives 31*1 + h.
      int result = 1;
      if (countryCode != null) {
         result = 31 * result + countryCode.GetHashCode ();
      }
      if (serviceCategoryCode != null) {
         result = 31 * result + serviceCategoryCode.GetHashCode ();
      }
      if (pictogramCategoryCode != null) {
         result = 31 * result + pictogramCategoryCode.GetHashCode ();
      }
      return result;
   }

   // accessors
   public override int GetElementCount () {
      // Counts the optional countryCode too, so indexes 0 to 2 are valid for the two accessors
      // below whether or not it is present.
      return 3;
   }

   public override Object GetElementValue (int index) {
      // Index order follows the ASN.1 element order; an index outside 0 to 2 yields null rather
      // than throwing.
      switch (index) {
      case 0: 
         return countryCode;
      case 1: 
         return serviceCategoryCode;
      case 2: 
         return pictogramCategoryCode;
      default:
         return null;
      }
   }

   public override String GetElementName (int index) {
      switch (index) {
      case 0: 
         return "countryCode";
      case 1: 
         return "serviceCategoryCode";
      case 2: 
         return "pictogramCategoryCode";
      default:
         return null;
      }
   }

   // encode methods
   public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

      // With explicit tagging the outer SEQUENCE tag is read here and its content length taken
      // from it; otherwise the caller has already consumed the tag and passes the length in.
      int implicitTagLen = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

      // Clears fields so a reused instance does not keep an old countryCode when the new input
      // lacks it.
      Init ();

      // The context limits element matching to the sequence's content length, so tags belonging to
      // a following value are not taken as members.
      Asn1BerDecodeContext seqContext = new Asn1BerDecodeContext (buffer, implicitTagLen);
      IntHolder lenHolder = new IntHolder();
      // decode optional element 
      if (seqContext.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 0, lenHolder, true)) {
         // Byte count before the element; the difference after decoding must equal the declared
         // length unless the length holder reads -9999.
         int startOvh = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
         countryCode = new Asn1OctetString ();
         countryCode.Decode (buffer, false, lenHolder.mValue);
         // Enforces SIZE (2): a one-byte or three-byte value is decoded but then rejected.
         if (countryCode.Length != 2) {
            throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
         }
         buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
         if ((buffer.ByteCount - startOvh != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
            throw new Asn1InvalidLengthException ();
         }
      }
      // decode mandatory element: serviceCategoryCode
        if (seqContext.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.CONS, 1, lenHolder, true)) {
         int startOvh = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement ("serviceCategoryCode", -1);
         serviceCategoryCode = new ISO14823Code_pictogramCode_serviceCategoryCode ();
         // Decoded with explicit tagging, so the inner value carries its own tag inside [1]; the
         // BER Encode below passes true for this element too, and the two must stay paired.
         serviceCategoryCode.Decode (buffer, true, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement ("serviceCategoryCode", -1);
         if ((buffer.ByteCount - startOvh != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
            throw new Asn1InvalidLengthException ();
         }
         // For a -9999 length the byte-count check above is skipped and an end-of-contents tag
         // must follow the element instead.
         if (lenHolder.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
         }
      }
      else {
         throw new Asn1MissingRequiredException (buffer);
      }
      // decode mandatory element: pictogramCategoryCode
      if (seqContext.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.CONS, 2, lenHolder, true)) {
         int startOvh = buffer.ByteCount;
         buffer.Context.EventDispatcher.StartElement ("pictogramCategoryCode", -1);
         pictogramCategoryCode = new ISO14823Code_pictogramCode_pictogramCategoryCode ();
         // Unlike serviceCategoryCode, this element is decoded with implicit tagging under [2],
         // matching the false passed in the BER Encode.
         pictogramCategoryCode.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement ("pictogramCategoryCode", -1);
         if ((buffer.ByteCount - startOvh != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
            throw new Asn1InvalidLengthException ();
         }
         if (lenHolder.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
         }
      }
      else {
         throw new Asn1MissingRequiredException (buffer);
      }
      // Closes the outer sequence the same way when its own length was -9999, but only when this
      // method read the outer tag itself.
      if (explicitTagging && implicitTagLen == -9999) {
         MatchTag (buffer, Asn1Tag.EOC);
      }
   }

   public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      // Elements are encoded from last to first, the reverse of the decode order, and the outer
      // tag is added only after the total content length is known.
      int encodedLength = 0;

      // encode element:
      // element: pictogramCategoryCode
         buffer.Context.EventDispatcher.StartElement ("pictogramCategoryCode", -1);
      int compLength = pictogramCategoryCode.Encode (buffer, false);
      // encodedLength adds the tag-and-length header size returned here plus the content size.
      // Example: 3 content bytes under context tag [2] constructed take a 1-byte tag and a 1-byte
      // length, so this element adds 5.
      encodedLength += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.CONS, 2, compLength);
      encodedLength += compLength;
      buffer.Context.EventDispatcher.EndElement ("pictogramCategoryCode", -1);
      // element: serviceCategoryCode
         buffer.Context.EventDispatcher.StartElement ("serviceCategoryCode", -1);
      compLength = serviceCategoryCode.Encode (buffer, true);
      encodedLength += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.CONS, 1, compLength);
      encodedLength += compLength;
      buffer.Context.EventDispatcher.EndElement ("serviceCategoryCode", -1);
      // Example: a 2-byte countryCode adds 2 header bytes and 2 content bytes, 4 in all; when
      // null, nothing is written for tag [0].
      if (countryCode != null) {
         buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
         if (countryCode.Length != 2) {
            throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
         }
         compLength = countryCode.Encode (buffer, false);
         encodedLength += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 0, compLength);
         encodedLength += compLength;
         buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
      }

      if (explicitTagging) {
         // Without explicit tagging the caller is expected to write its own tag around the
         // returned length.
         encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
      }

      return encodedLength;
   }

   public override void Decode (Asn1JsonDecodeBuffer buffer) {
      Init ();

      // One flag per element, indexed as in GetElementValue, so a key repeated in the JSON object
      // is rejected even though keys may come in any order.
      bool[] elemFlags = new bool[3];

      // decode opening brace
      buffer.ReadCharacter ('{');

      // check for empty sequence
      if (buffer.NextCharacterIsNot ('}')) {
         // Reads "key":value pairs until no comma follows; an empty object {} skips the loop and
         // then fails the mandatory checks below.
         for (;;) {
            String id = buffer.ReadString ();
            buffer.ReadCharacter (':');

            // element: countryCode
            if (id.Equals("countryCode")) {
               if (elemFlags[0])
                  throw new Asn1SetDuplicateException ("countryCode");
               elemFlags[0] = true;
               // A JSON null for countryCode is consumed and leaves the field null, the same as
               // omitting the key.
               if (buffer.NextCharacterIs ('n')) {
                  buffer.ReadNull ();
               }
               else {
                  countryCode = new Asn1OctetString();
                  // countryCode is read as a hex string and must decode to exactly 2 bytes.
                  countryCode.DecodeAsHex (buffer);
                  if (countryCode.Length != 2) {
                     throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
                  }
               }

            }
            // element: serviceCategoryCode
            else if (id.Equals("serviceCategoryCode")) {
               if (elemFlags[1])
                  throw new Asn1SetDuplicateException ("serviceCategoryCode");
               elemFlags[1] = true;
               serviceCategoryCode = new ISO14823Code_pictogramCode_serviceCategoryCode();
               serviceCategoryCode.Decode (buffer);
            }
            // element: pictogramCategoryCode
            else if (id.Equals("pictogramCategoryCode")) {
               if (elemFlags[2])
                  throw new Asn1SetDuplicateException ("pictogramCategoryCode");
               elemFlags[2] = true;
               pictogramCategoryCode = new ISO14823Code_pictogramCode_pictogramCategoryCode();
               pictogramCategoryCode.Decode (buffer);
            }
            else {
               // Any key other than the three element names aborts the decode.
               throw new Asn1Exception ("unexpected elem: "+id);
            }
            if (!buffer.NextCharacterIs (','))
               break;
            buffer.ReadCharacter (',');
         }
      }

      // decode end of sequence
      buffer.ReadCharacter ('}');

      // The mandatory checks run after the closing brace, so the position of a key in the object
      // does not matter, only its presence.
      if (serviceCategoryCode == null) {
         throw new Asn1MissingRequiredException ("serviceCategoryCode");
      }
      if (pictogramCategoryCode == null) {
         throw new Asn1MissingRequiredException ("pictogramCategoryCode");
      }
   }

   public override void Encode (Asn1JsonOutputStream outstream) {
      // Tracks whether a member has been written, so that a comma goes before serviceCategoryCode
      // only when countryCode came first.
      bool encodedComma = false;
      outstream.Write ('{');

      outstream.IncrLevel ();
      outstream.Indent ();
      if (countryCode != null) {
         outstream.Write ('"');
         outstream.Write ("countryCode");
         outstream.Write ("\":");
         if (countryCode.Length != 2) {
            throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
         }
         countryCode.EncodeAsHex (outstream);
         encodedComma = true;
      }
      // The mandatory check comes after countryCode has already been written to the stream, so
      // output can be partial when it throws.
      if (serviceCategoryCode == null) {
         throw new Asn1MissingRequiredException ("serviceCategoryCode");
      }
      if (encodedComma) {
         outstream.Write (',');
         outstream.Indent ();
      }
      outstream.Write ('"');
      outstream.Write ("serviceCategoryCode");
      outstream.Write ("\":");
      serviceCategoryCode.Encode (outstream);
      encodedComma = true;
      if (pictogramCategoryCode == null) {
         throw new Asn1MissingRequiredException ("pictogramCategoryCode");
      }
      // serviceCategoryCode is always written by this point, so pictogramCategoryCode always needs
      // a preceding comma. Example: with countryCode absent the output is
      // {"serviceCategoryCode":…,"pictogramCategoryCode":…}.
      outstream.Write (',');
      outstream.Indent ();
      outstream.Write ('"');
      outstream.Write ("pictogramCategoryCode");
      outstream.Write ("\":");
      pictogramCategoryCode.Encode (outstream);
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write ('}');
   }

   public override void Decode (Asn1PerDecodeBuffer buffer) {
      Init ();

      // decode optional element 
      if (buffer.DecodeBit ("countryCodePresent")) {
         buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
         countryCode = new Asn1OctetString ();
         // Lower and upper size bounds are both 2, matching SIZE (2), so no other length is
         // accepted through this path.
         countryCode.Decode (buffer, 2, 2);
         buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
      }
      else {
         countryCode = null;
      }

      // decode mandatory element: serviceCategoryCode
      buffer.Context.EventDispatcher.StartElement ("serviceCategoryCode", -1);
      serviceCategoryCode = new ISO14823Code_pictogramCode_serviceCategoryCode ();
      serviceCategoryCode.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("serviceCategoryCode", -1);
      // decode mandatory element: pictogramCategoryCode
      buffer.Context.EventDispatcher.StartElement ("pictogramCategoryCode", -1);
      pictogramCategoryCode = new ISO14823Code_pictogramCode_pictogramCategoryCode ();
      pictogramCategoryCode.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("pictogramCategoryCode", -1);
   }

   public override void Encode (Asn1PerEncodeBuffer buffer) {

      // Writes the presence bit for the only optional element before any element content, in the
      // order the PER Decode expects.
      buffer.EncodeBit (countryCode != null, null);

      if (countryCode != null) {
         buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
         countryCode.Encode (buffer, 2, 2);
         buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
      }

      if (serviceCategoryCode != null) {
         buffer.Context.EventDispatcher.StartElement ("serviceCategoryCode", -1);
         serviceCategoryCode.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement ("serviceCategoryCode", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("serviceCategoryCode");
      }

      if (pictogramCategoryCode != null) {
         buffer.Context.EventDispatcher.StartElement ("pictogramCategoryCode", -1);
         pictogramCategoryCode.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement ("pictogramCategoryCode", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("pictogramCategoryCode");
      }
   }


   public void DecodeDocument (XmlReader reader) {
      // Advances to the first node and requires it to be a start tag, which is then treated as the
      // element wrapping the whole sequence.
      reader.Read();
      if (!reader.IsStartElement())
         throw new Asn1Exception ("start tag expected");
      Decode (reader, false);
   }

   /// <summary>
   /// With asGroup false the reader sits on the wrapping element, which is stepped into here and
   /// its end tag consumed at the end. With asGroup true the reader is already on the first child
   /// and no wrapper is consumed.
   /// </summary>
   public void Decode (XmlReader reader, bool asGroup) {

      Init ();
      // An empty wrapper such as <x/> can't contain the mandatory elements, so it fails at once.
      if (!asGroup && reader.IsEmptyElement) {
         throw new Asn1MissingRequiredException ("serviceCategoryCode");
      }

      // Holds the local name of the current child element; it is set before the countryCode test
      // and carried into the serviceCategoryCode test.
      string id = null;

      if (!asGroup) {
         reader.Read();
         reader.MoveToContent();
         if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");
      }

      // decode optional element:  countryCode
      if (reader.NodeType == XmlNodeType.Element) {
         // If this child is not countryCode, id keeps its name and the same element is tested as
         // serviceCategoryCode next.
         id = reader.LocalName;
         if (id.Equals("countryCode")) {
            countryCode = new Asn1OctetString();
            string elemContent = reader.ReadElementContentAsString ();
            countryCode.DecodeXER (elemContent, null, false);
            if (countryCode.Length != 2) {
               throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
            }
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
            // After countryCode, id is refreshed only when another element follows; if the end tag
            // comes next, the NodeType test below reports serviceCategoryCode as missing.
            if (reader.NodeType == XmlNodeType.Element)
               id = reader.LocalName;
         }

      }

      // decode mandatory element:  serviceCategoryCode
      if (reader.NodeType == XmlNodeType.Element) {
         // A wrong element name at this position throws, so child order is fixed: countryCode,
         // then serviceCategoryCode, then pictogramCategoryCode.
         if (id.Equals ("serviceCategoryCode")) {

            serviceCategoryCode = new ISO14823Code_pictogramCode_serviceCategoryCode();
            serviceCategoryCode.Decode (reader, false);
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
         }
         else {
            throw new Asn1XmlUnexpElemExc (id);
         }
      }
      else {
         throw new Asn1MissingRequiredException ("serviceCategoryCode");
      }

      // decode mandatory element:  pictogramCategoryCode
      if (reader.NodeType == XmlNodeType.Element) {
         // id is read again here because the nested decode has moved the reader past
         // serviceCategoryCode.
         id = reader.LocalName;
         if (id.Equals ("pictogramCategoryCode")) {

            pictogramCategoryCode = new ISO14823Code_pictogramCode_pictogramCategoryCode();
            pictogramCategoryCode.Decode (reader, false);
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
         }
         else {
            throw new Asn1XmlUnexpElemExc (id);
         }
      }
      else {
         throw new Asn1MissingRequiredException ("pictogramCategoryCode");
      }

      if (!asGroup) {
         // Any extra child after the three elements is rejected; otherwise Read consumes the
         // wrapper's end tag.
         if (reader.NodeType == XmlNodeType.Element) {
            throw new Asn1XmlUnexpElemExc (reader.LocalName);
         }
         reader.Read();
      }
   }

   public override void Encode (Asn1XerEncoder buffer, String elemName) {
      // A null name falls back to "SEQUENCE" as the wrapping element's tag.
      if (elemName == null)
         elemName = "SEQUENCE";
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();

      // encode optional element:  countryCode
      if (countryCode != null) {
         buffer.Context.EventDispatcher.StartElement ("countryCode", -1);
         if (countryCode.Length != 2) {
            throw new Asn1ConsVioException ("countryCode.Length", countryCode.Length);
         }
         countryCode.Encode (buffer, "countryCode");
         buffer.Context.EventDispatcher.EndElement ("countryCode", -1);
      }

      // encode mandatory element:  serviceCategoryCode
      buffer.Context.EventDispatcher.StartElement ("serviceCategoryCode", -1);
      // Each child is wrapped in an element named after its field, which the XML Decode matches by
      // local name.
      serviceCategoryCode.Encode (buffer, "serviceCategoryCode");
      buffer.Context.EventDispatcher.EndElement ("serviceCategoryCode", -1);
      // encode mandatory element:  pictogramCategoryCode
      buffer.Context.EventDispatcher.StartElement ("pictogramCategoryCode", -1);
      pictogramCategoryCode.Encode (buffer, "pictogramCategoryCode");
      buffer.Context.EventDispatcher.EndElement ("pictogramCategoryCode", -1);

      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
   }

   // print methods
   public override void Print (TextWriter _out, String _varName, int _level) {

      // Children are printed one level deeper than the braces around them, and null fields are
      // left out, so an absent countryCode leaves no line.
      Indent (_out, _level);
      _out.WriteLine (_varName + " {");

      if (countryCode != null) {
         countryCode.Print (_out, "countryCode", _level+1);
      }
      if (serviceCategoryCode != null) {
         serviceCategoryCode.Print (_out, "serviceCategoryCode", _level+1);
      }
      if (pictogramCategoryCode != null) {
         pictogramCategoryCode.Print (_out, "pictogramCategoryCode", _level+1);
      }

      Indent (_out, _level);
      _out.WriteLine ("}");
   }
}
}
