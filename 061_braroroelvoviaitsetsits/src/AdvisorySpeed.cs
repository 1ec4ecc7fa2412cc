/*
 * Defines the AdvisorySpeed record, with one required field (type), five optional ones (speed,
 * confidence, distance, class_, regional) and a slot for unknown extension components, together
 * with its codecs for BER, JSON, PER and XML. Each codec works on the same public fields, and each
 * decode first calls Init, so the fields a decode did not fill stay null. Decoders raise
 * Asn1MissingRequiredException when type is absent. Unknown or extra components are not rejected;
 * they are kept in extElem1 so a later encode can write them back out. Equals, GetHashCode and the
 * GetElement* accessors expose the same seven slots in a fixed order.
 */
namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.IO;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    /// <summary>
    /// Sequence whose field order (type, speed, confidence, distance, class_, regional, extension)
    /// is the order every codec below reads and writes. Optional fields are represented by null
    /// rather than by separate presence flags.
    /// </summary>
    public class AdvisorySpeed : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Required component; every decoder throws when it is not supplied, and the JSON and PER
        /// encoders throw when it is null.
        /// </summary>
        public AdvisorySpeedType type;
        public SpeedAdvice speed;
        public SpeedConfidence confidence;
        public ZoneLength distance;
        /// <summary>
        /// Trailing underscore because "class" is a C# keyword; the JSON and XML member name is
        /// "class". The event dispatcher calls in the BER, PER and XER code use "class_".
        /// </summary>
        public RestrictionClassID class_;
        public AdvisorySpeed_regional regional;
        /// <summary>
        /// Holds extension components that the decoders could not map to a known field (extra BER
        /// bytes, unknown JSON keys, PER extension open types, leftover XML elements). The encoders
        /// write it back, so unknown content survives a round trip.
        /// </summary>
        public Asn1OpenExt extElem1;

        public string AsnTypeName
        {
            get
            {
                return "AdvisorySpeed";
            }
        }

        /// <summary>
        /// Runs once per type before first use and hands two values from _DSRCValues to inherited
        /// static setters; instance code relies on nothing here directly.
        /// </summary>
        static AdvisorySpeed()
        {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Leaves every field null through Init, so the object is not encodable until type is set.
        /// </summary>
        public AdvisorySpeed()
        {
            Init();
        }

        /// <summary>
        /// Assigns each argument as given, with no null checks; extElem1 keeps its default of null.
        /// </summary>
        public AdvisorySpeed(AdvisorySpeedType type_, SpeedAdvice speed_, SpeedConfidence confidence_, ZoneLength distance_, RestrictionClassID class__, AdvisorySpeed_regional regional_)
        {
            type = type_;
            speed = speed_;
            confidence = confidence_;
            distance = distance_;
            class_ = class__;
            regional = regional_;
        }

        /// <summary>
        /// Sets only the required field; the optional fields and extElem1 stay null, so the
        /// encoders will omit them.
        /// </summary>
        public AdvisorySpeed(AdvisorySpeedType type_)
        {
            type = type_;
        }

        /// <summary>
        /// Wraps each number in its field type, so the four optional numeric fields are never null
        /// here; regional is stored as passed.
        /// </summary>
        public AdvisorySpeed(AdvisorySpeedType type_, long speed_, long confidence_, long distance_, long class__, AdvisorySpeed_regional regional_)
        {
            type = type_;
            speed = new SpeedAdvice(speed_);
            confidence = new SpeedConfidence(confidence_);
            distance = new ZoneLength(distance_);
            class_ = new RestrictionClassID(class__);
            regional = regional_;
        }

        /// <summary>
        /// Clears every field, including extElem1; each Decode overload calls this first so stale
        /// values from an earlier decode cannot leak into the new result.
        /// </summary>
        public void Init()
        {
            type = null;
            speed = null;
            confidence = null;
            distance = null;
            class_ = null;
            regional = null;
            extElem1 = null;
        }

        /// <summary>
        /// Field-by-field comparison in which two nulls count as equal and a null matches only a
        /// null. The first test is reference identity, because the class does not overload ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            // Rejects null and any other type, since the is test fails for both.
            if (!(obj is AdvisorySpeed))
            {
                return false;
            }

            AdvisorySpeed lhs = (AdvisorySpeed)obj;
            if (type == null)
            {
                if (lhs.type != null)
                {
                    return false;
                }
            }
            else if (!type.Equals(lhs.type))
            {
                return false;
            }

            if (speed == null)
            {
                if (lhs.speed != null)
                {
                    return false;
                }
            }
            else if (!speed.Equals(lhs.speed))
            {
                return false;
            }

            if (confidence == null)
            {
                if (lhs.confidence != null)
                {
                    return false;
                }
            }
            else if (!confidence.Equals(lhs.confidence))
            {
                return false;
            }

            if (distance == null)
            {
                if (lhs.distance != null)
                {
                    return false;
                }
            }
            else if (!distance.Equals(lhs.distance))
            {
                return false;
            }

            if (class_ == null)
            {
                if (lhs.class_ != null)
                {
                    return false;
                }
            }
            else if (!class_.Equals(lhs.class_))
            {
                return false;
            }

            if (regional == null)
            {
                if (lhs.regional != null)
                {
                    return false;
                }
            }
            else if (!regional.Equals(lhs.regional))
            {
                return false;
            }

            // Extension contents take part in equality, so two values with the same known fields
            // but different unknown components are not equal.
            if (extElem1 == null)
            {
                if (lhs.extElem1 != null)
                {
                    return false;
                }
            }
            else if (!extElem1.Equals(lhs.extElem1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Combines the seven fields with the usual multiply-by-31 rule, starting from 1 and
        /// skipping null fields. Example: type hashing to 5 and speed to 7, the rest null, gives
        /// 31*1+5=36, then 31*36+7=1123. Arithmetic is unchecked by default, so large values wrap
        /// instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            int myHash = 1;
            if (type != null)
            {
                myHash = (31 * myHash) + type.GetHashCode();
            }

            if (speed != null)
            {
                myHash = (31 * myHash) + speed.GetHashCode();
            }

            if (confidence != null)
            {
                myHash = (31 * myHash) + confidence.GetHashCode();
            }

            if (distance != null)
            {
                myHash = (31 * myHash) + distance.GetHashCode();
            }

            if (class_ != null)
            {
                myHash = (31 * myHash) + class_.GetHashCode();
            }

            if (regional != null)
            {
                myHash = (31 * myHash) + regional.GetHashCode();
            }

            if (extElem1 != null)
            {
                myHash = (31 * myHash) + extElem1.GetHashCode();
            }

            return myHash;
        }

        /// <summary>
        /// Seven counts the extension slot as well as the six named fields; indexes 0 to 6 match
        /// GetElementValue and GetElementName.
        /// </summary>
        public override int GetElementCount()
        {
            return 7;
        }

        public override object GetElementValue(int index)
        {
            switch (index)
            {
                case 0: return type;
                case 1: return speed;
                case 2: return confidence;
                case 3: return distance;
                case 4: return class_;
                case 5: return regional;
                case 6: return extElem1;
            }

            // Any index outside 0..6 yields null rather than an exception.
            return null;
        }

        public override string GetElementName(int index)
        {
            switch (index)
            {
                case 0: return "type";
                case 1: return "speed";
                case 2: return "confidence";
                case 3: return "distance";
                case 4: return "class";
                case 5: return "regional";
                // The extension slot has no element name, which is why index 6 returns null while
                // GetElementValue returns extElem1.
                case 6: return null;
            }

            return null;
        }

        /// <summary>
        /// Reads the six fields in order by their context tags [0]..[5], then treats any bytes left
        /// in the sequence as extension data. With explicitTagging the SEQUENCE tag is matched
        /// first and supplies the length; otherwise the caller's implicitLength is used.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            int totalLength = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init();
            // The context bounds the reads to totalLength, so MatchElemTag only looks at tags
            // inside this sequence and Expired reports when its end is reached.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);
            IntHolder lenHolder = new IntHolder();
            // 0x80 is the context-specific class and 0x00 marks a primitive encoding; tag number 0
            // is the type field, which must come first.
            if (context.MatchElemTag((short)0x80, (short)0x00, 0, lenHolder, true))
            {
                int debut1831 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("type", -1);
                // The enumeration is read without its own tag (false) using the length from the
                // [0] header, then mapped to an AdvisorySpeedType.
                int dTmpVal = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, lenHolder.mValue);
                type = AdvisorySpeedType.ValueOf(dTmpVal);
                buffer.Context.EventDispatcher.EndElement("type", -1);
                // Checks that the bytes consumed equal the declared length, unless the holder
                // holds -9999; for example a header declaring 1 byte while the enum read consumes
                // 2 throws Asn1InvalidLengthException.
                if (buffer.ByteCount - debut1831 != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                // A sequence whose first element is not tag [0] is rejected outright, since type
                // is required.
                throw new Asn1MissingRequiredException(buffer);
            }

            // Optional fields: when the next tag does not match, the field stays null from Init
            // and the same element is tried against the next tag number.
            if (context.MatchElemTag((short)0x80, (short)0x00, 1, lenHolder, true))
            {
                int debut110a0 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed = new SpeedAdvice();
                speed.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("speed", -1);
                if (buffer.ByteCount - debut110a0 != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            if (context.MatchElemTag((short)0x80, (short)0x00, 2, lenHolder, true))
            {
                int debut1870f = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("confidence", -1);
                confidence = new SpeedConfidence();
                confidence.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("confidence", -1);
                if (buffer.ByteCount - debut1870f != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            if (context.MatchElemTag((short)0x80, (short)0x00, 3, lenHolder, true))
            {
                int debut18f8d = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("distance", -1);
                distance = new ZoneLength();
                distance.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("distance", -1);
                if (buffer.ByteCount - debut18f8d != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            if (context.MatchElemTag((short)0x80, (short)0x00, 4, lenHolder, true))
            {
                int debut1935d = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("class_", -1);
                class_ = new RestrictionClassID();
                class_.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("class_", -1);
                if (buffer.ByteCount - debut1935d != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            // Unlike the other fields, regional is matched with 0x20, the constructed bit, because
            // its contents are themselves a structure.
            if (context.MatchElemTag((short)0x80, (short)0x20, 5, lenHolder, true))
            {
                int debut19dc2 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new AdvisorySpeed_regional();
                regional.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
                if (buffer.ByteCount - debut19dc2 != lenHolder.mValue && lenHolder.mValue != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
                else if (lenHolder.mValue == -9999)
                {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            }

            // Any bytes left before the context ends belong to unknown components; each call
            // captures one into extElem1. When nothing remains extElem1 is set to null explicitly.
            if (!context.Expired())
            {
                extElem1 = new Asn1OpenExt();
                while (!context.Expired())
                {
                    extElem1.DecodeEventComponent(buffer);
                }
            }
            else
            {
                extElem1 = null;
            }

            // With explicit tagging and a total length of -9999, the outer sequence ends with an
            // EOC tag that must be consumed here.
            if (explicitTagging && totalLength == -9999)
            {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// Writes the fields in reverse order, and each value before its tag and length, which
        /// matches a buffer that is filled back to front so that the output reads type first.
        /// Returns the byte count written; totalLength adds each content length plus the
        /// tag-and-length bytes.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int totalLength = 0, seqLength;
            if (extElem1 != null)
            {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                // Extension components are written as they are, with no tag added here, so they
                // end up after regional in the output.
                seqLength = extElem1.Encode(buffer, false);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }

            if (regional != null)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                seqLength = regional.Encode(buffer, false);
                // Tag [5] is constructed (0x20), matching what the BER decoder expects for
                // regional.
                totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x20, 5, seqLength);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }

            if (class_ != null)
            {
                buffer.Context.EventDispatcher.StartElement("class_", -1);
                seqLength = class_.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x00, 4, seqLength);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("class_", -1);
            }

            if (distance != null)
            {
                buffer.Context.EventDispatcher.StartElement("distance", -1);
                seqLength = distance.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x00, 3, seqLength);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("distance", -1);
            }

            if (confidence != null)
            {
                buffer.Context.EventDispatcher.StartElement("confidence", -1);
                seqLength = confidence.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x00, 2, seqLength);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("confidence", -1);
            }

            if (speed != null)
            {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                seqLength = speed.Encode(buffer, false);
                totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x00, 1, seqLength);
                totalLength += seqLength;
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }

            buffer.Context.EventDispatcher.StartElement("type", -1);
            // type is written unconditionally; it is the last item written, so it comes first in
            // the encoding.
            seqLength = type.Encode(buffer, false);
            totalLength += buffer.EncodeTagAndLength((short)0x80, (short)0x00, 0, seqLength);
            totalLength += seqLength;
            buffer.Context.EventDispatcher.EndElement("type", -1);
            // The SEQUENCE header wraps everything written above, so it must come after all
            // fields; the returned total then includes it.
            if (explicitTagging)
            {
                totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
            }

            return totalLength;
        }

        /// <summary>
        /// Parses one JSON object whose members may appear in any order. Known keys fill their
        /// fields, repeated keys throw, and unknown keys are handed to extElem1. The type check
        /// happens only after the closing brace.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // One flag per named field (index 0 = type ... 5 = regional), used only to detect
            // repeated keys.
            bool[] fieldFlags = new bool[6];
            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop and then fails the type check below.
            if (buffer.NextCharacterIsNot('}'))
            {
                do
                {
                    String name = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (name.Equals("type"))
                    {
                        if (fieldFlags[0])
                        {
                            throw new Asn1SetDuplicateException("type");
                        }

                        fieldFlags[0] = true;
                        // type is read as a JSON string and mapped to its enumeration value;
                        // unlike the optional members, a null literal is not accepted here.
                        type = AdvisorySpeedType.ValueOf(AdvisorySpeedType.ParseJSONValue(buffer.ReadString()));
                    }
                    else if (name.Equals("speed"))
                    {
                        if (fieldFlags[1])
                        {
                            throw new Asn1SetDuplicateException("speed");
                        }

                        fieldFlags[1] = true;
                        // A JSON null for an optional member is consumed and the field stays null,
                        // the same as omitting it.
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            speed = new SpeedAdvice();
                            speed.Decode(buffer);
                        }
                    }
                    else if (name.Equals("confidence"))
                    {
                        if (fieldFlags[2])
                        {
                            throw new Asn1SetDuplicateException("confidence");
                        }

                        fieldFlags[2] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            confidence = new SpeedConfidence();
                            confidence.Decode(buffer);
                        }
                    }
                    else if (name.Equals("distance"))
                    {
                        if (fieldFlags[3])
                        {
                            throw new Asn1SetDuplicateException("distance");
                        }

                        fieldFlags[3] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            distance = new ZoneLength();
                            distance.Decode(buffer);
                        }
                    }
                    else if (name.Equals("class"))
                    {
                        if (fieldFlags[4])
                        {
                            throw new Asn1SetDuplicateException("class");
                        }

                        fieldFlags[4] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            class_ = new RestrictionClassID();
                            class_.Decode(buffer);
                        }
                    }
                    else if (name.Equals("regional"))
                    {
                        if (fieldFlags[5])
                        {
                            throw new Asn1SetDuplicateException("regional");
                        }

                        fieldFlags[5] = true;
                        if (buffer.NextCharacterIs('n'))
                        {
                            buffer.ReadNull();
                        }
                        else
                        {
                            regional = new AdvisorySpeed_regional();
                            regional.Decode(buffer);
                        }
                    }
                    else
                    {
                        // Unknown keys are kept, not rejected: for example {"type":...,"extra":1}
                        // leaves the known fields set and passes "extra" and its value to
                        // extElem1.
                        if (extElem1 == null)
                        {
                            extElem1 = new Asn1OpenExt();
                        }

                        extElem1.DecodeExtension(buffer, name);
                    }

                    // The loop continues only while a comma follows a member; anything else ends
                    // it, and the closing brace is then required.
                    if (!buffer.NextCharacterIs(','))
                    {
                        break;
                    }

                    buffer.ReadCharacter(',');
                }
                while (true);
            }

            buffer.ReadCharacter('}');
            if (type == null)
            {
                throw new Asn1MissingRequiredException("type");
            }
        }

        /// <summary>
        /// Writes a JSON object with type first and then each non-null optional member. Because
        /// type is always the first member, every later member is prefixed with a comma. Nesting
        /// depth is tracked with IncrLevel and DecrLevel around the members so Indent lines them
        /// up.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // type is required, and being the first member it must be present for the comma layout
            // below to be valid.
            if (type == null)
            {
                throw new Asn1MissingRequiredException("type");
            }

            outstream.Write('"');
            outstream.Write("type");
            outstream.Write("\":");
            type.Encode(outstream);
            if (speed != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("speed");
                outstream.Write("\":");
                speed.Encode(outstream);
            }

            if (confidence != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("confidence");
                outstream.Write("\":");
                confidence.Encode(outstream);
            }

            if (distance != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("distance");
                outstream.Write("\":");
                distance.Encode(outstream);
            }

            if (class_ != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("class");
                outstream.Write("\":");
                class_.Encode(outstream);
            }

            if (regional != null)
            {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("regional");
                outstream.Write("\":");
                regional.Encode(outstream);
            }

            // Extension members are written by extElem1 itself, including their own names, after
            // the known fields.
            if (extElem1 != null)
            {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reads the PER preamble first: one extension bit, then one presence bit each for the five
        /// optional fields in declaration order. Then it reads type and each optional field whose
        /// bit was set, and finally the extension additions when the extension bit is set. The bit
        /// order must match Encode(Asn1PerEncodeBuffer) exactly.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            Init();
            bool extbit = buffer.DecodeBit("extbit");
            bool speedPresent = buffer.DecodeBit("speedPresent");
            bool confidencePresent = buffer.DecodeBit("confidencePresent");
            bool distancePresent = buffer.DecodeBit("distancePresent");
            bool class_Present = buffer.DecodeBit("class_Present");
            bool regionalPresent = buffer.DecodeBit("regionalPresent");
            buffer.Context.EventDispatcher.StartElement("type", -1);
            // type has no presence bit because it is required; it is always read right after the
            // preamble.
            int dVal = AdvisorySpeedType.DecodeEnumValue(buffer);
            type = AdvisorySpeedType.ValueOf(dVal);
            buffer.Context.EventDispatcher.EndElement("type", -1);
            if (speedPresent)
            {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed = new SpeedAdvice();
                speed.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }
            else
            {
                // Explicit null even though Init already cleared the field; absent fields consume
                // no bits.
                speed = null;
            }

            if (confidencePresent)
            {
                buffer.Context.EventDispatcher.StartElement("confidence", -1);
                confidence = new SpeedConfidence();
                confidence.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("confidence", -1);
            }
            else
            {
                confidence = null;
            }

            if (distancePresent)
            {
                buffer.Context.EventDispatcher.StartElement("distance", -1);
                distance = new ZoneLength();
                distance.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("distance", -1);
            }
            else
            {
                distance = null;
            }

            if (class_Present)
            {
                buffer.Context.EventDispatcher.StartElement("class_", -1);
                class_ = new RestrictionClassID();
                class_.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("class_", -1);
            }
            else
            {
                class_ = null;
            }

            if (regionalPresent)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional = new AdvisorySpeed_regional();
                regional.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
            else
            {
                regional = null;
            }

            // Extension additions: a count, then one presence bit per addition, then the present
            // ones as open types. Example: a count of 3 with bits 1,0,1 decodes slots 0 and 2 and
            // stores null in slot 1, so indexes stay aligned with the additions.
            if (extbit)
            {
                // The count of additions uses the small-length form written by EncodeSmallLength
                // in the encoder.
                int nExtensions = buffer.DecodeSmallLength();
                int pos1 = 0, pos2 = buffer.BitOffset;
                // All presence bits are read before any addition because they sit together ahead
                // of the open-type contents.
                bool[] myPresenceBits = new bool[nExtensions];
                while (pos1 < nExtensions)
                {
                    myPresenceBits[pos1++] = buffer.DecodeBit("unknown");
                }

                pos1 = 0;
                // When the count is zero extElem1 stays null, so an empty extension list decodes
                // as no extension.
                if (pos1 < nExtensions)
                {
                    extElem1 = new Asn1OpenExt();
                    int extIndex = 0;
                    while (pos1 < nExtensions)
                    {
                        if (myPresenceBits[pos1])
                        {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, extIndex++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        }
                        else
                        {
                            extElem1.SetOpenType(null, extIndex++);
                        }

                        ++pos1;
                    }
                }

                // Re-aligns the buffer to a byte boundary after the extension additions.
                buffer.ByteAlign();
            }
        }

        /// <summary>
        /// Mirror of the PER decoder: preamble bits, type, the present optional fields in order,
        /// then extension additions. A null type throws Asn1MissingRequiredException, but only
        /// after the six preamble bits have been written.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            Asn1OpenExt tmpExtElem1 = extElem1;
            // The extension bit is set only when extElem1 exists and holds at least one component,
            // so an empty Asn1OpenExt encodes the same as none.
            bool extbit = tmpExtElem1 != null && tmpExtElem1.mValue.Count != 0;
            buffer.EncodeBit(extbit, "extbit");
            // Presence bits in the same order the decoder reads them; reordering these would shift
            // every field that follows.
            buffer.EncodeBit(speed != null, null);
            buffer.EncodeBit(confidence != null, null);
            buffer.EncodeBit(distance != null, null);
            buffer.EncodeBit(class_ != null, null);
            buffer.EncodeBit(regional != null, null);
            if (type != null)
            {
                buffer.Context.EventDispatcher.StartElement("type", -1);
                type.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("type", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("type");
            }

            if (speed != null)
            {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }

            if (confidence != null)
            {
                buffer.Context.EventDispatcher.StartElement("confidence", -1);
                confidence.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("confidence", -1);
            }

            if (distance != null)
            {
                buffer.Context.EventDispatcher.StartElement("distance", -1);
                distance.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("distance", -1);
            }

            if (class_ != null)
            {
                buffer.Context.EventDispatcher.StartElement("class_", -1);
                class_.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("class_", -1);
            }

            if (regional != null)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }

            // Writes the addition count, then the per-addition presence bits, then the open types,
            // which is the layout the decoder's extension loop expects.
            if (extbit)
            {
                int len = 0;
                if (tmpExtElem1 != null)
                {
                    len += tmpExtElem1.mValue.Count;
                }

                buffer.EncodeSmallLength(len);
                if (tmpExtElem1 != null && tmpExtElem1.mValue.Count > 0)
                {
                    tmpExtElem1.EncodeExtBits(buffer);
                }

                if (tmpExtElem1 != null && tmpExtElem1.mValue.Count > 0)
                {
                    tmpExtElem1.Encode(buffer);
                }
            }
        }

        /// <summary>
        /// Entry point for a whole XML document: advances to the first node, requires it to be a
        /// start element (the root for this value), then decodes it as a non-group element.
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

        /// <summary>
        /// Reads the XML form of the value. The required type element must come first; the optional
        /// elements are accepted only in declaration order, and any remaining child elements are
        /// captured as extension content. When asGroup is false the reader is positioned on the
        /// enclosing element and the method consumes its end tag; when true the children are read
        /// in place.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();
            // An empty enclosing element such as <AdvisorySpeed/> cannot contain type, so it goes
            // straight to the missing-type error.
            if (asGroup || !reader.IsEmptyElement)
            {
                string elemName = null;
                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    // Any other first child is an error, even a known optional field, because type
                    // must come first.
                    if (elemName.Equals("type"))
                    {
                        if (reader.IsEmptyElement)
                        {
                            throw new Asn1Exception("unexpected empty element");
                        }

                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }

                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            throw new Asn1Exception("empty element content");
                        }

                        // The enumeration value is carried as the name of an empty child element,
                        // as in <type><name/></type>; the name is kept and parsed once the closing
                        // tags are consumed.
                        string enumName = reader.LocalName;
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            // The identifier element must be empty; text or child elements inside
                            // it are rejected.
                            if (reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new Asn1Exception("non-empty element content");
                            }
                        }

                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }

                        // type may hold only one identifier element, so its end tag must follow
                        // immediately.
                        if (reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new Asn1Exception("end of element content expected");
                        }

                        reader.Read();
                        // Converts the identifier captured above into its enumeration value; an
                        // unknown name is handled by ParseValue.
                        int enumVal = AdvisorySpeedType.ParseValue(enumName);
                        type = AdvisorySpeedType.ValueOf(enumVal);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else
                {
                    throw new Asn1MissingRequiredException("type");
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    // do/while(false) runs once and lets each break skip the remaining optional
                    // fields when the reader reaches an end tag. Each field's check tests the name
                    // left by the previous field, so only the order speed, confidence, distance,
                    // class, regional is matched.
                    do
                    {
                        elemName = reader.LocalName;
                        if (elemName.Equals("speed"))
                        {
                            speed = new SpeedAdvice();
                            speed.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                break;
                            }

                            elemName = reader.LocalName;
                        }

                        // Out-of-order elements are not errors here: after <distance> comes
                        // <speed>, the class and regional checks fail, the block ends, and <speed>
                        // falls through to the extension loop below and is stored in extElem1.
                        if (elemName.Equals("confidence"))
                        {
                            confidence = new SpeedConfidence();
                            confidence.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                break;
                            }

                            elemName = reader.LocalName;
                        }

                        if (elemName.Equals("distance"))
                        {
                            distance = new ZoneLength();
                            distance.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                break;
                            }

                            elemName = reader.LocalName;
                        }

                        if (elemName.Equals("class"))
                        {
                            class_ = new RestrictionClassID();
                            class_.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                break;
                            }

                            elemName = reader.LocalName;
                        }

                        if (elemName.Equals("regional"))
                        {
                            regional = new AdvisorySpeed_regional();
                            regional.Decode(reader, false);
                            reader.MoveToContent();
                            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            {
                                throw new XmlException("tag expected");
                            }

                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                elemName = reader.LocalName;
                            }
                        }
                    }
                    while (false);
                }

                // Every element still unread is captured whole as character data into an open type
                // and stored at the next extension index, so the loop ends only at an end tag.
                int ooCnt = 0;
                while (reader.NodeType == XmlNodeType.Element)
                {
                    Asn1OpenType ootmp = new Asn1OpenType();
                    ootmp.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }

                    if (extElem1 == null)
                    {
                        extElem1 = new Asn1OpenExt();
                    }

                    extElem1.SetOpenType(ootmp, ooCnt++);
                }

                if (!asGroup)
                {
                    // The loop above stops only at a non-element node, so this check can only meet
                    // an end tag here; reader.Read then consumes the enclosing element's end tag.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }

                    reader.Read();
                    return;
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("type");
            }
        }

        /// <summary>
        /// Writes the value as an XML element, named "AdvisorySpeed" when no name is given, with
        /// type first and then the non-null optional fields in declaration order. This is the order
        /// Decode(XmlReader, bool) requires.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            if (elemName == null)
            {
                elemName = "AdvisorySpeed";
            }

            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("type", -1);
            type.Encode(buffer, "type");
            buffer.Context.EventDispatcher.EndElement("type", -1);
            if (speed != null)
            {
                buffer.Context.EventDispatcher.StartElement("speed", -1);
                speed.Encode(buffer, "speed");
                buffer.Context.EventDispatcher.EndElement("speed", -1);
            }

            if (confidence != null)
            {
                buffer.Context.EventDispatcher.StartElement("confidence", -1);
                confidence.Encode(buffer, "confidence");
                buffer.Context.EventDispatcher.EndElement("confidence", -1);
            }

            if (distance != null)
            {
                buffer.Context.EventDispatcher.StartElement("distance", -1);
                distance.Encode(buffer, "distance");
                buffer.Context.EventDispatcher.EndElement("distance", -1);
            }

            if (class_ != null)
            {
                buffer.Context.EventDispatcher.StartElement("class_", -1);
                // The XML element name is "class", matching what the XML decoder looks for, while
                // the dispatcher event uses "class_".
                class_.Encode(buffer, "class");
                buffer.Context.EventDispatcher.EndElement("class_", -1);
            }

            if (regional != null)
            {
                buffer.Context.EventDispatcher.StartElement("regional", -1);
                regional.Encode(buffer, "regional");
                buffer.Context.EventDispatcher.EndElement("regional", -1);
            }

            // Extension content is written after the known fields, where the decoder's
            // leftover-element loop will pick it up again.
            if (extElem1 != null)
            {
                extElem1.Encode(buffer);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes a readable tree: the variable name and an opening brace at _level, each non-null
        /// field one level deeper, and a closing brace at _level. Null fields are omitted instead
        /// of being printed as empty.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (type != null)
            {
                type.Print(_out, "type", _level + 1);
            }

            if (speed != null)
            {
                speed.Print(_out, "speed", _level + 1);
            }

            if (confidence != null)
            {
                confidence.Print(_out, "confidence", _level + 1);
            }

            if (distance != null)
            {
                distance.Print(_out, "distance", _level + 1);
            }

            if (class_ != null)
            {
                class_.Print(_out, "class_", _level + 1);
            }

            if (regional != null)
            {
                regional.Print(_out, "regional", _level + 1);
            }

            // The extension is labelled "extElem1" and, when it reports a non-empty type name,
            // that name is appended in parentheses.
            if (extElem1 != null)
            {
                string tmpName = extElem1.AsnTypeName;
                if (tmpName != null && !tmpName.Equals(""))
                {
                    tmpName = " (" + tmpName + ")";
                }
                else
                {
                    tmpName = "";
                }

                extElem1.Print(_out, "extElem1" + tmpName, _level + 1);
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
