/*
 * Holds one lane segment made of three required components (zoneId, laneNumber, laneWidth) and two
 * optional ones (offsetDistance, offsetPosition), and converts it to and from BER, PER, JSON and
 * XML forms. Every decoder first clears all five fields through Init and then fills them; a null
 * optional field means the component is absent. The BER, JSON and XML decoders throw when a
 * required component is missing, and each encoder skips optional fields that are null. The BER,
 * JSON and XML paths check that offsetDistance lies in -32768..32767, while PER passes that range
 * to the integer codec. The BER, PER and XML encode paths also bracket each component with
 * StartElement and EndElement calls on buffer.Context.EventDispatcher.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;
namespace braroro.elvovia.its.etsi.ts {
    public class ComputedSegment : Asn1Seq, Asn1XerDecodeMethod {
        public string AsnTypeName {
            get {
                return "ComputedSegment";
            }

        }
        /// <summary>
        /// Runs once, before the type is first used, and hands two values taken from _IVIValues to
        /// Asn1Type; every instance of this class depends on that runtime setup.
        /// </summary>
        static ComputedSegment() {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }
        /* default constructor */
        public ComputedSegment () {
            // Init only sets the fields to null, which they already are in a new object, so an
            // instance built this way has every component absent until the caller or a decoder
            // fills it.
            Init ();
        }

        /// <summary>
        /// Stores the given references as they are, with no range check on offsetDistance; that
        /// check happens only when the value is encoded (BER, JSON, XML).
        /// </summary>
        public ComputedSegment (Zid zoneId_,LanePosition laneNumber_,IVILaneWidth laneWidth_,Asn1Integer offsetDistance_,DeltaReferencePosition offsetPosition_)  {
            zoneId = zoneId_;
            laneNumber = laneNumber_;
            laneWidth = laneWidth_;
            offsetDistance = offsetDistance_;
            offsetPosition = offsetPosition_;
        }

        /// <summary>
        /// Leaves both optional components null, so the encoders omit offsetDistance and
        /// offsetPosition and PER writes two zero presence bits.
        /// </summary>
        public ComputedSegment (Zid zoneId_,LanePosition laneNumber_,IVILaneWidth laneWidth_)  {
            zoneId = zoneId_;
            laneNumber = laneNumber_;
            laneWidth = laneWidth_;
        }
        /// <summary>
        /// Wraps the raw numbers in their component types, so new ComputedSegment(1, 2, 3, 10, pos)
        /// yields zoneId 1, laneNumber 2, laneWidth 3 and offsetDistance 10; offsetPosition is
        /// passed through unchanged.
        /// </summary>
        public ComputedSegment (long zoneId_,long laneNumber_,long laneWidth_,long offsetDistance_,DeltaReferencePosition offsetPosition_) {
          zoneId = new Zid(zoneId_);
          laneNumber = new LanePosition(laneNumber_);
          laneWidth = new IVILaneWidth(laneWidth_);
          offsetDistance = new Asn1Integer(offsetDistance_);
          offsetPosition = offsetPosition_;
        }

        public ComputedSegment (long zoneId_,long laneNumber_,long laneWidth_) {
          zoneId = new Zid(zoneId_);
          laneNumber = new LanePosition(laneNumber_);
          laneWidth = new IVILaneWidth(laneWidth_);
        }


        /* initialize every element */
        public void Init () {
            // Each Decode overload calls Init first, so when a decoded input lacks an optional
            // component, that field ends up null rather than keeping a value from an earlier
            // decode into the same instance.
            zoneId = null;
            laneNumber = null;
            laneWidth = null;
            offsetDistance = null;
            offsetPosition = null;
        }

        /// <summary>
        /// Compares the five fields in order and returns false at the first one that differs; two
        /// nulls count as equal, and a null on one side only counts as a mismatch.
        /// </summary>
        public override bool Equals(Object obj) { 
            if (this == obj) return true; 
            if (!(obj is ComputedSegment)) return false; 
            ComputedSegment other = (ComputedSegment)obj;
            if (zoneId == null) {
                if (other.zoneId != null) return false;
            } else if (!((Asn1Type)zoneId).Equals((Asn1Type)other.zoneId)) return false;
            if (laneNumber == null) {
                if (other.laneNumber != null) return false;
            } else if (!((Asn1Type)laneNumber).Equals((Asn1Type)other.laneNumber)) return false;
            if (laneWidth == null) {
                if (other.laneWidth != null) return false;
            } else if (!((Asn1Type)laneWidth).Equals((Asn1Type)other.laneWidth)) return false;
            if (offsetDistance == null) {
                if (other.offsetDistance != null) return false;
            } else if (!((Asn1Type)offsetDistance).Equals((Asn1Type)other.offsetDistance)) return false;
            if (offsetPosition == null) {
                if (other.offsetPosition != null) return false;
            } else if (!((Asn1Type)offsetPosition).Equals((Asn1Type)other.offsetPosition)) return false;
            return true; 
        }

        /// <summary>
        /// Each non-null field folds into the running result as result = 31 * result + hash, and
        /// null fields are skipped entirely; with only zoneId set and hashing to 7, the result is
        /// 31 * 1 + 7 = 38.
        /// </summary>
        public override int GetHashCode() { 
            int result = 1; 
            if (zoneId != null) {
                result = 31 * result + zoneId.GetHashCode();
            }
            if (laneNumber != null) {
                result = 31 * result + laneNumber.GetHashCode();
            }
            if (laneWidth != null) {
                result = 31 * result + laneWidth.GetHashCode();
            }
            if (offsetDistance != null) {
                result = 31 * result + offsetDistance.GetHashCode();
            }
            if (offsetPosition != null) {
                result = 31 * result + offsetPosition.GetHashCode();
            }
            return result; 
        }


        /// <summary>
        /// The count and the two index lookups below share the schema order 0..4; any index outside
        /// that range gives null, so a new component needs a matching case in both switches.
        /// </summary>
        public override int GetElementCount () { return 5; }

        public override Object GetElementValue (int index) {
            switch (index) {
            case 0: return zoneId;
            case 1: return laneNumber;
            case 2: return laneWidth;
            case 3: return offsetDistance;
            case 4: return offsetPosition;
            default: return null;
            }
        }
        public override String GetElementName (int index) {
            switch (index) {
            case 0: return "zoneId";
            case 1: return "laneNumber";
            case 2: return "laneWidth";
            case 3: return "offsetDistance";
            case 4: return "offsetPosition";
            default: return null;
            }
        }

        /// <summary>
        /// With explicit tagging the SEQUENCE tag is matched here and its length becomes the end
        /// limit for the context; otherwise the caller has already read the tag and passes the
        /// length as implicitLength.
        /// </summary>
        public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int sequenceTermBytes = explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            Init ();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, sequenceTermBytes);
            IntHolder lenHolder = new IntHolder ();
            // Each component carries a context-specific tag (class 0x80) numbered by its position,
            // 0 for zoneId through 4 for offsetPosition; a missing tag for one of the three
            // required components throws at once.
            if (context.MatchElemTag (0x80, 0x00, 0, lenHolder, true)) {
                int old = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
                zoneId = new Zid ();
                zoneId.Decode (buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("zoneId", -1);

                // The bytes the sub-decoder consumed must equal the declared element length,
                // unless the length is the -9999 marker, in which case this check is skipped.
                if ((buffer.ByteCount - old) != lenHolder.mValue && lenHolder.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            } else {
                /* not present, this means it is required*/
                throw new Asn1MissingRequiredException(buffer);
            }
            if (context.MatchElemTag (0x80, 0x00, 1, lenHolder, true)) {
                int old = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
                laneNumber = new LanePosition ();
                laneNumber.Decode (buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);

                if ((buffer.ByteCount - old) != lenHolder.mValue && lenHolder.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            } else {
                /* not present, this means it is required*/
                throw new Asn1MissingRequiredException(buffer);
            }
            if (context.MatchElemTag (0x80, 0x00, 2, lenHolder, true)) {
                int old = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
                laneWidth = new IVILaneWidth ();
                laneWidth.Decode (buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);

                if ((buffer.ByteCount - old) != lenHolder.mValue && lenHolder.mValue != -9999)
                    throw new Asn1InvalidLengthException();

            } else {
                /* not present, this means it is required*/
                throw new Asn1MissingRequiredException(buffer);
            }
            // offsetDistance is optional, so when tag 3 does not match the field stays null from
            // Init and decoding moves on to tag 4.
            if (context.MatchElemTag (0x80, 0x00, 3, lenHolder, true)) {
                int old = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("offsetDistance", -1);
                offsetDistance = new Asn1Integer ();
                offsetDistance.Decode (buffer, false, lenHolder.mValue);
                // The range check runs after the integer is decoded, so a value such as 40000
                // throws Asn1ConsVioException, while -32768 and 32767 are accepted.
                if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                    throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                buffer.Context.EventDispatcher.EndElement ("offsetDistance", -1);

                if ((buffer.ByteCount - old) != lenHolder.mValue && lenHolder.mValue != -9999)
                    throw new Asn1InvalidLengthException();

            }
            // Tag 4 is also flagged constructed (0x20), because offsetPosition is itself a
            // structured value rather than a primitive.
            if (context.MatchElemTag (0x80, 0x20, 4, lenHolder, true)) {
                int old = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement ("offsetPosition", -1);
                offsetPosition = new DeltaReferencePosition ();
                offsetPosition.Decode (buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement ("offsetPosition", -1);

                if ((buffer.ByteCount - old) != lenHolder.mValue && lenHolder.mValue != -9999)
                    throw new Asn1InvalidLengthException();

                // Under the -9999 length marker the nested offsetPosition content ends with an
                // end-of-contents tag, which must be consumed here before the outer sequence is
                // closed.
                if (lenHolder.mValue == -9999)
                    Asn1Type.MatchTag (buffer, Asn1Tag.EOC);

            }
            // The outer sequence needs the same end-of-contents handling, but only when this
            // method matched the SEQUENCE tag itself.
            if (explicitTagging && sequenceTermBytes == -9999)
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
        }

        /// <summary>
        /// Components are handled from last to first, and each tag and length is written after its
        /// content. This fits a buffer that is filled from the end, so the output comes out in
        /// schema order; moving these blocks would change the element order.
        /// </summary>
        public override int  Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int codeLength = 0;
            int content_length;
            if (offsetPosition != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetPosition", -1);
                content_length = offsetPosition.Encode (buffer, false);
                // codeLength adds up each header's size plus its content length, so the final
                // value is the total byte count of everything this call wrote.
                codeLength += buffer.EncodeTagAndLength (0x80, 0x20, 4, content_length);
                codeLength += content_length;
                buffer.Context.EventDispatcher.EndElement ("offsetPosition", -1);

            }
            if (offsetDistance != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetDistance", -1);
                if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                    throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                content_length = offsetDistance.Encode (buffer, false);
                codeLength += buffer.EncodeTagAndLength (0x80, 0x0, 3, content_length);
                codeLength += content_length;
                buffer.Context.EventDispatcher.EndElement ("offsetDistance", -1);

            }
            // laneWidth, laneNumber and zoneId are encoded without null checks, so a null required
            // field fails here instead of being reported as missing.
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            content_length = laneWidth.Encode (buffer, false);
            codeLength += buffer.EncodeTagAndLength (0x80, 0x0, 2, content_length);
            codeLength += content_length;
            buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);

            buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
            content_length = laneNumber.Encode (buffer, false);
            codeLength += buffer.EncodeTagAndLength (0x80, 0x0, 1, content_length);
            codeLength += content_length;
            buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);

            buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
            content_length = zoneId.Encode (buffer, false);
            codeLength += buffer.EncodeTagAndLength (0x80, 0x0, 0, content_length);
            codeLength += content_length;
            buffer.Context.EventDispatcher.EndElement ("zoneId", -1);

            /* encode SEQUENCE header */
            if (explicitTagging) {
                // The SEQUENCE header wraps the total built so far; with explicitTagging false,
                // the caller is expected to write its own tag around the returned length.
                codeLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, codeLength);
            }

            return codeLength;
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer) {
            Init ();
            // seen[i] marks which member names have already appeared, using the index order of
            // GetElementName, so a repeated name throws even if its first value was JSON null.
            bool[] seen = new bool[5];
            buffer.ReadCharacter('{');
            // An empty object {} skips the loop, and the required checks after the closing brace
            // then throw for zoneId.
            if (buffer.NextCharacterIsNot('}')) {
                for ( ; ; ) {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    // Members may come in any order; each one is matched by name, and any name
                    // outside the five known ones throws.
                    if (elemName.Equals("zoneId")) {
                        if (seen[0])
                            throw new Asn1SetDuplicateException("zoneId");
                        seen[0] = true;
                        zoneId = new Zid ();
                        zoneId.Decode (buffer);
                    } else if (elemName.Equals("laneNumber")) {
                        if (seen[1])
                            throw new Asn1SetDuplicateException("laneNumber");
                        seen[1] = true;
                        laneNumber = new LanePosition ();
                        laneNumber.Decode (buffer);
                    } else if (elemName.Equals("laneWidth")) {
                        if (seen[2])
                            throw new Asn1SetDuplicateException("laneWidth");
                        seen[2] = true;
                        laneWidth = new IVILaneWidth ();
                        laneWidth.Decode (buffer);
                    } else if (elemName.Equals("offsetDistance")) {
                        if (seen[3])
                            throw new Asn1SetDuplicateException("offsetDistance");
                        seen[3] = true;
                        // A JSON null for an optional member is read and discarded, which leaves
                        // the field null exactly as if the member were absent.
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        } else {
                            offsetDistance = new Asn1Integer ();
                            offsetDistance.Decode (buffer);
                            if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                                throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                        }
                    } else if (elemName.Equals("offsetPosition")) {
                        if (seen[4])
                            throw new Asn1SetDuplicateException("offsetPosition");
                        seen[4] = true;
                        if (buffer.NextCharacterIs ('n')) {
                            buffer.ReadNull();
                        } else {
                            offsetPosition = new DeltaReferencePosition ();
                            offsetPosition.Decode (buffer);
                        }
                    } else {
                        throw new Asn1Exception("unexpected elem: " + elemName);
                    }
                    // The loop continues only while a comma follows, so a trailing comma leads
                    // ReadString to expect another member name.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');
            // Presence of the required members is checked only after the whole object has been
            // read, so the order of members does not affect which error is reported.
            if (zoneId == null)
                throw new Asn1MissingRequiredException("zoneId");
            if (laneNumber == null)
                throw new Asn1MissingRequiredException("laneNumber");
            if (laneWidth == null)
                throw new Asn1MissingRequiredException("laneWidth");
        }

        public override void Encode (Asn1JsonOutputStream outstream) {
            // The required members are written first and the first one gets no leading comma;
            // every later member, including the optional ones, writes its comma before its name.
            outstream.Write('{');
            outstream.IncrLevel();
            /* encode element zoneId */
            outstream.Indent();

            if (zoneId == null) {
                throw new Asn1MissingRequiredException("zoneId");
            }
            outstream.Write('\"');
            outstream.Write("zoneId");
            outstream.Write("\":");
            zoneId.Encode(outstream);
            /* encode element laneNumber */
            if (laneNumber == null) {
                throw new Asn1MissingRequiredException("laneNumber");
            }
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('\"');
            outstream.Write("laneNumber");
            outstream.Write("\":");
            laneNumber.Encode(outstream);
            /* encode element laneWidth */
            if (laneWidth == null) {
                throw new Asn1MissingRequiredException("laneWidth");
            }
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('\"');
            outstream.Write("laneWidth");
            outstream.Write("\":");
            laneWidth.Encode(outstream);
            /* encode element offsetDistance */
            if (offsetDistance != null) {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("offsetDistance");
                outstream.Write("\":");
                if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                    throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                offsetDistance.Encode(outstream);
            }
            /* encode element offsetPosition */
            if (offsetPosition != null) {
                outstream.Write(',');
                outstream.Indent();

                outstream.Write('\"');
                outstream.Write("offsetPosition");
                outstream.Write("\":");
                offsetPosition.Encode(outstream);
            }
            // The nesting level is lowered before the final Indent, so the closing brace lines up
            // with the opening one.
            outstream.DecrLevel();
            outstream.Indent();

            outstream.Write('}');
        }

        public override void Decode (Asn1PerDecodeBuffer buffer) {
            Init ();
            // The two presence bits come first and must stay in this order (offsetDistance, then
            // offsetPosition), matching the two EncodeBit calls in the PER encoder.
            bool component_0_present = buffer.DecodeBit ("offsetDistancePresent");

            bool component_1_present = buffer.DecodeBit ("offsetPositionPresent");
            /* decode mandatory element zoneId */
            buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
            // Required components have no presence bit and are always read, so PER decoding never
            // raises a missing-component error here.
            zoneId = new Zid ();
            zoneId.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("zoneId", -1);

            /* decode mandatory element laneNumber */
            buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
            laneNumber = new LanePosition ();
            laneNumber.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("laneNumber", -1);

            /* decode mandatory element laneWidth */
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            laneWidth = new IVILaneWidth ();
            laneWidth.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

            /* decode optional element offsetDistance */
            if (component_0_present) {
                buffer.Context.EventDispatcher.StartElement ("offsetDistance", -1);
                offsetDistance = new Asn1Integer ();
                // The bounds given here must match the ones the encoder passes, because the
                // integer codec reads the value against that range (65536 possible values).
                offsetDistance.Decode(buffer, -32768, 32767);
                buffer.Context.EventDispatcher.EndElement("offsetDistance", -1);

            } else {
                // These else branches repeat what Init already did; they keep the field null
                // whenever the presence bit was 0.
                offsetDistance = null;
            }
            /* decode optional element offsetPosition */
            if (component_1_present) {
                buffer.Context.EventDispatcher.StartElement ("offsetPosition", -1);
                offsetPosition = new DeltaReferencePosition ();
                offsetPosition.Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("offsetPosition", -1);

            } else {
                offsetPosition = null;
            }
            return;
        }

        /// <summary>
        /// The encoder writes the presence bits for the two optional fields first, then the
        /// components in schema order, mirroring the PER decoder bit for bit.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer) {
            /* encode bit for optional element offsetDistance */
            buffer.EncodeBit (offsetDistance != null,null);
            /* encode bit for optional element offsetPosition */
            buffer.EncodeBit (offsetPosition != null,null);
            /* encode element zoneId */
            if (zoneId != null) {
                buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
                zoneId.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("zoneId", -1);
            } else {
                throw new Asn1MissingRequiredException("zoneId");
            }

            /* encode element laneNumber */
            if (laneNumber != null) {
                buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
                laneNumber.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
            } else {
                throw new Asn1MissingRequiredException("laneNumber");
            }

            /* encode element laneWidth */
            if (laneWidth != null) {
                buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
                laneWidth.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
            } else {
                throw new Asn1MissingRequiredException("laneWidth");
            }

            /* encode element offsetDistance */
            if (offsetDistance != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetDistance", -1);
                // Unlike the other encoders, this path does no explicit range check; it hands
                // -32768..32767 to the integer encoder.
                offsetDistance.Encode (buffer, -32768,32767);
                buffer.Context.EventDispatcher.EndElement ("offsetDistance", -1);

            }

            /* encode element offsetPosition */
            if (offsetPosition != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetPosition", -1);
                offsetPosition.Encode (buffer);
                buffer.Context.EventDispatcher.EndElement ("offsetPosition", -1);

            }

            return;
        }
        public void DecodeDocument(XmlReader reader) {
            // Moves to the first node and requires it to be a start tag (IsStartElement skips to
            // content first); that element is then decoded as the root ComputedSegment.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode (reader, false);
        }
        /// <summary>
        /// When asGroup is true, the reader already sits on the first child and this method neither
        /// consumes an opening tag nor reads past a closing one; when it is false, it steps inside
        /// the current element and past its end tag at the end.
        /// </summary>
        public void Decode (System.Xml.XmlReader reader, bool asGroup) {
            Init ();
            // An empty element such as <ComputedSegment/> has no children, so outside group mode
            // it goes to the else branch and throws for the first required component.
            if (asGroup  || !reader.IsEmptyElement) {
                String tagName = null;
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                }
                /* decode mandatory element zoneId */
                if (reader.NodeType == XmlNodeType.Element) {
                    tagName = reader.LocalName;

                    if (tagName.Equals("zoneId")) {
                        zoneId = new Zid ();
                        zoneId.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else {
                        throw new Asn1XmlUnexpElemExc (tagName);
                    }
                } else {
                    throw new Asn1MissingRequiredException("zoneId");
                }
                /* decode mandatory element laneNumber */
                if (reader.NodeType == XmlNodeType.Element) {
                    tagName = reader.LocalName;

                    if (tagName.Equals("laneNumber")) {
                        laneNumber = new LanePosition ();
                        laneNumber.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else {
                        throw new Asn1XmlUnexpElemExc (tagName);
                    }
                } else {
                    throw new Asn1MissingRequiredException("laneNumber");
                }
                /* decode mandatory element laneWidth */
                if (reader.NodeType == XmlNodeType.Element) {
                    tagName = reader.LocalName;

                    if (tagName.Equals("laneWidth")) {
                        laneWidth = new IVILaneWidth ();
                        laneWidth.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                    } else {
                        throw new Asn1XmlUnexpElemExc (tagName);
                    }
                } else {
                    throw new Asn1MissingRequiredException("laneWidth");
                }
                /* decode optional element offsetDistance */
                if (reader.NodeType == XmlNodeType.Element) {
                    tagName = reader.LocalName;

                    if (tagName.Equals("offsetDistance")) {
                        offsetDistance = new Asn1Integer ();
                        // ReadElementContentAsString reads the text and moves past the closing
                        // offsetDistance tag, which is why no separate Decode call on the reader
                        // is made for this integer.
                        string content = reader.ReadElementContentAsString();
                        offsetDistance.DecodeXER(content,null);
                        if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                            throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        // tagName changes only when another element follows; if the parent's end
                        // tag comes next, it still reads "offsetDistance", so the offsetPosition
                        // test below is false.
                        if (reader.NodeType == XmlNodeType.Element) {
                            tagName = reader.LocalName;

                        }
                    }
                    /* decode optional element offsetPosition */
                    if (tagName.Equals("offsetPosition")) {
                        offsetPosition = new DeltaReferencePosition ();
                        offsetPosition.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        if (reader.NodeType == XmlNodeType.Element) {
                            tagName = reader.LocalName;

                        }
                    }
                }if (!asGroup) {
                    // Any element left over after the last known component is rejected; Read then
                    // moves past the parent's end tag.
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc (reader.LocalName);

                    }
                    reader.Read();
                }
            } else {
                throw new Asn1MissingRequiredException("zoneId");
            }
        }

        /// <summary>
        /// A null elemName falls back to "ComputedSegment" as the enclosing tag name; components
        /// are written in schema order, and optional ones are skipped when null.
        /// </summary>
        public override void Encode (Asn1XerEncoder buffer, String elemName) {
            if (elemName == null)
                elemName = "ComputedSegment";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            /* encode element zoneId */
            buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
            zoneId.Encode(buffer, "zoneId");
            buffer.Context.EventDispatcher.EndElement("zoneId", -1);

            /* encode element laneNumber */
            buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
            laneNumber.Encode(buffer, "laneNumber");
            buffer.Context.EventDispatcher.EndElement("laneNumber", -1);

            /* encode element laneWidth */
            buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
            laneWidth.Encode(buffer, "laneWidth");
            buffer.Context.EventDispatcher.EndElement("laneWidth", -1);

            /* encode element offsetDistance */
            if (offsetDistance != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetDistance", -1);
                // The range is checked before anything is written for this element, so an
                // out-of-range value throws after the required components have already been
                // written.
                if (offsetDistance.mValue < -32768 || offsetDistance.mValue > 32767)
                    throw new Asn1ConsVioException ("offsetDistance.mValue", offsetDistance.mValue);

                offsetDistance.Encode(buffer, "offsetDistance");
                buffer.Context.EventDispatcher.EndElement("offsetDistance", -1);

            }

            /* encode element offsetPosition */
            if (offsetPosition != null) {
                buffer.Context.EventDispatcher.StartElement ("offsetPosition", -1);
                offsetPosition.Encode(buffer, "offsetPosition");
                buffer.Context.EventDispatcher.EndElement("offsetPosition", -1);

            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes the variable name and an opening brace at _level, each non-null component one
        /// level deeper, and then the closing brace back at _level; null fields print nothing.
        /// </summary>
        public override void Print (TextWriter _out, String _varName, int _level) {
            Indent (_out, _level);
            _out.WriteLine (_varName + " {");
            /* print element zoneId */
            if (zoneId != null) {
                zoneId.Print (_out, "zoneId", _level + 1);
            }

            /* print element laneNumber */
            if (laneNumber != null) {
                laneNumber.Print (_out, "laneNumber", _level + 1);
            }

            /* print element laneWidth */
            if (laneWidth != null) {
                laneWidth.Print (_out, "laneWidth", _level + 1);
            }

            /* print element offsetDistance */
            if (offsetDistance != null) {
                offsetDistance.Print (_out, "offsetDistance", _level + 1);
            }

            /* print element offsetPosition */
            if (offsetPosition != null) {
                offsetPosition.Print (_out, "offsetPosition", _level + 1);
            }

            Indent (_out, _level);
            _out.WriteLine ("}");
        }

        /// <summary>
        /// Public component fields in schema order; zoneId, laneNumber and laneWidth are required
        /// by every encoder, and null in offsetDistance or offsetPosition means that component is
        /// absent.
        /// </summary>
        public   Zid zoneId;
        public   LanePosition laneNumber;
        public   IVILaneWidth laneWidth;
        /// <summary>
        /// Held as a plain integer; its -32768..32767 range is enforced only by the encode and
        /// decode methods above.
        /// </summary>
        public   Asn1Integer offsetDistance;
        public   DeltaReferencePosition offsetPosition;
    }
}
