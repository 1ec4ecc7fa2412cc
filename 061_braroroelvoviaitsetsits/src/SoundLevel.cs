/*
 * Represents a sequence of two sound levels, stationary and drive-by, each an Int1, converts it to
 * and from BER, JSON, PER and XML, and prints it as text. Each decoder first clears both fields
 * with Init and then fills them, and the BER, JSON and XML decoders throw
 * Asn1MissingRequiredException when a field is absent. In BER the fields carry context tags 0 and
 * 1. In PER they follow each other with no tags or presence bits. In JSON and XML they appear
 * under their own names. GetElementCount, GetElementValue and GetElementName give generic access
 * to the same two fields by index 0 and 1.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    /**
     * <pre>
     * Definition from ASN1 file:
     *    SoundLevel ::= SEQUENCE {
     *        soundstationary    Int1,
     *        sounddriveby       Int1
     *    }
     * 
     * asn1rt version: 2019-Oct-10
     * </pre>
     */
    public class SoundLevel : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Both fields start null after the parameterless constructor; the JSON and PER encoders
        /// throw Asn1MissingRequiredException if either is still null, while Print leaves a null
        /// field out.
        /// </summary>
        public Int1 soundstationary;

        public Int1 sounddriveby;

        public String AsnTypeName
        {
            get { return "SoundLevel"; }
        }

        static SoundLevel()
        {
            _SetKey2(_EfcDsrcApplicationValues._rtkey);
            _SetLicLocation(_EfcDsrcApplicationValues._licLocation);
        }

        /// <summary>
        /// Init sets both fields to null, so an object built this way must be filled before the
        /// JSON or PER encoders will accept it.
        /// </summary>
        public SoundLevel()
        {
            Init();
        }

        public SoundLevel(Int1 soundstationary_, Int1 sounddriveby_)
        {
            soundstationary = soundstationary_;
            sounddriveby = sounddriveby_;
        }

        /// <summary>
        /// Wraps each number in a new Int1 instead of taking existing instances.
        /// </summary>
        public SoundLevel(long soundstationary_, long sounddriveby_)
        {
            soundstationary = new Int1(soundstationary_);
            sounddriveby = new Int1(sounddriveby_);
        }

        public void Init()
        {
            soundstationary = null;
            sounddriveby = null;
        }

        /// <summary>
        /// Two SoundLevel objects are equal when each field pair is either both null or equal by
        /// Int1.Equals; a null field never equals a set one.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is SoundLevel))
                return false;
            SoundLevel rtObj = (SoundLevel)obj;
            if (soundstationary == null)
            {
                if (rtObj.soundstationary != null)
                    return false;
            }
            else if (!soundstationary.Equals(rtObj.soundstationary))
                return false;
            if (sounddriveby == null)
            {
                if (rtObj.sounddriveby != null)
                    return false;
            }
            else if (!sounddriveby.Equals(rtObj.sounddriveby))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Starts at 1 and folds in each non-null field as 31 * result + hash, so with field
            // hashes a and b the result is 31 * (31 + a) + b = 961 + 31a + b, and both fields null
            // gives 1; skipping null fields matches how Equals treats them.
            int result = 1;
            if (soundstationary != null)
                result = 31 * result + soundstationary.GetHashCode();
            if (sounddriveby != null)
                result = 31 * result + sounddriveby.GetHashCode();
            return result;
        }

        public override int GetElementCount()
        {
            // Must agree with the two indexes that GetElementValue and GetElementName answer; they
            // return null for any other index.
            return 2;
        }

        public override Object GetElementValue(int index)
        {
            switch (index)
            {
                case 0:
                    return soundstationary;
                case 1:
                    return sounddriveby;
                default:
                    return null;
            }
        }

        public override String GetElementName(int index)
        {
            switch (index)
            {
                case 0:
                    return "soundstationary";
                case 1:
                    return "sounddriveby";
                default:
                    return null;
            }
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag is read here and its length used;
            // otherwise the caller passes the length in as implicitLength.
            int seqLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            int mark;
            Init();
            Asn1BerDecodeContext context =
                new Asn1BerDecodeContext(buffer, seqLen);
            IntHolder lenHolder =
                new IntHolder();
            // Expects the element tagged (128, 0, 0), the tag 0 that Encode writes for
            // soundstationary. Fields are matched in order, so input that starts with the tag-1
            // field fails here as missing soundstationary.
            if (context.MatchElemTag(128, 0, 0, lenHolder, true))
            {
                mark = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("soundstationary", -1);
                soundstationary = new Int1();
                soundstationary.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("soundstationary", -1);
                // Cross-checks the bytes consumed against the length from the tag: a definite
                // length of 2 with 3 bytes read throws Asn1InvalidLengthException, while an
                // indefinite length skips the check.
                if ((buffer.ByteCount - mark) != lenHolder.mValue && lenHolder.mValue != Asn1Type.INDEFINITE_LENGTH)
                    throw new Asn1InvalidLengthException();
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            if (context.MatchElemTag(128, 0, 1, lenHolder, true))
            {
                mark = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("sounddriveby", -1);
                sounddriveby = new Int1();
                sounddriveby.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("sounddriveby", -1);
                if ((buffer.ByteCount - mark) != lenHolder.mValue && lenHolder.mValue != Asn1Type.INDEFINITE_LENGTH)
                    throw new Asn1InvalidLengthException();
            }
            else {
                throw new Asn1MissingRequiredException(buffer);
            }
            // An explicit sequence with indefinite length ends in an end-of-contents marker, which
            // must be consumed so that the caller's position lands after this value.
            if (explicitTagging && seqLen == Asn1Type.INDEFINITE_LENGTH)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int totalLen = 0;
            // Fields are encoded in reverse of the Decode order, sounddriveby first. Each one adds
            // its content length plus its tag-and-length bytes to totalLen, so a 1-byte content
            // with a 2-byte header adds 3.
            buffer.Context.EventDispatcher.StartElement("sounddriveby", -1);
            int dataLen = sounddriveby.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength(128, 0, 1, dataLen);
            totalLen += dataLen;
            buffer.Context.EventDispatcher.EndElement("sounddriveby", -1);
            buffer.Context.EventDispatcher.StartElement("soundstationary", -1);
            dataLen = soundstationary.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength(128, 0, 0, dataLen);
            totalLen += dataLen;
            buffer.Context.EventDispatcher.EndElement("soundstationary", -1);
            // The SEQUENCE header is added only after totalLen covers both fields, so its length
            // field spans the whole content.
            if (explicitTagging)
            {
                totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }
            return totalLen;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // Tracks which names have been seen, so a repeated key throws
            // Asn1SetDuplicateException; keys may come in either order.
            bool[] decodedFlags = new bool[2];
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop and then fails the required checks below, with
            // soundstationary reported first.
            if (buffer.NextCharacterIsNot('}'))
            {
                do
                {
                    string elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("soundstationary"))
                    {
                        if (decodedFlags[0])
                            throw new Asn1SetDuplicateException("soundstationary");
                        decodedFlags[0] = true;
                        soundstationary = new Int1();
                        soundstationary.Decode(buffer);
                    }
                    else if (elemName.Equals("sounddriveby"))
                    {
                        if (decodedFlags[1])
                            throw new Asn1SetDuplicateException("sounddriveby");
                        decodedFlags[1] = true;
                        sounddriveby = new Int1();
                        sounddriveby.Decode(buffer);
                    }
                    else
                        throw new Asn1Exception("unexpected elem: " + elemName);
                    // The loop goes on only while a comma follows the last value; otherwise the
                    // closing brace is expected next.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                } while (true);

            }
            buffer.ReadCharacter('}');
            if (soundstationary == null)
                throw new Asn1MissingRequiredException("soundstationary");
            if (sounddriveby == null)
                throw new Asn1MissingRequiredException("sounddriveby");
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // The null check comes after '{' has already been written, so an exception here leaves
            // a partly written object in outstream.
            if (soundstationary == null)
                throw new Asn1MissingRequiredException("soundstationary");
            outstream.Write('\"');
            outstream.Write("soundstationary");
            outstream.Write("\":");
            soundstationary.Encode(outstream);
            if (sounddriveby == null)
                throw new Asn1MissingRequiredException("sounddriveby");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("sounddriveby");
            outstream.Write("\":");
            sounddriveby.Encode(outstream);
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// PER carries no tags or presence bits for this sequence, so both values are read back to
        /// back in declaration order, and Encode must write them in the same order.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();
            buffer.Context.EventDispatcher.StartElement("soundstationary", -1);
            soundstationary = new Int1();
            soundstationary.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("soundstationary", -1);
            buffer.Context.EventDispatcher.StartElement("sounddriveby", -1);
            sounddriveby = new Int1();
            sounddriveby.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("sounddriveby", -1);
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            if (soundstationary != null)
            {
                buffer.Context.EventDispatcher.StartElement("soundstationary", -1);
                soundstationary.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("soundstationary", -1);
            }
            else {
                throw new Asn1MissingRequiredException("soundstationary");
            }
            if (sounddriveby != null)
            {
                buffer.Context.EventDispatcher.StartElement("sounddriveby", -1);
                sounddriveby.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("sounddriveby", -1);
            }
            else {
                throw new Asn1MissingRequiredException("sounddriveby");
            }
        }

        public void DecodeDocument(System.Xml.XmlReader reader)
        {
            // Read moves onto the first node; IsStartElement skips ahead to content before testing
            // for a start tag.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            Init();
            // With asGroup the reader is not moved into an element and no end tag is consumed, so
            // the fields are read from the current position. An empty element outside a group has
            // no children and fails as missing soundstationary.
            if (asGroup || !reader.IsEmptyElement)
            {
                String s = null;
                if (!asGroup)
                {
                    // Steps off the start tag and skips whitespace and comments to the first child
                    // or the end tag; any other node, such as text, throws.
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                }
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    s = reader.LocalName;
                    // Children are taken in a fixed order: the first must be soundstationary, so a
                    // leading sounddriveby throws Asn1XmlUnexpElemExc.
                    if (s.Equals("soundstationary"))
                    {
                        soundstationary = new Int1();
                        soundstationary.Decode(reader, false);
                        // After the child's Decode, the reader moves to the next element or end
                        // tag, so the following check sees sounddriveby or the parent's closing
                        // tag.
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else
                        throw new Asn1XmlUnexpElemExc(s);
                }
                else {
                    throw new Asn1MissingRequiredException("soundstationary");      
                }
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    s = reader.LocalName;
                    if (s.Equals("sounddriveby"))
                    {
                        sounddriveby = new Int1();
                        sounddriveby.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                            throw new System.Xml.XmlException("tag expected");
                    }
                    else
                        throw new Asn1XmlUnexpElemExc(s);
                }
                else {
                    throw new Asn1MissingRequiredException("sounddriveby");      
                }
                if (!asGroup)
                {
                    // A third child element is rejected; otherwise Read consumes the parent's end
                    // tag.
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read();
                }
            }
            else {
                throw new Asn1MissingRequiredException("soundstationary");
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // With no name given, the element is written as SoundLevel, and the fields become
            // child elements named after them.
            if (elemName == null)
                elemName = "SoundLevel";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("soundstationary", -1);
            soundstationary.Encode(buffer, "soundstationary");
            buffer.Context.EventDispatcher.EndElement("soundstationary", -1);
            buffer.Context.EventDispatcher.StartElement("sounddriveby", -1);
            sounddriveby.Encode(buffer, "sounddriveby");
            buffer.Context.EventDispatcher.EndElement("sounddriveby", -1);
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        public override void Print(System.IO.TextWriter _out, String _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            // Null fields are skipped, so a partly filled object prints without them and does not
            // fail.
            if (soundstationary != null)
            {
                soundstationary.Print(_out, "soundstationary", _level + 1);
            }
            if (sounddriveby != null)
            {
                sounddriveby.Print(_out, "sounddriveby", _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }

    }

}     // package braroro.elvovia.its.etsi.ts
