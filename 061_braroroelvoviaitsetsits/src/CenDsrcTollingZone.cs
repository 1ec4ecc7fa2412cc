/*
 * Holds one value of the CenDsrcTollingZone ASN.1 SEQUENCE, made of a required latitude and
 * longitude, an optional tolling zone ID and any extension elements the schema does not name. It
 * converts that value to and from BER, PER, JSON and XML (XER), and can print it as indented text.
 * Every codec works on the same four public fields. Decoders first call Init to clear them, then
 * fill them in the fixed order latitude, longitude, ID, extensions, and encoders read them back in
 * that order. Unrecognised trailing content is collected in extElem1 instead of being rejected,
 * and Equals and GetHashCode compare all four fields, treating null as a value of its own.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// The XER interface is met by the public Decode(XmlReader, bool) overload further down, while
    /// the BER, PER and JSON codecs and the element accessors override members of Asn1Seq.
    /// </summary>
    public class CenDsrcTollingZone : Asn1Seq,Asn1XerDecodeMethod {
        public override string AsnTypeName =>
            "CenDsrcTollingZone";

        /// <summary>
        /// Runs once, before the type is first used, and passes the shared values from
        /// _ITS_ContainerValues to Asn1Type; instance constructors do not repeat this.
        /// </summary>
        static CenDsrcTollingZone() {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        public CenDsrcTollingZone() {
            Init();
        }

        /// <summary>
        /// Takes the given component objects as they are, without copying them, so the caller and
        /// this instance share them afterwards; extElem1 stays null.
        /// </summary>
        public CenDsrcTollingZone(Latitude protectedZoneLatitude_, Longitude protectedZoneLongitude_, CenDsrcTollingZoneID
            cenDsrcTollingZoneID_) {
            protectedZoneLatitude = protectedZoneLatitude_;
            protectedZoneLongitude = protectedZoneLongitude_;
            cenDsrcTollingZoneID = cenDsrcTollingZoneID_;
        }

        /// <summary>
        /// Leaves cenDsrcTollingZoneID null, which every encoder treats as the optional field being
        /// absent (for example, PER writes its presence bit as 0).
        /// </summary>
        public CenDsrcTollingZone(Latitude protectedZoneLatitude_, Longitude protectedZoneLongitude_) {
            protectedZoneLatitude = protectedZoneLatitude_;
            protectedZoneLongitude = protectedZoneLongitude_;
        }

        /// <summary>
        /// Wraps raw numbers in the component types, so any range checking is left to Latitude,
        /// Longitude and CenDsrcTollingZoneID and to the later encode.
        /// </summary>
        public CenDsrcTollingZone(long protectedZoneLatitude_, long protectedZoneLongitude_, long cenDsrcTollingZoneID_) {
            protectedZoneLatitude = new Latitude(protectedZoneLatitude_);
            protectedZoneLongitude = new Longitude(protectedZoneLongitude_);
            cenDsrcTollingZoneID = new CenDsrcTollingZoneID(cenDsrcTollingZoneID_);
        }

        public CenDsrcTollingZone(long protectedZoneLatitude_, long protectedZoneLongitude_) {
            protectedZoneLatitude = new Latitude(protectedZoneLatitude_);
            protectedZoneLongitude = new Longitude(protectedZoneLongitude_);
        }

        /// <summary>
        /// Every decoder calls this first, so a reused instance never keeps a field from an earlier
        /// decode when the new input leaves that field out.
        /// </summary>
        public void Init() {
            protectedZoneLatitude = null;
            protectedZoneLongitude = null;
            cenDsrcTollingZoneID = null;
            extElem1 = null;
        }

        /// <summary>
        /// Compares field by field, where two nulls count as equal and a null against a non-null
        /// does not; extElem1 takes part, so two zones that differ only in extension content are
        /// unequal.
        /// </summary>
        public override bool Equals(Object obj) {
            if (this == obj) {
                return true;
            }

            if (!(obj is CenDsrcTollingZone)) {
                return false;
            }

            CenDsrcTollingZone other = (CenDsrcTollingZone)obj;
            if (protectedZoneLatitude == null) {
                if (other.protectedZoneLatitude != null) {
                    return false;
                }
            } else if (!protectedZoneLatitude.Equals(other.protectedZoneLatitude)) {
                return false;
            }

            if (protectedZoneLongitude == null) {
                if (other.protectedZoneLongitude != null) {
                    return false;
                }
            } else if (!protectedZoneLongitude.Equals(other.protectedZoneLongitude)) {
                return false;
            }

            if (cenDsrcTollingZoneID == null) {
                if (other.cenDsrcTollingZoneID != null) {
                    return false;
                }
            } else if (!cenDsrcTollingZoneID.Equals(other.cenDsrcTollingZoneID)) {
                return false;
            }

            if (extElem1 == null) {
                if (other.extElem1 != null) {
                    return false;
                }
            } else if (!extElem1.Equals(other.extElem1)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Folds each non-null field into result with the multiply-by-31 scheme, and null fields
        /// add nothing. With a latitude hash of 5, a longitude hash of 7 and the other fields null,
        /// result is 31*1+5=36, then 31*36+7=1123. This keeps the hash consistent with Equals,
        /// because equal instances have the same null pattern and equal field hashes.
        /// </summary>
        public override int GetHashCode() {
            int result = 1;
            if (protectedZoneLatitude != null) {
                result = 31 * result + protectedZoneLatitude.GetHashCode();
            }

            if (protectedZoneLongitude != null) {
                result = 31 * result + protectedZoneLongitude.GetHashCode();
            }

            if (cenDsrcTollingZoneID != null) {
                result = 31 * result + cenDsrcTollingZoneID.GetHashCode();
            }

            if (extElem1 != null) {
                result = 31 * result + extElem1.GetHashCode();
            }

            return result;
        }

        /// <summary>
        /// Counts the extension slot as well as the three named components, so indexes 0 to 3 map
        /// to the fields in declaration order.
        /// </summary>
        public override int GetElementCount() {
            return 4;
        }

        public override Object GetElementValue(int index) {
            switch (index) {
                case 0:
                    return protectedZoneLatitude;

                case 1:
                    return protectedZoneLongitude;

                case 2:
                    return cenDsrcTollingZoneID;

                case 3:
                    return extElem1;

                default:
                    return null;
            }
        }

        /// <summary>
        /// The extension slot at index 3 has no element name and returns null, the same result as
        /// an out-of-range index.
        /// </summary>
        public override string GetElementName(int index) {
            switch (index) {
                case 0:
                    return "protectedZoneLatitude";

                case 1:
                    return "protectedZoneLongitude";

                case 2:
                    return "cenDsrcTollingZoneID";

                case 3:
                    return null;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads a BER SEQUENCE whose components carry context-specific tags [0], [1] and [2] in
        /// that fixed order. Latitude and longitude must be present and the ID may be skipped. Any
        /// bytes left in the sequence after that are kept as extensions.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // With explicit tagging the SEQUENCE tag is matched here and its length taken from the
            // input; otherwise the caller has already read the tag and passes the length in.
            int seqLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqLen);
            IntHolder lenHolder = new IntHolder();
            if (context.MatchElemTag(128, 0, 0, lenHolder, true)) {
                int startByteCount1 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
                protectedZoneLatitude = new Latitude();
                protectedZoneLatitude.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
                // Checks that the component consumed exactly the number of bytes its header
                // declared. The check is skipped for -9999, the length value for which this method
                // later expects an end-of-contents marker.
                if ((buffer.ByteCount - startByteCount1 != lenHolder.mValue) && lenHolder.mValue != -9999) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            if (context.MatchElemTag(128, 0, 1, lenHolder, true)) {
                int startByteCount2 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
                protectedZoneLongitude = new Longitude();
                protectedZoneLongitude.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
                if ((buffer.ByteCount - startByteCount2 != lenHolder.mValue) && lenHolder.mValue != -9999) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            // There is no else branch, because cenDsrcTollingZoneID is optional and Init has
            // already set it to null.
            if (context.MatchElemTag(128, 0, 2, lenHolder, true)) {
                int startByteCount3 = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("cenDsrcTollingZoneID", -1);
                cenDsrcTollingZoneID = new CenDsrcTollingZoneID();
                cenDsrcTollingZoneID.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("cenDsrcTollingZoneID", -1);
                if ((buffer.ByteCount - startByteCount3 != lenHolder.mValue) && lenHolder.mValue != -9999) {
                    throw new Asn1InvalidLengthException();
                }
            }

            // Whatever remains inside the sequence after the known components is read one
            // component at a time into extElem1 until the context reports it is used up.
            if (!context.Expired()) {
                extElem1 = new Asn1OpenExt();
                while (!context.Expired()) {
                    extElem1.DecodeEventComponent(buffer);
                }
            } else {
                extElem1 = null;
            }

            // A -9999 length means the sequence is closed by an EOC marker instead of a byte
            // count, so that marker is consumed only in this case.
            if (explicitTagging && (seqLen == -9999)) {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// Writes the components in reverse of the decode order (extension, ID, longitude,
        /// latitude), and emits each tag and length after its contents, with the SEQUENCE header
        /// last. This matches a buffer that is filled from the end. The returned total counts every
        /// byte written, headers included.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int totalLen = 0;
            int len;
            // Extension content is written with no tag or length of its own, so it goes out as the
            // raw encodings that were collected.
            if (extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                len = extElem1.Encode(buffer, false);
                totalLen += len;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }

            if (cenDsrcTollingZoneID != null) {
                buffer.Context.EventDispatcher.StartElement("cenDsrcTollingZoneID", -1);
                len = cenDsrcTollingZoneID.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength(128, 0, 2, len);
                totalLen += len;
                buffer.Context.EventDispatcher.EndElement("cenDsrcTollingZoneID", -1);
            }

            // Latitude and longitude are encoded without a null check here, so both must be set
            // before this BER encoder runs.
            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            len = protectedZoneLongitude.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength(128, 0, 1, len);
            totalLen += len;
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            len = protectedZoneLatitude.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength(128, 0, 0, len);
            totalLen += len;
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            // The SEQUENCE header wraps totalLen, which at this point already covers every
            // component's tag, length and contents.
            if (explicitTagging) {
                totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }

            return totalLen;
        }

        /// <summary>
        /// Reads a JSON object whose keys may come in any order. Known keys fill their fields, a
        /// repeated known key throws Asn1SetDuplicateException, and any other key becomes an
        /// extension. Both required fields are checked only after the closing brace, so an empty
        /// object {} fails on protectedZoneLatitude.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            // Only the three named members are tracked, so repeated unknown keys are not caught
            // here and are each passed to DecodeExtension.
            bool[] definedElements = new bool[3];
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                for (;;) {
                    string tag = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (tag.Equals("protectedZoneLatitude")) {
                        if (definedElements[0])
                            throw new Asn1SetDuplicateException("protectedZoneLatitude");
                        definedElements[0] = true;
                        protectedZoneLatitude = new Latitude();
                        protectedZoneLatitude.Decode(buffer);
                    } else if (tag.Equals("protectedZoneLongitude")) {
                        if (definedElements[1])
                            throw new Asn1SetDuplicateException("protectedZoneLongitude");
                        definedElements[1] = true;
                        protectedZoneLongitude = new Longitude();
                        protectedZoneLongitude.Decode(buffer);
                    } else if (tag.Equals("cenDsrcTollingZoneID")) {
                        if (definedElements[2])
                            throw new Asn1SetDuplicateException("cenDsrcTollingZoneID");
                        definedElements[2] = true;
                        // A JSON null for the optional ID is accepted and consumed, and it leaves
                        // the field null just as if the key were missing, although it still counts
                        // as defined for the duplicate check.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            cenDsrcTollingZoneID = new CenDsrcTollingZoneID();
                            cenDsrcTollingZoneID.Decode(buffer);
                        }
                    } else {
                        // The extension container is created lazily, so extElem1 stays null when
                        // the object holds only known keys.
                        if (extElem1 == null) {
                            extElem1 = new Asn1OpenExt();
                        }

                        extElem1.DecodeExtension(buffer, tag);
                    }

                    // A comma means another member follows, and anything else ends the loop so the
                    // closing brace can be read.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }

            buffer.ReadCharacter('}');
            if (protectedZoneLatitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            if (protectedZoneLongitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }
        }

        /// <summary>
        /// Writes a JSON object with latitude first, then longitude, then the ID and the extensions
        /// only when they are present. Every member after the first is preceded by a comma and a
        /// new indented line.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // The opening brace has already gone out when this check throws, so a failed call
            // leaves partial output in the stream.
            if (protectedZoneLatitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            outstream.Write('\"');
            outstream.Write("protectedZoneLatitude");
            outstream.Write("\":");
            protectedZoneLatitude.Encode(outstream);
            if (protectedZoneLongitude == null) {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }

            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("protectedZoneLongitude");
            outstream.Write("\":");
            protectedZoneLongitude.Encode(outstream);
            if (cenDsrcTollingZoneID != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('\"');
                outstream.Write("cenDsrcTollingZoneID");
                outstream.Write("\":");
                cenDsrcTollingZoneID.Encode(outstream);
            }

            // The extension writes its own member names, so only the separating comma and the
            // indentation are written here.
            if (extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Reads the PER encoding in the same bit order that Encode(Asn1PerEncodeBuffer) writes it.
        /// This is an extension bit and a presence bit for the optional ID, then latitude,
        /// longitude and the ID when present, then the extension section if the extension bit was
        /// set.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            // These two preamble bits come before any field content, so their order here must stay
            // the same as in the PER encoder.
            bool extbit = buffer.DecodeBit("extbit");
            bool cenDsrcTollingZoneIDPresent = buffer.DecodeBit("cenDsrcTollingZoneIDPresent");
            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            protectedZoneLatitude = new Latitude();
            protectedZoneLatitude.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            protectedZoneLongitude = new Longitude();
            protectedZoneLongitude.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            if (cenDsrcTollingZoneIDPresent) {
                buffer.Context.EventDispatcher.StartElement("cenDsrcTollingZoneID", -1);
                cenDsrcTollingZoneID = new CenDsrcTollingZoneID();
                cenDsrcTollingZoneID.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("cenDsrcTollingZoneID", -1);
            } else {
                cenDsrcTollingZoneID = null;
            }

            if (extbit) {
                // The extension section starts with a count of extension slots, followed by one
                // presence bit per slot, and only then the open-type contents of the slots that
                // are present.
                int numOptExts = buffer.DecodeSmallLength();
                int i = 0;
                int startOffset1 = buffer.BitOffset;
                bool[] extbits = new bool[numOptExts];
                while (i < numOptExts) {
                    extbits[i++] = buffer.DecodeBit("unknown");
                }

                i = 0;
                // Because i is 0 here, this amounts to checking that numOptExts is greater than 0,
                // so a count of zero leaves extElem1 null.
                if (i < numOptExts) {
                    extElem1 = new Asn1OpenExt();
                    int extIndex = 0;
                    while (i < numOptExts) {
                        if (extbits[i]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, extIndex++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        } else {
                            // Absent slots still get a null entry, so each open type keeps the
                            // index of its slot. For example, bits 1,0,1 give entries at indexes
                            // 0, 1 and 2 with index 1 null.
                            extElem1.SetOpenType(null, extIndex++);
                        }

                        i++;
                    }
                }

                // Re-aligns the buffer to a byte boundary after the extension section.
                buffer.ByteAlign();
            }
        }

        /// <summary>
        /// Writes the PER encoding in the order that Decode(Asn1PerDecodeBuffer) reads it back. The
        /// required latitude and longitude throw Asn1MissingRequiredException when null.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // An extElem1 that exists but is empty is treated like an absent one, so it writes a 0
            // extension bit and no extension section.
            bool isExtBits = (extElem1 != null) && (extElem1.mValue.Count != 0);
            buffer.EncodeBit(isExtBits, "extbit");
            // This presence bit must come from the same null test as the encode of the ID below,
            // or the decoder would read the following bits out of step.
            buffer.EncodeBit(cenDsrcTollingZoneID != null);
            if (protectedZoneLatitude != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
                protectedZoneLatitude.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            } else {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            if (protectedZoneLongitude != null) {
                buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
                protectedZoneLongitude.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            } else {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }

            if (cenDsrcTollingZoneID != null) {
                buffer.Context.EventDispatcher.StartElement("cenDsrcTollingZoneID", -1);
                cenDsrcTollingZoneID.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("cenDsrcTollingZoneID", -1);
            }

            if (isExtBits) {
                // With extElem1 holding 2 entries, this writes the small length 2, then 2 presence
                // bits through EncodeExtBits, then the contents of the extensions.
                int numOptExts = 0;
                if (extElem1 != null) {
                    numOptExts += extElem1.mValue.Count;
                }

                buffer.EncodeSmallLength(numOptExts);
                if ((extElem1 != null) && extElem1.mValue.Count > 0) {
                    extElem1.EncodeExtBits(buffer);
                }

                if ((extElem1 != null) && extElem1.mValue.Count > 0) {
                    extElem1.Encode(buffer);
                }
            }
        }

        /// <summary>
        /// Advances to the first node and requires it to be an element, then decodes that element
        /// as the whole zone with asGroup false.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }

            Decode(reader, false);
        }

        /// <summary>
        /// Reads child elements in strict order: latitude, then longitude, then an optional
        /// cenDsrcTollingZoneID. Any elements after those are captured as extensions. With asGroup
        /// false the reader sits on the enclosing element, which this method steps into and whose
        /// end tag it consumes; with asGroup true the reader is already on the first child and the
        /// enclosing tags are left to the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            Init();
            // An empty enclosing element cannot contain the required latitude, so it is rejected
            // before the reader moves on.
            if (!asGroup && reader.IsEmptyElement) {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            string tempVal = null;
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            }

            // A misnamed first child throws Asn1XmlUnexpElemExc, while reaching the end tag here
            // means latitude is missing.
            if (reader.NodeType == XmlNodeType.Element) {
                tempVal = reader.LocalName;
                if (!tempVal.Equals("protectedZoneLatitude")) {
                    throw new Asn1XmlUnexpElemExc(tempVal);
                }

                protectedZoneLatitude = new Latitude();
                protectedZoneLatitude.Decode(reader, false);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            } else {
                throw new Asn1MissingRequiredException("protectedZoneLatitude");
            }

            if (reader.NodeType == XmlNodeType.Element) {
                tempVal = reader.LocalName;
                if (!tempVal.Equals("protectedZoneLongitude")) {
                    throw new Asn1XmlUnexpElemExc(tempVal);
                }

                protectedZoneLongitude = new Longitude();
                protectedZoneLongitude.Decode(reader, false);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }
            } else {
                throw new Asn1MissingRequiredException("protectedZoneLongitude");
            }

            // Any element other than cenDsrcTollingZoneID falls through to the extension loop
            // below instead of failing.
            if (reader.NodeType == XmlNodeType.Element) {
                tempVal = reader.LocalName;
                if (tempVal.Equals("cenDsrcTollingZoneID")) {
                    cenDsrcTollingZoneID = new CenDsrcTollingZoneID();
                    cenDsrcTollingZoneID.Decode(reader, false);
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new XmlException("tag expected");
                    }

                    if (reader.NodeType == XmlNodeType.Element) {
                        tempVal = reader.LocalName;
                    }
                }
            }

            int extCount = 0;
            // Each remaining element is captured as text into an open type and stored at the next
            // index, counting up from 0, in a lazily created extElem1.
            while (reader.NodeType == XmlNodeType.Element) {
                Asn1OpenType extElem = new Asn1OpenType();
                extElem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException("tag expected");
                }

                if (extElem1 == null) {
                    extElem1 = new Asn1OpenExt();
                }

                extElem1.SetOpenType(extElem, extCount++);
            }

            // Only the end tag can remain at this point, and Read then moves past it so the caller
            // continues after this element.
            if (!asGroup) {
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }

                reader.Read();
            }
        }

        /// <summary>
        /// Writes an element named elemName, or CenDsrcTollingZone when that is null, with its
        /// children in schema order. Latitude and longitude are dereferenced without a check, so
        /// both must be set before calling.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) {
                elemName = "CenDsrcTollingZone";
            }

            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("protectedZoneLatitude", -1);
            protectedZoneLatitude.Encode(buffer, "protectedZoneLatitude");
            buffer.Context.EventDispatcher.EndElement("protectedZoneLatitude", -1);
            buffer.Context.EventDispatcher.StartElement("protectedZoneLongitude", -1);
            protectedZoneLongitude.Encode(buffer, "protectedZoneLongitude");
            buffer.Context.EventDispatcher.EndElement("protectedZoneLongitude", -1);
            if (cenDsrcTollingZoneID != null) {
                buffer.Context.EventDispatcher.StartElement("cenDsrcTollingZoneID", -1);
                cenDsrcTollingZoneID.Encode(buffer, "cenDsrcTollingZoneID");
                buffer.Context.EventDispatcher.EndElement("cenDsrcTollingZoneID", -1);
            }

            // Extensions are written last, after the optional ID, which is the position where the
            // XML decoder picks them up.
            if (extElem1 != null) {
                extElem1.Encode(buffer);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints the value as a named block at indent _level, with each present field nested one
        /// level deeper and null fields left out.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (protectedZoneLatitude != null) {
                protectedZoneLatitude.Print(_out, "protectedZoneLatitude", _level + 1);
            }

            if (protectedZoneLongitude != null) {
                protectedZoneLongitude.Print(_out, "protectedZoneLongitude", _level + 1);
            }

            if (cenDsrcTollingZoneID != null) {
                cenDsrcTollingZoneID.Print(_out, "cenDsrcTollingZoneID", _level + 1);
            }

            if (extElem1 != null) {
                // The extension's type name is added in parentheses only when it is non-empty, so
                // the label reads "extElem1 (Name)" or just "extElem1".
                string tname = extElem1.AsnTypeName;
                if ((tname != null) && !tname.Equals("")) {
                    tname = " (" + tname + ")";
                } else {
                    tname = "";
                }

                extElem1.Print(_out, "extElem1" + tname, _level + 1);
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }

        /// <summary>
        /// Required. It must be non-null before the JSON, PER, BER or XML encoders run, and every
        /// decoder sets it or throws.
        /// </summary>
        public Latitude protectedZoneLatitude;
        public Longitude protectedZoneLongitude;
        /// <summary>
        /// Optional. Null means the component is absent.
        /// </summary>
        public CenDsrcTollingZoneID cenDsrcTollingZoneID;
        /// <summary>
        /// Holds extension content that this type does not name, kept in order. It is null when
        /// there is none, and PER also treats an empty container as none.
        /// </summary>
        public Asn1OpenExt extElem1;
    }
}
