/*
 * Holds one ASN.1 SEQUENCE value and converts it to and from BER, PER, JSON (JER) and XML (XER)
 * through the Com.Garlabex.Asn1.Runtime buffers and streams. The value has eight named members and
 * an extension holder. Every decoder calls Init first to clear all fields, then reads members in
 * declaration order and rejects input that lacks inboundOn or status, the two members every
 * decoder treats as required. The encoders write optional members only when they are non-null and
 * expect inboundOn and status to be set. Content that matches no named member is kept in extElem1
 * so it can be written out again. Equals, GetHashCode, GetElementValue and Print walk the same
 * fields in the same order.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// Overrides the Asn1Seq element accessors and codec entry points, and provides the
    /// XmlReader-based Decode and DecodeDocument methods used for XER input.
    /// </summary>
    public class SignalStatusPackage : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Declared with new rather than override, so the fixed name is returned only when the
        /// object is reached through a SignalStatusPackage reference, not through a base-class
        /// reference.
        /// </summary>
        public new string AsnTypeName
        {
            get
            {
                return "SignalStatusPackage";
            }
        }

        /// <summary>
        /// Optional member; it uses context tag 0 in BER and is the first presence bit after the
        /// extension bit in PER.
        /// </summary>
        public SignalRequesterInfo requester;
        /// <summary>
        /// Required member; it uses context tag 1 in BER and is encoded and decoded with explicit
        /// tagging there, so its own tag and length sit inside tag 1.
        /// </summary>
        public IntersectionAccessPoint inboundOn;
        /// <summary>
        /// Optional member using context tag 2 in BER; it is also explicitly tagged, like
        /// inboundOn.
        /// </summary>
        public IntersectionAccessPoint outboundOn;

        /// <summary>
        /// Optional member using the primitive context tag 3 in BER.
        /// </summary>
        public MinuteOfTheYear minute;

        /// <summary>
        /// Optional member using the primitive context tag 4; it shares its type with duration.
        /// </summary>
        public DSecond second;

        /// <summary>
        /// Optional member using the primitive context tag 5.
        /// </summary>
        public DSecond duration;
        /// <summary>
        /// Required enumerated member using context tag 6. Every decoder builds it through
        /// PrioritizationResponseStatus.ValueOf from an integer obtained from the wire, from a JSON
        /// string or from an XML element name.
        /// </summary>
        public PrioritizationResponseStatus status;
        /// <summary>
        /// Optional member using context tag 7 in BER.
        /// </summary>
        public SignalStatusPackage_regional regional;

        /// <summary>
        /// Collects extension content that matches none of the named members. It stays null when
        /// there is none, and GetElementValue exposes it as index 8.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// Runs once, before the first instance or static member is used, and passes two values
        /// from _DSRCValues to Asn1Type ahead of any encode or decode.
        /// </summary>
        static SignalStatusPackage()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Leaves every member null. A caller must set inboundOn and status before encoding,
        /// because the encoders expect both.
        /// </summary>
        public SignalStatusPackage()
        {
            Init();
        }

        /// <summary>
        /// Stores the given references as they are and leaves extElem1 null. Nulls are accepted
        /// here and only cause trouble later, when the required members are encoded.
        /// </summary>
        public SignalStatusPackage(braroro.elvovia.its.etsi.ts.SignalRequesterInfo requester_, braroro.elvovia.its.etsi.ts.IntersectionAccessPoint inboundOn_, braroro.elvovia.its.etsi.ts.IntersectionAccessPoint outboundOn_, braroro.elvovia.its.etsi.ts.MinuteOfTheYear minute_, braroro.elvovia.its.etsi.ts.DSecond second_, braroro.elvovia.its.etsi.ts.DSecond duration_, Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus status_, braroro.elvovia.its.etsi.ts.SignalStatusPackage_regional regional_)
        {
            requester = requester_;
            inboundOn = inboundOn_;
            outboundOn = outboundOn_;
            minute = minute_;
            second = second_;
            duration = duration_;
            status = status_;
            regional = regional_;
        }

        /// <summary>
        /// Sets only the two required members. All optional members and extElem1 keep their default
        /// null.
        /// </summary>
        public SignalStatusPackage(braroro.elvovia.its.etsi.ts.IntersectionAccessPoint inboundOn_, Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus status_)
        {
            inboundOn = inboundOn_;
            status = status_;
        }

        /// <summary>
        /// Same as the full constructor, except that the three long values are wrapped in new
        /// MinuteOfTheYear and DSecond objects. Those three fields are therefore never null after
        /// this constructor runs.
        /// </summary>
        public SignalStatusPackage(braroro.elvovia.its.etsi.ts.SignalRequesterInfo requester_, braroro.elvovia.its.etsi.ts.IntersectionAccessPoint inboundOn_, braroro.elvovia.its.etsi.ts.IntersectionAccessPoint outboundOn_, long minute_, long second_, long duration_, Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus status_, braroro.elvovia.its.etsi.ts.SignalStatusPackage_regional regional_)
        {
            requester = requester_;
            inboundOn = inboundOn_;
            outboundOn = outboundOn_;
            minute = new MinuteOfTheYear(minute_);
            second = new DSecond(second_);
            duration = new DSecond(duration_);
            status = status_;
            regional = regional_;
        }

        /// <summary>
        /// Resets all nine fields to null. Every Decode overload calls it first, so a reused object
        /// cannot keep a member from an earlier decode that the new input leaves out.
        /// </summary>
        public void Init()
        {
            requester = null;
            inboundOn = null;
            outboundOn = null;
            minute = null;
            second = null;
            duration = null;
            status = null;
            regional = null;
            extElem1 = null;
        }

        /// <summary>
        /// Compares member by member over all nine fields, extElem1 included. Two nulls count as
        /// equal, null against non-null is unequal, and otherwise the member's own Equals decides.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // Both operands are typed as object here, so == is a reference comparison and matches
            // only when obj is this same instance.
            if (this == obj)
            {
                return true;
            }
            // The is test is false for null, so Equals(null) returns false. A subclass instance
            // passes this test and is then compared field by field.
            if (!(obj is braroro.elvovia.its.etsi.ts.SignalStatusPackage))
            {
                return false;
            }
            braroro.elvovia.its.etsi.ts.SignalStatusPackage that = (braroro.elvovia.its.etsi.ts.SignalStatusPackage)obj;
            if (requester == null)
            {
                if (that.requester != null)
                {
                    return false;
                }
            }
            else if (!requester.Equals(that.requester))
            {
                return false;
            }
            if (inboundOn == null)
            {
                if (that.inboundOn != null)
                {
                    return false;
                }
            }
            else if (!inboundOn.Equals(that.inboundOn))
            {
                return false;
            }
            if (outboundOn == null)
            {
                if (that.outboundOn != null)
                {
                    return false;
                }
            }
            else if (!outboundOn.Equals(that.outboundOn))
            {
                return false;
            }
            if (minute == null)
            {
                if (that.minute != null)
                {
                    return false;
                }
            }
            else if (!minute.Equals(that.minute))
            {
                return false;
            }
            if (second == null)
            {
                if (that.second != null)
                {
                    return false;
                }
            }
            else if (!second.Equals(that.second))
            {
                return false;
            }
            if (duration == null)
            {
                if (that.duration != null)
                {
                    return false;
                }
            }
            else if (!duration.Equals(that.duration))
            {
                return false;
            }
            if (status == null)
            {
                if (that.status != null)
                {
                    return false;
                }
            }
            else if (!status.Equals(that.status))
            {
                return false;
            }
            if (regional == null)
            {
                if (that.regional != null)
                {
                    return false;
                }
            }
            else if (!regional.Equals(that.regional))
            {
                return false;
            }
            if (extElem1 == null)
            {
                if (that.extElem1 != null)
                {
                    return false;
                }
            }
            else if (!extElem1.Equals(that.extElem1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts at 1 and folds in each non-null member as 31 * result + hash, so a null member
        /// leaves result unchanged. For example, with only inboundOn (hash 7) and status (hash 2)
        /// set, the result is 31 * 1 + 7 = 38, then 31 * 38 + 2 = 1180. Large hashes wrap around in
        /// the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 1;
            if (requester != null)
            {
                result = 31 * result + requester.GetHashCode();
            }
            if (inboundOn != null)
            {
                result = 31 * result + inboundOn.GetHashCode();
            }
            if (outboundOn != null)
            {
                result = 31 * result + outboundOn.GetHashCode();
            }
            if (minute != null)
            {
                result = 31 * result + minute.GetHashCode();
            }
            if (second != null)
            {
                result = 31 * result + second.GetHashCode();
            }
            if (duration != null)
            {
                result = 31 * result + duration.GetHashCode();
            }
            if (status != null)
            {
                result = 31 * result + status.GetHashCode();
            }
            if (regional != null)
            {
                result = 31 * result + regional.GetHashCode();
            }
            if (extElem1 != null)
            {
                result = 31 * result + extElem1.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// Counts the eight named members plus extElem1, which matches the indexes 0 to 8 accepted
        /// by GetElementValue.
        /// </summary>
        public override int GetElementCount()
        {
            return 9;
        }

        /// <summary>
        /// Index order follows declaration order, with extElem1 last; any index outside 0 to 8
        /// yields null instead of throwing.
        /// </summary>
        public override System.Object GetElementValue(int index)
        {
            switch (index)
            {
                case 0: return requester;
                case 1: return inboundOn;
                case 2: return outboundOn;
                case 3: return minute;
                case 4: return second;
                case 5: return duration;
                case 6: return status;
                case 7: return regional;
                case 8: return extElem1;
                default: return null;
            }
        }

        /// <summary>
        /// Index order matches GetElementValue; any index without a case yields null.
        /// </summary>
        public override System.String GetElementName(int index)
        {
            switch (index)
            {
                case 0: return "requester";
                case 1: return "inboundOn";
                case 2: return "outboundOn";
                case 3: return "minute";
                case 4: return "second";
                case 5: return "duration";
                case 6: return "status";
                case 7: return "regional";
                default: return null;
            }
        }

        /*
         * Decode using Basic Encoding Rules.
         */
        public override void Decode(Asn1BerDecodeBuffer buffer,
                                    bool explicitTagging,
                                    int implicitLength)
        {
            // Receives the byte count that extElem1.DecodeEventComponent returns for each
            // extension component.
            int elemLen;
            // With explicit tagging, the SEQUENCE tag is matched here and its length is used.
            // Otherwise the caller has already read the tag and passes the content length in
            // implicitLength.
            int llen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            // Clears all fields, so optional members absent from the input stay null.
            Init();

            // The context tracks the llen bytes of sequence content, so MatchElemTag reads within
            // it and Expired reports when it is used up.
            Asn1BerDecodeContext _container =
        new Asn1BerDecodeContext(buffer, llen);
            // Each MatchElemTag call stores the matched element's length here. The holder is
            // reused for every member.
            IntHolder _lenHolder = new IntHolder();

            // Tests whether the next element carries the context-specific constructed tag 0. If it
            // does not, nothing is consumed and requester stays null, since it is optional.
            if (_container.MatchElemTag((short)128, (short)32, 0, _lenHolder, true))
            {
                // The position is recorded before the member is decoded, so the bytes actually
                // consumed can be checked against the declared length afterwards.
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 0 */
                buffer.Context.EventDispatcher.StartElement("requester", -1);
                requester = new SignalRequesterInfo();
                // Decoded with explicitTagging false, because the context tag already matched
                // stands in for the member's own tag.
                requester.Decode(buffer, false, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("requester", -1);
                // Throws Asn1InvalidLengthException when the consumed bytes differ from the
                // declared length, for example a declared 5 against 4 consumed. A length of -9999
                // skips this check, and the element must instead be closed by the EOC tag matched
                // just below.
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
                if (_lenHolder.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            // Unlike the optional members, this match has an else branch, so input without tag 1
            // fails at this point.
            if (_container.MatchElemTag((short)128, (short)32, 1, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 1 */
                buffer.Context.EventDispatcher.StartElement("inboundOn", -1);
                inboundOn = new IntersectionAccessPoint();
                // Decoded with explicitTagging true, so the member reads its own tag and length
                // inside tag 1; this matches Encode, which writes it with true.
                inboundOn.Decode(buffer, true, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("inboundOn", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
                if (_lenHolder.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            else
            {
                // A missing inboundOn aborts the whole decode; members after it are not read.
                throw
        new Asn1MissingRequiredException(buffer);
            }
            // The same explicit nested layout as inboundOn, but optional.
            if (_container.MatchElemTag((short)128, (short)32, 2, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 2 */
                buffer.Context.EventDispatcher.StartElement("outboundOn", -1);
                outboundOn = new IntersectionAccessPoint();
                outboundOn.Decode(buffer, true, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("outboundOn", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
                if (_lenHolder.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            // Primitive elements use the constructed flag 0, and no EOC check follows them, only
            // the length check.
            if (_container.MatchElemTag((short)128, (short)0, 3, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 3 */
                buffer.Context.EventDispatcher.StartElement("minute", -1);
                minute = new MinuteOfTheYear();
                minute.Decode(buffer, false, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("minute", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            if (_container.MatchElemTag((short)128, (short)0, 4, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 4 */
                buffer.Context.EventDispatcher.StartElement("second", -1);
                second = new DSecond();
                second.Decode(buffer, false, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("second", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            if (_container.MatchElemTag((short)128, (short)0, 5, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 5 */
                buffer.Context.EventDispatcher.StartElement("duration", -1);
                duration = new DSecond();
                duration.Decode(buffer, false, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("duration", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            if (_container.MatchElemTag((short)128, (short)0, 6, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 6 */
                buffer.Context.EventDispatcher.StartElement("status", -1);
                int ncid_;
                // The enumerated value is read with the length taken from the context tag, not
                // from a universal ENUMERATED tag, and the integer is then mapped to an instance
                // by ValueOf.
                ncid_ = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, _lenHolder.mValue);
                status = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ValueOf(ncid_);
                buffer.Context.EventDispatcher.EndElement("status", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                // A missing status aborts the decode even if inboundOn and the optional members
                // were read.
                throw
        new Asn1MissingRequiredException(buffer);
            }
            if (_container.MatchElemTag((short)128, (short)32, 7, _lenHolder, true))
            {
                int _startPos = buffer.ByteCount;
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 7 */
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new SignalStatusPackage_regional();
                regional.Decode(buffer, false, _lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
                if (((buffer.ByteCount - _startPos) != _lenHolder.mValue) && (_lenHolder.mValue != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
                if (_lenHolder.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }
            /* Decode any extension added extensions */
            if (!_container.Expired())
            {
                // Bytes left after regional belong to no named member. They are gathered as
                // extension components into a fresh extElem1, which stays null when the content
                // ends exactly after the known members.
                extElem1 = new Asn1OpenExt();
                // Reads one component per pass until the sequence content is exhausted.
                while (!_container.Expired())
                {
                    elemLen = extElem1.DecodeEventComponent(buffer);
                }
            }
            else extElem1 = null;
            // When the outer SEQUENCE was read with length -9999, its closing EOC tag is consumed
            // here, after all members.
            if (explicitTagging && (llen == -9999))
            {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /*
         * Encode using Basic Encoding Rules (BER).
         */
        public override int Encode(Asn1BerEncodeBuffer buffer, bool
                                    explicitTagging)
        {
            // Running sum of content and header bytes. It becomes the return value and the
            // SEQUENCE length.
            int totalSize = 0;
            int _aal;

            /* Encode extension added additions (if any) */
            if (extElem1 != null)
            {
                // Members are encoded from last to first, the reverse of decode order, and each
                // member's tag and length are written after its content. extElem1 therefore comes
                // first and requester last.
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                _aal = extElem1.Encode(buffer, false);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
            // Skipped when null, so no tag 7 appears for an absent regional.
            if (regional != null)
            {
                /* Encode regional (if present) */
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                // The content size _aal is needed before the tag and length can be written, which
                // is why the content is encoded first.
                _aal = regional.Encode(buffer, false);
                // EncodeTagAndLength returns the header size, which is added to the total. For
                // example, a 10-byte regional content with a 2-byte header adds 12.
                totalSize += buffer.EncodeTagAndLength((short)128, (short)32, 7, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            /* Encode status (required) */
            buffer.Context.EventDispatcher.StartElement("status", -1);
            // No null test here: status is treated as always present.
            _aal = status.Encode(buffer, false);
            totalSize += buffer.EncodeTagAndLength((short)128, (short)0, 6, _aal);
            totalSize += _aal;
            buffer.Context.EventDispatcher.EndElement("status", -1);
            // Optional primitive members are written only when non-null, with primitive context
            // tags 5, 4 and 3.
            if (duration != null)
            {
                /* Encode duration (if present) */
                buffer.Context.EventDispatcher.StartElement("duration", -1);
                _aal = duration.Encode(buffer, false);
                totalSize += buffer.EncodeTagAndLength((short)128, (short)0, 5, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("duration", -1);
            }
            if (second != null)
            {
                /* Encode second (if present) */
                buffer.Context.EventDispatcher.StartElement("second", -1);
                _aal = second.Encode(buffer, false);
                totalSize += buffer.EncodeTagAndLength((short)128, (short)0, 4, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("second", -1);
            }
            if (minute != null)
            {
                /* Encode minute (if present) */
                buffer.Context.EventDispatcher.StartElement("minute", -1);
                _aal = minute.Encode(buffer, false);
                totalSize += buffer.EncodeTagAndLength((short)128, (short)0, 3, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("minute", -1);
            }
            if (outboundOn != null)
            {
                /* Encode outboundOn (if present) */
                buffer.Context.EventDispatcher.StartElement("outboundOn", -1);
                // Encoded with explicitTagging true, which nests the member's own tag inside
                // context tag 2. This mirrors the true passed when decoding.
                _aal = outboundOn.Encode(buffer, true);
                totalSize += buffer.EncodeTagAndLength((short)128, (short)32, 2, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("outboundOn", -1);
            }
            /* Encode inboundOn (required) */
            buffer.Context.EventDispatcher.StartElement("inboundOn", -1);
            // Required; it is always written, with the same explicit nesting under tag 1.
            _aal = inboundOn.Encode(buffer, true);
            totalSize += buffer.EncodeTagAndLength((short)128, (short)32, 1, _aal);
            totalSize += _aal;
            buffer.Context.EventDispatcher.EndElement("inboundOn", -1);
            if (requester != null)
            {
                /* Encode requester (if present) */
                buffer.Context.EventDispatcher.StartElement("requester", -1);
                // Written last among the members because it must come first in the output.
                _aal = requester.Encode(buffer, false);
                totalSize += buffer.EncodeTagAndLength((short)128, (short)32, 0, _aal);
                totalSize += _aal;
                buffer.Context.EventDispatcher.EndElement("requester", -1);
            }
            // With explicit tagging, the SEQUENCE tag and length cover everything written so far.
            // For example, 20 content bytes plus a 2-byte header return 22.
            if (explicitTagging)
            {
                totalSize +=
                   buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalSize);
            }

            return totalSize;
        }

        /*
         * Decode using JSON Encoding Rules (JER).
         */
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            String member;
            // One flag per named member, indexes 0 to 7 in declaration order, used to reject a
            // member name that appears twice. Unknown names have no flag.
            bool[] membersUsed = new bool[8];


            // Clears all fields, so the required-member checks after the closing brace see only
            // what this object contained.
            Init();
            // The object must start with '{'. An immediate '}' skips the member loop, and the
            // required check then fails.
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}'))
            {
                while (true)
                {
                    // Each pass reads a member name and its ':' separator, then dispatches on the
                    // name. Members may arrive in any order.
                    member = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (member.Equals("requester"))
                    {
                        // A repeated name throws Asn1SetDuplicateException before the value is
                        // read.
                        if (membersUsed[0])
                        {
                            throw new Asn1SetDuplicateException("requester");
                        }
                        // For optional members, a JSON null is consumed and the field keeps the
                        // null that Init set.
                        membersUsed[0] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            requester = new SignalRequesterInfo();
                            requester.Decode(buffer);
                        }
                    }
                    else if (member.Equals("inboundOn"))
                    {
                        if (membersUsed[1])
                        {
                            throw new Asn1SetDuplicateException("inboundOn");
                        }
                        membersUsed[1] = true;
                        /* Handle Simple, Complex or SEQUENCE OF value */
                        inboundOn = new IntersectionAccessPoint();
                        // Required member: there is no null branch here, so the value goes
                        // straight to IntersectionAccessPoint.Decode.
                        inboundOn.Decode(buffer);
                    }
                    else if (member.Equals("outboundOn"))
                    {
                        if (membersUsed[2])
                        {
                            throw new Asn1SetDuplicateException("outboundOn");
                        }
                        membersUsed[2] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            outboundOn = new IntersectionAccessPoint();
                            outboundOn.Decode(buffer);
                        }
                    }
                    else if (member.Equals("minute"))
                    {
                        if (membersUsed[3])
                        {
                            throw new Asn1SetDuplicateException("minute");
                        }
                        membersUsed[3] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            minute = new MinuteOfTheYear();
                            minute.Decode(buffer);
                        }
                    }
                    else if (member.Equals("second"))
                    {
                        if (membersUsed[4])
                        {
                            throw new Asn1SetDuplicateException("second");
                        }
                        membersUsed[4] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            second = new DSecond();
                            second.Decode(buffer);
                        }
                    }
                    else if (member.Equals("duration"))
                    {
                        if (membersUsed[5])
                        {
                            throw new Asn1SetDuplicateException("duration");
                        }
                        membersUsed[5] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            duration = new DSecond();
                            duration.Decode(buffer);
                        }
                    }
                    else if (member.Equals("status"))
                    {
                        if (membersUsed[6])
                        {
                            throw new Asn1SetDuplicateException("status");
                        }
                        membersUsed[6] = true;
                        // The enumeration arrives as a JSON string. ParseJSONValue maps it to an
                        // integer and ValueOf maps that integer to an instance.
                        status = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ValueOf(Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ParseJSONValue(buffer.ReadString()));
                    }
                    else if (member.Equals("regional"))
                    {
                        if (membersUsed[7])
                        {
                            throw new Asn1SetDuplicateException("regional");
                        }
                        membersUsed[7] = true;
                        /* Handle OPTIONAL Simple, Complex or SEQUENCE OF value */
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else
                        {
                            regional = new SignalStatusPackage_regional();
                            regional.Decode(buffer);
                        }
                    }
                    else
                    {
                        // Every unrecognised member name goes into a single extElem1, which is
                        // created on first use. DecodeExtension receives the name along with the
                        // buffer.
                        if (extElem1 == null)
                        {
                            extElem1 = new Asn1OpenExt();
                        }
                        extElem1.DecodeExtension(buffer, member);
                    }
                    // A comma continues the loop. Anything else ends it, and a '}' must then
                    // follow.
                    if (buffer.NextCharacterIs(','))
                    {
                        buffer.ReadCharacter(',');
                    }
                    else break;
                }
            }
            buffer.ReadCharacter('}');
            // The required members are checked only after the whole object is read. An object that
            // omits inboundOn or status therefore parses completely before this throws.
            if (inboundOn == null)
            {
                throw new Asn1MissingRequiredException("inboundOn");
            }
            if (status == null)
            {
                throw new Asn1MissingRequiredException("status");
            }
        }

        /*
         * Encode using JSON Encoding Rules (JER).
         */
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Records whether a member has been written, so a comma is placed before inboundOn
            // only when requester came first.
            bool __seqseen = false;
            // IncrLevel and Indent place each member on its own line one level deeper than the
            // braces.
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            if (requester != null)
            {
                outstream.Write('\"');
                outstream.Write("requester");
                outstream.Write("\":");
                requester.Encode(outstream);
                __seqseen = true;
            }
            /* Encode inboundOn (required) */
            if (inboundOn == null)
            {
                // Throws before anything is written for inboundOn, which leaves the stream holding
                // a partial object.
                throw new Asn1MissingRequiredException("inboundOn");
            }
            if (__seqseen)
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('\"');
            outstream.Write("inboundOn");
            outstream.Write("\":");
            inboundOn.Encode(outstream);
            // inboundOn is always written, so every later member is prefixed with a comma without
            // checking __seqseen. For example, with requester null and outboundOn set, the output
            // reads {"inboundOn":…,"outboundOn":…}.
            __seqseen = true;
            if (outboundOn != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("outboundOn");
                outstream.Write("\":");
                outboundOn.Encode(outstream);
            }
            if (minute != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("minute");
                outstream.Write("\":");
                minute.Encode(outstream);
            }
            if (second != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("second");
                outstream.Write("\":");
                second.Encode(outstream);
            }
            if (duration != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("duration");
                outstream.Write("\":");
                duration.Encode(outstream);
            }
            // Status is checked only at this point, so a null status throws after the preceding
            // members have been written.
            if (status == null)
            {
                throw new Asn1MissingRequiredException("status");
            }
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("status");
            outstream.Write("\":");
            status.Encode(outstream);
            if (regional != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("regional");
                outstream.Write("\":");
                regional.Encode(outstream);
            }
            if (extElem1 != null)
            {
                outstream.Write(',');
                outstream.Indent();
                // extElem1 writes its own member names and values after the comma.
                extElem1.Encode(outstream, false);
            }
            // The level drops before the final Indent, so the closing brace lines up with the
            // opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }


        /*
         * Decode using Packed Encoding Rules (PER).
         */
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // Loop index and slot count for the extension part, which is read after the root
            // members.
            int i, _nslots;
            Init();

            // The preamble is read in a fixed order: the extension bit, then one presence bit each
            // for requester, outboundOn, minute, second, duration and regional. Required members
            // have no bit. This order must match the bits written at the start of Encode.
            bool extbit = buffer.DecodeBit("extbit");
            bool requesterPresent = buffer.DecodeBit("requesterPresent");
            bool outboundOnPresent = buffer.DecodeBit("outboundOnPresent");
            bool minutePresent = buffer.DecodeBit("minutePresent");
            bool secondPresent = buffer.DecodeBit("secondPresent");
            bool durationPresent = buffer.DecodeBit("durationPresent");
            bool regionalPresent = buffer.DecodeBit("regionalPresent");
            /* Decode requester (optional) */
            if (requesterPresent)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED  ELEMENT,  TAG NUM 0 */
                buffer.Context.EventDispatcher.StartElement("requester", -1);
                // Optional members are decoded only when their presence bit was set, in the same
                // order as the bits.
                requester = new SignalRequesterInfo();
                requester.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("requester", -1);
            }
            else
            {
                requester = null;
            }
            /* Decode inboundOn (required) */
            buffer.Context.EventDispatcher.StartElement("inboundOn", -1);
            inboundOn = new IntersectionAccessPoint();
            // Decoded without any presence bit, because it is required.
            inboundOn.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("inboundOn", -1);
            if (outboundOnPresent)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED  ELEMENT,  TAG NUM 2 */
                buffer.Context.EventDispatcher.StartElement("outboundOn", -1);
                outboundOn = new IntersectionAccessPoint();
                outboundOn.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("outboundOn", -1);
            }
            else
            {
                outboundOn = null;
            }
            if (minutePresent)
            {
                /* CONTEXT SPECIFIC PRIMITIVE  ELEMENT,  TAG NUM 3 */
                buffer.Context.EventDispatcher.StartElement("minute", -1);
                minute = new MinuteOfTheYear();
                minute.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("minute", -1);
            }
            else
            {
                minute = null;
            }
            if (secondPresent)
            {
                /* CONTEXT SPECIFIC PRIMITIVE  ELEMENT,  TAG NUM 4 */
                buffer.Context.EventDispatcher.StartElement("second", -1);
                second = new DSecond();
                second.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("second", -1);
            }
            else
            {
                second = null;
            }
            if (durationPresent)
            {
                /* CONTEXT SPECIFIC PRIMITIVE  ELEMENT,  TAG NUM 5 */
                buffer.Context.EventDispatcher.StartElement("duration", -1);
                duration = new DSecond();
                duration.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("duration", -1);
            }
            else
            {
                duration = null;
            }
            {
                /* CONTEXT SPECIFIC PRIMITIVE  ELEMENT,  TAG NUM 6 */
                /* Decode status (required) */
                buffer.Context.EventDispatcher.StartElement("status", -1);
                int ncid;
                // The enumeration's own PER decoder returns an integer, which ValueOf turns into
                // an instance.
                ncid = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.DecodeEnumValue(buffer);
                status = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ValueOf(ncid);
                buffer.Context.EventDispatcher.EndElement("status", -1);
            }
            if (regionalPresent)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED  ELEMENT,  TAG NUM 7 */
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new SignalStatusPackage_regional();
                regional.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            else
            {
                regional = null;
            }
            /* Decode extension additions (if any) */
            if (extbit) /* Extension bit present */
            {
                // When the extension bit is set, the slot count is read first, then one bit per
                // slot, all before any extension content.
                _nslots = buffer.DecodeSmallLength();
                i = 0;
                int bitcnt = buffer.BitOffset;
                // Holds the per-slot bits, so the content loop below knows which slots carry data.
                // For example, 3 slots with bits 1, 0, 1 decode slots 0 and 2 and leave slot 1
                // null.
                bool[] extBitArray = new bool[_nslots];
                while (i < _nslots)
                {
                    extBitArray[i++] = buffer.DecodeBit("unknown");
                }
                i = 0;
                // Since i was reset to 0, this is true exactly when _nslots is greater than 0.
                // With no slots, extElem1 stays null.
                if (i < _nslots)
                {
                    // Extension Present
                    extElem1 = new Asn1OpenExt();
                    // The slot index advances for both set and unset bits, so each stored value
                    // keeps the position of its slot.
                    int ecnt = 0;
                    while (i < _nslots)
                    {
                        bool extbit1 = extBitArray[i];
                        if (extbit1) /* Bit set indicates extension added */
                        {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            // A set bit means the slot carries an open-type value, which is
                            // decoded into position ecnt.
                            extElem1.DecodeOpenType(buffer, true, ecnt++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else
                        {
                            /* Received new added component but doesn't know type */
                            extElem1.SetOpenType(null, ecnt++);
                        }
                        i++;
                    }
                }
                // The buffer is aligned to a byte boundary after the extension part, and only when
                // that part was present.
                buffer.ByteAlign();
            }
        }

        /*
         * Encode using Packed Encoding Rules (PER).
         */
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            bool extbit;

            /* Check for extension additions to encode */
            extbit = (extElem1 != null && extElem1.mValue.Count != 0);
            // The extension bit is set only when extElem1 exists and holds at least one value, so
            // an empty extElem1 adds nothing after the root members.
            buffer.EncodeBit(extbit, "extbit");
            // The presence bits go in the same order that Decode reads them: requester,
            // outboundOn, minute, second, duration, regional.
            buffer.EncodeBit((requester != null), null);
            buffer.EncodeBit((outboundOn != null), null);
            buffer.EncodeBit((minute != null), null);
            buffer.EncodeBit((second != null), null);
            buffer.EncodeBit((duration != null), null);
            buffer.EncodeBit((regional != null), null);
            // Members follow the preamble in declaration order; each optional member is written
            // only if its presence bit was 1.
            if (requester != null)
            {

                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 0 */
                buffer.Context.EventDispatcher.StartElement("requester", -1);
                requester.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("requester", -1);
            }
            /* Encode inboundOn (required) */
            if (inboundOn != null)
            {
                buffer.Context.EventDispatcher.StartElement("inboundOn", -1);
                inboundOn.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("inboundOn", -1);
            }
            else
            {
                // A null inboundOn throws after the preamble bits have already been written to the
                // buffer.
                throw
               new Asn1MissingRequiredException("inboundOn");
            }
            /* Encode outboundOn (if present) */
            if (outboundOn != null)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 2 */
                buffer.Context.EventDispatcher.StartElement("outboundOn", -1);
                outboundOn.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("outboundOn", -1);
            }
            /* Encode minute (if present) */
            if (minute != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 3 */
                buffer.Context.EventDispatcher.StartElement("minute", -1);
                minute.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("minute", -1);
            }
            if (second != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 4 */
                buffer.Context.EventDispatcher.StartElement("second", -1);
                second.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("second", -1);
            }
            if (duration != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 5 */
                buffer.Context.EventDispatcher.StartElement("duration", -1);
                duration.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("duration", -1);
            }
            // Required member; a null status throws after the earlier members have been written.
            if (status != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 6 */
                /* Encode status */
                buffer.Context.EventDispatcher.StartElement("status", -1);
                status.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("status", -1);
            }
            else
            {
                throw
               new Asn1MissingRequiredException("status");
            }
            /* Encode regional (if present) */
            if (regional != null)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 7 */
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            /* Encode extension added addition (if any) */
            if (extbit)
            {
                // The slot count equals the number of values in extElem1. For example, 2 values
                // give a small length of 2, then 2 extension bits, then 2 open types, which is the
                // layout Decode reads back.
                int _nslots = 0;
                if (extElem1 != null)
                {
                    _nslots += extElem1.mValue.Count;
                }
                buffer.EncodeSmallLength(_nslots);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                {
                    // The per-slot bits are written before any content, matching the bit array
                    // that Decode reads ahead of its content loop.
                    extElem1.EncodeExtBits(buffer);
                }
                if (extElem1 != null && extElem1.mValue.Count > 0)
                {
                    extElem1.Encode(buffer);
                }
            }
        }

        /*
         * Decode using Basic XML Encoding Rules (XER).
         * This method decodes documents that are generated using
         * either the "basic", or "canonical" mapping.  Note that
         * it is NOT possible to decode EXTENDED XER.
         */
        public void DecodeDocument(System.Xml.XmlReader reader)
        {
            // Advances to the first node. It must be a start element, which Decode then treats as
            // the wrapper of the sequence.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            // asGroup false means the wrapper's start tag is still current and its end tag is
            // consumed at the end of Decode.
            Decode(reader, false);
        }
        /// <summary>
        /// Members must appear in schema order. With asGroup true, the reader is already at the
        /// first member, and no wrapper element is stepped into or closed.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            // Clears all fields, so members absent from the XML stay null.
            Init();
            // An empty wrapper element is rejected outright, because it cannot contain the
            // required inboundOn.
            if (!asGroup && reader.IsEmptyElement)
            {
                throw new Asn1MissingRequiredException("inboundOn");
            }
            // Holds the local name of the element currently under the reader. Each optional member
            // check compares against it.
            String _memberXName = null;
            if (!asGroup)
            {
                // Steps past the wrapper's start tag; MoveToContent then skips whitespace and
                // comments so the next node is an element or an end tag.
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                /* Expecting field requester */
                _memberXName = reader.LocalName;
                // requester is optional. If the first element has another name, _memberXName keeps
                // that name for the inboundOn check below.
                if (_memberXName.Equals("requester"))
                {
                    {
                        requester = new SignalRequesterInfo();
                        requester.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // The name is updated only when another element follows. At an end
                            // tag, the next check sees the node type and does not read the name.
                            _memberXName = reader.LocalName;
                        }
                    }
                }
            }

            // inboundOn is required. Another element name throws Asn1XmlUnexpElemExc, and an end
            // tag throws Asn1MissingRequiredException.
            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
            {
                if (_memberXName.Equals("inboundOn"))
                {
                    /* Expecting field inboundOn */
                    {
                        inboundOn = new IntersectionAccessPoint();
                        inboundOn.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(_memberXName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("inboundOn");
            }
            // The optional members outboundOn, minute, second and duration are tried in a chain.
            // Each match updates _memberXName for the next test, and a non-matching name falls
            // through untouched.
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                _memberXName = reader.LocalName;
                if (_memberXName.Equals("outboundOn"))
                {
                    /* Expecting field outboundOn */
                    {
                        outboundOn = new IntersectionAccessPoint();
                        outboundOn.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            _memberXName = reader.LocalName;
                        }
                    }
                }
                if (_memberXName.Equals("minute"))
                {
                    /* Expecting field minute */
                    {
                        minute = new MinuteOfTheYear();
                        minute.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            _memberXName = reader.LocalName;
                        }
                    }
                }
                if (_memberXName.Equals("second"))
                {
                    /* Expecting field second */
                    {
                        second = new DSecond();
                        second.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            _memberXName = reader.LocalName;
                        }
                    }
                }
                if (_memberXName.Equals("duration"))
                {
                    /* Expecting field duration */
                    {
                        duration = new DSecond();
                        duration.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            _memberXName = reader.LocalName;
                        }
                    }
                }
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // status must be the next element. Any other name throws Asn1XmlUnexpElemExc, and
                // an end tag in its place throws Asn1MissingRequiredException.
                if (_memberXName.Equals("status"))
                {
                    /* Expecting field status */
                    {
                        // The value is written as a single empty child element whose local name is
                        // the enumeration name, so an empty status element carries no value and is
                        // rejected.
                        if (reader.IsEmptyElement)
                        {
                            throw new Asn1Exception("unexpected empty element");
                        }
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.Element)
                        {
                            throw new Asn1Exception("empty element content");
                        }
                        // The child's local name is saved before reading on, because it is the
                        // value to parse.
                        String _memberXName1 = reader.LocalName;
                        // The child may be written as a self-closing element or as a start tag
                        // followed directly by its end tag. Any content in between throws
                        // "non-empty element content".
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            reader.MoveToContent();
                            if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                            {
                                throw new System.Xml.XmlException("tag expected");
                            }
                            if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            {
                                throw new Asn1Exception("non-empty element content");
                            }
                        }
                        // After the child, the next node must be the closing tag of status; a
                        // second child throws.
                        reader.Read();
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        {
                            throw new Asn1Exception("end of element content expected");
                        }
                        /* EAT close tag of component */
                        reader.Read();
                        int _ncid;
                        // ParseValue maps the saved element name to an integer, and ValueOf maps
                        // that integer to an instance.
                        _ncid = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ParseValue(_memberXName1);
                        status = Braroro.Ccam.Etsi.Ts103.PrioritizationResponseStatus.ValueOf(_ncid);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                    }
                }
                else
                {
                    throw new Asn1XmlUnexpElemExc(_memberXName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("status");
            }
            // regional is optional and is recognised only after status.
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                _memberXName = reader.LocalName;
                if (_memberXName.Equals("regional"))
                {
                    /* Expecting field regional */
                    {
                        regional = new SignalStatusPackage_regional();
                        regional.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                        {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            _memberXName = reader.LocalName;
                        }
                    }
                }
            }
            /* Decode any unknown extensions added to this SEQUENCE */
            int __count = 0;
            // Every element left before the wrapper's end tag is captured whole as an open type
            // and stored in extElem1 at indexes 0, 1, 2 and so on, in document order.
            while (reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                Asn1OpenType _open =
                   new Asn1OpenType();
                _open.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
                {
                    throw new System.Xml.XmlException("tag expected");
                }
                // extElem1 is created only when at least one unknown element is present.
                if (extElem1 == null)
                {
                    extElem1 = new Asn1OpenExt();
                }
                extElem1.SetOpenType(_open, __count);
                __count++;
            }
            // Consumes the wrapper's end tag, but only when Decode itself consumed the start tag.
            if (!asGroup)
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                /* EAT close tag */
                reader.Read();
            }
        }

        /*
         * Encode using Basic XML Encoding Rules (XER).
         * This method generates XML documents using the "basic" BER mapping.
         * Note that it is NOT possible to generate XML documents using
         * EXTENDED XER or canonical XER.
         */
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null element name falls back to the type name for the wrapper element.
            if (elemName == null)
            {
                elemName = "SignalStatusPackage";
            }
            // Start element, level increase, members, level decrease and end element must stay
            // paired so the nested output is well formed and indented.
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            // Optional members are written only when non-null, in declaration order, each under
            // its own member name.
            if (requester != null)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 0 */
                buffer.Context.EventDispatcher.StartElement("requester", -1);
                requester.Encode(buffer, "requester");
                buffer.Context.EventDispatcher.EndElement("requester", -1);
            }
            /* Encode inboundOn (required) */
            buffer.Context.EventDispatcher.StartElement("inboundOn", -1);
            // Required members are written without a null test.
            inboundOn.Encode(buffer, "inboundOn");
            buffer.Context.EventDispatcher.EndElement("inboundOn", -1);
            if (outboundOn != null)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 2 */
                buffer.Context.EventDispatcher.StartElement("outboundOn", -1);
                outboundOn.Encode(buffer, "outboundOn");
                buffer.Context.EventDispatcher.EndElement("outboundOn", -1);
            }
            if (minute != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 3 */
                buffer.Context.EventDispatcher.StartElement("minute", -1);
                minute.Encode(buffer, "minute");
                buffer.Context.EventDispatcher.EndElement("minute", -1);
            }
            if (second != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 4 */
                buffer.Context.EventDispatcher.StartElement("second", -1);
                second.Encode(buffer, "second");
                buffer.Context.EventDispatcher.EndElement("second", -1);
            }
            if (duration != null)
            {
                /* CONTEXT SPECIFIC PRIMITIVE ELEMENT, TAG NUM 5 */
                buffer.Context.EventDispatcher.StartElement("duration", -1);
                duration.Encode(buffer, "duration");
                buffer.Context.EventDispatcher.EndElement("duration", -1);
            }
            /* Encode status */
            buffer.Context.EventDispatcher.StartElement("status", -1);
            status.Encode(buffer, "status");
            buffer.Context.EventDispatcher.EndElement("status", -1);
            if (regional != null)
            {
                /* CONTEXT SPECIFIC CONSTRUCTED ELEMENT, TAG NUM 7 */
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer, "regional");
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            /* Encode extension added additions (if any) */
            if (extElem1 != null)
            {
                // Extension content is written after all named members, matching where Decode
                // collects it.
                extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        public override void Print(System.IO.TextWriter _out, String _varName, int _level)
        {
            // Writes "name {" at the given level, each non-null member one level deeper, and "}"
            // back at the given level.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (requester != null)
            {
                requester.Print(_out, "requester", _level + 1);
            }
            if (inboundOn != null)
            {
                inboundOn.Print(_out, "inboundOn", _level + 1);
            }
            if (outboundOn != null)
            {
                outboundOn.Print(_out, "outboundOn", _level + 1);
            }
            if (minute != null)
            {
                minute.Print(_out, "minute", _level + 1);
            }
            if (second != null)
            {
                second.Print(_out, "second", _level + 1);
            }
            if (duration != null)
            {
                duration.Print(_out, "duration", _level + 1);
            }
            if (status != null)
            {
                status.Print(_out, "status", _level + 1);
            }
            if (regional != null)
            {
                regional.Print(_out, "regional", _level + 1);
            }
            if (extElem1 != null)
            {
                // The extension label gets its type name in parentheses when AsnTypeName is
                // non-empty. A null or empty name leaves the label as plain extElem1.
                String _typeName = extElem1.AsnTypeName;
                if ((_typeName != null) && (!_typeName.Equals("")))
                {
                    _typeName = " (" + _typeName + ")";
                }
                else
                {
                    _typeName = "";
                }
                extElem1.Print(_out, "extElem1" + _typeName, _level + 1);
            }
            Indent(_out, _level); _out.WriteLine("}");
        }
    }
}
