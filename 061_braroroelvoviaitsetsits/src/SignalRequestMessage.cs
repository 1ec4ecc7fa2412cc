/*
 * Represents one SignalRequestMessage value as a sequence of seven slots and converts it between
 * objects and four encodings (BER, PER, JSON and XML), plus a text dump. Every Decode except the
 * XmlReader document wrapper calls Init before reading, so any optional element that is not found
 * stays null. Each decoder then fills the fields in declaration order. Each Encode writes them
 * back in that same order, except BER, which walks them last-to-first. The second and requestor
 * fields are required: the BER, JSON and XML decoders throw Asn1MissingRequiredException when they
 * are absent, PER sends no presence bit for them, and the JSON and PER encoders throw when they
 * are null. Elements that follow regional and are not known here are kept undecoded in extElem1,
 * so they can be written out again.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class SignalRequestMessage : Asn1Seq, Asn1XerDecodeMethod {
	/// <summary>
	/// Runs once, before the class is first used, and passes two values from _DSRCValues to
	/// Asn1Type setters ahead of any encode or decode.
	/// </summary>
	static SignalRequestMessage() {
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}
 	/// <summary>
 	/// Optional; null means absent, so encoders omit it, and PER also clears its presence bit.
 	/// </summary>
 	public MinuteOfTheYear timeStamp;
 	/// <summary>
 	/// Required; no PER presence bit is sent for it, and decoders fail when it is missing.
 	/// </summary>
 	public DSecond second;
 	public MsgCount sequenceNumber;
 	/// <summary>
 	/// Optional and constructed; BER carries it under context tag 3 with the 0x20 constructed form.
 	/// </summary>
 	public SignalRequestList requests;
 	/// <summary>
 	/// Required like second, and constructed in BER under context tag 4.
 	/// </summary>
 	public RequestorDescription requestor;
 	public SignalRequestMessage_regional regional;
	public String AsnTypeName { get { return "SignalRequestMessage"; } }
 	/// <summary>
 	/// Holds unknown extension components in slot order; null when there are none. The PER encoder
 	/// treats a non-null but empty one like null.
 	/// </summary>
 	public Asn1OpenExt        extElem1;  /* Open type - extension element #1 */ 

  /// <summary>Constructor.</summary>
  public SignalRequestMessage () {
    // Init leaves every field null, so a default-built message fails the required-field checks
    // until second and requestor are assigned.
    Init ();
  }

  /// <summary>Constructor with data initialization.</summary>
  public SignalRequestMessage (
   MinuteOfTheYear timeStamp_,
   DSecond second_,
   MsgCount sequenceNumber_,
   SignalRequestList requests_,
   RequestorDescription requestor_,
   SignalRequestMessage_regional regional_
  )
  {
    // References are stored as given, so the message shares these objects with the caller rather
    // than holding copies; extElem1 keeps its default null.
    this.timeStamp = timeStamp_;
    this.second = second_;
    this.sequenceNumber = sequenceNumber_;
    this.requests = requests_;
    this.requestor = requestor_;
    this.regional = regional_;
  }

/// <summary>Constructor with data initialization.</summary>
public SignalRequestMessage (DSecond second_, RequestorDescription requestor_) {
	// Sets only the two required fields; the optional ones stay null and are omitted by every
	// encoder.
	this.second = second_;
	this.requestor = requestor_;
}

 /// <summary>Constructor with native type data initialization.</summary>
 public SignalRequestMessage (
  long timeStamp_,
  long second_,
  long sequenceNumber_,
  SignalRequestList requests_,
  RequestorDescription requestor_,
  SignalRequestMessage_regional regional_
 )
 {
	 // Each number is wrapped in its element type, while the list, requestor and regional objects
	 // are stored by reference.
	 this.timeStamp = new MinuteOfTheYear (timeStamp_);
	 this.second = new DSecond (second_);
	 this.sequenceNumber = new MsgCount (sequenceNumber_);
	 this.requests = requests_;
	 this.requestor = requestor_;
	 this.regional = regional_;
 }

/// <summary>Constructor with native type data initialization.</summary>
public SignalRequestMessage (long second_, RequestorDescription requestor_) {
	// Native-value counterpart of the two-field constructor; only second is wrapped, and requestor
	// is stored as given.
	this.second = new DSecond (second_);
	this.requestor = requestor_;
}

  /// <summary>Set everything to null.</summary>
  public void Init () {
    this.timeStamp = null;
    this.second = null;
    this.sequenceNumber = null;
    this.requests = null;
    this.requestor = null;
    this.regional = null;
    this.extElem1 = null;
  }

  /// <summary>
  /// Two messages are equal when each of the seven fields is either null on both sides or equal by
  /// its own type's Equals; a null on only one side makes them unequal.
  /// </summary>
  public override bool Equals (Object obj) {
    if (this == obj) return true;

    if (!(obj is SignalRequestMessage)) return false;

    SignalRequestMessage that = (SignalRequestMessage)obj;
    if (this.timeStamp == null) {
      if (that.timeStamp != null) return false;
    }
    else if (!this.timeStamp.Equals (that.timeStamp)) return false;
    if (this.second == null) {
      if (that.second != null) return false;
    }
    else if (!this.second.Equals (that.second)) return false;
    if (this.sequenceNumber == null) {
      if (that.sequenceNumber != null) return false;
    }
    else if (!this.sequenceNumber.Equals (that.sequenceNumber)) return false;
    if (this.requests == null) {
      if (that.requests != null) return false;
    }
    else if (!this.requests.Equals (that.requests)) return false;
    if (this.requestor == null) {
      if (that.requestor != null) return false;
    }
    else if (!this.requestor.Equals (that.requestor)) return false;
    if (this.regional == null) {
      if (that.regional != null) return false;
    }
    else if (!this.regional.Equals (that.regional)) return false;
    if (this.extElem1 == null) {
      if (that.extElem1 != null) return false;
    }
    else if (!this.extElem1.Equals (that.extElem1)) return false;

    return true;
  }

  public override int GetHashCode () {
    // Starts at 1 and folds in each present field as 31*result + hash, in field order; a null
    // field is skipped rather than adding zero. With only second set and its hash h, the result is
    // 31*1 + h = 31 + h.
    int result = 1;

    if (this.timeStamp != null)
      result = 31 * result + this.timeStamp.GetHashCode ();
    if (this.second != null)
      result = 31 * result + this.second.GetHashCode ();
    if (this.sequenceNumber != null)
      result = 31 * result + this.sequenceNumber.GetHashCode ();
    if (this.requests != null)
      result = 31 * result + this.requests.GetHashCode ();
    if (this.requestor != null)
      result = 31 * result + this.requestor.GetHashCode ();
    if (this.regional != null)
      result = 31 * result + this.regional.GetHashCode ();
    if (this.extElem1 != null)
      result = 31 * result + this.extElem1.GetHashCode ();

    return result;
  }

  /// <summary>
  /// Counts the six named fields plus extElem1 at index 6; GetElementValue and GetElementName use
  /// the same numbering.
  /// </summary>
  public override int GetElementCount () { return 7; }

  public override Object GetElementValue (int index) {
    switch (index) {
    case 0: return this.timeStamp;
    case 1: return this.second;
    case 2: return this.sequenceNumber;
    case 3: return this.requests;
    case 4: return this.requestor;
    case 5: return this.regional;
    case 6: return this.extElem1;
    // Any index outside 0..6 yields null instead of throwing.
    default: return null;
    }
  }

  public override String GetElementName (int index) {
    switch (index) {
    case 0: return "timeStamp";
    case 1: return "second";
    case 2: return "sequenceNumber";
    case 3: return "requests";
    case 4: return "requestor";
    case 5: return "regional";
    // The extension slot has no element name of its own.
    case 6: return null;
    default: return null;
    }
  }

  /// <summary>
  /// Reads the elements in fixed tag order 0 to 5, then treats whatever is left in the sequence as
  /// extension data. seq_len comes from the SEQUENCE header when explicitTagging is set, and
  /// otherwise from the caller's implicitLength.
  /// </summary>
  public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
    int seq_len;
    if (explicitTagging) seq_len = MatchTag (buffer, Asn1Tag.SEQUENCE);
    else seq_len = implicitLength;

    // Clears every field first, so an optional element whose tag does not match stays null instead
    // of keeping a value from an earlier decode into the same object.
    Init ();

    Asn1BerDecodeContext ctx = new Asn1BerDecodeContext (buffer, seq_len);
    IntHolder lenHolder = new IntHolder ();

    // Elements are matched by context-specific class 0x80 and tag number. Numbers 0 to 2 use the
    // primitive form 0x00, and numbers 3 to 5 use the constructed form 0x20, which must agree with
    // what Encode writes.
    if (ctx.MatchElemTag (0x80, 0, 0, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      timeStamp = new MinuteOfTheYear ();
      timeStamp.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);

      // The bytes consumed by the element's decoder must equal the length in its header. For
      // example, a header length of 2 with 3 bytes consumed throws Asn1InvalidLengthException. The
      // check is skipped when the length is -9999.
      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
    }

    if (ctx.MatchElemTag (0x80, 0, 1, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("second", -1);
      second = new DSecond ();
      second.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("second", -1);

      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
    } else {
      // second is required, so a missing tag 1 at this position aborts the decode.
      throw new Asn1MissingRequiredException(buffer);
    }

    if (ctx.MatchElemTag (0x80, 0, 2, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("sequenceNumber", -1);
      sequenceNumber = new MsgCount ();
      sequenceNumber.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("sequenceNumber", -1);

      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
    }

    if (ctx.MatchElemTag (0x80, 0x20, 3, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("requests", -1);
      requests = new SignalRequestList ();
      requests.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("requests", -1);

      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
      // Only the constructed elements take this step: when their length was -9999, an EOC tag must
      // follow the content and is consumed here.
      if (lenHolder.mValue == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
      }
    }

    if (ctx.MatchElemTag (0x80, 0x20, 4, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("requestor", -1);
      requestor = new RequestorDescription ();
      requestor.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("requestor", -1);

      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
      if (lenHolder.mValue == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
      }
    } else {
      // requestor is required, so a missing tag 4 aborts the decode even if later elements are
      // present.
      throw new Asn1MissingRequiredException(buffer);
    }

    if (ctx.MatchElemTag (0x80, 0x20, 5, lenHolder, true)) {
      int seq_offset = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      regional = new SignalRequestMessage_regional ();
      regional.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("regional", -1);

      if ((buffer.ByteCount - seq_offset) != (lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException();
      }
      if (lenHolder.mValue == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
      }
    }

    // Whatever remains in the sequence's context after regional is read, component by component,
    // into a single extElem1. If nothing remains, extElem1 stays null, so re-encoding adds no
    // extension data.
    if (!ctx.Expired()) {
      this.extElem1 = new Asn1OpenExt ();
      while (!ctx.Expired()) {
        this.extElem1.DecodeEventComponent (buffer); 
      }
    } else {
      this.extElem1 = null;
    }

    // With explicit tagging and an outer length of -9999, the sequence must be closed by an EOC
    // tag.
    if (explicitTagging && seq_len == -9999) MatchTag (buffer, Asn1Tag.EOC);
  }

  /// <summary>
  /// Processes the components from extElem1 back to timeStamp, the reverse of Decode. For each one
  /// it encodes the content first and then its tag and length, because the length is known only
  /// after the content is written. The total byte count is returned, including the outer SEQUENCE
  /// header when explicitTagging is set.
  /// </summary>
  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
 
    int sizeOf = 0, comp_len;

    if (this.extElem1 != null) {
      buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
      // Extension contents are added to the total without a tag and length of their own.
      comp_len = this.extElem1.Encode (buffer, false);
      sizeOf += comp_len;
      buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
    }

    if (this.regional != null) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      comp_len = this.regional.Encode (buffer, false);
      // The tag class, form and number here must match the MatchElemTag call for the same element
      // in Decode.
      sizeOf += buffer.EncodeTagAndLength(0x80, 0x20, 5, comp_len);
      sizeOf += comp_len;
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    }

    buffer.Context.EventDispatcher.StartElement ("requestor", -1);
    comp_len = this.requestor.Encode (buffer, false);
    sizeOf += buffer.EncodeTagAndLength(0x80, 0x20, 4, comp_len);
    sizeOf += comp_len;
    buffer.Context.EventDispatcher.EndElement ("requestor", -1);

    if (this.requests != null) {
      buffer.Context.EventDispatcher.StartElement ("requests", -1);
      comp_len = this.requests.Encode (buffer, false);
      sizeOf += buffer.EncodeTagAndLength(0x80, 0x20, 3, comp_len);
      sizeOf += comp_len;
      buffer.Context.EventDispatcher.EndElement ("requests", -1);
    }

    if (this.sequenceNumber != null) {
      buffer.Context.EventDispatcher.StartElement ("sequenceNumber", -1);
      comp_len = this.sequenceNumber.Encode (buffer, false);
      // Primitive form 0x00 for the numeric elements 0 to 2, in contrast to the 0x20 form used for
      // elements 3 to 5.
      sizeOf += buffer.EncodeTagAndLength(0x80, 0x00, 2, comp_len);
      sizeOf += comp_len;
      buffer.Context.EventDispatcher.EndElement ("sequenceNumber", -1);
    }

    buffer.Context.EventDispatcher.StartElement ("second", -1);
    comp_len = this.second.Encode (buffer, false);
    sizeOf += buffer.EncodeTagAndLength(0x80, 0x00, 1, comp_len);
    sizeOf += comp_len;
    buffer.Context.EventDispatcher.EndElement ("second", -1);

    if (this.timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      comp_len = this.timeStamp.Encode (buffer, false);
      sizeOf += buffer.EncodeTagAndLength(0x80, 0x00, 0, comp_len);
      sizeOf += comp_len;
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    }

    // Wraps everything written so far in a SEQUENCE header; the header's bytes are added to sizeOf
    // as well.
    if (explicitTagging)
      sizeOf += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, sizeOf);

    return sizeOf;
  }

  /// <summary>
  /// Parses a JSON object whose keys may come in any order, so required-field checks can only run
  /// after the closing brace.
  /// </summary>
  public override void Decode (Asn1JsonDecodeBuffer buffer) {
    Init ();
    // One flag per named member, in field order. A second occurrence of the same key throws
    // Asn1SetDuplicateException; unknown keys are not counted by these flags.
    bool[] flags = new bool[6];

    buffer.ReadCharacter ('{');
    if (buffer.NextCharacterIsNot ('}')) {
      for (;;) {
        String name = buffer.ReadString ();
        buffer.ReadCharacter (':');
        if (name.Equals ("timeStamp")) {
          if (flags[0])
            throw new Asn1SetDuplicateException ("timeStamp");
          flags[0] = true;
          // Optional members accept a JSON null literal, detected by the next character being 'n',
          // and the field then stays null. second and requestor have no such branch and go
          // straight to their type's decoder.
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
            this.timeStamp = new MinuteOfTheYear ();
            this.timeStamp.Decode (buffer);
          }
        } else if (name.Equals ("second")) {
          if (flags[1])
            throw new Asn1SetDuplicateException ("second");
          flags[1] = true;
          this.second = new DSecond ();
          this.second.Decode (buffer);
        } else if (name.Equals ("sequenceNumber")) {
          if (flags[2])
            throw new Asn1SetDuplicateException ("sequenceNumber");
          flags[2] = true;
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
            this.sequenceNumber = new MsgCount ();
            this.sequenceNumber.Decode (buffer);
          }
        } else if (name.Equals ("requests")) {
          if (flags[3])
            throw new Asn1SetDuplicateException ("requests");
          flags[3] = true;
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
            this.requests = new SignalRequestList ();
            this.requests.Decode (buffer);
          }
        } else if (name.Equals ("requestor")) {
          if (flags[4])
            throw new Asn1SetDuplicateException ("requestor");
          flags[4] = true;
          this.requestor = new RequestorDescription ();
          this.requestor.Decode (buffer);
        } else if (name.Equals ("regional")) {
          if (flags[5])
            throw new Asn1SetDuplicateException ("regional");
          flags[5] = true;
          if (buffer.NextCharacterIs ('n')) {
            buffer.ReadNull ();
          } else {
            this.regional = new SignalRequestMessage_regional ();
            this.regional.Decode (buffer);
          }
        } else {
          // Any unrecognized key is handed to extElem1, which is created on the first such key and
          // reused for later ones.
          if (extElem1 == null) {
            extElem1 = new Asn1OpenExt ();
          }
          extElem1.DecodeExtension (buffer, name);
        }
        // The loop ends at the first member not followed by a comma, and the closing brace must
        // come next.
        if (!buffer.NextCharacterIs (','))
          break;
        buffer.ReadCharacter (',');
      }
    }
    buffer.ReadCharacter ('}');

    // An empty object {}, or one lacking second or requestor, fails here even when every key
    // present was valid.
    if (this.second == null) {
      throw new Asn1MissingRequiredException ("second");
    }
    if (this.requestor == null) {
      throw new Asn1MissingRequiredException ("requestor");
    }
  }

  /// <summary>
  /// Writes the members in field order, omitting null optional ones, with a comma and indent before
  /// every member after the first.
  /// </summary>
  public override void Encode (Asn1JsonOutputStream outstream) {
    // Decides only whether second needs a leading comma. Since second is always written, every
    // later member unconditionally writes its own comma.
    bool encoded = false;

    outstream.Write ('{');
    outstream.IncrLevel ();
    outstream.Indent ();

    if (this.timeStamp != null) {
       outstream.Write ('"');
       outstream.Write ("timeStamp");
       outstream.Write ("\":");
       this.timeStamp.Encode (outstream);
      encoded = true;
    }

    // This check runs after timeStamp may already have been written, so a missing second leaves a
    // partly written object in the stream when the exception is thrown.
    if (this.second == null) {
      throw new Asn1MissingRequiredException ("second");
    }
    if (encoded) {
      outstream.Write (',');
      outstream.Indent ();
    }
    outstream.Write ('"');
    outstream.Write ("second");
    outstream.Write ("\":");
    this.second.Encode (outstream);
    encoded = true;

    if (this.sequenceNumber != null) {
      outstream.Write (',');
      outstream.Indent ();
       outstream.Write ('"');
       outstream.Write ("sequenceNumber");
       outstream.Write ("\":");
       this.sequenceNumber.Encode (outstream);
    }

    if (this.requests != null) {
      outstream.Write (',');
      outstream.Indent ();
       outstream.Write ('"');
       outstream.Write ("requests");
       outstream.Write ("\":");
       this.requests.Encode (outstream);
    }

    if (this.requestor == null) {
      throw new Asn1MissingRequiredException ("requestor");
    }
    outstream.Write (',');
    outstream.Indent ();
    outstream.Write ('"');
    outstream.Write ("requestor");
    outstream.Write ("\":");
    this.requestor.Encode (outstream);

    if (this.regional != null) {
      outstream.Write (',');
      outstream.Indent ();
       outstream.Write ('"');
       outstream.Write ("regional");
       outstream.Write ("\":");
       this.regional.Encode (outstream);
    }

    if (this.extElem1 != null) {
      outstream.Write (',');
      outstream.Indent ();
      // extElem1 writes its own member names and values, so no key is written here.
      this.extElem1.Encode (outstream, false);
    }

    outstream.DecrLevel ();
    outstream.Indent ();
    outstream.Write ('}');
  }

  /// <summary>
  /// Reads a preamble of bits, then the fields in order, then the optional extension block, all in
  /// the layout Encode(Asn1PerEncodeBuffer) produces.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer) {
    bool extbit; 
    int len; 
    Init ();

    // The preamble is one extension bit followed by four presence bits for the optional members,
    // in field order. second and requestor have no bit and are always decoded. This bit order must
    // match Encode exactly.
    extbit = buffer.DecodeBit ("extbit");

    bool timeStampPresent = buffer.DecodeBit ("timeStampPresent");

    bool sequenceNumberPresent = buffer.DecodeBit ("sequenceNumberPresent");

    bool requestsPresent = buffer.DecodeBit ("requestsPresent");

    bool regionalPresent = buffer.DecodeBit ("regionalPresent");

    if (timeStampPresent) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      this.timeStamp = new MinuteOfTheYear ();
      this.timeStamp.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    } else {
      this.timeStamp = null;
    }
    buffer.Context.EventDispatcher.StartElement ("second", -1);
    this.second = new DSecond ();
    this.second.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement ("second", -1);

    if (sequenceNumberPresent) {
      buffer.Context.EventDispatcher.StartElement ("sequenceNumber", -1);
      this.sequenceNumber = new MsgCount ();
      this.sequenceNumber.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("sequenceNumber", -1);
    } else {
      this.sequenceNumber = null;
    }

    if (requestsPresent) {
      buffer.Context.EventDispatcher.StartElement ("requests", -1);
      this.requests = new SignalRequestList ();
      this.requests.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("requests", -1);
    } else {
      this.requests = null;
    }
    buffer.Context.EventDispatcher.StartElement ("requestor", -1);
    this.requestor = new RequestorDescription ();
    this.requestor.Decode (buffer);
    buffer.Context.EventDispatcher.EndElement ("requestor", -1);

    if (regionalPresent) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      this.regional = new SignalRequestMessage_regional ();
      this.regional.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    } else {
      this.regional = null;
    }

    if (extbit) {
      // Reads the number of extension slots, then one bit per slot saying whether that slot's open
      // type follows. For example, a count of 3 with bits 1,0,1 decodes open types into slots 0
      // and 2 and stores null in slot 1.
      len = buffer.DecodeSmallLength ();

      int bitOffset = buffer.BitOffset;

      bool[] ext_bits = new bool[len];
      int next_ext = 0;
      while (next_ext < len) {
        ext_bits[next_ext] = buffer.DecodeBit ("unknown");
        next_ext++;
      }
      // Resets the counter, which the bit loop left at len, so the second pass walks the same
      // slots. When len is 0, extElem1 stays null.
      next_ext = 0;
      if (next_ext < len) {
        this.extElem1 = new Asn1OpenExt ();
        int next_ext_elem = 0;
        for (; next_ext < len; next_ext++) {
          if (ext_bits[next_ext]) {
            buffer.Context.EventDispatcher.StartElement ("...", -1);

            this.extElem1.DecodeOpenType (buffer, true, next_ext_elem++);

            buffer.Context.EventDispatcher.EndElement ("...", -1);
          } else {
            // Open type is not encoded when extension is not present
            this.extElem1.SetOpenType (null, next_ext_elem++);
          }
        }
      }
      // Realigns to a byte boundary after the extension block, whether or not any open type was
      // read.
      buffer.ByteAlign ();
    }
  }

  public override void Encode (Asn1PerEncodeBuffer buffer) { 
    bool extbit;
    bool extElemPresent;

    // The extension bit is set only when extElem1 holds at least one entry; a non-null but empty
    // extElem1 is encoded as if it were null.
    extElemPresent = (this.extElem1 != null && this.extElem1.mValue.Count != 0);
    extbit = extElemPresent;
    buffer.EncodeBit (extbit, "extbit");

    // Presence bits in the same order Decode reads them, one for each optional field; they carry
    // no name.
    buffer.EncodeBit (this.timeStamp != null, null);
    buffer.EncodeBit (this.sequenceNumber != null, null);
    buffer.EncodeBit (this.requests != null, null);
    buffer.EncodeBit (this.regional != null, null);
    
    if (this.timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      this.timeStamp.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    }

    // Required fields are checked only when reached, so the preamble and any timeStamp bits are
    // already in the buffer if second is null.
    if (this.second != null) {
      buffer.Context.EventDispatcher.StartElement ("second", -1);
      this.second.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("second", -1);
    } else {
      throw new Asn1MissingRequiredException ("second");
    }

    if (this.sequenceNumber != null) {
      buffer.Context.EventDispatcher.StartElement ("sequenceNumber", -1);
      this.sequenceNumber.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("sequenceNumber", -1);
    }

    if (this.requests != null) {
      buffer.Context.EventDispatcher.StartElement ("requests", -1);
      this.requests.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("requests", -1);
    }

    if (this.requestor != null) {
      buffer.Context.EventDispatcher.StartElement ("requestor", -1);
      this.requestor.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("requestor", -1);
    } else {
      throw new Asn1MissingRequiredException ("requestor");
    }

    if (this.regional != null) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      this.regional.Encode (buffer);
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    }

    if (extbit) {
      // For example, extElem1 with 2 entries gives an extension bit of 1, a small length of 2,
      // then the per-slot bits and the open types. These match the two passes in Decode.
      int ext_len = 0;
      if (this.extElem1 != null) {
        ext_len += this.extElem1.mValue.Count;
      }
      buffer.EncodeSmallLength (ext_len);

      if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
        this.extElem1.EncodeExtBits (buffer);
      }

      if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
        this.extElem1.Encode (buffer);
      }
    }
  }

  /// <summary>
  /// Moves to the first node and requires it to be a start element, then decodes it as a standalone
  /// element rather than as a group.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {
    reader.Read ();
    if (!reader.IsStartElement ())
      throw new Asn1Exception ("start tag expected");
    Decode (reader, false);
  }

  /// <summary>
  /// Reads child elements in the fixed order timeStamp, second, sequenceNumber, requests,
  /// requestor, regional, then any extras. elemName holds the local name of the element the reader
  /// is on and is refreshed only after a step moves the reader to a new element. When asGroup is
  /// false, the reader starts on the outer element and ends past its end tag. When it is true, the
  /// reader starts on the first child and is left on whatever follows the group.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) { 
    Init ();

    // An empty outer element cannot contain the required second, so it is rejected at once.
    if (!asGroup && reader.IsEmptyElement) {
      throw new Asn1MissingRequiredException ("second");
    } else {
      String elemName = null;

      if (!asGroup) {
        reader.Read ();
        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }
      }
      if (reader.NodeType == XmlNodeType.Element) {
        elemName = reader.LocalName;

        // timeStamp is taken only if it is the first child. Otherwise elemName still names the
        // current element, and that element is tested as second below.
        if (elemName.Equals ("timeStamp")) {
          this.timeStamp = new MinuteOfTheYear ();
          this.timeStamp.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }

      if (reader.NodeType == XmlNodeType.Element) {
        // second must be the element the reader is on now. Any other name throws
        // Asn1XmlUnexpElemExc, and reaching an end tag instead throws
        // Asn1MissingRequiredException.
        if (elemName.Equals ("second")) {
          this.second = new DSecond ();
          this.second.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
        } else {
          throw new Asn1XmlUnexpElemExc (elemName);
        }
      } else {
        throw new Asn1MissingRequiredException ("second");
      }

      if (reader.NodeType == XmlNodeType.Element) {
        // elemName is refreshed because decoding second moved the reader. sequenceNumber and
        // requests are both optional but, if present, must appear in this order.
        elemName = reader.LocalName;

        if (elemName.Equals ("sequenceNumber")) {
          this.sequenceNumber = new MsgCount ();
          this.sequenceNumber.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }

        if (elemName.Equals ("requests")) {
          this.requests = new SignalRequestList ();
          this.requests.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }

      if (reader.NodeType == XmlNodeType.Element) {
        // requestor must be the element at this point; a different name or the end tag both abort
        // the decode.
        if (elemName.Equals ("requestor")) {
          this.requestor = new RequestorDescription ();
          this.requestor.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
        } else {
          throw new Asn1XmlUnexpElemExc (elemName);
        }
      } else {
        throw new Asn1MissingRequiredException ("requestor");
      }

      if (reader.NodeType == XmlNodeType.Element) {
        elemName = reader.LocalName;

        if (elemName.Equals ("regional")) {
          this.regional = new SignalRequestMessage_regional ();
          this.regional.Decode (reader, false);

          reader.MoveToContent ();
          if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException ("tag expected");
          }
          if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }

      // Each remaining child element is captured whole as character data and stored in extElem1 at
      // consecutive indices 0, 1, 2 and so on. extElem1 is created only when at least one such
      // element exists.
      int elemCount = 0;
      while (reader.NodeType == XmlNodeType.Element) {
        Asn1OpenType openElem = new Asn1OpenType ();
        openElem.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);

        reader.MoveToContent ();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
          throw new XmlException ("tag expected");
        }

        if (extElem1 == null) {
          extElem1 = new Asn1OpenExt ();
        }
        extElem1.SetOpenType (openElem, elemCount);
        elemCount++;
      }

      // In group mode the caller owns the enclosing element, so the reader is left where the group
      // ended.
      if (asGroup) {
        return;
      } else if (reader.NodeType == XmlNodeType.Element) {
        throw new Asn1XmlUnexpElemExc (reader.LocalName);
      }
    }

    // Consumes the outer end tag, so the reader is left past this value.
    reader.Read ();
  }

  /// <summary>
  /// Writes the outer element, named SignalRequestMessage when no name is given, with the children
  /// in the same order Decode(XmlReader) reads them and null optional children omitted.
  /// </summary>
  public override void Encode (Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "SignalRequestMessage";
    buffer.EncodeStartElement (elemName);
    buffer.IncrLevel ();

    if (this.timeStamp != null) {
      buffer.Context.EventDispatcher.StartElement ("timeStamp", -1);
      this.timeStamp.Encode (buffer, "timeStamp");
      buffer.Context.EventDispatcher.EndElement ("timeStamp", -1);
    }

    buffer.Context.EventDispatcher.StartElement ("second", -1);
    this.second.Encode (buffer, "second");
    buffer.Context.EventDispatcher.EndElement ("second", -1);

    if (this.sequenceNumber != null) {
      buffer.Context.EventDispatcher.StartElement ("sequenceNumber", -1);
      this.sequenceNumber.Encode (buffer, "sequenceNumber");
      buffer.Context.EventDispatcher.EndElement ("sequenceNumber", -1);
    }

    if (this.requests != null) {
      buffer.Context.EventDispatcher.StartElement ("requests", -1);
      this.requests.Encode (buffer, "requests");
      buffer.Context.EventDispatcher.EndElement ("requests", -1);
    }

    buffer.Context.EventDispatcher.StartElement ("requestor", -1);
    this.requestor.Encode (buffer, "requestor");
    buffer.Context.EventDispatcher.EndElement ("requestor", -1);

    if (this.regional != null) {
      buffer.Context.EventDispatcher.StartElement ("regional", -1);
      this.regional.Encode (buffer, "regional");
      buffer.Context.EventDispatcher.EndElement ("regional", -1);
    }

    if (this.extElem1 != null) {
      // Extension elements are written last, after regional, which is where the reader expects
      // them.
      this.extElem1.Encode (buffer);
    }

    buffer.DecrLevel ();
    buffer.EncodeEndElement (elemName);
  }

  /// <summary>
  /// Writes a brace-delimited block, with each non-null field printed one level deeper, so
  /// indentation mirrors the value's nesting.
  /// </summary>
  public override void Print (TextWriter _out, String _varName, int _level) {
    Indent (_out, _level);
    _out.WriteLine (_varName+" {");
    if (this.timeStamp != null) {
      this.timeStamp.Print (_out, "timeStamp", _level+1);
    }
    if (this.second != null) {
      this.second.Print (_out, "second", _level+1);
    }
    if (this.sequenceNumber != null) {
      this.sequenceNumber.Print (_out, "sequenceNumber", _level+1);
    }
    if (this.requests != null) {
      this.requests.Print (_out, "requests", _level+1);
    }
    if (this.requestor != null) {
      this.requestor.Print (_out, "requestor", _level+1);
    }
    if (this.regional != null) {
      this.regional.Print (_out, "regional", _level+1);
    }
    if (this.extElem1 != null) {
      // Labels the extension with its type name in parentheses when one is set; for example, a
      // type name T gives the label extElem1 (T). When the name is null or empty, the label is
      // just extElem1.
      String scObjName1 = this.extElem1.AsnTypeName;
      if (scObjName1 != null && !scObjName1.Equals ("")) {
        scObjName1 = " ("+scObjName1+")";
      }
      else {
        scObjName1 = "";
      }
      this.extElem1.Print (_out, "extElem1"+scObjName1, _level+1);
    }
    Indent (_out, _level);
    _out.WriteLine ("}");
  }

}
}
