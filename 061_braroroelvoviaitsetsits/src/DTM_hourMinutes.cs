using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	
	/// <summary>
	/// This ASN.1 class represents the type DTM-hourMinutes.
	/// </summary>
	public class DTM_hourMinutes : Asn1Seq, Asn1XerDecodeMethod {

		public HoursMinutes shm;
		public HoursMinutes ehm;

		public string AsnTypeName { get { return "SEQUENCE"; } }


/// <summary>
/// Runs once, before first use of the type, to register the runtime key and licence location with
/// the ASN.1 runtime.
/// </summary>
static DTM_hourMinutes() {
	Asn1Type._SetKey2(_IVIValues._rtkey);
	Asn1Type._SetLicLocation(_IVIValues._licLocation);
}
		/// <summary>
		/// Constructor for the DTM_hourMinutes class.
		/// </summary>
		public DTM_hourMinutes() {
			Init();
		}


		/// <summary>
		/// Construct a DTM_hourMinutes object from specified values.
		/// </summary>
		/// <param name="shm_">message value</param>
		/// <param name="ehm_">message value</param>
		public DTM_hourMinutes(
			HoursMinutes shm_,
			HoursMinutes ehm_) {

			// Stores the references as given, without copying them.
			shm = shm_;
			ehm = ehm_;
		}

    /// <summary>
    /// Initialize message value.
    /// </summary>
    public void Init() {
			shm = null;
			ehm = null;
    }

    

    /// <summary>
    /// Determine whether this DTM_hourMinutes object equals another one.
    /// </summary>
    /// <param name="obj">other object</param>
		/// <returns>true if equal, false if not equal</returns>
    public override bool Equals(Object obj) {
      DTM_hourMinutes other;

      // Reference equality is a fast path. Otherwise the fields are compared pairwise, and two
      // null fields count as equal.
      if (this == obj) {
        return true;
      }
      if (!(obj is DTM_hourMinutes)) {
        return false;
      }
      other = (DTM_hourMinutes)obj;

      if (this.shm == null) {
        if (other.shm != null) {
          return false;
        }
      }
      else if (!this.shm.Equals(other.shm)) {
        return false;
      }

      if (this.ehm == null) {
        if (other.ehm != null) {
          return false;
        }
      }
      else if (!this.ehm.Equals(other.ehm)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Generate a hashCode for this DTM_hourMinutes object.
    /// </summary>
		/// <returns>generated hashCode</returns>
    public override int GetHashCode() {
      // Uses the 31*h + x combination. A null field is skipped and adds nothing, so it stays
      // consistent with Equals treating two nulls as equal.
      int result=1;

      if (this.shm != null) {
        result = 31*result + this.shm.GetHashCode();
      }

      if (this.ehm != null) {
        result = 31*result + this.ehm.GetHashCode();
      }

      return result;
    }

    /// <summary>
    /// Get the number of elements in this DTM_hourMinutes object.
    /// </summary>
		/// <returns>number of elements</returns>
    public override int GetElementCount() {
      return 2;
    }

    /// <summary>
    /// Get an element of this DTM_hourMinutes object.
    /// </summary>
    /// <param name="index">index of the element</param>
		/// <returns>the element at the specified index</returns>
    public override Object GetElementValue(int index) {
      switch (index) {
      case 0: return shm;
      case 1: return ehm;

      default: return null;
      }
    }

    /// <summary>
    /// Get an element of this DTM_hourMinutes object.
    /// </summary>
    /// <param name="index">index of the element</param>
		/// <returns>the name of the element</returns>
    public override string GetElementName(int index) {
      switch (index) {
      case 0: return "shm";
      case 1: return "ehm";

      default: return null;
      }
    }

    /// <summary>
    /// Decode the DTM_hourMinutes object from the specified Asn1BerDecodeBuffer byte stream.
    /// </summary>
    /// <param name="buffer">message decode buffer</param>
    /// <param name="explicitTagging">true if explicitly tagged</param>
    /// <param name="implicitLength">length of the implicit encoding</param>
    public override void Decode(
      Asn1BerDecodeBuffer buffer,
      bool explicitTagging,
      int implicitLength) {

      // With explicit tagging the outer SEQUENCE tag is read here and gives the content length.
      // Otherwise the caller has already read the tag and passes the length in.
      int seqlen = explicitTagging ?
        MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

      // Both fields are cleared first, so a failed decode never leaves values from an earlier
      // message behind.
      Init();

      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqlen);
      IntHolder lenHolder = new IntHolder();

      // decode sequence element 'shm'
      if (context.MatchElemTag(0x80, Asn1Tag.CONS, 0, lenHolder, true)) {
        int start = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("shm", -1);

        shm = new HoursMinutes();
        shm.Decode(buffer, false, lenHolder.mValue);

        buffer.Context.EventDispatcher.EndElement("shm", -1);
        // The bytes read by the element decoder must equal the declared length. -9999 marks an
        // indefinite length: the check is skipped and an end-of-contents tag must follow instead.
        if (buffer.ByteCount - start != lenHolder.mValue &&
            lenHolder.mValue != -9999) {

          throw new Asn1InvalidLengthException();
        }
        else if (lenHolder.mValue == -9999) {
          MatchTag(buffer, Asn1Tag.EOC);
        }
      }
      else {
        throw new Asn1MissingRequiredException(buffer);
      }

      // decode sequence element 'ehm'
      if (context.MatchElemTag(0x80, Asn1Tag.CONS, 1, lenHolder, true)) {
        int start = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("ehm", -1);

        ehm = new HoursMinutes();
        ehm.Decode(buffer, false, lenHolder.mValue);

        buffer.Context.EventDispatcher.EndElement("ehm", -1);
        if (buffer.ByteCount - start != lenHolder.mValue &&
            lenHolder.mValue != -9999) {

          throw new Asn1InvalidLengthException();
        }
        else if (lenHolder.mValue == -9999) {
          MatchTag(buffer, Asn1Tag.EOC);
        }
      }
      else {
        throw new Asn1MissingRequiredException(buffer);
      }
      // An indefinite-length outer SEQUENCE also ends with an end-of-contents tag. It is consumed
      // only after both elements have been read.
      if (explicitTagging && seqlen == -9999) { MatchTag(buffer, Asn1Tag.EOC); }
    }

    /// <summary>
    /// Encode the DTM_hourMinutes object to the specified Asn1BerEncodeBuffer byte stream.
    /// </summary>
    /// <param name="buffer">message encode buffer</param>
    /// <param name="explicitTagging">true if explicitly tagged</param>
    /// <returns>number of bytes encoded</returns>
    public override int Encode(
      Asn1BerEncodeBuffer buffer,
      bool explicitTagging) {

      // BER output is built backwards, so 'ehm' is encoded before 'shm'; the bytes then come out
      // with 'shm' first. Swapping the two blocks would swap their order on the wire.
      int result = 0;

      // encode sequence element 'ehm'
      buffer.Context.EventDispatcher.StartElement("ehm", -1);

      int tmplen_ = ehm.Encode(buffer, false);
      // Each tag and length is written after its content because the content length is only known
      // once the content has been encoded. Here tmplen_ is the length of the 'ehm' content alone.
      result += buffer.EncodeTagAndLength(0x80, Asn1Tag.CONS, 1, tmplen_);
      result += tmplen_;

      buffer.Context.EventDispatcher.EndElement("ehm", -1);
    

      // encode sequence element 'shm'
      buffer.Context.EventDispatcher.StartElement("shm", -1);

      tmplen_ = shm.Encode(buffer, false);
      result += buffer.EncodeTagAndLength(0x80, Asn1Tag.CONS, 0, tmplen_);
      result += tmplen_;

      buffer.Context.EventDispatcher.EndElement("shm", -1);
    

      if (explicitTagging) {
        // The outer SEQUENCE header wraps both elements, so it has to be written last. Its length
        // is the running total, tags included, e.g. two elements of 8 bytes each give a length of
        // 16.
        result += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, result);
      }
      return result;
    }

    /// <summary>
    /// Decode an Asn1JsonDecodeBuffer JSON buffer input stream.
    /// </summary>
    /// <param name="buffer">message decode buffer</param>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      Init();

      // Tracks which keys have been read, so a repeated key throws a duplicate error instead of
      // silently replacing the first value.
      bool[] elemSeen = new bool[2];

      buffer.ReadCharacter('{');
      // An empty object {} skips the loop. It then fails the required-field checks below.
      if (buffer.NextCharacterIsNot('}')) {
        while (true) {
          string elemName = buffer.ReadString();
          buffer.ReadCharacter(':');

          if (elemName.Equals("shm")) {
            if (elemSeen[0]) {
              throw new Asn1SetDuplicateException("shm");
            }
            elemSeen[0] = true;
            shm = new HoursMinutes();
            shm.Decode(buffer);
          }
          else if (elemName.Equals("ehm")) {
            if (elemSeen[1]) {
              throw new Asn1SetDuplicateException("ehm");
            }
            elemSeen[1] = true;
            ehm = new HoursMinutes();
            ehm.Decode(buffer);
          }
          else {
            throw new Asn1Exception("unexpected elem: " + elemName);
          }
          if (!buffer.NextCharacterIs(',')) {
            break;
          }
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter('}');

      // JSON keys may come in any order, so whether both are present can only be checked after the
      // closing brace.
      if (shm == null) {
        throw new Asn1MissingRequiredException("shm");
      }
      if (ehm == null) {
        throw new Asn1MissingRequiredException("ehm");
      }
    }

    /// <summary>
    /// Encode text to an Asn1JsonOutputStream JSON buffer output stream.
    /// </summary>
    /// <param name="outstream">message text output stream</param>
    public override void Encode(Asn1JsonOutputStream outstream) {
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();

      // Both fields are checked before they are written. A null field throws part way through, so
      // the stream may already hold a partial object.
      if (shm == null) {
        throw new Asn1MissingRequiredException("shm");
      }
      outstream.Write('"');
      outstream.Write("shm");
      outstream.Write("\":");
      shm.Encode(outstream);

      if (ehm == null) {
        throw new Asn1MissingRequiredException("ehm");
      }
      // The comma goes before 'ehm' only. With exactly two required fields the separator is never
      // needed in any other place.
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("ehm");
      outstream.Write("\":");
      ehm.Encode(outstream);

      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }

    /// <summary>
    /// Decode an Asn1PerDecodeBuffer packed encoded buffer input stream.
    /// </summary>
    /// <param name="buffer">message decode buffer</param>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
      // The packed encoding carries no tags or lengths, so fields are read strictly in declaration
      // order with no presence checks. The encoder must write them in the same order.
      Init();

      // decode sequence element 'shm'
      buffer.Context.EventDispatcher.StartElement("shm", -1);

      shm = new HoursMinutes();
      shm.Decode(buffer);

      buffer.Context.EventDispatcher.EndElement("shm", -1);
    

      // decode sequence element 'ehm'
      buffer.Context.EventDispatcher.StartElement("ehm", -1);

      ehm = new HoursMinutes();
      ehm.Decode(buffer);

      buffer.Context.EventDispatcher.EndElement("ehm", -1);
    }

    /// <summary>
    /// Encode to an Asn1PerEncodeBuffer packed encoded buffer input stream.
    /// </summary>
    /// <param name="buffer">message encode buffer</param>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      // A null field throws here. Skipping it instead would shift every later bit and corrupt the
      // packed stream.
      if (shm != null) {
        buffer.Context.EventDispatcher.StartElement("shm", -1);

        shm.Encode(buffer);

        buffer.Context.EventDispatcher.EndElement("shm", -1);
      }
      else {
        throw new Asn1MissingRequiredException("shm");
      }

      if (ehm != null) {
        buffer.Context.EventDispatcher.StartElement("ehm", -1);

        ehm.Encode(buffer);

        buffer.Context.EventDispatcher.EndElement("ehm", -1);
      }
      else {
        throw new Asn1MissingRequiredException("ehm");
      }
    }

    /// <summary>
    /// Decode from an XML encoded character stream.
    /// </summary>
    /// <param name="reader">XML encoded input reader</param>
    public void DecodeDocument(System.Xml.XmlReader reader) {
      // This expects the reader to be positioned before the document. The first Read must land on
      // the root start tag.
      reader.Read();  // Move to first element
      if (!reader.IsStartElement()) {
        throw new Asn1Exception("start tag expected");
      }
      this.Decode(reader, false);
    }

    /// <summary>
    /// Decode either the group contents or element depending on the asGroup flag.
    /// </summary>
    /// <param name="reader">XML decoder input reader</param>
    /// <param name="asGroup">true if 'reader' points to a group element</param>
    public void Decode(XmlReader reader, bool asGroup) {
      Init();

      // An empty element such as <x/> cannot hold the required 'shm' child.
      if (!asGroup && reader.IsEmptyElement) {
        throw new Asn1MissingRequiredException("shm");
      }

      
      string elemName = null;


      // When asGroup is true the caller has already moved inside the parent element, so the start
      // tag is neither read nor skipped.
      if (!asGroup) {
        reader.Read();  // Move past start tag
        reader.MoveToContent();     // Move to next start tag
        if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) {
          throw new System.Xml.XmlException("tag expected");
        }
      }


      // decode sequence element 'shm'
      if (reader.NodeType == XmlNodeType.Element) {
        elemName = reader.LocalName;

        if (elemName.Equals("shm")) {
          shm = new HoursMinutes();
          shm.Decode(reader, false);
          // After each child is decoded, the reader must sit on the next element or on the
          // parent's end tag. Text or anything else is rejected.
          reader.MoveToContent();     // Move to next start tag
          if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        else {
          throw new Asn1XmlUnexpElemExc(elemName);
        }
      } else {
        throw new Asn1MissingRequiredException("shm");
      }
      


      // decode sequence element 'ehm'
      if (reader.NodeType == XmlNodeType.Element) {
        elemName = reader.LocalName;

        if (elemName.Equals("ehm")) {
          ehm = new HoursMinutes();
          ehm.Decode(reader, false);
          reader.MoveToContent();     // Move to next start tag
          if ((reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
        }
        else {
          throw new Asn1XmlUnexpElemExc(elemName);
        }
      } else {
        throw new Asn1MissingRequiredException("ehm");
      }
      


      // Any extra element after 'ehm' is rejected before the closing tag is consumed.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) { 
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
        reader.Read();  // Move past end tag
      }
    }

    /// <summary>
    /// Encode to an Asn1XerEncoder character output stream.
    /// </summary>
    /// <param name="buffer">XML encode output stream</param>
    /// <param name="elemName">element tag (element name)</param>
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
      // With no name given, the wrapping element falls back to the type name.
      if (null == (elemName)) { elemName = "SEQUENCE"; }
      buffer.EncodeStartElement(elemName);
      ((Asn1XmlXerEncoder)buffer).IncrLevel();

      // encode sequence element 'shm'
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("shm", -1);

      // Unlike the JSON and packed encoders, no null check is made here before the fields are
      // encoded.
      shm.Encode(buffer, "shm");

      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("shm", -1);
    

      // encode sequence element 'ehm'
      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("ehm", -1);

      ehm.Encode(buffer, "ehm");

      ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("ehm", -1);
    

      ((Asn1XmlXerEncoder)buffer).DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Print the contents of this ASN.1 type instance.
    /// </summary>
    /// <param name="_out">output print stream</param>
    /// <param name="_varName">variable hierarchy name for the top-level type</param>
    /// <param name="_level">indentation level for pretty printing</param>
    public override void Print(TextWriter _out, string _varName, int _level) {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");

      if (shm != null) {
        shm.Print(_out, "shm", _level + 1);
      }
      if (ehm != null) {
        ehm.Print(_out, "ehm", _level + 1);
      }
      Indent(_out, _level);
      _out.WriteLine("}");
    }
  }
}
