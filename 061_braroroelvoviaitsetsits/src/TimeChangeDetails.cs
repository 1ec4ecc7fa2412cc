/*
 * Holds an ASN.1 SEQUENCE of six time fields, of which only minEndTime is required, and converts
 * it to and from BER, PER, JSON and XML, plus an indented text dump. Each codec walks the fields
 * in one fixed order (startTime, minEndTime, maxEndTime, likelyTime, confidence, nextTime), except
 * the BER encoder, which writes them last to first. Every decoder calls Init first, so optional
 * fields missing from the input stay null and don't keep values from an earlier decode. The BER,
 * JSON and XML decoders reject input that lacks minEndTime; PER has no presence bit for it and
 * always reads it. Field contents are handled by TimeMark and TimeIntervalConfidence, while this
 * class handles presence, tags, names and order.
 */
using System;
using System.IO;

using System.Xml.XPath;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// A null field means the element is absent; minEndTime is the one field that must be non-null
    /// for the JSON and PER encoders, which throw otherwise.
    /// </summary>
    public class TimeChangeDetails : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Type name reported to the runtime; it also matches the default element name the XML
        /// encoder uses when none is given.
        /// </summary>
        public string AsnTypeName { get { return "TimeChangeDetails"; }}

        /// <summary>
        /// Runs once, before the first use of the type, so the values taken from _DSRCValues are
        /// handed to Asn1Type before any encode or decode runs.
        /// </summary>
        static TimeChangeDetails()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Starts with every field null, the same state each decoder resets to before reading.
        /// </summary>
        public TimeChangeDetails()
        {
            Init();
        }

        /// <summary>
        /// Stores the given references as they are; passing null for an optional field leaves it
        /// absent.
        /// </summary>
        public TimeChangeDetails(TimeMark startTime_,
            TimeMark minEndTime_,
            TimeMark maxEndTime_,
            TimeMark likelyTime_,
            TimeIntervalConfidence confidence_,
            TimeMark nextTime_)
        { 
            this.startTime = startTime_;
            this.minEndTime = minEndTime_;
            this.maxEndTime = maxEndTime_;
            this.likelyTime = likelyTime_;
            this.confidence = confidence_;
            this.nextTime = nextTime_;
        }

        /// <summary>
        /// Sets only the required field; the others keep their default of null, so this is the
        /// smallest value the encoders accept.
        /// </summary>
        public TimeChangeDetails(TimeMark minEndTime_)
        { 
            this.minEndTime = minEndTime_;
        }

        /// <summary>
        /// Wraps each number in a new TimeMark or TimeIntervalConfidence, so every field is
        /// present; this overload cannot leave a field absent.
        /// </summary>
        public TimeChangeDetails(long startTime_,
            long minEndTime_,
            long maxEndTime_,
            long likelyTime_,
            long confidence_,
            long nextTime_) 
        {
            this.startTime = new TimeMark(startTime_);
            this.minEndTime = new TimeMark(minEndTime_);
            this.maxEndTime = new TimeMark(maxEndTime_);
            this.likelyTime = new TimeMark(likelyTime_);
            this.confidence = new TimeIntervalConfidence(confidence_);
            this.nextTime = new TimeMark(nextTime_);
        }

        /// <summary>
        /// Same as the TimeMark overload, but builds the required TimeMark from a number.
        /// </summary>
        public TimeChangeDetails(long minEndTime_)
        {
            this.minEndTime = new TimeMark(minEndTime_);
        }

        /// <summary>
        /// Each decoder calls this first. Without it, an optional field absent from the new input
        /// would still hold the value from an earlier decode.
        /// </summary>
        public void Init()
        {
            startTime = null;
            minEndTime = null;
            maxEndTime = null;
            likelyTime = null;
            confidence = null;
            nextTime = null;
        }

        /// <summary>
        /// Compares field by field. Two absent fields match, and a present field is compared by its
        /// own Equals.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj) 
                return true;
            if (!(obj is TimeChangeDetails))
              return false;
            TimeChangeDetails other_ = (TimeChangeDetails)(obj);
            // If this side is null, the other side must also be null. If this side is present, the
            // comparison goes to the field's Equals, which receives the other value even when it
            // is null.
            if ((this.startTime == null) && (other_.startTime != null)) 
                return false;
            else if (this.startTime != null &&
               !this.startTime.Equals(other_.startTime))
                return false;
            if ((this.minEndTime == null) && (other_.minEndTime != null)) 
                return false;
            else if (this.minEndTime != null &&
               !this.minEndTime.Equals(other_.minEndTime))
                return false;
            if ((this.maxEndTime == null) && (other_.maxEndTime != null)) 
                return false;
            else if (this.maxEndTime != null &&
               !this.maxEndTime.Equals(other_.maxEndTime))
                return false;
            if ((this.likelyTime == null) && (other_.likelyTime != null)) 
                return false;
            else if (this.likelyTime != null &&
               !this.likelyTime.Equals(other_.likelyTime))
                return false;
            if ((this.confidence == null) && (other_.confidence != null)) 
                return false;
            else if (this.confidence != null &&
               !this.confidence.Equals(other_.confidence))
                return false;
            if ((this.nextTime == null) && (other_.nextTime != null)) 
                return false;
            else if (this.nextTime != null &&
               !this.nextTime.Equals(other_.nextTime))
                return false;
            return true;
        }

        /// <summary>
        /// Mixes present fields with the factor 31 and skips null ones entirely. With no fields the
        /// result is 1; with only minEndTime, whose hash is h, it is 31 + h. Because skipped fields
        /// add nothing, a value holding only startTime with hash h gives the same 31 + h, which
        /// Equals still tells apart.
        /// </summary>
        public override int GetHashCode() 
        {
            int result = 1;
            if (this.startTime != null)
                result = 31 * result + this.startTime.GetHashCode();
            if (this.minEndTime != null)
                result = 31 * result + this.minEndTime.GetHashCode();
            if (this.maxEndTime != null)
                result = 31 * result + this.maxEndTime.GetHashCode();
            if (this.likelyTime != null)
                result = 31 * result + this.likelyTime.GetHashCode();
            if (this.confidence != null)
                result = 31 * result + this.confidence.GetHashCode();
            if (this.nextTime != null)
                result = 31 * result + this.nextTime.GetHashCode();
            return result;
        }

        /// <summary>
        /// The count must match the indexes 0 to 5 served by GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount() { return 6; }

        /// <summary>
        /// Index order follows declaration order. Indexes outside 0 to 5 return null instead of
        /// throwing.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index)
            {
                 case 0: return this.startTime;
                 case 1: return this.minEndTime;
                 case 2: return this.maxEndTime;
                 case 3: return this.likelyTime;
                 case 4: return this.confidence;
                 case 5: return this.nextTime;
                 default: return null;
            }
        }

        /// <summary>
        /// Returns names in the same index order as GetElementValue, so the two can be walked
        /// together.
        /// </summary>
        public override string GetElementName(int index)
        {
            switch (index)
            {
                 case 0: return "startTime";
                 case 1: return "minEndTime";
                 case 2: return "maxEndTime";
                 case 3: return "likelyTime";
                 case 4: return "confidence";
                 case 5: return "nextTime";
                 default: return null;
            }
        }
        
        /// <summary>
        /// Reads the fields in order, each under a context-specific tag [0] to [5], with implicit
        /// tagging, so each field's own type tag is not present.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag is read here and its length used;
            // otherwise the caller has already read the tag and passes the length in.
            int seqLen = 
                  (explicitTagging) ? Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init();

            // Limits the tag matching below to the seqLen bytes of this sequence, so fields from
            // data that follows are not taken as part of this value.
            Asn1BerDecodeContext seqContext = 
                new Asn1BerDecodeContext (buffer, seqLen);
            // One holder is reused for every field; each successful MatchElemTag overwrites it
            // with that field's content length.
            IntHolder length = new IntHolder();

            /* decode field startTime */
            if (seqContext.MatchElemTag(0x80, 0, 0, length, true)) 
            {
              // Byte position before the field, so the amount the field decoder actually consumed
              // can be checked against the declared length.
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("startTime", -1); 
              startTime = new TimeMark();
              startTime.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("startTime", -1); 

              // The field must use exactly its declared length. For example, a declared length of
              // 3 with only 2 bytes consumed throws. A length of -9999 skips the check, because no
              // fixed count is known then.
              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            }

            /* decode field minEndTime */
            if (seqContext.MatchElemTag(0x80, 0, 1, length, true)) 
            {
              // minEndTime has an else branch that throws, unlike the other fields; if its tag [1]
              // is not next, decoding fails here.
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("minEndTime", -1); 
              minEndTime = new TimeMark();
              minEndTime.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("minEndTime", -1); 

              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            } 
            else 
            {
                throw new Asn1MissingRequiredException (buffer);
            }

            /* decode field maxEndTime */
            if (seqContext.MatchElemTag(0x80, 0, 2, length, true)) 
            {
              // maxEndTime and the fields after it are optional; if their tag is not next, they
              // stay null from Init and matching moves on to the next tag.
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("maxEndTime", -1); 
              maxEndTime = new TimeMark();
              maxEndTime.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("maxEndTime", -1); 

              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            }

            /* decode field likelyTime */
            if (seqContext.MatchElemTag(0x80, 0, 3, length, true)) 
            {
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("likelyTime", -1); 
              likelyTime = new TimeMark();
              likelyTime.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("likelyTime", -1); 

              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            }

            /* decode field confidence */
            if (seqContext.MatchElemTag(0x80, 0, 4, length, true)) 
            {
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("confidence", -1); 
              confidence = new TimeIntervalConfidence();
              confidence.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("confidence", -1); 

              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            }

            /* decode field nextTime */
            if (seqContext.MatchElemTag(0x80, 0, 5, length, true)) 
            {
              int startByteCnt1_ = buffer.ByteCount;
              buffer.Context.EventDispatcher.StartElement("nextTime", -1); 
              nextTime = new TimeMark();
              nextTime.Decode(buffer, false, length.mValue);
              buffer.Context.EventDispatcher.EndElement("nextTime", -1); 

              if (((buffer.ByteCount - startByteCnt1_) != length.mValue)
                  && (length.mValue != -9999)) {
                        throw new Asn1InvalidLengthException();
              }
            }

            // When the outer length was -9999 there is no byte count to end on, so an
            // end-of-contents tag must follow the last field. Implicit tagging leaves this to the
            // caller.
            if (explicitTagging) 
            {
                if (seqLen == -9999) {
                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC); }
            }
            return;
        }

        /// <summary>
        /// Writes nextTime first and startTime last, and puts each tag and length after its
        /// contents, so the buffer fills from the end and the finished bytes read startTime first.
        /// Returns the number of bytes this value added.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        { 
            int totalBytes = 0, encodedBytes = 0;

            // Absent optional fields write nothing, neither tag nor length.
            if (this.nextTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("nextTime", -1); 
                encodedBytes = nextTime.Encode(buffer, false);
                // The tag and length are written only once the content's byte count is known,
                // which is why they follow the content here.
                totalBytes += buffer.EncodeTagAndLength(0x80, 0, 5, encodedBytes);
                totalBytes += encodedBytes;
                buffer.Context.EventDispatcher.EndElement("nextTime", -1); 
            }

            if (this.confidence != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("confidence", -1); 
                encodedBytes = confidence.Encode(buffer, false);
                totalBytes += buffer.EncodeTagAndLength(0x80, 0, 4, encodedBytes);
                totalBytes += encodedBytes;
                buffer.Context.EventDispatcher.EndElement("confidence", -1); 
            }

            if (this.likelyTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("likelyTime", -1); 
                encodedBytes = likelyTime.Encode(buffer, false);
                totalBytes += buffer.EncodeTagAndLength(0x80, 0, 3, encodedBytes);
                totalBytes += encodedBytes;
                buffer.Context.EventDispatcher.EndElement("likelyTime", -1); 
            }

            if (this.maxEndTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("maxEndTime", -1); 
                encodedBytes = maxEndTime.Encode(buffer, false);
                totalBytes += buffer.EncodeTagAndLength(0x80, 0, 2, encodedBytes);
                totalBytes += encodedBytes;
                buffer.Context.EventDispatcher.EndElement("maxEndTime", -1); 
            }

            // The required field has no null check, unlike its neighbours.
            buffer.Context.EventDispatcher.StartElement("minEndTime", -1); 
            encodedBytes = minEndTime.Encode(buffer, false);
            totalBytes += buffer.EncodeTagAndLength(0x80, 0, 1, encodedBytes);
            totalBytes += encodedBytes;
            buffer.Context.EventDispatcher.EndElement("minEndTime", -1); 

            if (this.startTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("startTime", -1); 
                encodedBytes = startTime.Encode(buffer, false);
                totalBytes += buffer.EncodeTagAndLength(0x80, 0, 0, encodedBytes);
                totalBytes += encodedBytes;
                buffer.Context.EventDispatcher.EndElement("startTime", -1); 
            }

            // The SEQUENCE header covers all fields written above, so it must come last. For
            // example, fields totalling 10 bytes get a 2-byte header and the method returns 12.
            if (explicitTagging) {
                totalBytes += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalBytes);
            }
            return totalBytes;
        }

        /// <summary>
        /// Accepts the members in any order. A duplicate name, an unknown name or a missing
        /// minEndTime throws.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // One flag per field, in the same index order as GetElementValue, to detect a name
            // given twice.
            bool[] elemFlags = new bool[6];
            buffer.ReadCharacter('{');

            // An empty object skips the loop, leaving minEndTime null, so the check at the end
            // then throws.
            if (buffer.NextCharacterIsNot('}'))
            {
                for (;;)
                {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');

                    if (elemName.Equals("startTime")) 
                    {
                      // The flag is set even when the value turns out to be JSON null, so a null
                      // followed by a real value for the same name is still a duplicate.
                      if (elemFlags[0])
                        throw new Asn1SetDuplicateException("startTime");
                      elemFlags[0] = true;
                      // A literal null for an optional member leaves the field absent, the same as
                      // leaving the member out.
                      if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                      } 
                      else {
                        startTime = new TimeMark();
                        startTime.Decode(buffer);
                      }
                    } 
                    else if (elemName.Equals("minEndTime")) 
                    {
                      if (elemFlags[1])
                        throw new Asn1SetDuplicateException("minEndTime");
                      elemFlags[1] = true;

                      // The required member has no null branch; a null value here goes straight to
                      // TimeMark's decoder.
                      minEndTime = new TimeMark();
                      minEndTime.Decode(buffer);
                    } 
                    else if (elemName.Equals("maxEndTime")) 
                    {
                      if (elemFlags[2])
                        throw new Asn1SetDuplicateException("maxEndTime");
                      elemFlags[2] = true;
                      if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                      } 
                      else {
                        maxEndTime = new TimeMark();
                        maxEndTime.Decode(buffer);
                      }
                    } 
                    else if (elemName.Equals("likelyTime")) 
                    {
                      if (elemFlags[3])
                        throw new Asn1SetDuplicateException("likelyTime");
                      elemFlags[3] = true;
                      if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                      } 
                      else {
                        likelyTime = new TimeMark();
                        likelyTime.Decode(buffer);
                      }
                    } 
                    else if (elemName.Equals("confidence")) 
                    {
                      if (elemFlags[4])
                        throw new Asn1SetDuplicateException("confidence");
                      elemFlags[4] = true;
                      if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                      } 
                      else {
                        confidence = new TimeIntervalConfidence();
                        confidence.Decode(buffer);
                      }
                    } 
                    else if (elemName.Equals("nextTime")) 
                    {
                      if (elemFlags[5])
                        throw new Asn1SetDuplicateException("nextTime");
                      elemFlags[5] = true;
                      if (buffer.NextCharacterIs('n')) {
                        buffer.ReadNull();
                      } 
                      else {
                        nextTime = new TimeMark();
                        nextTime.Decode(buffer);
                      }
                    }
                    else {
                        // Unknown member names are rejected rather than skipped.
                        throw new Asn1Exception("unexpected elem: " + elemName);
                    }
                    // Another member is read only when a comma follows; otherwise the loop ends
                    // and the closing brace must come next.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                    }
                    else {
                        break;
                    }
                }
            }

            buffer.ReadCharacter('}');

            // Runs after the whole object is read, so minEndTime may appear anywhere among the
            // members.
            if (this.minEndTime == null)
                throw new Asn1MissingRequiredException("minEndTime");
        }

        /// <summary>
        /// Writes members in declaration order and omits absent optional ones. The comma goes
        /// before each member except the first one written.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            bool sep_ = false;

            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            // startTime can be the first member or missing, so sep_ records whether a comma is
            // needed before minEndTime.
            if (this.startTime != null) {
                outstream.Write('"');
                outstream.Write("startTime");
                outstream.Write("\":");      
                this.startTime.Encode(outstream);

                sep_ = true;
            }
            // Checked before anything after startTime is written; startTime may already have been
            // written when this throws.
            if (this.minEndTime == null)
                throw new Asn1MissingRequiredException("minEndTime");

            if (sep_) { outstream.Write(','); outstream.Indent(); } 
            outstream.Write('"');
            outstream.Write("minEndTime");
            outstream.Write("\":");
            this.minEndTime.Encode(outstream);

            sep_ = true;

            // minEndTime has always been written by now, so every later member gets a leading
            // comma without checking sep_.
            if (this.maxEndTime != null) {
                outstream.Write(','); outstream.Indent();
                outstream.Write('"');
                outstream.Write("maxEndTime");
                outstream.Write("\":");      
                this.maxEndTime.Encode(outstream);

            }
            if (this.likelyTime != null) {
                outstream.Write(','); outstream.Indent();
                outstream.Write('"');
                outstream.Write("likelyTime");
                outstream.Write("\":");      
                this.likelyTime.Encode(outstream);

            }
            if (this.confidence != null) {
                outstream.Write(','); outstream.Indent();
                outstream.Write('"');
                outstream.Write("confidence");
                outstream.Write("\":");      
                this.confidence.Encode(outstream);

            }
            if (this.nextTime != null) {
                outstream.Write(','); outstream.Indent();
                outstream.Write('"');
                outstream.Write("nextTime");
                outstream.Write("\":");      
                this.nextTime.Encode(outstream);

            }
            // The level is lowered before the last indent, so the closing brace lines up with the
            // opening line.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reads a header of presence bits and then the present fields in order. The header has no
        /// bit for minEndTime, because it is always there.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();
            // The bit order must match the encoder exactly. For example, a header of 1,0,0,0,1
            // means startTime and nextTime are present, followed by minEndTime, which is always
            // present.
            bool startTimePresent = buffer.DecodeBit("startTimePresent");
            bool maxEndTimePresent = buffer.DecodeBit("maxEndTimePresent");
            bool likelyTimePresent = buffer.DecodeBit("likelyTimePresent");
            bool confidencePresent = buffer.DecodeBit("confidencePresent");
            bool nextTimePresent = buffer.DecodeBit("nextTimePresent");

            if (startTimePresent)
            {
                buffer.Context.EventDispatcher.StartElement("startTime", -1); 
                 startTime = new TimeMark();
                startTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("startTime", -1); 
            } 
            else {
                 startTime = null;
            }

            // Decoded unconditionally between startTime and maxEndTime, matching where the encoder
            // writes it.
            buffer.Context.EventDispatcher.StartElement("minEndTime", -1); 
             minEndTime = new TimeMark();
            minEndTime.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("minEndTime", -1); 

            if (maxEndTimePresent)
            {
                buffer.Context.EventDispatcher.StartElement("maxEndTime", -1); 
                 maxEndTime = new TimeMark();
                maxEndTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("maxEndTime", -1); 
            } 
            else {
                 maxEndTime = null;
            }

            if (likelyTimePresent)
            {
                buffer.Context.EventDispatcher.StartElement("likelyTime", -1); 
                 likelyTime = new TimeMark();
                likelyTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("likelyTime", -1); 
            } 
            else {
                 likelyTime = null;
            }

            if (confidencePresent)
            {
                buffer.Context.EventDispatcher.StartElement("confidence", -1); 
                 confidence = new TimeIntervalConfidence();
                confidence.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("confidence", -1); 
            } 
            else {
                 confidence = null;
            }

            if (nextTimePresent)
            {
                buffer.Context.EventDispatcher.StartElement("nextTime", -1); 
                 nextTime = new TimeMark();
                nextTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("nextTime", -1); 
            } 
            else {
                 nextTime = null;
            }
            return;
        }

        /// <summary>
        /// Writes one presence bit for each optional field, then the present fields in declaration
        /// order. A missing minEndTime throws after the bits and any startTime have been written.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // The same order as the bits read by the PER decoder; reordering here without changing
            // the decoder would shift every later field.
            buffer.EncodeBit(startTime != null, null);
            buffer.EncodeBit(maxEndTime != null, null);
            buffer.EncodeBit(likelyTime != null, null);
            buffer.EncodeBit(confidence != null, null);
            buffer.EncodeBit(nextTime != null, null);
            
            if (startTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("startTime", -1); 
                startTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("startTime", -1); 
            }

            // No bit is written for minEndTime, so it must exist; the decoder reads it without
            // checking.
            if (minEndTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("minEndTime", -1); 
                minEndTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("minEndTime", -1); 
            } 
            else {
                throw new Asn1MissingRequiredException("minEndTime");
            }

            if (maxEndTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("maxEndTime", -1); 
                maxEndTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("maxEndTime", -1); 
            }

            if (likelyTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("likelyTime", -1); 
                likelyTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("likelyTime", -1); 
            }

            if (confidence != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("confidence", -1); 
                confidence.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("confidence", -1); 
            }

            if (nextTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("nextTime", -1); 
                nextTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("nextTime", -1); 
            }

            return;
        }

        /// <summary>
        /// Entry point for a whole XML document: it moves to the first content and requires the
        /// root element before decoding it as this type.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        { 
            // IsStartElement then skips declarations and whitespace to reach the root element.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception ("start tag expected");
            }
            Decode(reader, false);
        }

        /// <summary>
        /// Reads child elements in fixed order: optional startTime, required minEndTime, then the
        /// optional fields in declaration order. An element out of that order ends in an
        /// unexpected-element error.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();
            // When asGroup is true, the reader is already at the first child and the enclosing
            // tags belong to the caller, so this method neither enters nor leaves its own element.
            if (asGroup || !reader.IsEmptyElement)
            {
                String _name = null;
                // Steps past this element's start tag to its first child, or to its end tag when
                // it has none.
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent (); 
                    if ((reader.NodeType != XmlNodeType.Element) && 
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException ("tag expected");
                }

                // _name holds the current child's name and carries over into the minEndTime check
                // below, whether or not startTime was present.
                if (reader.NodeType == XmlNodeType.Element) {
                    _name = reader.LocalName;

                    if (_name.Equals("startTime"))
                    {
                        startTime = new TimeMark();
                        startTime.Decode(reader, false);
                        // After each field, the reader must stand on the next child or on the
                        // closing tag; text or other nodes there throw.
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");
                        if (reader.NodeType == XmlNodeType.Element)
                            _name = reader.LocalName;
                    }
                }

                // Reaching an end tag here means no minEndTime was given. Any child other than
                // minEndTime at this point is unexpected, even a later optional field.
                if (reader.NodeType == XmlNodeType.Element) {
                    if (_name.Equals("minEndTime"))
                    {
                        minEndTime = new TimeMark();
                        minEndTime.Decode(reader, false);
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");
                    } else {
                        throw new Asn1XmlUnexpElemExc (_name);
                    }
                } else {
                    throw new Asn1MissingRequiredException("minEndTime"); 
                } 

                // Each check uses the _name refreshed by the match before it. For example, with
                // nextTime before maxEndTime, the nextTime branch consumes nextTime, _name becomes
                // maxEndTime, and the check at the end throws on the leftover element.
                if (reader.NodeType == XmlNodeType.Element) {
                    _name = reader.LocalName;

                    if (_name.Equals("maxEndTime"))
                    {
                        maxEndTime = new TimeMark();
                        maxEndTime.Decode(reader, false);
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");

                        if (reader.NodeType == XmlNodeType.Element)
                            _name = reader.LocalName;
                    }

                    if (_name.Equals("likelyTime"))
                    {
                        likelyTime = new TimeMark();
                        likelyTime.Decode(reader, false);
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");

                        if (reader.NodeType == XmlNodeType.Element)
                            _name = reader.LocalName;
                    }

                    if (_name.Equals("confidence"))
                    {
                        confidence = new TimeIntervalConfidence();
                        confidence.Decode(reader, false);
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");

                        if (reader.NodeType == XmlNodeType.Element)
                            _name = reader.LocalName;
                    }

                    if (_name.Equals("nextTime"))
                    {
                        nextTime = new TimeMark();
                        nextTime.Decode(reader, false);
                        reader.MoveToContent(); 
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException ("tag expected");
                        if (reader.NodeType == XmlNodeType.Element)
                            _name = reader.LocalName;
                    }
                }

                // Any element still waiting here is out of order or unknown. Otherwise the reader
                // is on this element's end tag, and Read moves past it.
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element) 
                        throw new Asn1XmlUnexpElemExc (reader.LocalName);
                    else
                        reader.Read();
                } 
            }
            else
            { 
                // An empty element such as <x/> has no children, so the required minEndTime is
                // missing.
                throw new Asn1MissingRequiredException("minEndTime");
            }
        }

        /// <summary>
        /// Writes a start tag, then each present field as a child element in declaration order,
        /// then the end tag. A null element name falls back to the type name.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) 
        {
            if (elemName == null) elemName = "TimeChangeDetails";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            if (this.startTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("startTime", -1); 
                startTime.Encode(buffer, "startTime");
                buffer.Context.EventDispatcher.EndElement("startTime", -1); 
            }

            buffer.Context.EventDispatcher.StartElement("minEndTime", -1); 
            minEndTime.Encode(buffer, "minEndTime");
            buffer.Context.EventDispatcher.EndElement("minEndTime", -1); 

            if (this.maxEndTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("maxEndTime", -1); 
                maxEndTime.Encode(buffer, "maxEndTime");
                buffer.Context.EventDispatcher.EndElement("maxEndTime", -1); 
            }

            if (this.likelyTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("likelyTime", -1); 
                likelyTime.Encode(buffer, "likelyTime");
                buffer.Context.EventDispatcher.EndElement("likelyTime", -1); 
            }

            if (this.confidence != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("confidence", -1); 
                confidence.Encode(buffer, "confidence");
                buffer.Context.EventDispatcher.EndElement("confidence", -1); 
            }

            if (this.nextTime != null) 
            { 
                buffer.Context.EventDispatcher.StartElement("nextTime", -1); 
                nextTime.Encode(buffer, "nextTime");
                buffer.Context.EventDispatcher.EndElement("nextTime", -1); 
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement (elemName);
        }

        /// <summary>
        /// Prints the variable name and a brace at the given level, each present field one level
        /// deeper, then the closing brace. Absent fields print nothing.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine (_varName + " {");

            if (this.startTime != null) {
                this.startTime.Print(_out, "startTime", _level + 1);
            }
            if (this.minEndTime != null) {
                this.minEndTime.Print(_out, "minEndTime", _level + 1);
            }
            if (this.maxEndTime != null) {
                this.maxEndTime.Print(_out, "maxEndTime", _level + 1);
            }
            if (this.likelyTime != null) {
                this.likelyTime.Print(_out, "likelyTime", _level + 1);
            }
            if (this.confidence != null) {
                this.confidence.Print(_out, "confidence", _level + 1);
            }
            if (this.nextTime != null) {
                this.nextTime.Print(_out, "nextTime", _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }

        /// <summary>
        /// The fields are public and can be set directly; null means absent, which is how every
        /// encoder decides what to write.
        /// </summary>
        public TimeMark startTime;
        public TimeMark minEndTime;
        public TimeMark maxEndTime;
        public TimeMark likelyTime;
        public TimeIntervalConfidence confidence;
        public TimeMark nextTime;
    }
}
