/*
 * Holds one ASN.1 SEQUENCE value with two optional integers, spm and mns, each limited to 0..250,
 * and a required unit limited to 0 or 1. It converts that value to and from BER, JSON, PER and
 * XML, and also provides equality, hashing, indexed element access and an indented text dump.
 * Every decoder starts by calling Init, so any element missing from the input stays null. The BER,
 * JSON and XML paths check the ranges on both read and write. PER relies on the bounds it passes
 * to the integer codecs. Every encoder needs unit set, while spm and mns are written only when
 * non-null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// The element accessors below and the codec overrides plug this sequence into the runtime's
/// generic machinery.
/// </summary>
public class SPE : Asn1Seq, Asn1XerDecodeMethod {

	/// <summary>
	/// Optional: null means absent. Accepted values run from 0 to 250.
	/// </summary>
	public Asn1Integer spm;
	public Asn1Integer mns;
	/// <summary>
	/// Required by every codec. Only 0 and 1 are accepted.
	/// </summary>
	public RSCUnit unit;

	public string AsnTypeName {
		// This is the same name that Encode(Asn1XerEncoder) uses for the outer element when the
		// caller passes no name.
		get { return "SPE"; }
	}

	/// <summary>
	/// Runs once, before the first use of SPE, and hands the two _IVIValues settings to Asn1Type.
	/// </summary>
	static SPE() {
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

    /// <summary>Default constructor</summary>
	public SPE() {
		// Init nulls all three fields, so a default-built SPE has no unit and cannot be encoded
		// until unit is assigned.
		Init();
	}

	/// <summary>Constructor with parameters</summary>
    public SPE(Asn1Integer spm_,Asn1Integer mns_,RSCUnit unit_) {
		// Nothing is range-checked here. For example, spm 300 is stored without complaint, and the
		// BER, JSON or XML encoder then throws Asn1ConsVioException.
		spm = spm_;
		mns = mns_;
		unit = unit_;
	}

	/// <summary> Constructor with optional parameters </summary>
	public SPE(RSCUnit unit_) {
		// spm and mns keep their default null, so both encode as absent.
		unit = unit_;
	}

	/// <summary>Constructor converting primitive types to ASN.1 wrapper types</summary>
    public SPE(long spm_,long mns_,long unit_) {
        // Each long is wrapped in a new object, with no range checks, just like the wrapper-typed
        // constructor.
        spm = new Asn1Integer(spm_);
        mns = new Asn1Integer(mns_);
        unit = new RSCUnit(unit_);
	}

	/// <summary> Constructor with optional parameters </summary>
    public SPE(long unit_) {
        unit = new RSCUnit(unit_);
	}

	/// <summary>  Initialize an ASN.1 data element</summary>
	public void  Init() {
		spm = null;
		mns = null;
		unit = null;
	}


	public override bool Equals(System.Object obj) {
		// A reference match short-circuits. Otherwise the fields are compared one by one, and a
		// null field equals only another null field, so SPE(unit 1) differs from SPE(spm 5, mns
		// null, unit 1).
		if (this == obj) return true;
		if (!(obj is SPE)) return false;
		SPE other = (SPE) obj;
		if (spm == null) {if (other.spm != null) return false;}
		else if (!spm.Equals(other.spm)) return false;
		if (mns == null) {if (other.mns != null) return false;}
		else if (!mns.Equals(other.mns)) return false;
		if (unit == null) {if (other.unit != null) return false;}
		else if (!unit.Equals(other.unit)) return false;

		return true;
	}

	public override int GetHashCode() {
		// Each non-null field is folded in as 31 * result + hash, and null fields are skipped.
		// With only unit set the result is 31 + unit's hash. Objects that are equal have the same
		// null pattern and so the same hash.
		int result = 1;

		if (spm != null) result = 31 * result + spm.GetHashCode();
		if (mns != null) result = 31 * result + mns.GetHashCode();
		if (unit != null) result = 31 * result + unit.GetHashCode();
		return result;
	}


	public override int GetElementCount() {
		// The three entries are spm, mns and unit, and the indices 0..2 match both the order below
		// and the BER context tags [0], [1], [2].
		return 3;
	}

	public override System.Object GetElementValue(int index) {
		switch (index) {
		case 0:	return spm;
		case 1:	return mns;
		case 2:	return unit;
		// Any index outside 0..2 yields null rather than throwing.
		default: return null;
		} //endswitch
	}

	public override string GetElementName(int index) {
		switch (index) {
		case 0: return "spm";
		case 1: return "mns";
		case 2: return "unit";
		default: return null;
		} //endswitch
	}

/// <summary>  Decode this element's children from a BER message buffer.</summary>
/// <param name="buffer">decode buffer containing an encoded message.
/// </param>
/// <param name="explicitTagging">true if tagging is explicit.
/// </param>
/// <param name="implicitLength">the length of this element if implicit tagging is in
/// effect, otherwise Asn1BerDecodeBuffer.IndefiniteLength.
/// </param>
/// <seealso cref="Asn1BerDecodeBuffer.IndefiniteLength">
/// </seealso>
public override void Decode(
    Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength)
{
    // With explicit tagging, the SEQUENCE tag is read here and its length is used. Otherwise the
    // caller supplies the length, which may be IndefiniteLength.
    int len = explicitTagging ?
        MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

    // Clears values left over from an earlier decode into this same object, so an element absent
    // from this message reads as null.
    Init();

    // The context limits element matching to the len bytes of this sequence.
    Asn1BerDecodeContext context =
        new Asn1BerDecodeContext(buffer, len);
    // elemLen receives the length of each matched element and is reused for all three. Tags are
    // tried in the order [0] spm, [1] mns, [2] unit, so the elements must arrive in that order,
    // and an unmatched optional tag just leaves its field null.
    IntHolder elemLen = new IntHolder();

    /* Decode element: spm */
    if (context.MatchElemTag(
        Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0, elemLen, true))
    {
        // The byte count is recorded so the check below can confirm that the decode consumed
        // exactly the length the tag declared.
        int elemBytes = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement("spm", -1);
        spm = new Asn1Integer();
        spm.Decode(buffer, false, elemLen.mValue);
        // A decoded value of 251 or -1 is rejected here, after decoding but before the element is
        // reported as finished.
        if (spm.mValue < 0 || spm.mValue > 250) {
            throw new Asn1ConsVioException(
                "spm.mValue", spm.mValue);
        }
        buffer.Context.EventDispatcher.EndElement("spm", -1);

        // If the tag declared 2 bytes but the integer decode read only 1, this throws. The check
        // is skipped for indefinite lengths, which carry no byte count.
        if ((buffer.ByteCount - elemBytes) !=
             elemLen.mValue && elemLen.mValue != Asn1BerDecodeBuffer.IndefiniteLength)
            throw new Asn1InvalidLengthException();
    }

    /* Decode element: mns */
    if (context.MatchElemTag(
        Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1, elemLen, true))
    {
        int elemBytes = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement("mns", -1);
        mns = new Asn1Integer();
        mns.Decode(buffer, false, elemLen.mValue);
        if (mns.mValue < 0 || mns.mValue > 250) {
            throw new Asn1ConsVioException(
                "mns.mValue", mns.mValue);
        }
        buffer.Context.EventDispatcher.EndElement("mns", -1);

        if ((buffer.ByteCount - elemBytes) !=
             elemLen.mValue && elemLen.mValue != Asn1BerDecodeBuffer.IndefiniteLength)
            throw new Asn1InvalidLengthException();
    }

    /* Decode element: unit */
    if (context.MatchElemTag(
        Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2, elemLen, true))
    {
        // Unlike spm and mns, failing to match tag [2] is fatal: the else branch throws
        // Asn1MissingRequiredException.
        int elemBytes = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement("unit", -1);
        unit = new RSCUnit();
        unit.Decode(buffer, false, elemLen.mValue);
        if (unit.mValue < 0 || unit.mValue > 1) {
            throw new Asn1ConsVioException(
                "unit.mValue", unit.mValue);
        }
        buffer.Context.EventDispatcher.EndElement("unit", -1);

        if ((buffer.ByteCount - elemBytes) !=
             elemLen.mValue && elemLen.mValue != Asn1BerDecodeBuffer.IndefiniteLength)
            throw new Asn1InvalidLengthException();
    } else
        throw new Asn1MissingRequiredException(buffer);

    // The explicit indefinite-length form ends with an end-of-contents marker. Consuming it leaves
    // the buffer positioned after this sequence.
    if (explicitTagging && len == Asn1BerDecodeBuffer.IndefiniteLength) {
	Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }
}

public override int Encode(
    Asn1BerEncodeBuffer buffer, bool explicitTagging)
{
    // Each element's content is written before its tag and length, and the SEQUENCE header is
    // written last, so the buffer grows from the end backward. That is why the elements go in
    // reverse, unit first, so they come out as spm, mns, unit.
    int encodedLength = 0;

    /* Encode element: unit - using primitive encoding */
    buffer.Context.EventDispatcher.StartElement("unit", -1);
    if (unit.mValue < 0 || unit.mValue > 1) {
        throw new Asn1ConsVioException(
            "unit.mValue", unit.mValue);
    }
    int elemLen = unit.Encode(buffer, false);
    // The content length returned just above is needed to write this length field. If unit's
    // content is 1 byte, tag [2] plus a short-form length adds 2, giving 3.
    encodedLength += buffer.EncodeTagAndLength(
            Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2, elemLen);

    encodedLength += elemLen;
    buffer.Context.EventDispatcher.EndElement("unit", -1);

    /* Encode element: mns - using primitive encoding */
    if (mns != null) {
        buffer.Context.EventDispatcher.StartElement("mns", -1);
        if (mns.mValue < 0 || mns.mValue > 250) {
            throw new Asn1ConsVioException(
                "mns.mValue", mns.mValue);
        }
        elemLen = mns.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength(
            Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1, elemLen);

        encodedLength += elemLen;
        buffer.Context.EventDispatcher.EndElement("mns", -1);
    }

    /* Encode element: spm - using primitive encoding */
    if (spm != null) {
        buffer.Context.EventDispatcher.StartElement("spm", -1);
        if (spm.mValue < 0 || spm.mValue > 250) {
            throw new Asn1ConsVioException(
                "spm.mValue", spm.mValue);
        }
        elemLen = spm.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength(
            Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0, elemLen);

        encodedLength += elemLen;
        buffer.Context.EventDispatcher.EndElement("spm", -1);
    }

    // Only with explicit tagging is the SEQUENCE tag plus the total length put in front. An
    // implicitly tagged caller writes its own tag.
    if (explicitTagging) {
       encodedLength += buffer.EncodeTagAndLength(
           Asn1Tag.SEQUENCE, encodedLength);
     }
     return encodedLength;
}
/// <summary>      Decodes a JSON message from the specified
///                Asn1JsonDecodeBuffer buffer</summary>.
/// <param name="buffer">the buffer that contains the JSON encoded message.</param>
public override void  Decode(Asn1JsonDecodeBuffer buffer) {
	Init();

	// Index 0 tracks spm, 1 tracks mns and 2 tracks unit. Keys may come in any order, but a
	// repeated key throws Asn1SetDuplicateException.
	bool[] seen = new bool[3];

	buffer.ReadCharacter('{');
	// An empty object {} skips the loop entirely and then fails on the unit check at the end.
	if (buffer.NextCharacterIsNot('}')) {
        while (true) {
            String name = buffer.ReadString();
            buffer.ReadCharacter(':');

            // Any key other than these three throws Asn1Exception naming that key.
            if (name.Equals("spm")) {
                if (seen[0])
                    throw new Asn1SetDuplicateException("spm");
                seen[0] = true;
                // A JSON null for spm or mns is consumed and leaves the field null, as if absent.
                // unit has no such branch.
                if (buffer.NextCharacterIs('n')) {
	            buffer.ReadNull();
	        } else {
                    spm = new Asn1Integer();
                    spm.Decode(buffer);
                    if (spm.mValue < 0 || spm.mValue > 250) {
                        throw new Asn1ConsVioException(
                            "spm.mValue", spm.mValue);
                    }
                } 
	    } else if (name.Equals("mns")) {
                if (seen[1])
                    throw new Asn1SetDuplicateException("mns");
                seen[1] = true;
                if (buffer.NextCharacterIs('n')) {
	            buffer.ReadNull();
	        } else {
                    mns = new Asn1Integer();
                    mns.Decode(buffer);
                    if (mns.mValue < 0 || mns.mValue > 250) {
                        throw new Asn1ConsVioException(
                            "mns.mValue", mns.mValue);
                    }
                } 
	    } else if (name.Equals("unit")) {
                if (seen[2])
                    throw new Asn1SetDuplicateException("unit");
                seen[2] = true;
                unit = new RSCUnit();
                unit.Decode(buffer);
                if (unit.mValue < 0 || unit.mValue > 1) {
                    throw new Asn1ConsVioException(
                        "unit.mValue", unit.mValue);
                }
	    } else
                throw new Asn1Exception("unexpected elem: " + name);

            /* Exit if we don't see a comma (signifying an expected element) */
            if (!buffer.NextCharacterIs(',')) break;
            // The comma is consumed and the loop reads the next key. Without a comma the object
            // must close next.
            buffer.ReadCharacter(',');
	}
  }
  buffer.ReadCharacter('}');

  // unit may appear anywhere in the object, so its presence can only be checked once the closing
  // brace is read.
  if (unit == null)
      throw new Asn1MissingRequiredException("unit");
}

/// <summary>      Encodes a JSON message into the specified Asn1JsonOutputStream.</summary>
public override void  Encode(Asn1JsonOutputStream outstream) {
	// Set once a member is written, so a comma precedes each later member. With only unit set, the
	// output holds a single "unit" member and no comma.
	bool trailingComma = false;

    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    if (spm != null) {
	outstream.Write('\"');
        outstream.Write("spm");
	outstream.Write("\":");
        if (spm.mValue < 0 || spm.mValue > 250) {
            throw new Asn1ConsVioException(
                "spm.mValue", spm.mValue);
        }
        spm.Encode(outstream);
	trailingComma = true;
    }

    if (mns != null) {
  if (trailingComma) {outstream.Write(',');outstream.Indent();}
	outstream.Write('\"');
        outstream.Write("mns");
	outstream.Write("\":");
        if (mns.mValue < 0 || mns.mValue > 250) {
            throw new Asn1ConsVioException(
                "mns.mValue", mns.mValue);
        }
        mns.Encode(outstream);
	trailingComma = true;
    }

    if (unit == null)
        throw new Asn1MissingRequiredException(
            "unit");
  if (trailingComma) {outstream.Write(',');outstream.Indent();}
    outstream.Write('\"');
    outstream.Write("unit");
    outstream.Write("\":");
    if (unit.mValue < 0 || unit.mValue > 1) {
        throw new Asn1ConsVioException(
            "unit.mValue", unit.mValue);
    }
    unit.Encode(outstream);
    trailingComma = true;

    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
}

public override void Decode(
    Asn1PerDecodeBuffer buffer)
{
    Init();

  // The PER preamble has one presence bit for spm and then one for mns, read before any value.
  // unit has no bit because it is always present. Encode must write the bits in this same order.
  bool spmPresent = buffer.DecodeBit("spmPresent");
  bool mnsPresent = buffer.DecodeBit("mnsPresent");

  if (spmPresent)
  {
      buffer.Context.EventDispatcher.StartElement("spm", -1);
      spm = new Asn1Integer();
      // The 0..250 bounds passed here must match those the encoder uses, because in PER the range
      // sets the bit width. 251 possible values take 8 bits, and unit's 0..1 takes 1 bit.
      spm.Decode(buffer, 0, 250);
      buffer.Context.EventDispatcher.EndElement("spm", -1);
  } else
      spm = null;

  if (mnsPresent)
  {
      buffer.Context.EventDispatcher.StartElement("mns", -1);
      mns = new Asn1Integer();
      mns.Decode(buffer, 0, 250);
      buffer.Context.EventDispatcher.EndElement("mns", -1);
  } else
      mns = null;

    buffer.Context.EventDispatcher.StartElement("unit", -1);
    unit = new RSCUnit();
    unit.Decode(buffer,0, 1);
    buffer.Context.EventDispatcher.EndElement("unit", -1);
}

public override void Encode(
    Asn1PerEncodeBuffer buffer)
{
    // These presence bits mirror the decoder's order: a null field writes false and its value is
    // then skipped.
    buffer.EncodeBit(spm != null, null);
    buffer.EncodeBit(mns != null, null);

  if (spm != null)
  {
      buffer.Context.EventDispatcher.StartElement("spm", -1);
      spm.Encode(buffer, 0, 250);
      buffer.Context.EventDispatcher.EndElement("spm", -1);
  }

  if (mns != null)
  {
      buffer.Context.EventDispatcher.StartElement("mns", -1);
      mns.Encode(buffer, 0, 250);
      buffer.Context.EventDispatcher.EndElement("mns", -1);
  }

    // unit is checked only after the optional values have gone into the buffer.
    if (unit == null)
        throw new Asn1MissingRequiredException("unit");
    buffer.Context.EventDispatcher.StartElement("unit", -1);
    unit.Encode(buffer,0, 1);
    buffer.Context.EventDispatcher.EndElement("unit", -1);
}

/// <summary>
/// Reads the first node, which must be a start tag. Decode with asGroup false then treats that tag
/// as the SPE wrapper element.
/// </summary>
public void DecodeDocument(XmlReader reader) {
    /* Read first tag */
    reader.Read();

    /* Exit if not a valid tag */
    if (!reader.IsStartElement()) {
	throw new Asn1Exception("start tag expected");
    }

    /* Decode XML buffer */
    Decode(reader, false);
}

/// <summary>
/// When asGroup is false, the reader sits on the SPE start tag, and this method steps inside, reads
/// the children and consumes the closing tag. When it is true, the reader is already at the first
/// child and the enclosing tag is left to the caller.
/// </summary>
public void Decode(XmlReader reader, bool asGroup) {
    string name = null;

    Init();

    // An empty SPE element cannot contain unit, so it goes straight to the missing-required branch
    // at the end.
    if (!(!asGroup && reader.IsEmptyElement)) {
	if (asGroup == false) {
	    /* Read start element tag for setseqof/choice */
	    reader.Read();
	    reader.MoveToContent();
	    if ((reader.NodeType != XmlNodeType.Element) &&
	    	(reader.NodeType != XmlNodeType.EndElement))
	    	    throw new XmlException("tag expected");
	}

	// The children are read in the fixed order spm, mns, unit. name holds the local name of the
	// current element and is refreshed after each optional child, so the next test sees the
	// following sibling.
	if (reader.NodeType == XmlNodeType.Element) {
    	    name = reader.LocalName;
	    if (name.Equals("spm")) {
                spm = new Asn1Integer();
	        // This reads the child's whole text and moves past its end tag. MoveToContent then
	        // skips whitespace to the next tag.
	        string str1 = reader.ReadElementContentAsString();
                spm.DecodeXER(str1,null);
                if (spm.mValue < 0 || spm.mValue > 250) {
                    throw new Asn1ConsVioException(
                        "spm.mValue", spm.mValue);
                }
	        reader.MoveToContent();
	        if ((reader.NodeType != XmlNodeType.Element) &&
		        (reader.NodeType != XmlNodeType.EndElement))
		        throw new XmlException("tag expected");
	        if (reader.NodeType == XmlNodeType.Element) {
    	            name = reader.LocalName;
	        }
	    }
	}
	// When spm was absent, name still holds the first child's name from above, so mns can be the
	// first child.
	if (reader.NodeType == XmlNodeType.Element) {
	    if (name.Equals("mns")) {
                mns = new Asn1Integer();
	        string str1 = reader.ReadElementContentAsString();
                mns.DecodeXER(str1,null);
                if (mns.mValue < 0 || mns.mValue > 250) {
                    throw new Asn1ConsVioException(
                        "mns.mValue", mns.mValue);
                }
	        reader.MoveToContent();
	        if ((reader.NodeType != XmlNodeType.Element) &&
		        (reader.NodeType != XmlNodeType.EndElement))
		        throw new XmlException("tag expected");
	        if (reader.NodeType == XmlNodeType.Element) {
    	            name = reader.LocalName;
	        }
	    }
	}

	if (reader.NodeType == XmlNodeType.Element) {
	    // Any other element at this point is rejected. For example, spm appearing after mns
	    // reaches here with name "spm" and throws Asn1XmlUnexpElemExc.
	    if (name.Equals("unit")) {
                unit = new RSCUnit();
                unit.Decode(reader, false);
                if (unit.mValue < 0 || unit.mValue > 1) {
                    throw new Asn1ConsVioException(
                        "unit.mValue", unit.mValue);
                }
	        reader.MoveToContent();
	        if ((reader.NodeType != XmlNodeType.Element) &&
		        (reader.NodeType != XmlNodeType.EndElement))
		        throw new XmlException("tag expected");
	    } else
		throw new Asn1XmlUnexpElemExc(name);
	} else
	    throw new Asn1MissingRequiredException("unit");

	if (asGroup == false) {
	    // After unit, another child element is unexpected. Otherwise the reader sits on the SPE
	    // end tag, which the next Read consumes.
	    if (reader.NodeType == XmlNodeType.Element) {
		throw new Asn1XmlUnexpElemExc(reader.LocalName);
	    }
	    /* Read closing tag of sequence */
	    reader.Read();
	}
    } else
	throw new Asn1MissingRequiredException("unit");
}

public override void Encode(Asn1XerEncoder buffer, System.String elemName)
{
    /* Encode XML start element tag */
    if (elemName == null)
	elemName = "SPE";
    // IncrLevel and DecrLevel bracket the children so they nest one level under this element. The
    // optional children are omitted when null, and unit is always written.
    buffer.EncodeStartElement(elemName);

    /* Encode XML element: spm */
    buffer.IncrLevel();
    if (spm != null) {
      buffer.Context.EventDispatcher.StartElement("spm", -1);
        if (spm.mValue < 0 || spm.mValue > 250) {
          throw new Asn1ConsVioException(
            "spm.mValue", spm.mValue);
        }
      spm.Encode(buffer, "spm");
      buffer.Context.EventDispatcher.EndElement("spm", -1);
    }

    /* Encode XML element: mns */
    if (mns != null) {
      buffer.Context.EventDispatcher.StartElement("mns", -1);
        if (mns.mValue < 0 || mns.mValue > 250) {
          throw new Asn1ConsVioException(
            "mns.mValue", mns.mValue);
        }
      mns.Encode(buffer, "mns");
      buffer.Context.EventDispatcher.EndElement("mns", -1);
    }

    /* Encode XML element: unit */
    buffer.Context.EventDispatcher.StartElement("unit", -1);
    if (unit.mValue < 0 || unit.mValue > 1) {
        throw new Asn1ConsVioException(
            "unit.mValue", unit.mValue);
    }
    unit.Encode(buffer, "unit");
    buffer.Context.EventDispatcher.EndElement("unit", -1);
    buffer.DecrLevel();

    /* Encode XML end element tag */
    buffer.EncodeEndElement(elemName);
}

public override void  Print(System.IO.TextWriter _out, System.String _varName, int _level) {
		// This is a plain text dump. Unlike the encoders, a null unit is simply left out, and each
		// child is printed one level deeper than the opening line.
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		if (spm != null) {
    		spm.Print(_out, "spm", _level + 1);
                }

		if (mns != null) {
    		mns.Print(_out, "mns", _level + 1);
                }

		if (unit != null) {
    		unit.Print(_out, "unit", _level + 1);
                }

		Indent(_out, _level);
		_out.WriteLine("}");
	}
}
}
