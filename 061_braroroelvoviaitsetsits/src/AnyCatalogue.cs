/*
 * Holds one catalogue record of six fields and converts it to and from BER, JSON, PER and XML: a
 * provider owner, a version kept within 0..255, a pictogram code kept within 0..65535, and an
 * optional value, unit and attributes. Each decoder first clears the fields with Init, then fills
 * them in field order and applies the same integer ranges the encoders check before writing. The
 * BER, JSON and XML decoders reject input that lacks owner, version or pictogramCode, while absent
 * optional fields stay null and every encoder skips them. Nested values are handled by Provider,
 * RSCUnit and ISO14823Attributes, and most codecs bracket each field with start and end events on
 * the buffer's event dispatcher.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// A sequence of six elements; GetElementCount, GetElementValue and GetElementName expose them by
/// index 0..5 in the same order as the fields, owner through attributes.
/// </summary>
public class AnyCatalogue : Asn1Seq, Asn1XerDecodeMethod {

  /// <summary>
  /// Used by the XML Encode as the outer element name when the caller passes a null elemName.
  /// </summary>
  public String AsnTypeName { get { return "AnyCatalogue"; }}

    /// <summary>
    /// Runs once before the type is first used and hands two values held by _IVIValues to the
    /// runtime's Asn1Type setters; no other member of this class reads them.
    /// </summary>
    static AnyCatalogue(){
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
  /// <summary>
  /// Leaves every field null; the JSON and PER encoders throw Asn1MissingRequiredException until
  /// owner, version and pictogramCode have been set or decoded.
  /// </summary>
  public AnyCatalogue () {
    Init ();
  }

  /// <summary>
  /// Stores the given references as they are, with no range check; the version and code ranges are
  /// checked only when the object is encoded.
  /// </summary>
  public AnyCatalogue (Provider owner_, Asn1Integer version_, Asn1Integer pictogramCode_, Asn1Integer value__, RSCUnit unit_, ISO14823Attributes attributes_) {
    owner = owner_ ;
    version = version_ ;
    pictogramCode = pictogramCode_ ;
    value_ = value__ ;
    unit = unit_ ;
    attributes = attributes_ ;
  }

  /// <summary>
  /// Sets only the three mandatory fields, so value_, unit and attributes stay null and are left
  /// out by every encoder.
  /// </summary>
  public AnyCatalogue (Provider owner_, Asn1Integer version_, Asn1Integer pictogramCode_) {
    owner = owner_ ;
    version = version_ ;
    pictogramCode = pictogramCode_ ;
  }

  /// <summary>
  /// Wraps each number in a new object, so version_ 2 becomes an Asn1Integer holding 2; this
  /// constructor does no range check, so a version of 300 is accepted here and rejected only at
  /// encode time.
  /// </summary>
  public AnyCatalogue (Provider owner_, long version_, long pictogramCode_, long value__, long unit_, ISO14823Attributes attributes_) {
    owner = owner_ ;
    version = new Asn1Integer(version_) ;
    pictogramCode = new Asn1Integer(pictogramCode_) ;
    value_ = new Asn1Integer(value__) ;
    unit = new RSCUnit(unit_) ;
    attributes = attributes_ ;
  }

  public AnyCatalogue (Provider owner_, long version_, long pictogramCode_) {
    owner = owner_ ;
    version = new Asn1Integer(version_) ;
    pictogramCode = new Asn1Integer(pictogramCode_) ;
  }

  /// <summary>
  /// Every decoder calls this first, so fields from an earlier decode or constructor never survive
  /// into a new result, and optional fields missing from the input end up null.
  /// </summary>
  public void Init () {
    owner = null ;
    version = null ;
    pictogramCode = null ;
    value_ = null ;
    unit = null ;
    attributes = null ;
  }

  /// <summary>
  /// Compares the six fields one by one, treating two nulls as equal and a null against a non-null
  /// as unequal; it stops at the first difference.
  /// </summary>
  public override bool Equals (Object obj) {
    if (this == obj) {
      return true;
    }
    if (!(obj is AnyCatalogue)) {
      return false;
    }
     AnyCatalogue other = (AnyCatalogue) obj;
    // Calls Equals on this object's own field, so other.owner may be null without an exception.
    if (owner == null) {
      if (other.owner != null) {
        return false;
      }
    } else if (!owner.Equals(other.owner)) {
      return false;
    }
    if (version == null) {
      if (other.version != null) {
        return false;
      }
    } else if (!version.Equals(other.version)) {
      return false;
    }
    if (pictogramCode == null) {
      if (other.pictogramCode != null) {
        return false;
      }
    } else if (!pictogramCode.Equals(other.pictogramCode)) {
      return false;
    }
    if (value_ == null) {
      if (other.value_ != null) {
        return false;
      }
    } else if (!value_.Equals(other.value_)) {
      return false;
    }
    if (unit == null) {
      if (other.unit != null) {
        return false;
      }
    } else if (!unit.Equals(other.unit)) {
      return false;
    }
    if (attributes == null) {
      if (other.attributes != null) {
        return false;
      }
    } else if (!attributes.Equals(other.attributes)) {
      return false;
    }
    return true;
  }  // method Equals

  /// <summary>
  /// Folds the hash of each non-null field with the factor 31, starting from 1; with only owner
  /// hashing to 7 and version to 3 the result is 31*1+7 = 38, then 31*38+3 = 1181.
  /// </summary>
  public override int GetHashCode() {
    int result = 1;
    // A null field adds nothing and skips the multiply, so equal objects, whose null fields match,
    // always hash alike.
    if (owner != null)
      result = 31 * result + owner.GetHashCode();
    if (version != null)
      result = 31 * result + version.GetHashCode();
    if (pictogramCode != null)
      result = 31 * result + pictogramCode.GetHashCode();
    if (value_ != null)
      result = 31 * result + value_.GetHashCode();
    if (unit != null)
      result = 31 * result + unit.GetHashCode();
    if (attributes != null)
      result = 31 * result + attributes.GetHashCode();
    return result;
  }

  public override int GetElementCount () {
    return 6;
  }

  /// <summary>
  /// An index outside 0..5 returns null instead of throwing.
  /// </summary>
  public override Object GetElementValue (int index) {
    switch (index) {
      case 0: return owner;
      case 1: return version;
      case 2: return pictogramCode;
      case 3: return value_;
      case 4: return unit;
      case 5: return attributes;
    }
    return null;
  }

  /// <summary>
  /// Index 3 returns "value", the key the JSON and XML codecs use, although the field is named
  /// value_.
  /// </summary>
  public override String GetElementName (int index) {
    switch (index) {
      case 0: return "owner";
      case 1: return "version";
      case 2: return "pictogramCode";
      case 3: return "value";
      case 4: return "unit";
      case 5: return "attributes";
    }
    return null;
  }


  /// <summary>
  /// Reads a BER sequence whose six fields carry context tags [0] to [5] in fixed order; the three
  /// mandatory fields must appear, the rest may be absent.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

    // With explicit tagging the universal SEQUENCE tag is matched here and its length read;
    // otherwise the caller has already consumed the tag and passes the length in.
    int seqLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
    Init();
    // The context limits element matching to the sequence's length, so tags belonging to what
    // follows the sequence are not taken as fields.
    Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqLen);
    IntHolder vlen = new IntHolder ();


    // Context-specific class 128 with the constructed bit 32 and number 0 is the tag for owner; on
    // a match vlen receives the element's length.
    if (context.MatchElemTag((short) 128, (short) 32, 0, vlen, true)) {
      // The byte count before the field is saved so that the bytes consumed can be compared with
      // the declared length afterwards.
      int _save0 = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("owner", -1);
      owner = new Provider();
      owner.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("owner", -1);
      // For a declared length of 4 with ByteCount at 10 before and 14 after, 14 - 10 = 4 and
      // decoding goes on; any other difference throws. The value -9999 skips this comparison.
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save0) throw new Asn1InvalidLengthException();
      // When the length is -9999, the end of the field is marked by an end-of-contents tag, which
      // must be matched here before the next field is read.
      if (vlen.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
    }
    else throw new Asn1MissingRequiredException(buffer);

    // Primitive context tag [1]; the range check after decoding rejects a version such as 256 even
    // when its encoding is well formed.
    if (context.MatchElemTag((short) 128, (short) 0, 1, vlen, true)) {
      int _save1 = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("version", -1);
      version = new Asn1Integer();
      version.Decode(buffer, false, vlen.mValue);
      if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);
      buffer.Context.EventDispatcher.EndElement("version", -1);
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save1) throw new Asn1InvalidLengthException();
    }
    else throw new Asn1MissingRequiredException(buffer);

    if (context.MatchElemTag((short) 128, (short) 0, 2, vlen, true)) {
      int _save2 = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("pictogramCode", -1);
      pictogramCode = new Asn1Integer();
      pictogramCode.Decode(buffer, false, vlen.mValue);
      if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);
      buffer.Context.EventDispatcher.EndElement("pictogramCode", -1);
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save2) throw new Asn1InvalidLengthException();
    }
    else throw new Asn1MissingRequiredException(buffer);

    // Optional field: there is no else branch, so a missing [3] tag leaves value_ null, as set by
    // Init.
    if (context.MatchElemTag((short) 128, (short) 0, 3, vlen, true)) {
      int _save3 = buffer.ByteCount;
      // The event name here is "value_", while the JSON and XML element name is "value".
      buffer.Context.EventDispatcher.StartElement("value_", -1);
      value_ = new Asn1Integer();
      value_.Decode(buffer, false, vlen.mValue);
      if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);
      buffer.Context.EventDispatcher.EndElement("value_", -1);
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save3) throw new Asn1InvalidLengthException();
    }

    if (context.MatchElemTag((short) 128, (short) 0, 4, vlen, true)) {
      int _save4 = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("unit", -1);
      unit = new RSCUnit();
      unit.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("unit", -1);
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save4) throw new Asn1InvalidLengthException();
    }

    // Attributes use a constructed tag [5], so, as with owner, a -9999 length is closed by an
    // end-of-contents tag.
    if (context.MatchElemTag((short) 128, (short) 32, 5, vlen, true)) {
      int _save5 = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement("attributes", -1);
      attributes = new ISO14823Attributes();
      attributes.Decode(buffer, false, vlen.mValue);
      buffer.Context.EventDispatcher.EndElement("attributes", -1);
      if (vlen.mValue != -9999 && vlen.mValue != buffer.ByteCount - _save5) throw new Asn1InvalidLengthException();
      if (vlen.mValue == -9999) MatchTag(buffer, Asn1Tag.EOC);
    }

    // Only an explicitly tagged sequence whose length is -9999 has a closing end-of-contents tag
    // of its own to consume.
    if (explicitTagging && seqLen == -9999) MatchTag(buffer, Asn1Tag.EOC);
  } // Decode

  /// <summary>
  /// Returns the number of bytes written. Fields are written from last to first, and each tag and
  /// length after its content, so they land in front of bytes already written and the result reads
  /// owner first.
  /// </summary>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int size = 0;
    int vlen;

    // Optional fields come first in this reversed order and are skipped when null.
    if (attributes != null) {
      buffer.Context.EventDispatcher.StartElement("attributes", -1);
      vlen = attributes.Encode(buffer, false);
      // The tag is sized from vlen, the length of the content just encoded, which is why content
      // must be written before its tag.
      size += buffer.EncodeTagAndLength((short) 128, (short) 32, 5, vlen);
      size += vlen;
      buffer.Context.EventDispatcher.EndElement("attributes", -1);
    }

    if (unit != null) {
      buffer.Context.EventDispatcher.StartElement("unit", -1);
      vlen = unit.Encode(buffer, false);
      size += buffer.EncodeTagAndLength((short) 128, (short) 0, 4, vlen);
      size += vlen;
      buffer.Context.EventDispatcher.EndElement("unit", -1);
    }

    if (value_ != null) {
      buffer.Context.EventDispatcher.StartElement("value_", -1);
      // The range is checked before any byte of the field is written.
      if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);
      vlen = value_.Encode(buffer, false);
      size += buffer.EncodeTagAndLength((short) 128, (short) 0, 3, vlen);
      size += vlen;
      buffer.Context.EventDispatcher.EndElement("value_", -1);
    }

    buffer.Context.EventDispatcher.StartElement("pictogramCode", -1);
    // pictogramCode, version and owner have no null test in this method, unlike the JSON and PER
    // encoders.
    if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);
    vlen = pictogramCode.Encode(buffer, false);
    size += buffer.EncodeTagAndLength((short) 128, (short) 0, 2, vlen);
    size += vlen;
    buffer.Context.EventDispatcher.EndElement("pictogramCode", -1);

    buffer.Context.EventDispatcher.StartElement("version", -1);
    if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);
    vlen = version.Encode(buffer, false);
    size += buffer.EncodeTagAndLength((short) 128, (short) 0, 1, vlen);
    size += vlen;
    buffer.Context.EventDispatcher.EndElement("version", -1);

    buffer.Context.EventDispatcher.StartElement("owner", -1);
    vlen = owner.Encode(buffer, false);
    size += buffer.EncodeTagAndLength((short) 128, (short) 32, 0, vlen);
    size += vlen;
    buffer.Context.EventDispatcher.EndElement("owner", -1);

    // The sequence tag and length wrap all field bytes counted so far, and their own size is added
    // to the total.
    if (explicitTagging) size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);

    return size;
  }  // Encode

  /// <summary>
  /// Reads a JSON object whose keys may come in any order; each key may appear once, and unknown
  /// keys are rejected.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    Init();
    // One flag per field, indexed as in GetElementName, records which keys were already seen.
    bool[] _list = new bool[6];


    buffer.ReadCharacter('{');
    // An empty object "{}" skips the loop and then fails the owner check below.
    if (buffer.NextCharacterIsNot('}')) {
    for (;;) {
      String name = buffer.ReadString();
      buffer.ReadCharacter(':');
      switch (name) {
        case "owner" : {
          // A second "owner" key throws, instead of the later value silently replacing the first.
          if (_list[0]) throw new Asn1SetDuplicateException("owner");
          _list[0] = true;
          owner = new Provider();
          owner.Decode(buffer);
          break;
        }
        case "version" : {
          if (_list[1]) throw new Asn1SetDuplicateException("version");
          _list[1] = true;
          version = new Asn1Integer();
          version.Decode(buffer);
          // JSON numbers are range-checked after parsing, so "version":300 throws even though it
          // parses.
          if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);

          break;
        }
        case "pictogramCode" : {
          if (_list[2]) throw new Asn1SetDuplicateException("pictogramCode");
          _list[2] = true;
          pictogramCode = new Asn1Integer();
          pictogramCode.Decode(buffer);
          if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);

          break;
        }
        case "value" : {
          if (_list[3]) throw new Asn1SetDuplicateException("value");
          _list[3] = true;
          // A literal null for an optional key leaves the field null but still marks the key as
          // seen, so a later second "value" key throws as a duplicate.
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            value_ = new Asn1Integer();
            value_.Decode(buffer);
            if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);

          }
          break;
        }
        case "unit" : {
          if (_list[4]) throw new Asn1SetDuplicateException("unit");
          _list[4] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            unit = new RSCUnit();
            unit.Decode(buffer);
          }
          break;
        }
        case "attributes" : {
          if (_list[5]) throw new Asn1SetDuplicateException("attributes");
          _list[5] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            attributes = new ISO14823Attributes();
            attributes.Decode(buffer);
          }
          break;
        }
        // Any key other than the six names, including "value_", makes the whole decode fail.
        default: throw new Asn1Exception("unexpected elem: " + name);
      }
      // The loop ends at the first member not followed by a comma, and the closing brace is then
      // required.
      if (!buffer.NextCharacterIs(',')) break;
      buffer.ReadCharacter(',');
    } // for
    }// not empty
    buffer.ReadCharacter('}');

    // Mandatory fields are checked only after the whole object is read, since keys may come in any
    // order.
    if (owner == null) throw new Asn1MissingRequiredException("owner");
    if (version == null) throw new Asn1MissingRequiredException("version");
    if (pictogramCode == null) throw new Asn1MissingRequiredException("pictogramCode");
  } // Decode


  /// <summary>
  /// Writes the fields in fixed order, each on its own indented line, e.g.
  /// {"owner":…,"version":1,"pictogramCode":500}; a missing mandatory field throws part way
  /// through, after earlier fields were already written.
  /// </summary>
  public override void Encode(Asn1JsonOutputStream outstream) {
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    if (owner != null) {
      outstream.Write('"');
      outstream.Write("owner");
      outstream.Write("\":");
      owner.Encode(outstream);
    } else {
      throw new Asn1MissingRequiredException("owner");
    }

    if (version != null) {
      // Every field after owner is preceded by a comma, which is correct only because owner is
      // always written first or the method throws.
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("version");
      outstream.Write("\":");
      if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);
      version.Encode(outstream);
    } else {
      throw new Asn1MissingRequiredException("version");
    }

    if (pictogramCode != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("pictogramCode");
      outstream.Write("\":");
      if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);
      pictogramCode.Encode(outstream);
    } else {
      throw new Asn1MissingRequiredException("pictogramCode");
    }

    // Optional fields that are null are left out entirely, not written as JSON null.
    if (value_ != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("value");
      outstream.Write("\":");
      if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);
      value_.Encode(outstream);
    }

    if (unit != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("unit");
      outstream.Write("\":");
      unit.Encode(outstream);
    }

    if (attributes != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write("attributes");
      outstream.Write("\":");
      attributes.Encode(outstream);
    }
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  } // Encode

  /// <summary>
  /// Reads a PER encoding: three presence bits for the optional fields, then owner, version and
  /// pictogramCode, then only the optional fields whose bit was set.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    Init();
    // The bits are read in the order value_, unit, attributes, matching the order Encode writes
    // them; changing either side alone would misread every field after them.
    bool optionValue_Present = buffer.DecodeBit("value_Present");
    bool optionunitPresent = buffer.DecodeBit("unitPresent");
    bool optionattributesPresent = buffer.DecodeBit("attributesPresent");

    buffer.Context.EventDispatcher.StartElement("owner", -1);
    owner = new Provider();
    owner.Decode(buffer);
    buffer.Context.EventDispatcher.EndElement("owner", -1);

    buffer.Context.EventDispatcher.StartElement("version", -1);
    version = new Asn1Integer();
    // The bounds are passed to the integer decoder, which uses them to read the value; they must
    // match the bounds given on encode.
    version.Decode(buffer,(long)0L,(long)255L);
    buffer.Context.EventDispatcher.EndElement("version", -1);

    buffer.Context.EventDispatcher.StartElement("pictogramCode", -1);
    pictogramCode = new Asn1Integer();
    pictogramCode.Decode(buffer,(long)0L,(long)65535L);
    buffer.Context.EventDispatcher.EndElement("pictogramCode", -1);
    
    if (optionValue_Present) {
      buffer.Context.EventDispatcher.StartElement("value_", -1);
      value_ = new Asn1Integer();
      value_.Decode(buffer,(long)0L,(long)65535L);
      buffer.Context.EventDispatcher.EndElement("value_", -1);
    } else {
      // Redundant with Init but keeps each absent optional field explicitly null.
      value_ = null;
    }
    if (optionunitPresent) {
      buffer.Context.EventDispatcher.StartElement("unit", -1);
      unit = new RSCUnit();
      unit.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("unit", -1);
    } else {
      unit = null;
    }
    if (optionattributesPresent) {
      buffer.Context.EventDispatcher.StartElement("attributes", -1);
      attributes = new ISO14823Attributes();
      attributes.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("attributes", -1);
    } else {
      attributes = null;
    }
  } // Decode

  /// <summary>
  /// Writes the three presence bits before any field, so a decoder knows which optional fields
  /// follow.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    buffer.EncodeBit(value_ != null);
    buffer.EncodeBit(unit != null);
    buffer.EncodeBit(attributes != null);

    if (owner != null) {
      buffer.Context.EventDispatcher.StartElement("owner", -1);
      owner.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("owner", -1);
    } else {
      throw new Asn1MissingRequiredException("owner");
    }

    if (version != null) {
      buffer.Context.EventDispatcher.StartElement("version", -1);
      // The bounds 0..255 and 0..65535 here must equal those used by Decode, or the bits would be
      // read with a different layout.
      version.Encode(buffer,(long)0L,(long)255L);
      buffer.Context.EventDispatcher.EndElement("version", -1);
    } else {
      throw new Asn1MissingRequiredException("version");
    }

    if (pictogramCode != null) {
      buffer.Context.EventDispatcher.StartElement("pictogramCode", -1);
      pictogramCode.Encode(buffer,(long)0L,(long)65535L);
      buffer.Context.EventDispatcher.EndElement("pictogramCode", -1);
    } else {
      throw new Asn1MissingRequiredException("pictogramCode");
    }
    if (value_ != null) {
      buffer.Context.EventDispatcher.StartElement("value_", -1);
      value_.Encode(buffer,(long)0L,(long)65535L);
      buffer.Context.EventDispatcher.EndElement("value_", -1);
    }
    if (unit != null) {
      buffer.Context.EventDispatcher.StartElement("unit", -1);
      unit.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("unit", -1);
    }
    if (attributes != null) {
      buffer.Context.EventDispatcher.StartElement("attributes", -1);
      attributes.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("attributes", -1);
    }
  } // Encode


  /// <summary>
  /// Reads one XML document; IsStartElement first skips non-content nodes such as the declaration,
  /// and the root must be an element.
  /// </summary>
  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
    Decode(reader, false);
  } // DecodeDocument


  /// <summary>
  /// Reads child elements in fixed order: owner, version and pictogramCode are required, then
  /// value, unit and attributes are optional but must keep this order. With asGroup the reader
  /// already sits on the first child, and the enclosing element is neither checked for emptiness
  /// nor consumed.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    Init();

    // An empty element such as <AnyCatalogue/> has no children, so the first required field,
    // owner, is reported missing.
    if (!asGroup && reader.IsEmptyElement) throw new Asn1MissingRequiredException("owner");
    String _curr = null;

    if (!asGroup) {
      reader.Read();
      reader.MoveToContent();
      // After each step the reader must sit on a start tag of the next child or the end tag of the
      // parent; text between children is rejected.
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
    }
    if (reader.NodeType == XmlNodeType.Element) {
      _curr = reader.LocalName;
      // A child other than the expected one throws at once, so <version> before <owner> fails even
      // though both are present.
      if (!(_curr.Equals("owner"))) throw new Asn1XmlUnexpElemExc(_curr);
      owner = new Provider();
      owner.Decode(reader, false);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
    } else throw new Asn1MissingRequiredException("owner");
    if (reader.NodeType == XmlNodeType.Element) {
      _curr = reader.LocalName;
      if (!(_curr.Equals("version"))) throw new Asn1XmlUnexpElemExc(_curr);
      version = new Asn1Integer();
      // Reads the element's text and moves past its end tag, leaving the reader on the next node.
      String _value_0 = reader.ReadElementContentAsString();
      version.DecodeXER(_value_0);
      if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
    } else throw new Asn1MissingRequiredException("version");
    if (reader.NodeType == XmlNodeType.Element) {
      _curr = reader.LocalName;
      if (!(_curr.Equals("pictogramCode"))) throw new Asn1XmlUnexpElemExc(_curr);
      pictogramCode = new Asn1Integer();
      String _value_1 = reader.ReadElementContentAsString();
      pictogramCode.DecodeXER(_value_1);
      if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
    } else throw new Asn1MissingRequiredException("pictogramCode");
    if (reader.NodeType == XmlNodeType.Element) {
      _curr = reader.LocalName;
      // Tracks whether another child element follows, so each optional check only looks at a real
      // element name.
      bool _more = true;
      if (_curr.Equals("value")) {
      value_ = new Asn1Integer();
      String _value_2 = reader.ReadElementContentAsString();
      value_.DecodeXER(_value_2);
      if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
      // An end tag here means no more children, which stops the unit and attributes checks.
      _more = reader.NodeType == XmlNodeType.Element;
      if (_more) _curr = reader.LocalName; } // if-optional YES
    // If value was absent, _curr still holds the name read before it, so this test looks at that
    // same element.
    if (_more && _curr.Equals("unit")) {
      unit = new RSCUnit();
      unit.Decode(reader, false);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
      _more = reader.NodeType == XmlNodeType.Element;
      if (_more) _curr = reader.LocalName; } // if-optional YES
    if (_more && _curr.Equals("attributes")) {
      attributes = new ISO14823Attributes();
      attributes.Decode(reader, false);
      reader.MoveToContent();
      if (!(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)) throw new XmlException("tag expected");
      if (reader.NodeType == XmlNodeType.Element) {
      _curr = reader.LocalName; } // if-optional YES
    }
    } // items

    if (!asGroup) {
      // An element left over here is an unknown or out-of-order child, e.g. <unit> after
      // <attributes>, since each optional test looks only once.
      if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
      // Consumes the parent's end tag so the caller's reader is positioned after this element.
      reader.Read();
    }
  } // Decode

  /// <summary>
  /// Writes the fields as child elements in the order the XML decoder requires, wrapped in
  /// elemName.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
  if (elemName == null) elemName = AsnTypeName;
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();


    buffer.Context.EventDispatcher.StartElement("owner", -1);
    owner.Encode(buffer, "owner");
    buffer.Context.EventDispatcher.EndElement("owner", -1);

    buffer.Context.EventDispatcher.StartElement("version", -1);
    if (version.mValue < (long)0L || version.mValue > (long)255L) throw new Asn1ConsVioException("version.mValue", version.mValue);
    version.Encode(buffer, "version");
    buffer.Context.EventDispatcher.EndElement("version", -1);

    buffer.Context.EventDispatcher.StartElement("pictogramCode", -1);
    if (pictogramCode.mValue < (long)0L || pictogramCode.mValue > (long)65535L) throw new Asn1ConsVioException("pictogramCode.mValue", pictogramCode.mValue);
    pictogramCode.Encode(buffer, "pictogramCode");
    buffer.Context.EventDispatcher.EndElement("pictogramCode", -1);

    if (value_ != null) {
      buffer.Context.EventDispatcher.StartElement("value_", -1);
      if (value_.mValue < (long)0L || value_.mValue > (long)65535L) throw new Asn1ConsVioException("value_.mValue", value_.mValue);
      // The element is named "value" to match the decoder, while the event name is "value_".
      value_.Encode(buffer, "value");
      buffer.Context.EventDispatcher.EndElement("value_", -1);
    }
    if (unit != null) {
      buffer.Context.EventDispatcher.StartElement("unit", -1);
      unit.Encode(buffer, "unit");
      buffer.Context.EventDispatcher.EndElement("unit", -1);
    }
    if (attributes != null) {
      buffer.Context.EventDispatcher.StartElement("attributes", -1);
      attributes.Encode(buffer, "attributes");
      buffer.Context.EventDispatcher.EndElement("attributes", -1);
    }


    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  } // Encode

  /// <summary>
  /// Writes a readable tree: the name and an opening brace, each non-null field one level deeper,
  /// then a closing brace at the starting level.
  /// </summary>
  public override void Print(TextWriter _out, String _varName, int _level) {
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");

    if (owner != null) {
      owner.Print(_out, "owner", _level + 1);
    }

    if (version != null) {
      version.Print(_out, "version", _level + 1);
    }

    if (pictogramCode != null) {
      pictogramCode.Print(_out, "pictogramCode", _level + 1);
    }

    if (value_ != null) {
      value_.Print(_out, "value_", _level + 1);
    }

    if (unit != null) {
      unit.Print(_out, "unit", _level + 1);
    }

    if (attributes != null) {
      attributes.Print(_out, "attributes", _level + 1);
    }
    Indent(_out, _level);
    _out.WriteLine("}");
  }

  /// <summary>
  /// Mandatory; a decoded record always has it, and the JSON and PER encoders throw if it is null.
  /// </summary>
  public Provider owner;
  /// <summary>
  /// Mandatory; every codec keeps it within 0..255.
  /// </summary>
  public Asn1Integer version;
  /// <summary>
  /// Mandatory; every codec keeps it within 0..65535.
  /// </summary>
  public Asn1Integer pictogramCode;
  /// <summary>
  /// Optional; null means absent. When set it is kept within 0..65535.
  /// </summary>
  public Asn1Integer value_;
  /// <summary>
  /// Optional; null means absent.
  /// </summary>
  public RSCUnit unit;
  /// <summary>
  /// Optional; null means absent.
  /// </summary>
  public ISO14823Attributes attributes;

} // AnyCatalogue

} // braroro.elvovia.its.etsi.ts
