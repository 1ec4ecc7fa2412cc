/*
 * Holds a date-and-time record of six optional parts and converts it to and from BER, PER, JSON
 * and XML, and prints it as text. A null field means the part is absent, and every codec tests
 * each field for null before writing it. Each decoder first calls Init to clear all six fields,
 * then fills only the parts found in the input. The parts keep one fixed order, from year to
 * period, in every method. BER tags them [0] to [5], PER writes six presence bits in that order,
 * and the XML decoder accepts child elements only in that order.
 */
#pragma warning disable 162, 219, 414

using System.IO;
using System.Xml;
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts{
/// <summary>
/// ASN.1 SEQUENCE whose six components are public reference fields; callers may set any subset of
/// them before encoding, and decoders leave unmatched ones null.
/// </summary>
public class DTM : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Marker length meaning "indefinite form". Decode compares both the outer length and each
    /// element length against it, to choose between an exact byte-count check and reading an
    /// end-of-contents tag.
    /// </summary>
    private const int IndefiniteLength = -9999;

    /// <summary>
    /// Runs once before the type is first used and passes the values held in _IVIValues to the
    /// Asn1Type runtime.
    /// </summary>
    static DTM() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    /// <summary>
    /// Fixed name reported for this type; the XER encoder uses the same text as its default element
    /// name.
    /// </summary>
    public String AsnTypeName {
        get {
            return "DTM";
        }
    }

    // ASN.1 sequence components
    public DTM_year year;
    public DTM_month_day month_day;
    public PMD pmd;
    public DTM_hourMinutes hourMinutes;
    public DayOfWeek dayOfWeek;
    public HoursMinutes period;

    ///*
    // * reset member data
    // */
    public DTM()
    {
        // Starts with every component absent, so encoding a fresh instance writes no components at
        // all.
        Init();
    }

    ///* 
    // * initialize components
    // */
    public DTM(
        DTM_year year_,
        DTM_month_day month_day_,
        PMD pmd_,
        DTM_hourMinutes hourMinutes_,
        DayOfWeek dayOfWeek_,
        HoursMinutes period_ 
    ) {
        // Stores the given references as they are, so the caller and this record share the same
        // component objects; any argument may be null to leave that part out.
        this.year = year_;
        this.month_day = month_day_;
        this.pmd = pmd_;
        this.hourMinutes = hourMinutes_;
        this.dayOfWeek = dayOfWeek_;
        this.period = period_;
    }

    /// <summary>
    /// Decoders call this first so that fields left over from an earlier decode into the same
    /// instance do not survive as if they had been present.
    /// </summary>
    public void Init() 
    {
        year = null;
        month_day = null;
        pmd = null;
        hourMinutes = null;
        dayOfWeek = null;
        period = null;
    }


    /*
     * Compares for equality with another object
     */
    public override bool Equals(Object obj)
    {
        // Two records are equal when each of the six fields is null in both or equal by the
        // component's own Equals; a reference match short-cuts the field checks.
        if (this == obj)
        {
            return true;
        }
        if (!(obj is DTM))
        {
            return false;
        }
        DTM ot = (DTM)obj;
        // For each field, null on this side needs null on the other; otherwise the comparison is
        // handed to this side's component, which receives the other value even when that value is
        // null.
        if (this.year == null) 
        {
            if (ot.year != null)
            {
                return false;
            }
        }
        else if (! this.year.Equals(ot.year)) 
        {
            return false;
        }
        if (this.month_day == null) 
        {
            if (ot.month_day != null)
            {
                return false;
            }
        }
        else if (! this.month_day.Equals(ot.month_day)) 
        {
            return false;
        }
        if (this.pmd == null) 
        {
            if (ot.pmd != null)
            {
                return false;
            }
        }
        else if (! this.pmd.Equals(ot.pmd)) 
        {
            return false;
        }
        if (this.hourMinutes == null) 
        {
            if (ot.hourMinutes != null)
            {
                return false;
            }
        }
        else if (! this.hourMinutes.Equals(ot.hourMinutes)) 
        {
            return false;
        }
        if (this.dayOfWeek == null) 
        {
            if (ot.dayOfWeek != null)
            {
                return false;
            }
        }
        else if (! this.dayOfWeek.Equals(ot.dayOfWeek)) 
        {
            return false;
        }
        if (this.period == null) 
        {
            if (ot.period != null)
            {
                return false;
            }
        }
        else if (! this.period.Equals(ot.period)) 
        {
            return false;
        }
        return true;
    }

    /*
     * Returns hash code for this object
     */
    public override int GetHashCode() {
        // Folds the hash of each present field into a running value with a multiplier of 31,
        // skipping null fields; for example, with only year set and a year hash of 7 the result is
        // 31 * 1 + 7 = 38. Equal records share the same present fields, so they get equal hashes.
        int result = 1;

        if (year != null) {
            result = 31 * result + year.GetHashCode();
        }
        if (month_day != null) {
            result = 31 * result + month_day.GetHashCode();
        }
        if (pmd != null) {
            result = 31 * result + pmd.GetHashCode();
        }
        if (hourMinutes != null) {
            result = 31 * result + hourMinutes.GetHashCode();
        }
        if (dayOfWeek != null) {
            result = 31 * result + dayOfWeek.GetHashCode();
        }
        if (period != null) {
            result = 31 * result + period.GetHashCode();
        }
        return result;
    }

    /// <summary>
    /// Count of components reachable through GetElementValue and GetElementName, which accept
    /// indexes 0 to 5.
    /// </summary>
    public override int GetElementCount() {
        return 6;
    }

    /// <summary>
    /// Index follows declaration order; an index outside 0 to 5 returns null, which matches what an
    /// absent component returns.
    /// </summary>
    public override Object GetElementValue(int index) {
        switch (index) {
            case 0:
                return year;
            case 1:
                return month_day;
            case 2:
                return pmd;
            case 3:
                return hourMinutes;
            case 4:
                return dayOfWeek;
            case 5:
                return period;
            default:
                return null;
        }
    }

    /// <summary>
    /// Gives the names used in JSON and XML, where the second part is spelled with a hyphen rather
    /// than the field's underscore.
    /// </summary>
    public override String GetElementName(int index) {
        switch (index) {
            case 0:
                return "year";
            case 1:
                return "month-day";
            case 2:
                return "pmd";
            case 3:
                return "hourMinutes";
            case 4:
                return "dayOfWeek";
            case 5:
                return "period";
            default:
                return null;
        }
    }

/*
 * BER Decode Functions
*/
    /// <param name="buffer">input stream to decode</param>
    /// <param name="explicitTagging">true if element preceded by tag and length</param>
    /// <param name="implicitLength">the type's length when implicitly tagged</param>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        int aal;
        // Receives the length of each matched component. It holds IndefiniteLength when the
        // component uses the indefinite form.
        IntHolder elemLen = new IntHolder();

        // Decode TL of SEQUENCE IF explicitTagging is TRUE
        aal = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

        // Initialize all fields
        this.Init();

        // Create inner decode context to better define sub-element scope
        Asn1BerDecodeContext inner = new Asn1BerDecodeContext(buffer, aal);

        // decode year [0]
        if (inner.MatchElemTag(0x80, 0x20, 0, elemLen, true)) {
            // Byte position before the component, used afterwards to measure how many bytes its
            // decoder consumed.
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("year", -1);
            this.year = new DTM_year();
            this.year.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("year", -1);
            // A definite-length component must use exactly its declared byte count; for example, a
            // length of 4 with 5 bytes read throws. The indefinite form skips this check.
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
            // In the indefinite form the component ends with an end-of-contents tag, which must be
            // consumed before the next component's tag can match.
            if (elemLen.mValue == IndefiniteLength)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        // decode month_day [1]
        if (inner.MatchElemTag(0x80, 0x20, 1, elemLen, true)) {
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("month_day", -1);
            this.month_day = new DTM_month_day();
            this.month_day.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("month_day", -1);
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
            if (elemLen.mValue == IndefiniteLength)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        // decode pmd [2]
        if (inner.MatchElemTag(0x80, 0, 2, elemLen, true)) {
            // pmd is matched with a primitive tag (0 instead of 0x20), so it always has a definite
            // length and no end-of-contents check follows.
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("pmd", -1);
            this.pmd = new PMD();
            this.pmd.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("pmd", -1);
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
        }

        // decode hourMinutes [3]
        if (inner.MatchElemTag(0x80, 0x20, 3, elemLen, true)) {
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("hourMinutes", -1);
            this.hourMinutes = new DTM_hourMinutes();
            this.hourMinutes.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("hourMinutes", -1);
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
            if (elemLen.mValue == IndefiniteLength)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        // decode dayOfWeek [4]
        if (inner.MatchElemTag(0x80, 0, 4, elemLen, true)) {
            // dayOfWeek is likewise primitive, so only the exact-length check applies.
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("dayOfWeek", -1);
            this.dayOfWeek = new DayOfWeek();
            this.dayOfWeek.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("dayOfWeek", -1);
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
        }

        // decode period [5]
        if (inner.MatchElemTag(0x80, 0x20, 5, elemLen, true)) {
            int l0 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("period", -1);
            this.period = new HoursMinutes();
            this.period.Decode(buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement("period", -1);
            if (((buffer.ByteCount - l0) != elemLen.mValue)
                    && (elemLen.mValue != IndefiniteLength))
                throw new Asn1InvalidLengthException();
            if (elemLen.mValue == IndefiniteLength)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        // The outer end-of-contents is read only when this method matched the SEQUENCE tag itself;
        // with implicit tagging, no end-of-contents is read here.
        if (explicitTagging && aal == IndefiniteLength)
            MatchTag(buffer, Asn1Tag.EOC);
    }

/*
 * BER Encode Functions
*/
    ///*
    // * encode contents of this type
    // */
    /// <param name="buffer">buffer to encode into</param>
    /// <param name="explicitTagging">true if element preceded by tag and length</param>
    ///  <returns>length of encoded element contents in bytes</returns>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        // Running total of bytes written for the contents. It becomes the SEQUENCE length when
        // explicitTagging is set, and it is the return value.
        int econlen = 0;
        int l0;

        // encode component period [5]
        if (period != null) {
            // Components are written from period back to year, and each tag and length after its
            // contents, so the buffer is filled from the end. Reversing this order would put the
            // components and their tags in the wrong positions in the output.
            buffer.Context.EventDispatcher.StartElement("period", -1);
            l0 = period.Encode(buffer, false);
            // The context-specific tag number must match the decoder's [5] and its constructed
            // flag 0x20; the sum adds the tag-and-length byte count, and the next line adds the
            // contents.
            econlen += buffer.EncodeTagAndLength(0x80, 0x20, 5, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("period", -1);
        }

        // encode component dayOfWeek [4]
        if (dayOfWeek != null) {
            buffer.Context.EventDispatcher.StartElement("dayOfWeek", -1);
            l0 = dayOfWeek.Encode(buffer, false);
            econlen += buffer.EncodeTagAndLength(0x80, 0, 4, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("dayOfWeek", -1);
        }

        // encode component hourMinutes [3]
        if (hourMinutes != null) {
            buffer.Context.EventDispatcher.StartElement("hourMinutes", -1);
            l0 = hourMinutes.Encode(buffer, false);
            econlen += buffer.EncodeTagAndLength(0x80, 0x20, 3, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("hourMinutes", -1);
        }

        // encode component pmd [2]
        if (pmd != null) {
            buffer.Context.EventDispatcher.StartElement("pmd", -1);
            l0 = pmd.Encode(buffer, false);
            econlen += buffer.EncodeTagAndLength(0x80, 0, 2, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("pmd", -1);
        }

        // encode component month_day [1]
        if (month_day != null) {
            buffer.Context.EventDispatcher.StartElement("month_day", -1);
            l0 = month_day.Encode(buffer, false);
            econlen += buffer.EncodeTagAndLength(0x80, 0x20, 1, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("month_day", -1);
        }

        // encode component year [0]
        if (year != null) {
            buffer.Context.EventDispatcher.StartElement("year", -1);
            l0 = year.Encode(buffer, false);
            econlen += buffer.EncodeTagAndLength(0x80, 0x20, 0, l0);
            econlen += l0;
            buffer.Context.EventDispatcher.EndElement("year", -1);
        }

        // Encode TL if explicitTagging is TRUE
        if (explicitTagging) {
            // Wraps everything in a universal SEQUENCE header. The header's length is econlen
            // before this addition; for example, 10 content bytes plus a 2-byte header return 12.
            econlen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, econlen);
        }
        // Callers that embed this type implicitly use the returned count to write their own tag
        // and length.
        return econlen;
    }

/*
 * JSON Decode Functions
*/
    ///*
    // * Decode JSON encoding into this type
    // */
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        // Initialize all fields
        this.Init();

        // One flag per component, in field order, so that a name repeated within the object is
        // rejected rather than silently overwriting the earlier value.
        bool[] elemFlags = new bool[6];
        buffer.ReadCharacter('{');
        // An empty object "{}" skips the loop and leaves all six fields null.
        if (buffer.NextCharacterIsNot('}')) {
            while (true) {
                // Keys may arrive in any order; each one is matched against the JSON names,
                // including "month-day".
                String elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (elemName.Equals("year")) {
                    if (elemFlags[0])
                        throw new Asn1SetDuplicateException("year");
                    elemFlags[0] = true;
                    // A literal null marks the key as seen but leaves the field absent, so a later
                    // repeat of the same key still throws.
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.year = new DTM_year();
                        this.year.Decode(buffer);
                    }
                }
                else if (elemName.Equals("month-day")) {
                    if (elemFlags[1])
                        throw new Asn1SetDuplicateException("month-day");
                    elemFlags[1] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.month_day = new DTM_month_day();
                        this.month_day.Decode(buffer);
                    }
                }
                else if (elemName.Equals("pmd")) {
                    if (elemFlags[2])
                        throw new Asn1SetDuplicateException("pmd");
                    elemFlags[2] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.pmd = new PMD();
                        this.pmd.Decode(buffer);
                    }
                }
                else if (elemName.Equals("hourMinutes")) {
                    if (elemFlags[3])
                        throw new Asn1SetDuplicateException("hourMinutes");
                    elemFlags[3] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.hourMinutes = new DTM_hourMinutes();
                        this.hourMinutes.Decode(buffer);
                    }
                }
                else if (elemName.Equals("dayOfWeek")) {
                    if (elemFlags[4])
                        throw new Asn1SetDuplicateException("dayOfWeek");
                    elemFlags[4] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.dayOfWeek = new DayOfWeek();
                        this.dayOfWeek.Decode(buffer);
                    }
                }
                else if (elemName.Equals("period")) {
                    if (elemFlags[5])
                        throw new Asn1SetDuplicateException("period");
                    elemFlags[5] = true;
                    if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                    }
                    else {
                        this.period = new HoursMinutes();
                        this.period.Decode(buffer);
                    }
                }
                else {
                    // Unknown keys are an error rather than ignored, so a JSON name that differs
                    // from GetElementName cannot be read.
                    throw new Asn1Exception("unexpected elem: " + elemName);
                }
                // Continues only while a comma follows; anything else ends the member list and
                // must then be the closing brace.
                if (!buffer.NextCharacterIs(','))
                    break;
                buffer.ReadCharacter(',');
            }
        }
        // Consumes the closing brace on both paths, empty object or filled.
        buffer.ReadCharacter('}');
    }

/*
 * JSON Encode Functions
*/
    ///*
    // * Print type value in JSON notation to indicated output stream
    // */
    public override void Encode(Asn1JsonOutputStream outstream) {
        // Tracks whether a member has been written yet, so the separating comma goes before every
        // member except the first present one.
        bool anyFieldOutput = false;
        outstream.Write('{');
        outstream.IncrLevel();

        // With no fields present, only braces and indentation are written, which the decoder reads
        // back as an all-absent record.
        outstream.Indent();
        // test null for optionals/defaults 
        if (year != null) {
            outstream.Write('"');
            outstream.Write("year");
            outstream.Write("\":");
            year.Encode(outstream);
            anyFieldOutput = true;
        }
        // test null for optionals/defaults 
        if (month_day != null) {
            // The comma and new indent line come before this member, never after the previous one,
            // so no trailing comma can appear.
            if (anyFieldOutput) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("month-day");
            outstream.Write("\":");
            month_day.Encode(outstream);
            anyFieldOutput = true;
        }
        // test null for optionals/defaults 
        if (pmd != null) {
            if (anyFieldOutput) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("pmd");
            outstream.Write("\":");
            pmd.Encode(outstream);
            anyFieldOutput = true;
        }
        // test null for optionals/defaults 
        if (hourMinutes != null) {
            if (anyFieldOutput) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("hourMinutes");
            outstream.Write("\":");
            hourMinutes.Encode(outstream);
            anyFieldOutput = true;
        }
        // test null for optionals/defaults 
        if (dayOfWeek != null) {
            if (anyFieldOutput) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("dayOfWeek");
            outstream.Write("\":");
            dayOfWeek.Encode(outstream);
            anyFieldOutput = true;
        }
        // test null for optionals/defaults 
        if (period != null) {
            if (anyFieldOutput) {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"');
            outstream.Write("period");
            outstream.Write("\":");
            period.Encode(outstream);
            anyFieldOutput = true;
        }

        // Restores the outer indentation level before the closing brace, so that nested output
        // lines up with its parent.
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }

/*
 * PER Decode Functions
*/
    ///*
    // * Decode PER-encoded ASN.1 type
    // */
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        // Initialize all fields
        this.Init();

        // All six presence bits come first, in field order, before any component data. For
        // example, bits 1,0,0,0,0,1 mean that only year and then period follow. The encoder must
        // write the bits in the same order.
        bool yearPresent = buffer.DecodeBit("yearPresent");
        bool month_dayPresent = buffer.DecodeBit("month_dayPresent");
        bool pmdPresent = buffer.DecodeBit("pmdPresent");
        bool hourMinutesPresent = buffer.DecodeBit("hourMinutesPresent");
        bool dayOfWeekPresent = buffer.DecodeBit("dayOfWeekPresent");
        bool periodPresent = buffer.DecodeBit("periodPresent");
        // decode year 
        if (yearPresent) {
            // Present components are read in the same order as their bits; reading one out of
            // order would misalign every later bit of the stream.
            buffer.Context.EventDispatcher.StartElement("year", -1);
            this.year = new DTM_year();
            this.year.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("year", -1);
        }
        else this.year = null;
        // decode month_day 
        if (month_dayPresent) {
            buffer.Context.EventDispatcher.StartElement("month_day", -1);
            this.month_day = new DTM_month_day();
            this.month_day.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("month_day", -1);
        }
        else this.month_day = null;
        // decode pmd 
        if (pmdPresent) {
            buffer.Context.EventDispatcher.StartElement("pmd", -1);
            this.pmd = new PMD();
            this.pmd.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("pmd", -1);
        }
        else this.pmd = null;
        // decode hourMinutes 
        if (hourMinutesPresent) {
            buffer.Context.EventDispatcher.StartElement("hourMinutes", -1);
            this.hourMinutes = new DTM_hourMinutes();
            this.hourMinutes.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("hourMinutes", -1);
        }
        else this.hourMinutes = null;
        // decode dayOfWeek 
        if (dayOfWeekPresent) {
            buffer.Context.EventDispatcher.StartElement("dayOfWeek", -1);
            this.dayOfWeek = new DayOfWeek();
            this.dayOfWeek.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("dayOfWeek", -1);
        }
        else this.dayOfWeek = null;
        // decode period 
        if (periodPresent) {
            buffer.Context.EventDispatcher.StartElement("period", -1);
            this.period = new HoursMinutes();
            this.period.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("period", -1);
        }
        else this.period = null;
    }

/*
 * PER Encode Functions
*/
    ///*
    // * Encode this type using packed encoding rules (PER)
    // */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // encode field presence flags
        buffer.EncodeBit((year != null), null);
        // The flags are written in the exact order that the PER decoder reads its presence bits;
        // the bit names passed as null are only labels.
        buffer.EncodeBit((month_day != null), null);
        buffer.EncodeBit((pmd != null), null);
        buffer.EncodeBit((hourMinutes != null), null);
        buffer.EncodeBit((dayOfWeek != null), null);
        buffer.EncodeBit((period != null), null);

        // encode field year if present
        if (year != null)
        {
            // Component data follows the flags, in the same field order and only for the fields
            // flagged as present.
            buffer.Context.EventDispatcher.StartElement("year", -1);
            this.year.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("year", -1);
        }

        // encode field month_day if present
        if (month_day != null)
        {
            buffer.Context.EventDispatcher.StartElement("month_day", -1);
            this.month_day.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("month_day", -1);
        }

        // encode field pmd if present
        if (pmd != null)
        {
            buffer.Context.EventDispatcher.StartElement("pmd", -1);
            this.pmd.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("pmd", -1);
        }

        // encode field hourMinutes if present
        if (hourMinutes != null)
        {
            buffer.Context.EventDispatcher.StartElement("hourMinutes", -1);
            this.hourMinutes.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("hourMinutes", -1);
        }

        // encode field dayOfWeek if present
        if (dayOfWeek != null)
        {
            buffer.Context.EventDispatcher.StartElement("dayOfWeek", -1);
            this.dayOfWeek.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("dayOfWeek", -1);
        }

        // encode field period if present
        if (period != null)
        {
            buffer.Context.EventDispatcher.StartElement("period", -1);
            this.period.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("period", -1);
        }
    }

/*
 * XML Decode Methods
*/
    public void DecodeDocument(XmlReader reader)
    {
        // Prime the pump
        reader.Read();
        // After the first Read the reader must sit on an element, which is taken as this record's
        // own element; the group mode is not used here.
        if (!reader.IsStartElement())
        {
            throw new Asn1Exception("start tag expected");
        }
        // Decodes starting from the outer start tag; that method consumes through the matching end
        // tag.
        this.Decode(reader, false);
    }
    public void Decode(XmlReader reader, bool asGroup)
    {
        // Initialize all fields
        this.Init();

        // In group mode there is no enclosing element of its own and the children are read in
        // place. Otherwise an empty element such as <DTM/> leads to the else branch, with all
        // fields absent.
        if ((asGroup) || (!reader.IsEmptyElement))
        {
            String tag = null;
            // Steps from the enclosing start tag to its first child, or to its end tag when it has
            // no children; text content there is rejected.
            if (!asGroup)
            {
                // Advance past the start of the tag
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            // Each child name is tested in field order, and a test falls through to the next one,
            // so a child can only be followed by children declared after it.
            if (reader.NodeType == XmlNodeType.Element)
            {
                // try decoding elem tag
                tag = reader.LocalName;
                // After a child is decoded, the reader moves to the next tag; an end tag jumps to
                // endTag, while an element supplies the next name to test.
                if (tag.Equals("year")) {
                    this.year = new DTM_year();
                    this.year.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    // Reaching the parent's end tag stops here, so the later parts stay null.
                    if (reader.NodeType != XmlNodeType.Element) goto endTag;
                    tag = reader.LocalName;
                }
                if (tag.Equals("month-day")) {
                    this.month_day = new DTM_month_day();
                    this.month_day.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) goto endTag;
                    tag = reader.LocalName;
                }
                if (tag.Equals("pmd")) {
                    this.pmd = new PMD();
                    this.pmd.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) goto endTag;
                    tag = reader.LocalName;
                }
                if (tag.Equals("hourMinutes")) {
                    this.hourMinutes = new DTM_hourMinutes();
                    this.hourMinutes.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) goto endTag;
                    tag = reader.LocalName;
                }
                if (tag.Equals("dayOfWeek")) {
                    this.dayOfWeek = new DayOfWeek();
                    this.dayOfWeek.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element) goto endTag;
                    tag = reader.LocalName;
                }
                if (tag.Equals("period")) {
                    this.period = new HoursMinutes();
                    this.period.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    // After the last part the next element is only looked at, not consumed, so a
                    // surplus child stays under the reader for the check below.
                    if (reader.NodeType == XmlNodeType.Element) {
                        tag = reader.LocalName;
                    }
                }
            }
        endTag: ;

            // Without group mode, any element still waiting here is out of order, repeated or
            // unknown, and is rejected. In group mode, it is left for the caller.
            if (!asGroup)
            {
                // On the end tag, the Read moves past it, so the reader ends after this record as
                // the caller expects.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // unrecognized tag
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                else
                {
                    // Move past end tag
                    reader.Read();
                }
            }
        }
        else
        {
            // This is a valid empty element - so move past it
            reader.Read();
        }
    }

/*
 * XER Encode Methods
*/
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        // A null element name falls back to the type name, so a top-level record is written as a
        // DTM element.
        if (null == elemName) elemName = "DTM";
        buffer.EncodeStartElement(elemName);

        // Raises the nesting level for the children and restores it before the end tag, so that
        // child elements are indented one step deeper.
        buffer.IncrLevel();
        // encode year [0]
        // test null for optionals/defaults 
        if (year != null)
        {
            buffer.Context.EventDispatcher.StartElement("year", -1);
            this.year.Encode(buffer, "year");
            buffer.Context.EventDispatcher.EndElement("year", -1);
        }
        // encode month_day [1]
        // test null for optionals/defaults 
        if (month_day != null)
        {
            buffer.Context.EventDispatcher.StartElement("month_day", -1);
            // The XML element uses the hyphenated name that the XML decoder expects; the event
            // still carries the field's underscore name.
            this.month_day.Encode(buffer, "month-day");
            buffer.Context.EventDispatcher.EndElement("month_day", -1);
        }
        // encode pmd [2]
        // test null for optionals/defaults 
        if (pmd != null)
        {
            buffer.Context.EventDispatcher.StartElement("pmd", -1);
            this.pmd.Encode(buffer, "pmd");
            buffer.Context.EventDispatcher.EndElement("pmd", -1);
        }
        // encode hourMinutes [3]
        // test null for optionals/defaults 
        if (hourMinutes != null)
        {
            buffer.Context.EventDispatcher.StartElement("hourMinutes", -1);
            this.hourMinutes.Encode(buffer, "hourMinutes");
            buffer.Context.EventDispatcher.EndElement("hourMinutes", -1);
        }
        // encode dayOfWeek [4]
        // test null for optionals/defaults 
        if (dayOfWeek != null)
        {
            buffer.Context.EventDispatcher.StartElement("dayOfWeek", -1);
            this.dayOfWeek.Encode(buffer, "dayOfWeek");
            buffer.Context.EventDispatcher.EndElement("dayOfWeek", -1);
        }
        // encode period [5]
        // test null for optionals/defaults 
        if (period != null)
        {
            buffer.Context.EventDispatcher.StartElement("period", -1);
            this.period.Encode(buffer, "period");
            buffer.Context.EventDispatcher.EndElement("period", -1);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
/*
 * Print to console 
 */
    public override void Print(TextWriter _out, String _varName, int _level)
    {
        // Writes the variable name and an opening brace at the given depth, then each present part
        // one level deeper, and a closing brace back at this depth; absent parts print nothing.
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        if (year != null) {
            this.year.Print(_out, "year", _level + 1);
        }
        if (month_day != null) {
            // Printed labels use the field names with underscores, not the hyphenated JSON and XML
            // names.
            this.month_day.Print(_out, "month_day", _level + 1);
        }
        if (pmd != null) {
            this.pmd.Print(_out, "pmd", _level + 1);
        }
        if (hourMinutes != null) {
            this.hourMinutes.Print(_out, "hourMinutes", _level + 1);
        }
        if (dayOfWeek != null) {
            this.dayOfWeek.Print(_out, "dayOfWeek", _level + 1);
        }
        if (period != null) {
            this.period.Print(_out, "period", _level + 1);
        }
        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
} // end namespace braroro.elvovia.its.etsi.ts
