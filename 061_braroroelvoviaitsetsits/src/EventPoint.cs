/*
 * Holds one EventPoint record made of an eventPosition, an optional eventDeltaTime and an
 * informationQuality, and converts it to and from BER, PER, JSON and XML through the Com.Garlabex
 * ASN.1 runtime types. Every decoder starts with Init, so fields left unread stay null, and then
 * fills the fields in sequence order. The BER, JSON and XML decoders throw when eventPosition or
 * informationQuality is missing, while eventDeltaTime may be absent. The encoders write
 * eventDeltaTime only when it is non-null. The BER, PER and XER-encoding paths wrap each element
 * in StartElement/EndElement calls on the buffer's event dispatcher.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    public class EventPoint : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Required element, carried as context tag 0 in BER. The BER decoder throws if it is
        /// absent.
        /// </summary>
        public DeltaReferencePosition eventPosition;
        /// <summary>
        /// Optional element, carried as context tag 1 in BER. Null means absent: encoders skip it,
        /// and PER sends a false presence bit for it.
        /// </summary>
        public PathDeltaTime eventDeltaTime;
        /// <summary>
        /// Required element, carried as context tag 2 in BER and always placed after
        /// eventDeltaTime.
        /// </summary>
        public InformationQuality informationQuality;
        public string AsnTypeName { get { return "EventPoint"; } }
        /// <summary>
        /// Runs once before the type is first used and passes the two values held on
        /// _ITS_ContainerValues to the Asn1Type setters.
        /// </summary>
        static EventPoint()
        {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        /// <summary>
        /// Leaves all three fields null, so a required field must be assigned before calling any
        /// encoder.
        /// </summary>
        public EventPoint()
        {
            Init();
        }

        public EventPoint(
              DeltaReferencePosition eventPosition_
            , PathDeltaTime eventDeltaTime_
            , InformationQuality informationQuality_
            )
        {
            this.eventPosition = eventPosition_;
            this.eventDeltaTime = eventDeltaTime_;
            this.informationQuality = informationQuality_;
        }

        /// <summary>
        /// eventDeltaTime is not assigned here, so it stays null and is omitted when the record is
        /// encoded.
        /// </summary>
        public EventPoint(
              DeltaReferencePosition eventPosition_
            , InformationQuality informationQuality_
            )
        {
            this.eventPosition = eventPosition_;
            this.informationQuality = informationQuality_;
        }

        /// <summary>
        /// Wraps the two long values in their element types; for example, 5 and 2 become new
        /// PathDeltaTime(5) and new InformationQuality(2).
        /// </summary>
        public EventPoint(
              DeltaReferencePosition eventPosition_
            , long eventDeltaTime_
            , long informationQuality_
            )
        {
            this.eventPosition = eventPosition_;
            this.eventDeltaTime = new PathDeltaTime(eventDeltaTime_);
            this.informationQuality = new InformationQuality(informationQuality_);
        }

        public EventPoint(
              DeltaReferencePosition eventPosition_
            , long informationQuality_
            )
        {
            this.eventPosition = eventPosition_;
            this.informationQuality = new InformationQuality(informationQuality_);
        }

        /// <summary>
        /// Every decoder calls this first, so fields from an earlier decode on a reused instance
        /// never leak into the new result.
        /// </summary>
        public void Init()
        {
            eventPosition = null;
            eventDeltaTime = null;
            informationQuality = null;
        }
        /// <summary>
        /// Compares the fields one by one, and two null fields count as equal. A non-null field
        /// delegates to that element's own Equals.
        /// </summary>
        override public bool Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is EventPoint))
                return false;

            EventPoint other = (EventPoint)obj;
            if (eventPosition == null)
            {
                if (other.eventPosition != null)
                    return false;
            }
            else if (!eventPosition.Equals(other.eventPosition))
                return false;
            if (eventDeltaTime == null)
            {
                if (other.eventDeltaTime != null)
                    return false;
            }
            else if (!eventDeltaTime.Equals(other.eventDeltaTime))
                return false;
            if (informationQuality == null)
            {
                if (other.informationQuality != null)
                    return false;
            }
            else if (!informationQuality.Equals(other.informationQuality))
                return false;
            return true;
        }

        // Override Object.GetHashCode() method.
        public override int GetHashCode()
        {
            // Starts at 1 and folds in each non-null field with multiplier 31; a null field adds
            // nothing. With only eventPosition set and hashing to h, the result is 31 + h. Equal
            // objects therefore get equal hashes, matching Equals.
            int result = 1;
            if (eventPosition != null) result = 31 * result + eventPosition.GetHashCode();
            if (eventDeltaTime != null) result = 31 * result + eventDeltaTime.GetHashCode();
            if (informationQuality != null) result = 31 * result + informationQuality.GetHashCode();
            return result;
        }

        /// <summary>
        /// The count includes the optional eventDeltaTime, so it is 3 even when that field is null.
        /// </summary>
        public override int GetElementCount()
        {
            return 3;
        }
        /// <summary>
        /// Indexes follow sequence order. Any index outside 0..2 yields null, the same result as an
        /// unset field at a valid index.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index) {
            case 0:
                return eventPosition;
            case 1:
                return eventDeltaTime;
            case 2:
                return informationQuality;
            default:
                return null;
            }
        }

        /// <summary>
        /// Names match the indexes used by GetElementValue and the element names written by the
        /// other codecs.
        /// </summary>
        public override string GetElementName(int index)
        {
            switch (index) {
            case 0:
                return "eventPosition";
            case 1:
                return "eventDeltaTime";
            case 2:
                return "informationQuality";
            default:
                return null;
            }
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
             int implicitLength)
        {
            // With explicit tagging, the outer SEQUENCE tag is consumed here and its length is
            // used. Otherwise the caller has already read the tag and passes the length in.
            int implLen = explicitTagging ?
                MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init();
            // The context limits element matching to implLen bytes, so each MatchElemTag call only
            // looks inside this sequence.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implLen);
            IntHolder lenOctetCnt = new IntHolder();
            if (context.MatchElemTag(128, 32, 0, lenOctetCnt, true))
            {
                // Records the byte position before the child decodes, so the bytes actually
                // consumed can be checked against the declared element length.
                int bytesDecoded = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
                eventPosition = new DeltaReferencePosition();
                eventPosition.Decode(buffer, false, lenOctetCnt.mValue);
                buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
                // A mismatch means the child read more or fewer bytes than its header declared.
                // The check is skipped when the length holder is -9999.
                if (buffer.ByteCount - bytesDecoded != lenOctetCnt.mValue && lenOctetCnt.mValue != -9999)
                    throw new Asn1InvalidLengthException();
                // When the length holder is -9999, an end-of-contents tag must follow the element
                // and is consumed here.
                if (lenOctetCnt.mValue == -9999)
                    MatchTag(buffer, Asn1Tag.EOC);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            // No else branch here: when tag 1 is absent, eventDeltaTime keeps the null set by Init
            // and decoding moves on to tag 2.
            if (context.MatchElemTag(128, 0, 1, lenOctetCnt, true))
            {
                int bytesDecoded = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("eventDeltaTime", -1);
                eventDeltaTime = new PathDeltaTime();
                eventDeltaTime.Decode(buffer, false, lenOctetCnt.mValue);
                buffer.Context.EventDispatcher.EndElement("eventDeltaTime", -1);
                if (buffer.ByteCount - bytesDecoded != lenOctetCnt.mValue && lenOctetCnt.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            }
            // Tag 2 must come next. If the element is missing or another tag is found, decoding
            // throws instead of skipping it.
            if (context.MatchElemTag(128, 0, 2, lenOctetCnt, true))
            {
                int bytesDecoded = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
                informationQuality = new InformationQuality();
                informationQuality.Decode(buffer, false, lenOctetCnt.mValue);
                buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
                if (buffer.ByteCount - bytesDecoded != lenOctetCnt.mValue && lenOctetCnt.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }

            // The closing end-of-contents tag is consumed only when this method read the outer
            // SEQUENCE tag itself.
            if (explicitTagging && implLen == -9999)
                MatchTag(buffer, Asn1Tag.EOC);

        }

        /// <summary>
        /// Returns the bytes written, counting content plus every tag and length header.
        /// eventPosition and informationQuality must be non-null, because only eventDeltaTime is
        /// checked.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int totalLength = 0;
            
            // Elements are written in reverse sequence order and the SEQUENCE header is written
            // last. This way each header's length, and the final totalLength, is the sum of what
            // was encoded before it.
            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            // false means the child writes only its content; its context tag and length are added
            // by the EncodeTagAndLength call that follows.
            int bytesEncoded = informationQuality.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength(
                128, 0, 2, bytesEncoded);
            totalLength += bytesEncoded;
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
            
            if (eventDeltaTime != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventDeltaTime", -1);
                bytesEncoded = eventDeltaTime.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength(
                    128, 0, 1, bytesEncoded);
                totalLength += bytesEncoded;
                buffer.Context.EventDispatcher.EndElement("eventDeltaTime", -1);
            }
            
            buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
            bytesEncoded = eventPosition.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength(
                128, 32, 0, bytesEncoded);
            totalLength += bytesEncoded;
            buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
            // Without explicit tagging the caller adds the outer tag, so the return value covers
            // only the element content and headers.
            if (explicitTagging)
                totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
        
            return totalLength;
        }
        /// <summary>
        /// Reads one JSON object whose members may come in any order. Unknown names and repeated
        /// names throw, and eventDeltaTime may be given as JSON null.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();

            // One flag per element, indexed in sequence order, used to reject a member that
            // appears twice.
            bool[] elemCheck = new bool[3];

            buffer.ReadCharacter('{');
            // An empty object skips the loop, then fails the required-field check below on
            // eventPosition.
            if (buffer.NextCharacterIsNot('}'))
            {
                while (true)
                {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("eventPosition"))
                    {
                        if (elemCheck[0])
                            throw new Asn1SetDuplicateException("eventPosition");
                        elemCheck[0] = true;
                        eventPosition = new DeltaReferencePosition();
                        eventPosition.Decode(buffer);
                    }
                    else if (elemName.Equals("eventDeltaTime"))
                    {
                        if (elemCheck[1])
                            throw new Asn1SetDuplicateException("eventDeltaTime");
                        elemCheck[1] = true;
                        // A value starting with 'n' is read as JSON null and leaves eventDeltaTime
                        // null, the same as omitting it.
                        if (buffer.NextCharacterIs('n')) 
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            eventDeltaTime = new PathDeltaTime();
                            eventDeltaTime.Decode(buffer);
                        };
                    }
                    else if (elemName.Equals("informationQuality"))
                    {
                        if (elemCheck[2])
                            throw new Asn1SetDuplicateException("informationQuality");
                        elemCheck[2] = true;
                        informationQuality = new InformationQuality();
                        informationQuality.Decode(buffer);
                    }
                    else
                        throw new Asn1Exception("unexpected elem: "+elemName);

                    // The loop ends at the first member that is not followed by a comma; the
                    // closing brace is then required.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');

            // Required fields are checked only after the whole object is read, because members may
            // arrive in any order.
            if (eventPosition == null)
                throw new Asn1MissingRequiredException("eventPosition");
            if (informationQuality == null)
                throw new Asn1MissingRequiredException("informationQuality");

        }
        /// <summary>
        /// Writes the members in sequence order on separate indented lines and skips eventDeltaTime
        /// when it is null.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            
            // This check runs after '{' has been written, so a missing eventPosition throws with
            // partial output already in the stream.
            if (eventPosition == null)
                throw new Asn1MissingRequiredException("eventPosition");

            outstream.Write('\"');
            outstream.Write("eventPosition");
            outstream.Write("\":");
            eventPosition.Encode(outstream);

            if (eventDeltaTime != null)
            {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("eventDeltaTime");
                outstream.Write("\":");
                eventDeltaTime.Encode(outstream);
            }

            if (informationQuality == null)
                throw new Asn1MissingRequiredException("informationQuality");

            // This comma is always written because eventPosition always comes before
            // informationQuality in the output.
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('\"');
            outstream.Write("informationQuality");
            outstream.Write("\":");
            informationQuality.Encode(outstream);

            outstream.DecrLevel();
            outstream.Indent(); outstream.Write('}');
        }
        
        /// <summary>
        /// The field order and the single presence bit must match Encode(Asn1PerEncodeBuffer)
        /// exactly, since PER carries no tags or names to resync on.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();

            // The only optional element has one presence bit, and it is read before any element.
            bool eventDeltaTimePresent = buffer.DecodeBit("eventDeltaTimePresent");

            buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
            eventPosition = new DeltaReferencePosition();
            eventPosition.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("eventPosition", -1);

            // The else branch sets null, matching Init and the state that other decoders leave
            // when the element is absent.
            if (eventDeltaTimePresent)
            {
                buffer.Context.EventDispatcher.StartElement("eventDeltaTime", -1);
                eventDeltaTime = new PathDeltaTime();
                eventDeltaTime.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventDeltaTime", -1);
            }
            else       
                eventDeltaTime = null;

            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            informationQuality = new InformationQuality();
            informationQuality.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
        }
        public override void Encode(Asn1PerEncodeBuffer buffer) 
        {
        
            // The presence bit goes out first, before the required-field checks. An exception
            // below therefore leaves this bit already written.
            buffer.EncodeBit(eventDeltaTime != null, null);
            if (eventPosition != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
                eventPosition.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventPosition", -1);
            }
            else
                throw new Asn1MissingRequiredException("eventPosition");
            if (eventDeltaTime != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventDeltaTime", -1);
                eventDeltaTime.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("eventDeltaTime", -1);
            }
            if (informationQuality != null)
            {
                buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
                informationQuality.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("informationQuality", -1);
            }
            else
                throw new Asn1MissingRequiredException("informationQuality");
        } 

        /// <summary>
        /// Reads up to the first node, requires it to be a start element, and decodes this record
        /// from it as a whole element.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }

            Decode(reader, false);
        }

        // Decode
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();

            // An empty enclosing element has no children, so the first required element is
            // reported missing.
            if (!asGroup && reader.IsEmptyElement)
            {
                throw new Asn1MissingRequiredException("eventPosition");
            }
            else
            {
                String tagName = null;

                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                }

                if (reader.NodeType == XmlNodeType.Element)
                {

                    tagName = reader.LocalName;

                    if (tagName.Equals("eventPosition"))
                    {
                        eventPosition = new DeltaReferencePosition();
                        eventPosition.Decode(reader, false);
                        // After each child, the reader must stand on the next element or on the
                        // parent's end tag; text or other nodes throw.
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(tagName);
                    }

                }
                else
                {

                    throw new Asn1MissingRequiredException("eventPosition");

                }

                // If the current element is not eventDeltaTime, tagName keeps its name and the
                // informationQuality check below tests it.
                if (reader.NodeType == XmlNodeType.Element)
                {

                    tagName = reader.LocalName;

                    if (tagName.Equals("eventDeltaTime"))
                    {
                        eventDeltaTime = new PathDeltaTime();
                        eventDeltaTime.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        };

                        // tagName is refreshed only when another element follows. At an end tag,
                        // the check below reports informationQuality missing.
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            tagName = reader.LocalName;
                        };
                    }

                }
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (tagName.Equals("informationQuality"))
                    {
                        informationQuality = new InformationQuality();
                        informationQuality.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(tagName);
                    }

                }
                else
                {

                    throw new Asn1MissingRequiredException("informationQuality");

                }
                // Outside group mode, any element after informationQuality is unexpected. Read
                // then moves past the parent's end tag.
                if (asGroup == false)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        throw new Asn1XmlUnexpElemExc(
                            reader.LocalName);
                    };
                    reader.Read();
                }
            }
        }

        /// <summary>
        /// A null elemName falls back to "EventPoint". Children are written in sequence order under
        /// their field names, and eventPosition and informationQuality must be non-null.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (elemName == null)
            {
                elemName =  "EventPoint";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("eventPosition", -1);
            eventPosition.Encode(buffer, "eventPosition");
            buffer.Context.EventDispatcher.EndElement("eventPosition", -1);

            if (eventDeltaTime != null)
            {
                buffer.Context.EventDispatcher.StartElement("eventDeltaTime", -1);
                eventDeltaTime.Encode(buffer, "eventDeltaTime");
                buffer.Context.EventDispatcher.EndElement("eventDeltaTime", -1);
            }

            buffer.Context.EventDispatcher.StartElement("informationQuality", -1);
            informationQuality.Encode(buffer, "informationQuality");
            buffer.Context.EventDispatcher.EndElement("informationQuality", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);

        }

        /// <summary>
        /// Writes an indented block with the children one level deeper; null fields produce no
        /// line.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level); _out.WriteLine(_varName + " {");

            if (eventPosition != null)
                eventPosition.Print(_out, "eventPosition", _level + 1);

            if (eventDeltaTime != null)
                eventDeltaTime.Print(_out, "eventDeltaTime", _level + 1);

            if (informationQuality != null)
                informationQuality.Print(_out, "informationQuality", _level + 1);

            Indent(_out, _level); _out.WriteLine("}");
        }
    }
}
