/*
 * Holds an ASN.1 SEQUENCE with two required fields, a comparison operator and a limits value, and
 * converts it to and from BER, unaligned PER, JSON and XER, with value equality and an indented
 * text dump. Each decoder calls Init first, so a reused instance never keeps values from an
 * earlier decode. The decoders then fill both fields by delegating to the field types' own codecs.
 * Every path except Print requires both fields; decoders and JSON and PER encoders throw
 * Asn1MissingRequiredException when one is absent. BER, PER and XER encoding wrap each field in
 * StartElement/EndElement events on the buffer's event dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

//
// PURPOSE: This class encapsulates decoding, encoding, printing, and
// debugging methods for the ASN.1 type definition
// VehicleCharacteristicsRanges.
//
namespace braroro.elvovia.its.etsi.ts {
  public class VehicleCharacteristicsRanges : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Sentinel compared against decoded lengths in the BER decoder; when a length equals it, the
    /// byte-count check is skipped and a closing end-of-contents tag is matched instead.
    /// </summary>
    private const int INDEFINITE_LENGTH = -9999;

    /// <summary>
    /// Gets the name of this type.
    /// </summary>
    public string AsnTypeName {
      get { return "VehicleCharacteristicsRanges"; }
    }
    /// <summary>
    /// Runs once before the type is first used, passing two values from _IVIValues to the
    /// base-class setters _SetKey2 and _SetLicLocation.
    /// </summary>
    static VehicleCharacteristicsRanges() {
      _SetKey2(_IVIValues._rtkey);
      _SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Both fields are required by every codec; a null here makes decoding report a missing element
    /// and encoding fail.
    /// </summary>
    public ComparisonOperator comparisonOperator;
    public VehicleCharacteristicsRanges_limits limits;

    //
    // Constructor for class VehicleCharacteristicsRanges
    //
    public VehicleCharacteristicsRanges() {
      // Leaves both fields null, so callers must assign them before any encode.
      Init();
    }

    public VehicleCharacteristicsRanges(
      ComparisonOperator comparisonOperator_,
      VehicleCharacteristicsRanges_limits limits_) {
      this.comparisonOperator = comparisonOperator_;
      this.limits = limits_;
    }

    public VehicleCharacteristicsRanges(
      long comparisonOperator_,
      VehicleCharacteristicsRanges_limits limits_) {
      // Convenience overload that wraps a raw number in a new ComparisonOperator instead of taking
      // an existing one.
      this.comparisonOperator = new ComparisonOperator(comparisonOperator_);
      this.limits = limits_;
    }
    //
    // Method Init
    //
    public void Init() {
      comparisonOperator = null;
      limits = null;
    }
    //
    // Method: Equals
    //

    public override bool Equals(object obj) {
      if  (this == obj) {
        return true;
      }

      if (!(obj is VehicleCharacteristicsRanges)) {
        return false;
      }

      VehicleCharacteristicsRanges other__ = (VehicleCharacteristicsRanges)obj;

      // Two null fields count as equal; a null on only one side makes the objects unequal;
      // otherwise the field types' Equals decides.
      if (this.comparisonOperator == null) {
        if (other__.comparisonOperator != null) {
          return false;
        }
      }
      else if (this.comparisonOperator.Equals(other__.comparisonOperator) == false) {
        return false;
      }

      if (this.limits == null) {
        if (other__.limits != null) {
          return false;
        }
      }
      else if (this.limits.Equals(other__.limits) == false) {
        return false;
      }

      return true;
    }

    //
    // Method: GetHashCode
    //

    public override int GetHashCode() {
      // Starts at 1 and folds in each non-null field with multiplier 31, so with field hashes h1
      // and h2 the result is 31*(31+h1)+h2; a null field is skipped rather than folded in as zero.
      int result__ = 1;

      if (this.comparisonOperator != null) {
        result__ = 31*result__ + this.comparisonOperator.GetHashCode();
      }

      if (this.limits != null) {
        result__ = 31*result__ + this.limits.GetHashCode();
      }

      return result__;
    }




    //
    // Method: GetElementCount
    //
    public override int GetElementCount() {
      return 2;
    }

    //
    // Method: GetElementValue
    //
    public override Object GetElementValue(int index) {
      // Index 0 is comparisonOperator and 1 is limits, matching GetElementCount; any other index
      // returns null.
      switch (index) {
        case 0 :
          return comparisonOperator;

        case 1 :
          return limits;
      }
      return null;
    }

    //
    // Method: GetElementName
    //
    public override string GetElementName(int index) {
      switch (index) {
        case 0 :
          return "comparisonOperator";

        case 1 :
          return "limits";
      }
      return null;
    }

    //
    // Method: BerDecode
    // For BER, this method decodes this type.
    //
    // Param buffer - Coded message data is accessed from the buffer.
    // Param explicitTagging - Turns explicit tagging of elements on or
    // off.
    // Param implicitLength - Specified the length of UNIVERSAL tags if
    // any are present and explicit tagging is turned off.
    //
    public override void Decode(
        Asn1BerDecodeBuffer buffer,
        bool explicitTagging,
        int implicitLength) {
      // With explicit tagging the outer SEQUENCE tag is read here and its length used; otherwise
      // the caller has already read the tag and passes the length in.
      int decodeLength = (explicitTagging) ? MatchTag(buffer,
        Asn1Tag.SEQUENCE) : implicitLength;

      Init();

      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, decodeLength);
      IntHolder elemLen = new IntHolder();

      // comparisonOperator must come first with primitive context tag [0]; it is decoded with
      // implicit tagging, so the [0] length stands in for its own universal tag.
      if (context.MatchElemTag(Asn1Tag.CONTEXT,
          Asn1Tag.PRIM, 0, elemLen, true)) {
          int elemEnd = buffer.ByteCount;
          buffer.Context.EventDispatcher.StartElement("comparisonOperator", -1);
        comparisonOperator = new ComparisonOperator();
        comparisonOperator.Decode(buffer, false, elemLen.mValue);
          buffer.Context.EventDispatcher.EndElement("comparisonOperator", -1);
          // elemEnd holds the byte count before the field, so the difference is the bytes the
          // field consumed; for example a [0] length of 1 with 2 bytes consumed throws.
          if ((buffer.ByteCount - elemEnd) != elemLen.mValue &&
              (elemLen.mValue != INDEFINITE_LENGTH)) {
            throw new Asn1InvalidLengthException();
          }
      }
      else {
        throw new Asn1MissingRequiredException(buffer);
      }
      // limits must follow with constructed context tag [1] and is decoded with explicit tagging,
      // so its own inner tag is read inside the [1] wrapper.
      if (context.MatchElemTag(Asn1Tag.CONTEXT,
          Asn1Tag.CONS, 1, elemLen, true)) {
          int elemEnd = buffer.ByteCount;
          buffer.Context.EventDispatcher.StartElement("limits", -1);
        limits = new VehicleCharacteristicsRanges_limits();
        limits.Decode(buffer, true, elemLen.mValue);
          buffer.Context.EventDispatcher.EndElement("limits", -1);
          if ((buffer.ByteCount - elemEnd) != elemLen.mValue &&
              (elemLen.mValue != INDEFINITE_LENGTH)) {
            throw new Asn1InvalidLengthException();
          }

          // An indefinite-length [1] wrapper ends with its own end-of-contents marker, which the
          // inner decode does not consume.
          if (elemLen.mValue == INDEFINITE_LENGTH) {
              MatchTag(buffer, Asn1Tag.EOC);
          }
      }
      else {
        throw new Asn1MissingRequiredException(buffer);
      }

      // An indefinite outer SEQUENCE likewise needs its closing end-of-contents marker consumed
      // once both fields are read.
      if (explicitTagging && decodeLength == INDEFINITE_LENGTH) {
          MatchTag(buffer, Asn1Tag.EOC);
      }
    }

    //
    // Method: BerEncode
    // For BER, this method encodes this type.
    //
    // Param buffer - Encoded message data is put in buffer.
    // Param explicitTagging - Turns explicit tagging of elements on or
    // off.
    //
    public override int Encode(
        Asn1BerEncodeBuffer buffer,
        bool explicitTagging) {

      // Fields are written in reverse order, limits before comparisonOperator, and each
      // tag-and-length header after its content, once that content's byte count is known; both
      // fields must be non-null here.
      int encodeLength = 0;

          buffer.Context.EventDispatcher.StartElement("limits", -1);
      int c_limits = limits.Encode(buffer, true);
      // The returned sizes are summed, so a 5-byte limits encoding plus a one-byte tag and
      // one-byte length adds 7 to encodeLength.
      encodeLength += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONS, 1, c_limits);
      encodeLength += c_limits;
          buffer.Context.EventDispatcher.EndElement("limits", -1);
          buffer.Context.EventDispatcher.StartElement("comparisonOperator", -1);
      int c_comparisonOperator = comparisonOperator.Encode(buffer, false);
      encodeLength += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIM, 0, c_comparisonOperator);
      encodeLength += c_comparisonOperator;
          buffer.Context.EventDispatcher.EndElement("comparisonOperator", -1);

      if (explicitTagging) {
        // The SEQUENCE header goes on last because its length is the sum of both tagged fields
        // written above.
        encodeLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodeLength);
      }

      return  encodeLength;
    }

    //
    // Method: JSONDecode
    // For JSON, this method decodes this type.
    //
    // Param buffer - JSON encoded message data is accessed from the
    // buffer.
    //
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
      Init();
      // booArr records which members have been seen: index 0 is comparisonOperator and 1 is
      // limits; members may come in either order, but a repeat throws.
      bool[] booArr = new bool[2];

      buffer.ReadCharacter('{');
      // An empty object skips the loop and then fails the required-field checks after the closing
      // brace.
      if (buffer.NextCharacterIsNot('}')) {
        do {
          String field = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (field.Equals("comparisonOperator")) {
            if (booArr[0]) {
              throw new Asn1SetDuplicateException("comparisonOperator");
            }
            booArr[0] = true;
            comparisonOperator = new ComparisonOperator();
            comparisonOperator.Decode(buffer);
          }
          else if (field.Equals("limits")) {
            if (booArr[1]) {
              throw new Asn1SetDuplicateException("limits");
            }
            booArr[1] = true;
            limits = new VehicleCharacteristicsRanges_limits();
            limits.Decode(buffer);
          }
          else {
            throw new Asn1Exception("unexpected elem: " + field);
          }
          // Stops after a member unless a comma follows, so the closing brace must come next.
          if (!buffer.NextCharacterIs(',')) {
            break;
          }
          buffer.ReadCharacter(',');
        }
        while (true);
      }
      buffer.ReadCharacter('}');

      // Presence is checked only after the whole object is read, so a missing member is reported
      // rather than an unexpected end.
      if (comparisonOperator == null) {
        throw new Asn1MissingRequiredException("comparisonOperator");
      }
      if (limits == null) {
        throw new Asn1MissingRequiredException("limits");
      }
    }

    //
    // Method: JSONEncode
    // For JSON, this method encodes this type.
    //
    // Param outstream - Encoded message data is put in outstream.
    //
    public override void Encode(Asn1JsonOutputStream outstream) {
      outstream.Write('{');
      outstream.IncrLevel();
      outstream.Indent();
      // Each null check runs after the opening brace is written, so a missing field throws with
      // part of the object already in outstream.
      if (comparisonOperator == null) {
        throw new Asn1MissingRequiredException("comparisonOperator");
      }
      outstream.Write('\"');
      outstream.Write("comparisonOperator");
      outstream.Write("\":");
      comparisonOperator.Encode(outstream);

      if (limits == null) {
        throw new Asn1MissingRequiredException("limits");
      }
      // The comma is written unconditionally because comparisonOperator is always emitted first,
      // giving output shaped like {"comparisonOperator":…,"limits":…}.
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("limits");
      outstream.Write("\":");
      limits.Encode(outstream);

      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }

    //
    // Method: PERUnalignedDecode
    // For PER-unaligned, this method decodes this type.
    //
    // Param buffer - PER encoded message data is accessed from the
    // buffer.
    //
    public override void Decode(Asn1PerDecodeBuffer buffer) {
      // PER carries no tags or presence bits for these fields, so they are read in fixed order and
      // this order must match the encoder below.
      Init();
          buffer.Context.EventDispatcher.StartElement("comparisonOperator", -1);
      comparisonOperator = new ComparisonOperator();
      comparisonOperator.Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("comparisonOperator", -1);
          buffer.Context.EventDispatcher.StartElement("limits", -1);
      limits = new VehicleCharacteristicsRanges_limits();
      limits.Decode(buffer);
          buffer.Context.EventDispatcher.EndElement("limits", -1);
    }

    //
    // Method: PERUnalignedEncode
    // For PER-unaligned, this method encodes this type.
    //
    // Param buffer - Encoded message data is put in buffer.
    //
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      // Writes the fields in the same fixed order the PER decoder reads them.
      if (comparisonOperator != null) {
          buffer.Context.EventDispatcher.StartElement("comparisonOperator", -1);
        comparisonOperator.Encode(buffer);
          buffer.Context.EventDispatcher.EndElement("comparisonOperator", -1);
      }
      else {
        throw new Asn1MissingRequiredException("comparisonOperator");
      }
      if (limits != null) {
          buffer.Context.EventDispatcher.StartElement("limits", -1);
        limits.Encode(buffer);
          buffer.Context.EventDispatcher.EndElement("limits", -1);
      }
      else {
        throw new Asn1MissingRequiredException("limits");
      }
    }

    //
    // Method: DecodeDocument
    // Decode XER document.
    //
    // Param reader - XmlReader to get XER input from.
    //
    public void DecodeDocument(XmlReader reader) {
      // Advances to the first node, which must be the wrapper element's start tag before decoding
      // its children.
      reader.Read();

      if (!reader.IsStartElement()) {
        throw new Asn1Exception("start tag expected");
      }
      this.Decode(reader, false);
    }

    /// <summary>
    /// Method: Decode
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
      Init();

      // With asGroup false the reader sits on the wrapper element; an empty one has no children,
      // so the first required field is reported missing.
      if (!asGroup && reader.IsEmptyElement) {
        // No element content
        throw new Asn1MissingRequiredException("comparisonOperator");
      }

      // Variable to hold an XML element name
      string elemName = null;

      // Moves from the wrapper's start tag to its first child; with asGroup true the reader is
      // assumed to be on the first child already.
      if (!asGroup) {
        reader.Read();
        reader.MoveToContent();

        if ((reader.NodeType != XmlNodeType.Element) &&
            (reader.NodeType != XmlNodeType.EndElement)) {
          throw new XmlException("tag expected");
        }
      }

      /* Decode comparisonOperator */
      if (reader.NodeType != XmlNodeType.Element) {
        throw new Asn1MissingRequiredException("comparisonOperator");
      }
      elemName = reader.LocalName;
      // Children must appear in fixed order, comparisonOperator then limits; any other name throws
      // Asn1XmlUnexpElemExc.
      if (elemName.Equals("comparisonOperator")) {
        comparisonOperator = new ComparisonOperator();
        this.comparisonOperator.Decode(reader, false);
        // MoveToContent skips whitespace and comments so the next check sees the following tag.
        reader.MoveToContent();

        if ((reader.NodeType != XmlNodeType.Element) &&
            (reader.NodeType != XmlNodeType.EndElement)) {
          throw new XmlException("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc(elemName);
      }

      /* Decode limits */
      if (reader.NodeType != XmlNodeType.Element) {
        throw new Asn1MissingRequiredException("limits");
      }
      elemName = reader.LocalName;
      
      if (elemName.Equals("limits")) {
        limits = new VehicleCharacteristicsRanges_limits();
        limits.Decode(reader, false);
        reader.MoveToContent();

        if ((reader.NodeType != XmlNodeType.Element) &&
            (reader.NodeType != XmlNodeType.EndElement)) {
          throw new XmlException("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc(elemName);
      }

      // Any element left after limits is unexpected; otherwise Read consumes the wrapper's end
      // tag, which group mode leaves for the caller.
      if (!asGroup) {
        if (reader.NodeType == XmlNodeType.Element) {
          throw new Asn1XmlUnexpElemExc(reader.LocalName);
        }
        reader.Read();
      }
    }

    /// <summary>
    /// Method: Encode
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
      // A null element name falls back to the type name as the wrapper tag.
      if (elemName == null) {
        elemName = "VehicleCharacteristicsRanges";
      }
      buffer.EncodeStartElement(elemName);
      // IncrLevel indents the two child elements one level inside the wrapper; DecrLevel restores
      // it before the end tag.
      buffer.IncrLevel();
          buffer.Context.EventDispatcher.StartElement("comparisonOperator", -1);
      comparisonOperator.Encode(buffer, "comparisonOperator");
          buffer.Context.EventDispatcher.EndElement("comparisonOperator", -1);
          buffer.Context.EventDispatcher.StartElement("limits", -1);
      limits.Encode(buffer, "limits");
          buffer.Context.EventDispatcher.EndElement("limits", -1);

      buffer.DecrLevel();
      buffer.EncodeEndElement(elemName);
    }

    //
    // Method: Print
    //
    public override void Print(TextWriter _out,
                      String _varName,
                      int _level) {
      Indent(_out, _level);

      _out.WriteLine(_varName + " {");

      // Unlike the encoders, Print tolerates null fields by omitting them; each field prints one
      // level deeper, between the "name {" line and the closing brace.
      if (comparisonOperator != null) {
        comparisonOperator.Print(_out, "comparisonOperator", _level + 1);
      }
      if (limits != null) {
        limits.Print(_out, "limits", _level + 1);
      }
      Indent(_out, _level);
      _out.WriteLine("}");
    }



  }
}
