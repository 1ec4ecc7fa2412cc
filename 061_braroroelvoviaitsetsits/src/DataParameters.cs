/*
 * Holds a record of four optional text fields plus a list of extension items. It converts the
 * record to and from BER, PER, JSON and XML, and can print it. Every Decode starts with Init, so
 * all fields begin as null and only items found in the input are filled in. Each encoder and
 * decoder handles the named fields in the same order: processMethod, processAgency,
 * lastCheckedDate, geoidUsed, then extensions. Text values must be 1 to 255 characters long; most
 * paths check this after decoding and before encoding, and PER hands these bounds to the string
 * codec. Input items that are not one of the four named fields are collected in extElem1, and each
 * encoder writes that list after the named fields.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// A SEQUENCE whose four named components are all optional. In every encoder a null field means
    /// the component is absent, so it is left out of the output rather than written as an empty
    /// value.
    /// </summary>
    public class DataParameters : Asn1Seq, Asn1XerDecodeMethod {
    
        /// <summary>
        /// Each of these four strings is null when absent. When one is set, its Length must be
        /// within 1..255, otherwise the BER, JSON and XML encoders throw Asn1ConsVioException.
        /// </summary>
        public Asn1IA5String processMethod;
        public Asn1IA5String processAgency;
        public Asn1IA5String lastCheckedDate;
        public Asn1IA5String geoidUsed;
        /// <summary>
        /// Extension items that match none of the named fields. Decoders create this list only when
        /// such items actually appear, so it stays null when the input has none.
        /// </summary>
        public Asn1OpenExt extElem1;

        /// <summary>
        /// A fixed name that does not depend on content. Print does not use it for this record,
        /// only for the extension list's own type name.
        /// </summary>
        public string AsnTypeName {
            get {
                return "DataParameters";
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. It passes
        /// _DSRCValues._rtkey and _DSRCValues._licLocation to the Asn1Type setters.
        /// </summary>
        static DataParameters() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }
        /// <summary>
        /// Leaves all five fields null, which is the same state every Decode starts from.
        /// </summary>
        public DataParameters() {
            Init();
        }

        /// <summary>
        /// Stores the given references without checking their lengths; extElem1 stays null. A
        /// string outside 1..255 is only rejected later, when an encoder checks the range.
        /// </summary>
        public DataParameters(Asn1IA5String processMethod_,
                              Asn1IA5String processAgency_,
                              Asn1IA5String lastCheckedDate_,
                              Asn1IA5String geoidUsed_) {
            processMethod = processMethod_;
            processAgency = processAgency_;
            lastCheckedDate = lastCheckedDate_;
            geoidUsed = geoidUsed_;
        }
    
        /// <summary>
        /// Wraps each string in a new Asn1IA5String. As with the other constructor, an empty or
        /// over-long string is not rejected here but when the record is encoded.
        /// </summary>
        public DataParameters(string processMethod_, string processAgency_, string lastCheckedDate_, string geoidUsed_) {
            processMethod = new Asn1IA5String(processMethod_);
            processAgency = new Asn1IA5String(processAgency_);
            lastCheckedDate = new Asn1IA5String(lastCheckedDate_);
            geoidUsed = new Asn1IA5String(geoidUsed_);
        }
    
        /// <summary>
        /// Resets all five fields to null. Each Decode calls this first, so decoding into a reused
        /// object never keeps values from earlier content.
        /// </summary>
        public void Init() {
            processMethod = null;
            processAgency = null;
            lastCheckedDate = null;
            geoidUsed = null;
            extElem1 = null;
        }
    
        /// <summary>
        /// Compares field by field. Two nulls match, a null never matches a set value, and set
        /// values compare with their own Equals. extElem1 is included, so records with the same
        /// four strings but different extensions are unequal.
        /// </summary>
        public override bool Equals (object obj) 
        {
            // A reference to the same object is equal without checking any field.
            if (this == obj) {
                return true;
            }
            // The type test is also false for null, so Equals(null) returns false.
            if (!(obj is DataParameters)) {
                return false;
            }
            DataParameters that = (DataParameters)obj;
    
            if (processMethod == null) {
                if (that.processMethod != null)
                    return false;
            } else if (!processMethod.Equals(that.processMethod)){
                return false;
            }
            if (processAgency == null) {
                if (that.processAgency != null)
                    return false;
            } else if (!processAgency.Equals(that.processAgency)){
                return false;
            }
            if (lastCheckedDate == null) {
                if (that.lastCheckedDate != null)
                    return false;
            } else if (!lastCheckedDate.Equals(that.lastCheckedDate)){
                return false;
            }
            if (geoidUsed == null) {
                if (that.geoidUsed != null)
                    return false;
            } else if (!geoidUsed.Equals(that.geoidUsed)){
                return false;
            }
            if (extElem1 == null) {
                if (that.extElem1 != null)
                    return false;
            } else if (!extElem1.Equals(that.extElem1)){
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Starts at 1 and folds in each non-null field, in field order, as 31*hash + fieldHash.
        /// For example, if only processMethod is set and it hashes to 5, the result is 31*1+5 = 36.
        /// It uses the same five fields as Equals, so equal records hash alike.
        /// </summary>
        public override int GetHashCode() 
        {
            int hashCode = 1;
            if (processMethod != null) {
                hashCode = 31*hashCode + processMethod.GetHashCode();
            }
            if (processAgency != null) {
                hashCode = 31*hashCode + processAgency.GetHashCode();
            }
            if (lastCheckedDate != null) {
                hashCode = 31*hashCode + lastCheckedDate.GetHashCode();
            }
            if (geoidUsed != null) {
                hashCode = 31*hashCode + geoidUsed.GetHashCode();
            }
            if (extElem1 != null) {
                hashCode = 31*hashCode + extElem1.GetHashCode();
            }
            return hashCode;
        }
    
        /// <summary>
        /// Four named fields plus the extension list at index 4.
        /// </summary>
        public override int GetElementCount() {
            return 5;
        }
    
        /// <summary>
        /// Index order matches GetElementName. Indexes outside 0..4 return null instead of
        /// throwing.
        /// </summary>
        public override Object GetElementValue(int index) {

            switch (index)
            {
                case 0: return processMethod;
                case 1: return processAgency;
                case 2: return lastCheckedDate;
                case 3: return geoidUsed;
                case 4: return extElem1;
                default: return null;
            }
        }

        /// <summary>
        /// Index 4, the extension list, has no name and returns null, the same result as an
        /// out-of-range index.
        /// </summary>
        public override String GetElementName(int index) {
            switch (index)
            {
                case 0: return "processMethod";
                case 1: return "processAgency";
                case 2: return "lastCheckedDate";
                case 3: return "geoidUsed";
                case 4: return null;
                default: return null;
            }
        }

    
        /// <summary>
        /// With explicitTagging, this method reads the outer SEQUENCE tag itself and uses its
        /// length. Otherwise the caller has already read the tag and passes the content length as
        /// implicitLength. Each named field is tried once, in tag order 0 to 3, so a missing field
        /// is skipped without error.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                                    int implicitLength) {
            int implicitLen;

            implicitLen = explicitTagging ?
                MatchTag (buffer, Asn1Tag.SEQUENCE): 
                implicitLength;

            // Clears old values before reading, because only the fields found in the input are
            // assigned below.
            Init();
            // The context limits tag matching to this sequence's content, and its Expired method
            // reports when that content has been used up.
            Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, implicitLen);
            IntHolder len = new IntHolder();
            
            // Matches context tag number 0 (class 0x80). On a match, len holds the content length,
            // and the string decodes exactly that content with no tag of its own (false).
            if (lcxt.MatchElemTag(0x80, 0, 0, len, true)) {
                // Byte count before the decode. Afterwards the difference must equal len unless
                // len is -9999; otherwise Asn1InvalidLengthException is thrown.
                int total = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("processMethod", -1);
                processMethod = new Asn1IA5String();
                processMethod.Decode(buffer, false, len.mValue);

                // The range check runs after decoding, so an empty or over-long value is only
                // rejected once its bytes have been read.
                if (processMethod.Length < 1 || processMethod.Length > 255) 
                throw new Asn1ConsVioException("processMethod.Length", (long)processMethod.Length);
                buffer.Context.EventDispatcher.EndElement("processMethod", -1);
                if (((buffer.ByteCount - total) != len.mValue) &&
                        (len.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
    
            // Same steps as for tag 0, with tag number 1. Whether processMethod was present does
            // not affect this match.
            if (lcxt.MatchElemTag(0x80, 0, 1, len, true)) {
                int total = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("processAgency", -1);
                processAgency = new Asn1IA5String();
                processAgency.Decode(buffer, false, len.mValue);

                if (processAgency.Length < 1 || processAgency.Length > 255) 
                throw new Asn1ConsVioException("processAgency.Length", (long)processAgency.Length);
                buffer.Context.EventDispatcher.EndElement("processAgency", -1);
                if (((buffer.ByteCount - total) != len.mValue) &&
                        (len.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
    
            if (lcxt.MatchElemTag(0x80, 0, 2, len, true)) {
                int total = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("lastCheckedDate", -1);
                lastCheckedDate = new Asn1IA5String();
                lastCheckedDate.Decode(buffer, false, len.mValue);

                if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                throw new Asn1ConsVioException("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                buffer.Context.EventDispatcher.EndElement("lastCheckedDate", -1);
                if (((buffer.ByteCount - total) != len.mValue) &&
                        (len.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
    
            // Tag number 3 is the last named field; anything after it is treated as extension
            // content.
            if (lcxt.MatchElemTag(0x80, 0, 3, len, true)) {
                int total = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("geoidUsed", -1);
                geoidUsed = new Asn1IA5String();
                geoidUsed.Decode(buffer, false, len.mValue);

                if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                throw new Asn1ConsVioException("geoidUsed.Length", (long)geoidUsed.Length);
                buffer.Context.EventDispatcher.EndElement("geoidUsed", -1);
                if (((buffer.ByteCount - total) != len.mValue) &&
                        (len.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }
    
            // Any content left inside the sequence after the four named fields is read component
            // by component into a new Asn1OpenExt until the context expires. With nothing left,
            // extElem1 stays null.
            if (!lcxt.Expired ()) {
                extElem1 = new Asn1OpenExt();
                while (!lcxt.Expired()) {
                    extElem1.DecodeEventComponent(buffer);
                }
            }
            else {
                extElem1 = null;
            }
            
            // With explicit tagging and the -9999 length, the content ends with an end-of-contents
            // tag. It is consumed here so the caller's position lands after the whole sequence.
            if (explicitTagging && (implicitLen == -9999)) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// Writes components from last to first, and writes each value before its tag and length,
        /// so the buffer is filled back to front. The return value is the total number of bytes
        /// written.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int size = 0, llen;

            // Extensions come last in the sequence, so they are written first.
            if (extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                llen = extElem1.Encode(buffer, false);
                size += llen;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
            if (geoidUsed != null) {
                buffer.Context.EventDispatcher.StartElement("geoidUsed", -1);

                // The range is checked before any bytes of this field are written.
                if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                throw new Asn1ConsVioException("geoidUsed.Length", (long)geoidUsed.Length);
                llen = geoidUsed.Encode(buffer, false);
                // The tag and length are added after the value so they end up in front of it, and
                // size counts both. For example, "ab" gives 2 value bytes plus 2 tag-and-length
                // bytes, 4 in all.
                size += buffer.EncodeTagAndLength (0x80, 0, 3, llen);
                size += llen;

            buffer.Context.EventDispatcher.EndElement("geoidUsed", -1);
            } 
            if (lastCheckedDate != null) {
                buffer.Context.EventDispatcher.StartElement("lastCheckedDate", -1);

                if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                throw new Asn1ConsVioException("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                llen = lastCheckedDate.Encode(buffer, false);
                size += buffer.EncodeTagAndLength (0x80, 0, 2, llen);
                size += llen;

            buffer.Context.EventDispatcher.EndElement("lastCheckedDate", -1);
            } 
            if (processAgency != null) {
                buffer.Context.EventDispatcher.StartElement("processAgency", -1);

                if (processAgency.Length < 1 || processAgency.Length > 255) 
                throw new Asn1ConsVioException("processAgency.Length", (long)processAgency.Length);
                llen = processAgency.Encode(buffer, false);
                size += buffer.EncodeTagAndLength (0x80, 0, 1, llen);
                size += llen;

            buffer.Context.EventDispatcher.EndElement("processAgency", -1);
            } 
            if (processMethod != null) {
                buffer.Context.EventDispatcher.StartElement("processMethod", -1);

                if (processMethod.Length < 1 || processMethod.Length > 255) 
                throw new Asn1ConsVioException("processMethod.Length", (long)processMethod.Length);
                llen = processMethod.Encode(buffer, false);
                size += buffer.EncodeTagAndLength (0x80, 0, 0, llen);
                size += llen;

            buffer.Context.EventDispatcher.EndElement("processMethod", -1);
            } 
            // With implicit tagging the caller adds its own tag. Here the SEQUENCE header wraps
            // all size bytes; for the single 4-byte field above the method returns 6.
            if (explicitTagging) {
                size += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, size);
            }
            return size;
        }
    
        /* JSON decode */
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            
            // Clears the fields so that members missing from the JSON object stay null.
            Init(); 
            // Records which named members have been seen, so a repeated member throws
            // Asn1SetDuplicateException. Unknown members are not tracked.
            bool[] seenComps = new bool[4];
            buffer.ReadCharacter ('{');
            // An empty object {} skips the loop and leaves every field null.
            if (buffer.NextCharacterIsNot ('}')){
            // process all JSON members
                while (true) {
                    // Each member is read as a quoted name followed by a colon. The name picks the
                    // branch, and members may come in any order.
                    string id = buffer.ReadString ();
                    buffer.ReadCharacter (':');
                    if (id.Equals("processMethod")) {
                        if (seenComps[0]) throw new Asn1SetDuplicateException ("processMethod");     
                        seenComps[0] = true;
                        // A JSON null value is consumed and the field stays null, but it still
                        // counts as seen, so a later repeat of the member still throws.
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else {
                            processMethod = new Asn1IA5String();
                            processMethod.Decode(buffer);
                            if (processMethod.Length < 1 || processMethod.Length > 255) 
                            throw new Asn1ConsVioException("processMethod.Length", (long)processMethod.Length);
                        }
                    } else if (id.Equals("processAgency")) {
                        if (seenComps[1]) throw new Asn1SetDuplicateException ("processAgency");     
                        seenComps[1] = true;
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else {
                            processAgency = new Asn1IA5String();
                            processAgency.Decode(buffer);
                            if (processAgency.Length < 1 || processAgency.Length > 255) 
                            throw new Asn1ConsVioException("processAgency.Length", (long)processAgency.Length);
                        }
                    } else if (id.Equals("lastCheckedDate")) {
                        if (seenComps[2]) throw new Asn1SetDuplicateException ("lastCheckedDate");     
                        seenComps[2] = true;
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else {
                            lastCheckedDate = new Asn1IA5String();
                            lastCheckedDate.Decode(buffer);
                            if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                            throw new Asn1ConsVioException("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                        }
                    } else if (id.Equals("geoidUsed")) {
                        if (seenComps[3]) throw new Asn1SetDuplicateException ("geoidUsed");     
                        seenComps[3] = true;
                        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
                        else {
                            geoidUsed = new Asn1IA5String();
                            geoidUsed.Decode(buffer);
                            if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                            throw new Asn1ConsVioException("geoidUsed.Length", (long)geoidUsed.Length);
                        }
                    } else { 
                         // Any other member name is passed, with its id, to the extension list,
                         // which is created the first time such a member appears.
                         if (extElem1 == null) extElem1 = new Asn1OpenExt();
                        extElem1.DecodeExtension(buffer, id);
                    }
                    // A comma means another member follows; anything else ends the loop, after
                    // which a closing brace is required.
                    if (buffer.NextCharacterIs (',')) buffer.ReadCharacter (',');
                    else break;
                }
            }
            buffer.ReadCharacter ('}');
        }

        /* JSON encode */
        public override void Encode(Asn1JsonOutputStream outstream) {

            // seenPrev puts a comma and an indent before every member except the first, so there
            // is never a leading or trailing comma. Null fields are left out entirely rather than
            // written as null.
            bool seenPrev = false;
            outstream.Write ('{');
            outstream.IncrLevel ();
            outstream.Indent ();
            if (processMethod != null) {
                outstream.Write ('"');
                outstream.Write ("processMethod");
                outstream.Write ("\":");
                // The range is checked after the member name has been written, so a failing value
                // throws with a partly written object already in the stream.
                if (processMethod.Length < 1 || processMethod.Length > 255) 
                throw new Asn1ConsVioException("processMethod.Length", (long)processMethod.Length);
                processMethod.Encode (outstream);
                seenPrev = true;
            }
            if (processAgency != null) {
                if (seenPrev) {
                    outstream.Write (',');
                    outstream.Indent ();
                }
                outstream.Write ('"');
                outstream.Write ("processAgency");
                outstream.Write ("\":");
                if (processAgency.Length < 1 || processAgency.Length > 255) 
                throw new Asn1ConsVioException("processAgency.Length", (long)processAgency.Length);
                processAgency.Encode (outstream);
                seenPrev = true;
            }
            if (lastCheckedDate != null) {
                if (seenPrev) {
                    outstream.Write (',');
                    outstream.Indent ();
                }
                outstream.Write ('"');
                outstream.Write ("lastCheckedDate");
                outstream.Write ("\":");
                if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                throw new Asn1ConsVioException("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                lastCheckedDate.Encode (outstream);
                seenPrev = true;
            }
            if (geoidUsed != null) {
                if (seenPrev) {
                    outstream.Write (',');
                    outstream.Indent ();
                }
                outstream.Write ('"');
                outstream.Write ("geoidUsed");
                outstream.Write ("\":");
                if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                throw new Asn1ConsVioException("geoidUsed.Length", (long)geoidUsed.Length);
                geoidUsed.Encode (outstream);
                seenPrev = true;
            }
            // encode extension elements
            if (extElem1 != null) {
                    if (seenPrev) {
                    outstream.Write (',');
                    outstream.Indent ();
                }
                // Extension members are written after the named ones, using the same comma rule.
                extElem1.Encode(outstream, false);
            seenPrev = true;
            }
            // Drops back to the outer indent level before writing the closing brace.
            outstream.DecrLevel ();
            outstream.Indent ();
            outstream.Write ('}');
        }
        /* PER decode */
        public override void Decode ( Asn1PerDecodeBuffer buffer) {
            // Reads in the same order the PER Encode writes: one extension bit, then four presence
            // bits in field order, then each present field.
            Init();
            bool extbit = buffer.DecodeBit ("extbit");

            /* decode bit map of preset fields */
            bool processMethodPresent = buffer.DecodeBit("processMethodPresent");
            bool processAgencyPresent = buffer.DecodeBit("processAgencyPresent");
            bool lastCheckedDatePresent = buffer.DecodeBit("lastCheckedDatePresent");
            bool geoidUsedPresent = buffer.DecodeBit("geoidUsedPresent");
            // Each present string is decoded with size bounds 1..255 and a null character set. A
            // field whose presence bit is clear stays null.
            if (processMethodPresent) {
                buffer.Context.EventDispatcher.StartElement("processMethod", -1);
                processMethod = new Asn1IA5String();
                ((Asn1IA5String)processMethod).Decode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("processMethod", -1);
            } else processMethod = null;
            if (processAgencyPresent) {
                buffer.Context.EventDispatcher.StartElement("processAgency", -1);
                processAgency = new Asn1IA5String();
                ((Asn1IA5String)processAgency).Decode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("processAgency", -1);
            } else processAgency = null;
            if (lastCheckedDatePresent) {
                buffer.Context.EventDispatcher.StartElement("lastCheckedDate", -1);
                lastCheckedDate = new Asn1IA5String();
                ((Asn1IA5String)lastCheckedDate).Decode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("lastCheckedDate", -1);
            } else lastCheckedDate = null;
            if (geoidUsedPresent) {
                buffer.Context.EventDispatcher.StartElement("geoidUsed", -1);
                geoidUsed = new Asn1IA5String();
                ((Asn1IA5String)geoidUsed).Decode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("geoidUsed", -1);
            } else geoidUsed = null;


            // When the extension bit is set, the decoder reads a count of extension slots, then
            // one presence bit per slot, then each present slot as an open type. It then aligns
            // the buffer to a byte.
            if (extbit) {
                int nExts = buffer.DecodeSmallLength ();  // normally not fragmented
                int i = 0, j;
                int startBitOffset = buffer.BitOffset;

                /* there are extension elements */
                bool[] extbits = new bool[nExts];
                for (i = 0; i < nExts; i++) {
                    extbits[i] = buffer.DecodeBit ("unknown");
                }
                  
                i = 0;
                if (i < nExts) {
                    // allocate open list
                    extElem1 = new Asn1OpenExt ();
                    // j gives each slot its index, so an absent slot stores null at its position
                    // and the list stays aligned with the bit map. For example, count 3 with bits
                    // 1,0,1 gives slot 0 decoded, slot 1 null and slot 2 decoded.
                    for (j = 0; i < nExts; i++) {
                        if (extbits[i]) {
                            buffer.Context.EventDispatcher.StartElement ("...", -1);
                            extElem1.DecodeOpenType (buffer, true, j++);
                            buffer.Context.EventDispatcher.EndElement ("...", -1);
                       }
                        else extElem1.SetOpenType (null, j++);                    }
                }

                
                
                // align to byte
                buffer.ByteAlign ();
            }
        }
    
        /* PER encode */
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // The extension bit is set only when extElem1 holds at least one item, so an empty
            // list encodes the same as a null one.
            bool extensionBit = false;

            // check for extension elements
            if (extElem1 != null && extElem1.mValue.Count > 0) {
                extensionBit = true;
            }

            // After the extension bit, one presence bit per named field is written in field order,
            // and the decoder reads them back in that same order.
            buffer.EncodeBit (extensionBit, "extbit");

            // encode preset bit map
            buffer.EncodeBit (processMethod != null, null);
            buffer.EncodeBit (processAgency != null, null);
            buffer.EncodeBit (lastCheckedDate != null, null);
            buffer.EncodeBit (geoidUsed != null, null);
            // Each present string is written with the same 1..255 bounds and null character set
            // that the decoder uses.
            if (processMethod != null) {
                buffer.Context.EventDispatcher.StartElement("processMethod", -1);

                ((Asn1IA5String)processMethod).Encode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("processMethod", -1);
            }
            if (processAgency != null) {
                buffer.Context.EventDispatcher.StartElement("processAgency", -1);

                ((Asn1IA5String)processAgency).Encode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("processAgency", -1);
            }
            if (lastCheckedDate != null) {
                buffer.Context.EventDispatcher.StartElement("lastCheckedDate", -1);

                ((Asn1IA5String)lastCheckedDate).Encode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("lastCheckedDate", -1);
            }
            if (geoidUsed != null) {
                buffer.Context.EventDispatcher.StartElement("geoidUsed", -1);

                ((Asn1IA5String)geoidUsed).Encode(buffer, (Asn1CharSet)null, 1L, 255L);
                buffer.Context.EventDispatcher.EndElement("geoidUsed", -1);
            }
            // encode extension elements
            if (extensionBit) {
                // nExts is the number of items in the list. Its count, the per-item presence bits
                // and then the items are written in the order the decoder reads them.
                int nExts = 0;
                if (extElem1 != null) { nExts += extElem1.mValue.Count; }

                buffer.EncodeSmallLength (nExts);
                if (extElem1 != null && extElem1.mValue.Count > 0) {
                    extElem1.EncodeExtBits(buffer);
                }
                if (extElem1 != null && extElem1.mValue.Count > 0) {
                    extElem1.Encode(buffer);
                }
            }

        }
    
        /* XML decode */
        public void DecodeDocument(XmlReader reader) {
            // Moves to the first node, requires it to be a start tag, then decodes with asGroup
            // false, so this record's own enclosing element is consumed.
            reader.Read ();
            if (!reader.IsStartElement ())
                throw new Asn1Exception ("start tag expected");
            Decode (reader, false);
        }
    
        /* XML decode */
        public void Decode(XmlReader reader, bool asGroup) {
            // Clears the fields so that absent child elements leave nulls.
            Init();
            // An empty element such as <DataParameters/> gives all fields null, and the reader
            // moves past it.
            if (!asGroup && reader.IsEmptyElement) {
                reader.Read ();
                return;
            }
            string qName = null;
            // Outside group mode, the reader steps past the enclosing start tag. The next node
            // must be a child element or the closing tag.
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) 
                    throw new XmlException ("tag expected");
            }
            // Named children are matched by local name in fixed order. Each match reads the text,
            // checks 1..255, moves to the next tag and updates qName. A named element that appears
            // out of order is not matched here and is caught by the extension loop.
            if (reader.NodeType == XmlNodeType.Element) {
                qName = reader.LocalName;
                if (qName.Equals("processMethod")) {
                    processMethod = new Asn1IA5String();
                    string src = reader.ReadElementContentAsString ();
                    ((Asn1IA5String)processMethod).DecodeXER (src, null);
                    if (processMethod.Length < 1 || processMethod.Length > 255) 
                        throw new Asn1ConsVioException ("processMethod.Length", (long)processMethod.Length);
                    // look ahead to see next XML tag
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException ("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        qName = reader.LocalName;
                }
                if (qName.Equals("processAgency")) {
                    processAgency = new Asn1IA5String();
                    string src = reader.ReadElementContentAsString ();
                    ((Asn1IA5String)processAgency).DecodeXER (src, null);
                    if (processAgency.Length < 1 || processAgency.Length > 255) 
                        throw new Asn1ConsVioException ("processAgency.Length", (long)processAgency.Length);
                    // look ahead to see next XML tag
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException ("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        qName = reader.LocalName;
                }
                if (qName.Equals("lastCheckedDate")) {
                    lastCheckedDate = new Asn1IA5String();
                    string src = reader.ReadElementContentAsString ();
                    ((Asn1IA5String)lastCheckedDate).DecodeXER (src, null);
                    if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                        throw new Asn1ConsVioException ("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                    // look ahead to see next XML tag
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException ("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        qName = reader.LocalName;
                }
                if (qName.Equals("geoidUsed")) {
                    geoidUsed = new Asn1IA5String();
                    string src = reader.ReadElementContentAsString ();
                    ((Asn1IA5String)geoidUsed).DecodeXER (src, null);
                    if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                        throw new Asn1ConsVioException ("geoidUsed.Length", (long)geoidUsed.Length);
                    // look ahead to see next XML tag
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException ("tag expected");
                    if (reader.NodeType == XmlNodeType.Element)
                        qName = reader.LocalName;
                }
            }

            // teIdx numbers the captured extension elements from 0, in document order.
            int teIdx = 0;
            // decode extra element elements
            while (reader.NodeType == XmlNodeType.Element) {
                // unknown extension element found
                Asn1OpenType openType = new Asn1OpenType ();
                // Each remaining child element is captured whole as character data in an open
                // type, then added to extElem1.
                openType.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);

                // move to next element
                reader.MoveToContent ();

                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException ("tag expected");

                if (extElem1 == null) extElem1 = new Asn1OpenExt ();
                extElem1.SetOpenType (openType, teIdx++);
             }

            // In group mode the reader is left where it is. Otherwise an element still pending
            // here throws, and the enclosing end tag is consumed.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc (reader.LocalName);
                 reader.Read ();
            }
        }
    
        /* XML encode */
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // When the caller passes null, the type name is used as the element name.
            if (elemName == null) elemName = "DataParameters";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel ();

            // Each present field becomes a child element named after it. The range is checked
            // before the child is written, and absent fields produce no element.
            if (processMethod != null) {
                buffer.Context.EventDispatcher.StartElement("processMethod", -1);
                if (processMethod.Length < 1 || processMethod.Length > 255) 
                throw new Asn1ConsVioException("processMethod.Length", (long)processMethod.Length);
                processMethod.Encode (buffer, "processMethod");
                buffer.Context.EventDispatcher.EndElement("processMethod", -1);
            }
            if (processAgency != null) {
                buffer.Context.EventDispatcher.StartElement("processAgency", -1);
                if (processAgency.Length < 1 || processAgency.Length > 255) 
                throw new Asn1ConsVioException("processAgency.Length", (long)processAgency.Length);
                processAgency.Encode (buffer, "processAgency");
                buffer.Context.EventDispatcher.EndElement("processAgency", -1);
            }
            if (lastCheckedDate != null) {
                buffer.Context.EventDispatcher.StartElement("lastCheckedDate", -1);
                if (lastCheckedDate.Length < 1 || lastCheckedDate.Length > 255) 
                throw new Asn1ConsVioException("lastCheckedDate.Length", (long)lastCheckedDate.Length);
                lastCheckedDate.Encode (buffer, "lastCheckedDate");
                buffer.Context.EventDispatcher.EndElement("lastCheckedDate", -1);
            }
            if (geoidUsed != null) {
                buffer.Context.EventDispatcher.StartElement("geoidUsed", -1);
                if (geoidUsed.Length < 1 || geoidUsed.Length > 255) 
                throw new Asn1ConsVioException("geoidUsed.Length", (long)geoidUsed.Length);
                geoidUsed.Encode (buffer, "geoidUsed");
                buffer.Context.EventDispatcher.EndElement("geoidUsed", -1);
            }
            // encode extra element elements
            if (extElem1 != null) {
                 // Extension elements are written after the named children, inside the same
                 // enclosing element.
                 extElem1.Encode (buffer);
            }

            buffer.DecrLevel ();
            buffer.EncodeEndElement(elemName);
        }

        /* Print */
        public override void Print(TextWriter _out, string _varName, int _level) {
            // Writes the variable name and an opening brace, then each present field one level
            // deeper, then a closing brace at the caller's level. Absent fields print nothing.
            Indent (_out, _level);
            _out.WriteLine (_varName + " {");
            if (processMethod != null) {
                processMethod.Print (_out, "processMethod", _level+1);
            }
            if (processAgency != null) {
                processAgency.Print (_out, "processAgency", _level+1);
            }
            if (lastCheckedDate != null) {
                lastCheckedDate.Print (_out, "lastCheckedDate", _level+1);
            }
            if (geoidUsed != null) {
                geoidUsed.Print (_out, "geoidUsed", _level+1);
            }
            if (extElem1 != null) {
                string typeName = extElem1.AsnTypeName;
                // The extension list's type name is added in parentheses only when it is
                // non-empty; otherwise the label is just extElem1.
                if (typeName != null && !typeName.Equals("")) typeName = " (" + typeName + ")"; else typeName = "";
                extElem1.Print (_out, "extElem1" + typeName, _level+1);
            }
            Indent (_out, _level);
            _out.WriteLine ("}");
        }
    }
}
