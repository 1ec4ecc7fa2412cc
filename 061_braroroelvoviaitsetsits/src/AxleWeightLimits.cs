/*
 * Holds five required integer values, one for each of axles 1 to 5, and converts them to and from
 * BER, JSON, PER and XML through the Garlabex ASN.1 runtime. Every decoder first calls Init to
 * null all five fields. It then fills them from the input and throws if any field is absent. The
 * BER, PER and XML readers expect the fields in order 1 to 5, while JSON accepts them in any
 * order. Each encoder walks the same five fields and hands each one to its Int2 to write. The
 * element accessors, Equals, GetHashCode and Print give the runtime and callers a uniform view of
 * the five fields.
 */
namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Extends the runtime's sequence base and implements its XER decode interface, so the generic
/// runtime can reach these fields through the overrides below as well as through the typed fields.
/// </summary>
public class AxleWeightLimits : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
    /*
     * Field declarations
     */
    public Int2 maxLadenweightOnAxle1;
    /// <summary>
    /// This field, the one above it and the three below it are all reference-typed Int2 values.
    /// Each is null until a constructor, decoder or caller sets it, and every encoder needs all
    /// five to be non-null.
    /// </summary>
    public Int2 maxLadenweightOnAxle2;
    public Int2 maxLadenweightOnAxle3;
    public Int2 maxLadenweightOnAxle4;
    public Int2 maxLadenweightOnAxle5;

    /*
     * Type metadata accessors
     */
    public string AsnTypeName {
        get {
            // Returns the same text that the XER encoder uses as its element name when none is
            // given.
            return "AxleWeightLimits";
        }
    }

    /*
     * Constructors and initialization methods
     */
    static AxleWeightLimits () 
    {
        // Runs once before the first use of the type and copies two static values from
        // _EfcDsrcApplicationValues into the runtime's shared Asn1Type state. Every generated type
        // that makes the same calls writes to that same shared state.
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2 (_EfcDsrcApplicationValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation
        (_EfcDsrcApplicationValues._licLocation);
    }

    /// <summary>
    /// Leaves every field null, so the object must be filled by a decoder or by the caller before
    /// any encoder will accept it.
    /// </summary>
    public AxleWeightLimits() {
        Init();
    }

    public AxleWeightLimits(
        Int2 maxLadenweightOnAxle1_,
        Int2 maxLadenweightOnAxle2_,
        Int2 maxLadenweightOnAxle3_,
        Int2 maxLadenweightOnAxle4_,
        Int2 maxLadenweightOnAxle5_) {
        // Stores the given Int2 references as they are, so later changes to those objects show up
        // here. A null argument leaves its field null.
        maxLadenweightOnAxle1 = maxLadenweightOnAxle1_;
        maxLadenweightOnAxle2 = maxLadenweightOnAxle2_;
        maxLadenweightOnAxle3 = maxLadenweightOnAxle3_;
        maxLadenweightOnAxle4 = maxLadenweightOnAxle4_;
        maxLadenweightOnAxle5 = maxLadenweightOnAxle5_;
    }

    public AxleWeightLimits(
        long maxLadenweightOnAxle1_,
        long maxLadenweightOnAxle2_,
        long maxLadenweightOnAxle3_,
        long maxLadenweightOnAxle4_,
        long maxLadenweightOnAxle5_) {
        // Wraps each long in a new Int2, so a caller can build the object from plain numbers, for
        // example new AxleWeightLimits(1, 2, 3, 4, 5).
        maxLadenweightOnAxle1 = new Int2(maxLadenweightOnAxle1_);
        maxLadenweightOnAxle2 = new Int2(maxLadenweightOnAxle2_);
        maxLadenweightOnAxle3 = new Int2(maxLadenweightOnAxle3_);
        maxLadenweightOnAxle4 = new Int2(maxLadenweightOnAxle4_);
        maxLadenweightOnAxle5 = new Int2(maxLadenweightOnAxle5_);
    }

    /// <summary>
    /// Clears all five fields. Every Decode overload calls this first, so no value from an earlier
    /// decode survives a failed or partial one.
    /// </summary>
    public void Init() {
        maxLadenweightOnAxle1 = null;
        maxLadenweightOnAxle2 = null;
        maxLadenweightOnAxle3 = null;
        maxLadenweightOnAxle4 = null;
        maxLadenweightOnAxle5 = null;
    }

    /*
     * Instance value comparison methods
     */
    public override bool Equals(object obj) {
        // A reference to the same object is equal to itself without comparing any fields.
        if (this == obj) {
            return true;
        }

        // Also rejects null, because the is-test is false for a null obj.
        if (!(obj is AxleWeightLimits)) {
            return false;
        }

        AxleWeightLimits other = (AxleWeightLimits)obj;

        // Each field is compared in turn: two nulls match, null against a value does not, and
        // otherwise the Int2's own Equals decides. The first mismatch returns false.
        if (maxLadenweightOnAxle1 == null) {
            if (other.maxLadenweightOnAxle1 != null) {
                return false;
            }
        }
        else if (!maxLadenweightOnAxle1.Equals(other.maxLadenweightOnAxle1)) {
            return false;
        }

        if (maxLadenweightOnAxle2 == null) {
            if (other.maxLadenweightOnAxle2 != null) {
                return false;
            }
        }
        else if (!maxLadenweightOnAxle2.Equals(other.maxLadenweightOnAxle2)) {
            return false;
        }

        if (maxLadenweightOnAxle3 == null) {
            if (other.maxLadenweightOnAxle3 != null) {
                return false;
            }
        }
        else if (!maxLadenweightOnAxle3.Equals(other.maxLadenweightOnAxle3)) {
            return false;
        }

        if (maxLadenweightOnAxle4 == null) {
            if (other.maxLadenweightOnAxle4 != null) {
                return false;
            }
        }
        else if (!maxLadenweightOnAxle4.Equals(other.maxLadenweightOnAxle4)) {
            return false;
        }

        if (maxLadenweightOnAxle5 == null) {
            if (other.maxLadenweightOnAxle5 != null) {
                return false;
            }
        }
        else if (!maxLadenweightOnAxle5.Equals(other.maxLadenweightOnAxle5)) {
            return false;
        }

        return true;
    }

    public override int GetHashCode() {
        // Starts at 1 and, for each non-null field in order, multiplies by 31 and adds that
        // field's hash. If all fields are null the result stays 1. Objects that Equals calls equal
        // have the same nulls and equal fields, so they hash alike when Int2's hash agrees with
        // its Equals.
        int hashCode = 1;

        if (maxLadenweightOnAxle1 != null) {
            hashCode = 31 * hashCode + maxLadenweightOnAxle1.GetHashCode();
        }

        if (maxLadenweightOnAxle2 != null) {
            hashCode = 31 * hashCode + maxLadenweightOnAxle2.GetHashCode();
        }

        if (maxLadenweightOnAxle3 != null) {
            hashCode = 31 * hashCode + maxLadenweightOnAxle3.GetHashCode();
        }

        if (maxLadenweightOnAxle4 != null) {
            hashCode = 31 * hashCode + maxLadenweightOnAxle4.GetHashCode();
        }

        if (maxLadenweightOnAxle5 != null) {
            hashCode = 31 * hashCode + maxLadenweightOnAxle5.GetHashCode();
        }

        return hashCode;
    }

    /*
     *  ASN1C instance method overrides
     */
    public override int GetElementCount() {
        // The runtime uses this count to walk indexes 0 to 4 with the two methods below.
        return 5;
    }

    public override System.Object GetElementValue(int index) {
        // Index 0 maps to axle 1, and so on up to index 4 for axle 5. Any other index yields null
        // instead of throwing.
        switch (index) {
            case 0: return maxLadenweightOnAxle1;
            case 1: return maxLadenweightOnAxle2;
            case 2: return maxLadenweightOnAxle3;
            case 3: return maxLadenweightOnAxle4;
            case 4: return maxLadenweightOnAxle5;
            default: return null;
        }
    }

    public override string GetElementName(int index) {
        // Uses the same index-to-field mapping as GetElementValue, so a name and a value fetched
        // with the same index belong together.
        switch (index) {
            case 0: return "maxLadenweightOnAxle1";
            case 1: return "maxLadenweightOnAxle2";
            case 2: return "maxLadenweightOnAxle3";
            case 3: return "maxLadenweightOnAxle4";
            case 4: return "maxLadenweightOnAxle5";
            default: return null;
        }
    }

    /*
     * Encoder/Decoder methods overrides
     */
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        // With explicit tagging, the method first matches the SEQUENCE tag and takes the length
        // from it. Otherwise an enclosing decoder has already read the tag and passes the length
        // in implicitLength.
        int msgLength = explicitTagging ? Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE) : implicitLength;
        Init();
        // The context limits tag matching to the msgLength bytes of this sequence. lenHolder is
        // reused to receive each element's length in turn.
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext lcxt
 = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext (buffer, msgLength);
        Com.Garlabex.Asn1.Runtime.IntHolder lenHolder
 = new Com.Garlabex.Asn1.Runtime.IntHolder ();
        // The loop body runs exactly once.
        do {    
            // value 0
            if (lcxt.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific class */ , 0, 0, lenHolder, true)) {
                // Records the buffer position so the bytes the Int2 consumed can be checked
                // against the length taken from its tag.
                int startLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle1", -1);
                // Decodes with explicitTagging false because MatchElemTag has already read the
                // context tag [0] and its length.
                maxLadenweightOnAxle1 = new Int2();
                maxLadenweightOnAxle1.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle1", -1);
                // If the element's length is 3 but the Int2 read only 2 bytes, the counts differ
                // and the decode fails. A length of -9999 skips this check.
                if (((buffer.ByteCount-startLen) != lenHolder.mValue)&&(lenHolder.mValue != -9999) )
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            } else {
                // Axle 1 is required, so any other tag, or the end of the sequence, at this
                // position aborts the decode.
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }

            // value 1
            if (lcxt.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific class */ , 0, 1, lenHolder, true)) {
                int startLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle2", -1);
                maxLadenweightOnAxle2 = new Int2();
                maxLadenweightOnAxle2.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle2", -1);
                if (((buffer.ByteCount-startLen) != lenHolder.mValue)&&(lenHolder.mValue != -9999) )
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }

            // value 2
            if (lcxt.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific class */ , 0, 2, lenHolder, true)) {
                int startLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle3", -1);
                maxLadenweightOnAxle3 = new Int2();
                maxLadenweightOnAxle3.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle3", -1);
                if (((buffer.ByteCount-startLen) != lenHolder.mValue)&&(lenHolder.mValue != -9999) )
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }

            // value 3
            if (lcxt.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific class */ , 0, 3, lenHolder, true)) {
                int startLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle4", -1);
                maxLadenweightOnAxle4 = new Int2();
                maxLadenweightOnAxle4.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle4", -1);
                if (((buffer.ByteCount-startLen) != lenHolder.mValue)&&(lenHolder.mValue != -9999) )
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }

            // value 4
            if (lcxt.MatchElemTag(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific class */ , 0, 4, lenHolder, true)) {
                int startLen = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle5", -1);
                maxLadenweightOnAxle5 = new Int2();
                maxLadenweightOnAxle5.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle5", -1);
                if (((buffer.ByteCount-startLen) != lenHolder.mValue)&&(lenHolder.mValue != -9999) )
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
            } else {
                throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
            }
            // When the outer length was -9999, meaning the sequence ends with an end-of-contents
            // marker, that marker is consumed here so the buffer is left just past the sequence.
            if (explicitTagging && msgLength == -9999)
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
        } while (false);
    }

    public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        // Totals the content bytes plus every element tag and length written. The caller uses this
        // count, which also becomes the SEQUENCE length.
        int totalInnerBytes = 0;

        // encode value 4
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle5", -1);
        // Encoding starts with axle 5 and ends with axle 1, and each tag and length is written
        // after its content. In BER the tag must come first, so this buffer fills from the end
        // toward the front, and the bytes still come out in the order [0] to [4]. A null field
        // here throws at this call, because this path does not check for null.
        int innerBytes = maxLadenweightOnAxle5.Encode(buffer, false);
        // Adds the size of the [4] tag and its length to the total. For example, if the value
        // takes 2 bytes and the tag and length take 2, the total grows by 4.
        totalInnerBytes += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific */, 0, 4, innerBytes);
        totalInnerBytes += innerBytes;
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle5", -1);

        // encode value 3
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle4", -1);
        innerBytes = maxLadenweightOnAxle4.Encode(buffer, false);
        totalInnerBytes += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific */, 0, 3, innerBytes);
        totalInnerBytes += innerBytes;
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle4", -1);

        // encode value 2
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle3", -1);
        innerBytes = maxLadenweightOnAxle3.Encode(buffer, false);
        totalInnerBytes += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific */, 0, 2, innerBytes);
        totalInnerBytes += innerBytes;
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle3", -1);

        // encode value 1
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle2", -1);
        innerBytes = maxLadenweightOnAxle2.Encode(buffer, false);
        totalInnerBytes += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific */, 0, 1, innerBytes);
        totalInnerBytes += innerBytes;
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle2", -1);

        // encode value 0
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle1", -1);
        innerBytes = maxLadenweightOnAxle1.Encode(buffer, false);
        totalInnerBytes += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT_CLASS /* context-specific */, 0, 0, innerBytes);
        totalInnerBytes += innerBytes;
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle1", -1);

        // Without explicit tagging the caller supplies the outer tag, so only the content and
        // element bytes are counted.
        if (explicitTagging) {
            // Wraps the five elements in a SEQUENCE tag whose length is the total counted so far,
            // and then adds the size of that header as well.
            totalInnerBytes +=buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totalInnerBytes);
        }

        return totalInnerBytes;
    }

    /*
     * JSON encoder/decoder methods overrides
     */

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        Init();
        // Marks which names have already appeared. JSON allows any key order, so duplicates cannot
        // be caught by position as in the other decoders.
        bool[] seen = new bool[5];

        buffer.ReadCharacter('{');
        // An empty object {} skips the loop, leaves every field null and fails on the axle 1 check
        // below.
        if (buffer.NextCharacterIsNot('}')) {
            do {
            // Reads one key and its colon, then the value through the Int2 whose name matches.
            string elemName = buffer.ReadString () ;
            buffer.ReadCharacter(':');

            if (elemName.Equals("maxLadenweightOnAxle1")) {
                // A repeated key, such as axle 1 appearing twice, throws instead of overwriting
                // the first value.
                if (seen[0])
                    throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("maxLadenweightOnAxle1");
                seen[0] = true;
                maxLadenweightOnAxle1 = new Int2();
                maxLadenweightOnAxle1.Decode(buffer);
            }
            else if (elemName.Equals("maxLadenweightOnAxle2")) {
                if (seen[1])
                    throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("maxLadenweightOnAxle2");
                seen[1] = true;
                maxLadenweightOnAxle2 = new Int2();
                maxLadenweightOnAxle2.Decode(buffer);
            }
            else if (elemName.Equals("maxLadenweightOnAxle3")) {
                if (seen[2])
                    throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("maxLadenweightOnAxle3");
                seen[2] = true;
                maxLadenweightOnAxle3 = new Int2();
                maxLadenweightOnAxle3.Decode(buffer);
            }
            else if (elemName.Equals("maxLadenweightOnAxle4")) {
                if (seen[3])
                    throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("maxLadenweightOnAxle4");
                seen[3] = true;
                maxLadenweightOnAxle4 = new Int2();
                maxLadenweightOnAxle4.Decode(buffer);
            }
            else if (elemName.Equals("maxLadenweightOnAxle5")) {
                if (seen[4])
                    throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("maxLadenweightOnAxle5");
                seen[4] = true;
                maxLadenweightOnAxle5 = new Int2();
                maxLadenweightOnAxle5.Decode(buffer);
            }
            else {
                // Any key other than the five field names aborts the decode. Unknown members are
                // never skipped.
                throw new Com.Garlabex.Asn1.Runtime.Asn1Exception ("unexpected elem: " + elemName);
            }
            // Another member follows only after a comma. Otherwise the loop ends and the closing
            // brace must come next.
            if (!buffer.NextCharacterIs(',')) break;
            buffer.ReadCharacter(',');
            } while (true);
        }
        buffer.ReadCharacter('}');
        // Presence is checked only after the whole object has been read, so a missing key is
        // reported even when the other keys were valid.
        if (maxLadenweightOnAxle1 == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle1");
        if (maxLadenweightOnAxle2 == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle2");
        if (maxLadenweightOnAxle3 == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle3");
        if (maxLadenweightOnAxle4 == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle4");
        if (maxLadenweightOnAxle5 == null)
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle5");

    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
    {
        // Writes an object shaped like {"maxLadenweightOnAxle1":…,"maxLadenweightOnAxle2":…}, with
        // the members in fixed order 1 to 5 and line breaks and indentation controlled by the
        // level calls.
        outstream.Write('{');
        outstream.IncrLevel ();
        outstream.Indent();

        // encode element 0
        if (maxLadenweightOnAxle1 == null) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle1");
        outstream.Write('"');
        outstream.Write("maxLadenweightOnAxle1");
        outstream.Write("\":");
        maxLadenweightOnAxle1.Encode(outstream);

        // encode element 1
        if (maxLadenweightOnAxle2 == null) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle2");
        // A comma separates members. The first member has none, so no comma ever follows the last
        // one.
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("maxLadenweightOnAxle2");
        outstream.Write("\":");
        maxLadenweightOnAxle2.Encode(outstream);

        // encode element 2
        if (maxLadenweightOnAxle3 == null) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle3");
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("maxLadenweightOnAxle3");
        outstream.Write("\":");
        maxLadenweightOnAxle3.Encode(outstream);

        // encode element 3
        if (maxLadenweightOnAxle4 == null) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle4");
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("maxLadenweightOnAxle4");
        outstream.Write("\":");
        maxLadenweightOnAxle4.Encode(outstream);

        // encode element 4
        if (maxLadenweightOnAxle5 == null) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("maxLadenweightOnAxle5");
        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("maxLadenweightOnAxle5");
        outstream.Write("\":");
        maxLadenweightOnAxle5.Encode(outstream);

        // Drops the nesting level before the final Indent, so the closing brace lines up with the
        // opening one.
        outstream.DecrLevel ();
        outstream.Indent();
        outstream.Write('}');
    }

    /*
     * PER encoder/decoder methods overrides
     */

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        // PER carries no tags or names for these fields, so only their position in the stream
        // identifies them. They are read strictly in order 1 to 5, and that order must match the
        // encoder below.
        Init();

        // The dispatcher's start and end events wrap each field's decode so that listeners on the
        // buffer context can follow which field is being read.
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle1", -1);
        maxLadenweightOnAxle1 = new Int2();
        maxLadenweightOnAxle1.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle1", -1);

        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle2", -1);
        maxLadenweightOnAxle2 = new Int2();
        maxLadenweightOnAxle2.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle2", -1);

        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle3", -1);
        maxLadenweightOnAxle3 = new Int2();
        maxLadenweightOnAxle3.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle3", -1);

        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle4", -1);
        maxLadenweightOnAxle4 = new Int2();
        maxLadenweightOnAxle4.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle4", -1);

        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle5", -1);
        maxLadenweightOnAxle5 = new Int2();
        maxLadenweightOnAxle5.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle5", -1);
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        // Writes the fields in the same order the PER decoder reads them. The first null field
        // throws, and any fields before it have already been written to the buffer.
        if (maxLadenweightOnAxle1 != null) {
            buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle1", -1);
            maxLadenweightOnAxle1.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle1", -1);
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle1");
        if (maxLadenweightOnAxle2 != null) {
            buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle2", -1);
            maxLadenweightOnAxle2.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle2", -1);
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle2");
        if (maxLadenweightOnAxle3 != null) {
            buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle3", -1);
            maxLadenweightOnAxle3.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle3", -1);
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle3");
        if (maxLadenweightOnAxle4 != null) {
            buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle4", -1);
            maxLadenweightOnAxle4.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle4", -1);
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle4");
        if (maxLadenweightOnAxle5 != null) {
            buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle5", -1);
            maxLadenweightOnAxle5.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle5", -1);
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle5");
    }

    /*
     * XML encoder/decoder methods overrides
     */

    public void DecodeDocument(System.Xml.XmlReader reader) {
        // Advances to the first node of the document, which must be a start tag, and then decodes
        // it as the enclosing element of this type.
        reader.Read();
        if (!reader.IsStartElement()) 
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception ("start tag expected");

        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false, the reader must be on this type's own start tag: the method moves past
    /// it and at the end consumes the matching end tag. With asGroup true, the reader is already on
    /// the first child element and no enclosing tags are read.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        Init();

        // An empty enclosing element such as <AxleWeightLimits/> has no children, so the method
        // reports axle 1 as missing.
        if (asGroup || !reader.IsEmptyElement) {
            string element = null;
            if (!asGroup) {
                reader.Read ();
                // Skips whitespace and comments so the check that follows sees the first real tag.
                reader.MoveToContent ();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException ("tag expected");
            }
            // The five children must appear in fixed order. A wrong name throws as an unexpected
            // element, and an end tag that arrives too early throws as a missing field.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                element = reader.LocalName;
                if (element.Equals("maxLadenweightOnAxle1")) {
                    maxLadenweightOnAxle1 = new Int2();
                    // The Int2 reads its own element. MoveToContent then skips any whitespace
                    // before the next sibling, which must be another tag.
                    maxLadenweightOnAxle1.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException ("tag expected");
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (element);
            }
            else
                   throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle1");
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                element = reader.LocalName;
                if (element.Equals("maxLadenweightOnAxle2")) {
                    maxLadenweightOnAxle2 = new Int2();
                    maxLadenweightOnAxle2.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException ("tag expected");
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (element);
            }
            else
                   throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle2");
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                element = reader.LocalName;
                if (element.Equals("maxLadenweightOnAxle3")) {
                    maxLadenweightOnAxle3 = new Int2();
                    maxLadenweightOnAxle3.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException ("tag expected");
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (element);
            }
            else
                   throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle3");
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                element = reader.LocalName;
                if (element.Equals("maxLadenweightOnAxle4")) {
                    maxLadenweightOnAxle4 = new Int2();
                    maxLadenweightOnAxle4.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException ("tag expected");
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (element);
            }
            else
                   throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle4");
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                element = reader.LocalName;
                if (element.Equals("maxLadenweightOnAxle5")) {
                    maxLadenweightOnAxle5 = new Int2();
                    maxLadenweightOnAxle5.Decode (reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException ("tag expected");
                }
                else
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (element);
            }
            else
                   throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle5");
            // After the fifth field, any further child element is rejected. Otherwise the reader
            // is on the enclosing end tag, and Read consumes it.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc (reader.LocalName);

                reader.Read ();
            }
        }
        else
            throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException ("maxLadenweightOnAxle1");
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
        // A null elemName falls back to the type name, so a top-level encode still produces a
        // named root element.
        if (elemName == null) {
            elemName = "AxleWeightLimits";
        }
        // Writes the enclosing start tag, then each field as a child element named after that
        // field, in order 1 to 5, one level deeper. No null check is made here, so a null field
        // throws when its Encode is called.
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle1", -1);
        maxLadenweightOnAxle1.Encode(buffer, "maxLadenweightOnAxle1");
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle1", -1);
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle2", -1);
        maxLadenweightOnAxle2.Encode(buffer, "maxLadenweightOnAxle2");
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle2", -1);
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle3", -1);
        maxLadenweightOnAxle3.Encode(buffer, "maxLadenweightOnAxle3");
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle3", -1);
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle4", -1);
        maxLadenweightOnAxle4.Encode(buffer, "maxLadenweightOnAxle4");
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle4", -1);
        buffer.Context.EventDispatcher.StartElement ("maxLadenweightOnAxle5", -1);
        maxLadenweightOnAxle5.Encode(buffer, "maxLadenweightOnAxle5");
        buffer.Context.EventDispatcher.EndElement ("maxLadenweightOnAxle5", -1);
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /*
     *  ASN1C print method
     */
    public override void Print (System.IO.TextWriter _out, string _varName, int _level)
    {
        // Writes the name and an opening brace at this level. Each non-null field prints itself
        // one level deeper, and null fields are left out silently. For example, varName "v" at
        // level 0 gives "v {", then the field lines, then "}".
        Indent (_out, _level);
        _out.WriteLine (_varName + " {");

        if (maxLadenweightOnAxle1 != null) {
            maxLadenweightOnAxle1.Print(_out, "maxLadenweightOnAxle1", _level + 1);
        }

        if (maxLadenweightOnAxle2 != null) {
            maxLadenweightOnAxle2.Print(_out, "maxLadenweightOnAxle2", _level + 1);
        }

        if (maxLadenweightOnAxle3 != null) {
            maxLadenweightOnAxle3.Print(_out, "maxLadenweightOnAxle3", _level + 1);
        }

        if (maxLadenweightOnAxle4 != null) {
            maxLadenweightOnAxle4.Print(_out, "maxLadenweightOnAxle4", _level + 1);
        }

        if (maxLadenweightOnAxle5 != null) {
            maxLadenweightOnAxle5.Print(_out, "maxLadenweightOnAxle5", _level + 1);
        }

        // Closes at the same indent as the opening line so nested output lines up.
        Indent (_out, _level);
        _out.WriteLine ("}");
    }
}
}
