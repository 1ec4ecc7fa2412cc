/*
 * Converts one record between in-memory fields and BER, JSON, PER and XML forms, plus a text dump,
 * equality and hashing. The record has a required numeric layoutId, optional height (10..73) and
 * width (10..265), a required layoutComponents list, and an open slot for unknown extension
 * content. Every decoder first calls Init, so a reused instance never keeps values from an earlier
 * decode. Each encoder and decoder walks the fields in the same order: layoutId, height, width,
 * layoutComponents, then extensions. The one exception is BER encoding, which walks them in
 * reverse. The range checks on height and width recur in most paths, so a change to either bound
 * must be made in every one of them.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// A sequence type with one extensible tail. Its public fields are read and written directly by
    /// the encode and decode methods below, which share no other state.
    /// </summary>
    public class LayoutContainer : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Runs once before any instance is used, and hands the values held in _IVIValues to the
        /// Asn1Type base before any encode or decode runs.
        /// </summary>
        static LayoutContainer() {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        /// <summary>
        /// Leaves every field null through Init. A decoder or the caller must fill layoutId and
        /// layoutComponents before any encoder is used, because each encoder throws or fails when
        /// either one is missing.
        /// </summary>
        public LayoutContainer() {
            Init();
        }

        /// <summary>
        /// Stores the given objects by reference. No range check happens here: a height or width
        /// outside its bounds is only rejected later, by the encoders and decoders that check it.
        /// </summary>
        public LayoutContainer(Asn1Integer layoutId_, Asn1Integer height_, Asn1Integer width_, LayoutContainer_layoutComponents layoutComponents_) {
            layoutId = layoutId_;
            height = height_;
            width = width_;
            layoutComponents = layoutComponents_;
        }

        /// <summary>
        /// Builds the form without the optional fields, so height and width stay null and are left
        /// out of every encoding.
        /// </summary>
        public LayoutContainer(Asn1Integer layoutId_, LayoutContainer_layoutComponents layoutComponents_) {
            layoutId = layoutId_;
            layoutComponents = layoutComponents_;
        }

        /// <summary>
        /// Wraps the plain numbers in new Asn1Integer objects. For example, (2, 20, 100, comps)
        /// gives layoutId 2, height 20 and width 100, all unchecked until encoding.
        /// </summary>
        public LayoutContainer(long layoutId_, long height_, long width_, LayoutContainer_layoutComponents layoutComponents_) {
            layoutId = new Asn1Integer(layoutId_);
            height = new Asn1Integer(height_);
            width = new Asn1Integer(width_);
            layoutComponents = layoutComponents_;
        }

        /// <summary>
        /// Wraps only layoutId. Height and width stay null, so they count as absent.
        /// </summary>
        public LayoutContainer(long layoutId_, LayoutContainer_layoutComponents layoutComponents_) {
            layoutId = new Asn1Integer(layoutId_);
            layoutComponents = layoutComponents_;
        }

        /// <summary>
        /// Resets all five fields, including the extension slot, to null. Every decoder relies on
        /// this so that an optional field missing from the input ends up null.
        /// </summary>
        public void Init() {
            layoutId = null;
            height = null;
            width = null;
            layoutComponents = null;
            extElem1 = null;
        }

        /// <summary>
        /// Compares the five fields one by one. Two null fields count as equal, a null and a
        /// non-null field do not, and two non-null fields are compared with their own Equals. The
        /// result is false as soon as one field differs.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) {
                return true;
            }

            if (!(obj is LayoutContainer)) {
                return false;
            }
            LayoutContainer other = (LayoutContainer) obj;
            if (layoutId == null) {
                if (other.layoutId != null) {
                    return false;
                }
            } else if (!((Asn1Type) layoutId).Equals((Asn1Type) other.layoutId)) {
                return false;
            }

            if (height == null) {
                if (other.height != null) {
                    return false;
                }
            } else if (!((Asn1Type) height).Equals((Asn1Type) other.height)) {
                return false;
            }

            if (width == null) {
                if (other.width != null) {
                    return false;
                }
            } else if (!((Asn1Type) width).Equals((Asn1Type) other.width)) {
                return false;
            }

            if (layoutComponents == null) {
                if (other.layoutComponents != null) {
                    return false;
                }
            } else if (!((Asn1Type) layoutComponents).Equals((Asn1Type) other.layoutComponents)) {
                return false;
            }

            if (extElem1 == null) {
                if (other.extElem1 != null) {
                    return false;
                }
            } else if (!((Asn1Type) extElem1).Equals((Asn1Type) other.extElem1)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mixes the hash of each non-null field into res, multiplying by 31 before each addition.
        /// For example, with only layoutId set and its hash 5, the result is 31*1+5 = 36. Null
        /// fields are skipped, and Equals treats null fields as equal only to null, so objects that
        /// Equals calls equal get the same hash.
        /// </summary>
        public override int GetHashCode() {
            int res = 1;
            if (layoutId != null) {
                res = 31 * res + ((object) layoutId).GetHashCode();
            }

            if (height != null) {
                res = 31 * res + ((object) height).GetHashCode();
            }

            if (width != null) {
                res = 31 * res + ((object) width).GetHashCode();
            }

            if (layoutComponents != null) {
                res = 31 * res + ((object) layoutComponents).GetHashCode();
            }

            if (extElem1 != null) {
                res = 31 * res + ((object) extElem1).GetHashCode();
            }

            return res;
        }

        /// <summary>
        /// Counts the extension slot as well, so indexes 0 through 4 map to the fields in
        /// declaration order.
        /// </summary>
        public override int GetElementCount() {
            return 5;
        }

        /// <summary>
        /// Index 4 returns the extension holder. Any index outside 0..4 yields null rather than an
        /// exception.
        /// </summary>
        public override Object GetElementValue(int index) {
            switch (index) {
                case 0:
                    return layoutId;
                case 1:
                    return height;
                case 2:
                    return width;
                case 3:
                    return layoutComponents;
                case 4:
                    return extElem1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Index 4, the extension slot, gets no name here and returns null, the same as an
        /// out-of-range index.
        /// </summary>
        public override String GetElementName(int index) {
            switch (index) {
                case 0:
                    return "layoutId";
                case 1:
                    return "height";
                case 2:
                    return "width";
                case 3:
                    return "layoutComponents";
                case 4:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Decodes BER. With explicitTagging, the outer SEQUENCE tag is matched first and its
        /// length bounds the fields. Otherwise the caller passes the length as implicitLength. The
        /// fields must come in order, each under a context-specific tag numbered 0 to 3.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // Holds the content length of the sequence. The value -9999 stands for a length closed
            // by an end-of-contents marker, as the check at the end of this method shows.
            int seqBytesLeft = explicitTagging
            	? MatchTag(buffer, Asn1Tag.SEQUENCE)
            	: implicitLength;
            // Clears the fields so that an absent height or width is null afterwards, even on an
            // instance that was reused.
            this.Init();
            // Every MatchElemTag below reads within this context, which knows where the sequence
            // ends. Expired later uses that limit to tell whether trailing extension data remains.
            var seqContext = new Asn1BerDecodeContext(buffer, seqBytesLeft);
            IntHolder lenHolder = new IntHolder();
            int startingBytes;

            // Tag [0], primitive: layoutId. It is required, so a mismatch throws at once instead
            // of moving on to the next field.
            if (seqContext.MatchElemTag(0x80, 0, 0, lenHolder, true)) {
                startingBytes = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("layoutId", -1);
                this.layoutId = new Asn1Integer();
                this.layoutId.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("layoutId", -1);
                // Checks that the decoder used exactly the declared length. This is skipped for
                // the -9999 case, where no fixed length exists to compare against.
                if ((buffer.ByteCount - startingBytes != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            // Tag [1] is optional. When it does not match, height stays null and the same
            // lenHolder is tested against the next tag.
            if (seqContext.MatchElemTag(0x80, 0, 1, lenHolder, true)) {
                startingBytes = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("height", -1);
                this.height = new Asn1Integer();
                this.height.Decode(buffer, false, lenHolder.mValue);
                // Decoding enforces the same 10..73 bound as encoding. A value of 9 or 74 throws
                // here even if it was well formed.
                if (this.height.mValue < 10L || this.height.mValue > 73L) {
                    throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                }
                buffer.Context.EventDispatcher.EndElement("height", -1);
                if ((buffer.ByteCount - startingBytes != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

            // Tag [2], width, is optional and bounded to 10..265, so 300 is rejected even though
            // it fits the integer type.
            if (seqContext.MatchElemTag(0x80, 0, 2, lenHolder, true)) {
                startingBytes = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("width", -1);
                this.width = new Asn1Integer();
                this.width.Decode(buffer, false, lenHolder.mValue);
                if (this.width.mValue < 10L || this.width.mValue > 265L) {
                    throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                }
                buffer.Context.EventDispatcher.EndElement("width", -1);
                if ((buffer.ByteCount - startingBytes != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
            }

            // Tag [3] has the constructed bit 0x20 set, because the component list holds nested
            // elements. It is required.
            if (seqContext.MatchElemTag(0x80, 0x20, 3, lenHolder, true)) {
                startingBytes = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("layoutComponents", -1);
                this.layoutComponents = new LayoutContainer_layoutComponents();
                this.layoutComponents.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("layoutComponents", -1);
                if ((buffer.ByteCount - startingBytes != lenHolder.mValue) && (lenHolder.mValue != -9999)) {
                    throw new Asn1InvalidLengthException();
                }
                // A constructed element with the -9999 length is closed by an end-of-contents
                // marker, which must be consumed here so the next read starts at the right byte.
                if (lenHolder.mValue == -9999) {
                    MatchTag(buffer, Asn1Tag.EOC);
                }
            } else {
                throw new Asn1MissingRequiredException(buffer);
            }

            // Any bytes left in the sequence after the four known fields are kept as extension
            // components instead of being rejected. Each loop pass takes one element and stops
            // when the context has none left.
            if (seqContext.Expired() == false) {
                this.extElem1 = new Asn1OpenExt();
                while (seqContext.Expired() == false) {
                    this.extElem1.DecodeEventComponent(buffer);
                }
            } else {
                this.extElem1 = null;
            }

            // An explicit outer sequence with the -9999 length ends with its own end-of-contents
            // marker after all fields, including extensions.
            if (explicitTagging == true && seqBytesLeft == -9999) {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// Writes BER with the fields in reverse order: extensions first and layoutId last. Each
        /// tag and length is emitted after its content, so the length is already known. The result
        /// is the total number of bytes written, including the outer SEQUENCE header when
        /// explicitTagging is set.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int codeLength = 0;
            int totalLength;

            // Extension components go first in this reverse order, so they land after
            // layoutComponents in the finished stream, matching where the decoder expects them.
            if (extElem1 != null) {
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                totalLength = extElem1.Encode(buffer, false);
                codeLength += totalLength;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }

            buffer.Context.EventDispatcher.StartElement("layoutComponents", -1);
            totalLength = layoutComponents.Encode(buffer, false);
            // Wraps the component list in the constructed tag [3]. The header's byte count adds to
            // codeLength on top of the content length.
            codeLength += buffer.EncodeTagAndLength(0x80, 0x20, 3, totalLength);
            codeLength += totalLength;
            buffer.Context.EventDispatcher.EndElement("layoutComponents", -1);

            if (width != null) {
                buffer.Context.EventDispatcher.StartElement("width", -1);
                // Checks the bound before writing, so an out-of-range width never produces output
                // for this field.
                if (this.width.mValue < 10L || this.width.mValue > 265L) {
                    throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                }
                totalLength = width.Encode(buffer, false);
                codeLength += buffer.EncodeTagAndLength(0x80, 0, 2, totalLength);
                codeLength += totalLength;
                buffer.Context.EventDispatcher.EndElement("width", -1);
            }

            if (height != null) {
                buffer.Context.EventDispatcher.StartElement("height", -1);
                if (this.height.mValue < 10L || this.height.mValue > 73L) {
                    throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                }
                totalLength = height.Encode(buffer, false);
                codeLength += buffer.EncodeTagAndLength(0x80, 0, 1, totalLength);
                codeLength += totalLength;
                buffer.Context.EventDispatcher.EndElement("height", -1);
            }

            // layoutId is written last, so it comes first in the finished stream, under tag [0].
            buffer.Context.EventDispatcher.StartElement("layoutId", -1);
            totalLength = layoutId.Encode(buffer, false);
            codeLength += buffer.EncodeTagAndLength(0x80, 0, 0, totalLength);
            codeLength += totalLength;
            buffer.Context.EventDispatcher.EndElement("layoutId", -1);

            // The outer header covers codeLength, which at this point counts every field's tag,
            // length and content.
            if (explicitTagging) {
                codeLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, codeLength);
            }

            return codeLength;
        }

        /// <summary>
        /// Reads a JSON object whose members may appear in any order. Known names fill their
        /// fields. Any other name goes to the extension holder. Required fields are checked only
        /// after the closing brace.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            Init();
            // One flag per known field, indexed 0 to 3 in field order. A second member with the
            // same name throws instead of overwriting the first.
            bool[] isPresent = new bool[4]; /* for optional field presence check */
            buffer.ReadCharacter('{');
            if (buffer.NextCharacterIsNot('}')) {
                while (true) {
                    String setElemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (setElemName.Equals("layoutId")) {
                        if (isPresent[0]) {
                            throw new Asn1SetDuplicateException("layoutId");
                        }
                        isPresent[0] = true;
                        this.layoutId = new Asn1Integer();
                        this.layoutId.Decode(buffer);
                    } else if (setElemName.Equals("height")) {
                        if (isPresent[1]) {
                            throw new Asn1SetDuplicateException("height");
                        }
                        isPresent[1] = true;
                        // A JSON null for height leaves the field null, the same as leaving the
                        // member out. The flag is still set, so a later height member counts as a
                        // duplicate.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            this.height = new Asn1Integer();
                            this.height.Decode(buffer);
                            if (this.height.mValue < 10L || this.height.mValue > 73L) {
                                throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                            }
                        }
                    } else if (setElemName.Equals("width")) {
                        if (isPresent[2]) {
                            throw new Asn1SetDuplicateException("width");
                        }
                        isPresent[2] = true;
                        // As for height, a JSON null leaves width absent, while any number must
                        // fall within 10..265.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        } else {
                            this.width = new Asn1Integer();
                            this.width.Decode(buffer);
                            if (this.width.mValue < 10L || this.width.mValue > 265L) {
                                throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                            }
                        }
                    } else if (setElemName.Equals("layoutComponents")) {
                        if (isPresent[3]) {
                            throw new Asn1SetDuplicateException("layoutComponents");
                        }
                        isPresent[3] = true;
                        this.layoutComponents = new LayoutContainer_layoutComponents();
                        this.layoutComponents.Decode(buffer);
                    } else {
                        // Unknown member names are passed on with their names to one shared
                        // extension holder, created on the first unknown member.
                        if (this.extElem1 == null) {
                            this.extElem1 = new Asn1OpenExt();
                        }
                        this.extElem1.DecodeExtension(buffer, setElemName);
                    }
                    // A comma means another member follows. Anything else ends the loop, and the
                    // closing brace is then required.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                        continue;
                    } else {
                        break;
                    }
                }
            }
            buffer.ReadCharacter('}');
            // An empty object {} gets this far with no members and fails here for layoutId.
            if (this.layoutId == null) {
                throw new Asn1MissingRequiredException("layoutId");
            }
            if (this.layoutComponents == null) {
                throw new Asn1MissingRequiredException("layoutComponents");
            }
        }

        /// <summary>
        /// Writes a JSON object with one member per line, one level deeper than its caller.
        /// layoutId comes first with no leading comma, and each later member is prefixed with a
        /// comma.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // This check runs after the opening brace has been written, so a failure leaves
            // partial text in the stream.
            if (this.layoutId == null) {
                throw new Asn1MissingRequiredException("layoutId");
            }
            outstream.Write('"');
            outstream.Write("layoutId");
            outstream.Write("\":");
            this.layoutId.Encode(outstream);
            // Null optional fields are left out entirely rather than written as JSON null,
            // although the decoder accepts either form.
            if (this.height != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("height");
                outstream.Write("\":");
                // The key has already been written when this check runs, so an out-of-range height
                // throws with the key dangling in the output.
                if (this.height.mValue < 10L || this.height.mValue > 73L) {
                    throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                }
                this.height.Encode(outstream);
            }
            if (this.width != null) {
                outstream.Write(',');
                outstream.Indent();
                outstream.Write('"');
                outstream.Write("width");
                outstream.Write("\":");
                if (this.width.mValue < 10L || this.width.mValue > 265L) {
                    throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                }
                this.width.Encode(outstream);
            }
            // The required component list is checked only after layoutId, height and width have
            // been written.
            if (this.layoutComponents == null) {
                throw new Asn1MissingRequiredException("layoutComponents");
            }
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"');
            outstream.Write("layoutComponents");
            outstream.Write("\":");
            this.layoutComponents.Encode(outstream);
            // Extension members are written after the known ones. The false argument is passed
            // through to the holder's encoder.
            if (this.extElem1 != null) {
                outstream.Write(',');
                outstream.Indent();
                extElem1.Encode(outstream, false);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// Decodes PER. A preamble of three bits comes first: the extension flag, then presence
        /// flags for height and width. The fields follow in order, and finally the extension
        /// additions if the flag was set.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            Init();
            // The three preamble bits must be read in this exact order, because the encoder writes
            // them in the same order.
            bool extbit = buffer.DecodeBit("extbit"); /* extension bit */
            bool heightPresent = buffer.DecodeBit("heightPresent"); /* optional field presence indicator bit */
            bool widthPresent = buffer.DecodeBit("widthPresent"); /* optional field presence indicator bit */
            buffer.Context.EventDispatcher.StartElement("layoutId", -1);
            this.layoutId = new Asn1Integer();
            // layoutId has its own extension bit. A clear bit means the value lies in 1..4 and was
            // packed into that small range. A set bit means it was written as an unbounded
            // integer.
            if (!buffer.DecodeBit("extbit_1")) {
                this.layoutId.Decode(buffer, 1L, 4L);
            } else {
                this.layoutId.Decode(buffer);
            }
            buffer.Context.EventDispatcher.EndElement("layoutId", -1);
            if (heightPresent) {
                buffer.Context.EventDispatcher.StartElement("height", -1);
                this.height = new Asn1Integer();
                // Height is read as a bounded number in 10..73, a range of 64 values, so no
                // separate range check is needed here.
                this.height.Decode(buffer, 10L, 73L);
                buffer.Context.EventDispatcher.EndElement("height", -1);
            } else {
                this.height = null;
            }
            if (widthPresent) {
                buffer.Context.EventDispatcher.StartElement("width", -1);
                this.width = new Asn1Integer();
                // Width is bounded to 10..265, a range of 256 values, and read the same way.
                this.width.Decode(buffer, 10L, 265L);
                buffer.Context.EventDispatcher.EndElement("width", -1);
            } else {
                this.width = null;
            }
            buffer.Context.EventDispatcher.StartElement("layoutComponents", -1);
            this.layoutComponents = new LayoutContainer_layoutComponents();
            this.layoutComponents.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("layoutComponents", -1);
            // The extension part gives a count, then one presence bit per addition, then an
            // open-type value for each addition whose bit is set. The bits must all be read first
            // because the values follow after them.
            if (extbit) {
                int extBitsCount = buffer.DecodeSmallLength();
                int extBitsIdx = 0;
                bool[] extension_bits = new bool[extBitsCount];
                while (extBitsIdx < extBitsCount) {
                    extension_bits[extBitsIdx++] = buffer.DecodeBit("unknown");
                }
                // Resetting the index reuses it to walk the bits a second time. A count of zero
                // skips the block, so extElem1 stays null.
                extBitsIdx = 0;
                if (extBitsIdx < extBitsCount) {
                    this.extElem1 = new Asn1OpenExt();
                    int grpIdx = 0;
                    for (; extBitsIdx < extBitsCount; extBitsIdx++) {
                        if (extension_bits[extBitsIdx]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            // grpIdx advances for absent additions as well, so every addition
                            // keeps its position. For example, bits 1,0,1 fill slots 0 and 2 and
                            // leave slot 1 null.
                            this.extElem1.DecodeOpenType(buffer, true, grpIdx++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        } else {
                            this.extElem1.SetOpenType((Asn1OpenType) null, grpIdx++);
                        }
                    }
                }
                // Moves the buffer to the next byte boundary once the extension values are done.
                buffer.ByteAlign();
            }
        }

        /// <summary>
        /// Writes PER in the same layout Decode reads: the extension flag, two presence bits,
        /// layoutId, the optional fields, the component list, and then any extensions.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            bool extbit;
            // The extension flag is set only when the holder exists and holds at least one value.
            // An empty holder counts as no extensions.
            if (((this.extElem1 != null) && (this.extElem1.mValue.Count != 0))) {
                extbit = true;
            } else {
                extbit = false;
            }
            buffer.EncodeBit(extbit, "extbit"); /* extension bit */
            // Presence bits come straight from null checks, so these bits and the later field
            // writes always agree.
            buffer.EncodeBit((this.height != null) ? true : false, null);
            buffer.EncodeBit((this.width != null) ? true : false, null);
            if (this.layoutId != null) {
                buffer.Context.EventDispatcher.StartElement("layoutId", -1);
                bool b0;
                // Decides how layoutId is written. For example, 3 lies in 1..4, so a clear bit is
                // followed by a packed value in that range. For 7 the bit is set and the number is
                // written unbounded.
                if (((this.layoutId.mValue >= 1L) && (this.layoutId.mValue <= 4L))) {
                    b0 = false;
                } else {
                    b0 = true;
                }
                buffer.EncodeBit(b0, "extbit_1");
                if (b0) {
                    this.layoutId.Encode(buffer);
                } else {
                    this.layoutId.Encode(buffer, 1L, 4L);
                }
                buffer.Context.EventDispatcher.EndElement("layoutId", -1);
            } else {
                throw new Asn1MissingRequiredException("layoutId");
            }
            if (this.height != null) {
                buffer.Context.EventDispatcher.StartElement("height", -1);
                this.height.Encode(buffer, 10L, 73L);
                buffer.Context.EventDispatcher.EndElement("height", -1);
            }
            if (this.width != null) {
                buffer.Context.EventDispatcher.StartElement("width", -1);
                this.width.Encode(buffer, 10L, 265L);
                buffer.Context.EventDispatcher.EndElement("width", -1);
            }
            if (this.layoutComponents != null) {
                buffer.Context.EventDispatcher.StartElement("layoutComponents", -1);
                this.layoutComponents.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("layoutComponents", -1);
            } else {
                throw new Asn1MissingRequiredException("layoutComponents");
            }
            // The count written here is the number of extension values. The bits and the values
            // that follow come from the same holder, which keeps the three parts consistent with
            // each other.
            if (extbit) {
                int numextensions = 0;
                if (this.extElem1 != null) {
                    numextensions += this.extElem1.mValue.Count;
                }
                buffer.EncodeSmallLength(numextensions);
                if (((this.extElem1 != null) && (this.extElem1.mValue.Count > 0))) {
                    extElem1.EncodeExtBits(buffer);
                }
                if (((this.extElem1 != null) && (this.extElem1.mValue.Count > 0))) {
                    extElem1.Encode(buffer);
                }
            }
        }

        /// <summary>
        /// Reads one node to step past the XML prolog and expects a start tag. The element name
        /// itself is not checked.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement( /* skip the XML prolog */)) {
                throw new Asn1Exception("start tag expected");
            }
            this.Decode(reader, false);
        }

        /// <summary>
        /// Reads XML children in strict order: layoutId, then optional height and width, then
        /// layoutComponents, then any number of further elements, which are kept as extensions.
        /// With asGroup the reader is already at the first child and no wrapper element is opened
        /// or closed.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup) {
            this.Init();
            // An empty wrapper element such as <X/> has no children, so the first required field
            // is reported missing.
            if (!asGroup && reader.IsEmptyElement) {
                throw new Asn1MissingRequiredException("layoutId");
            }
            String setElemName = null;
            // Steps into the wrapper and skips non-content nodes. The next node must be a child
            // element or the closing tag.
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                setElemName = reader.LocalName;
                // The first child must be named layoutId. Any other name fails at once, because
                // fields are not reordered.
                if (setElemName.Equals("layoutId")) {
                    this.layoutId = new Asn1Integer();
                    string layoutIdText =  reader.ReadElementContentAsString();
                    this.layoutId.DecodeXER(layoutIdText, null);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                } else {
                    throw new Asn1XmlUnexpElemExc(setElemName);
                }
            } else {
                throw new Asn1MissingRequiredException("layoutId");
            }
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                setElemName = reader.LocalName;
                // When the current element is not height, nothing is consumed, and setElemName
                // still holds its name for the width and layoutComponents checks below.
                if (setElemName.Equals("height")) {
                    this.height = new Asn1Integer();
                    string heightText =  reader.ReadElementContentAsString();
                    this.height.DecodeXER(heightText, null);
                    if (this.height.mValue < 10L || this.height.mValue > 73L) {
                        throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                    }
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        setElemName = reader.LocalName;
                    }
                }
                // Width is accepted either right after layoutId or right after height. The name
                // tested is the one refreshed by the height branch, when that branch ran.
                if (reader.NodeType == System.Xml.XmlNodeType.Element && setElemName.Equals("width")) {
                    this.width = new Asn1Integer();
                    string widthText =  reader.ReadElementContentAsString();
                    this.width.DecodeXER(widthText, null);
                    if (this.width.mValue < 10L || this.width.mValue > 265L) {
                        throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                    }
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                        setElemName = reader.LocalName;
                    }
                }
            }
            // Whatever element comes after the optional fields must be layoutComponents. Anything
            // else, such as a repeated height, is rejected.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (setElemName.Equals("layoutComponents")) {
                    this.layoutComponents = new LayoutContainer_layoutComponents();
                    this.layoutComponents.Decode(reader, false);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                } else {
                    throw new Asn1XmlUnexpElemExc(setElemName);
                }
            } else {
                throw new Asn1MissingRequiredException("layoutComponents");
            }
            // Each remaining child element is stored whole as open-type text in the extension
            // holder, at positions 0, 1, 2 and so on in document order.
            int grpIdx0 = 0;
            while (reader.NodeType == System.Xml.XmlNodeType.Element) {
                Asn1OpenType open = new Asn1OpenType();
                open.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                    throw new System.Xml.XmlException("tag expected");
                }
                if (this.extElem1 == null) {
                    this.extElem1 = new Asn1OpenExt();
                }
                this.extElem1.SetOpenType(open, grpIdx0);
                grpIdx0++;
            }
            // With a wrapper, the node after the loop must be its closing tag. Read consumes it so
            // the caller continues after this element.
            if (!asGroup) {
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        }

        /// <summary>
        /// Writes XML with the fields as child elements in sequence order, wrapped in elemName. A
        /// null name falls back to the type name.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            if (elemName == null) {
                elemName = "LayoutContainer";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            buffer.Context.EventDispatcher.StartElement("layoutId", -1);
            layoutId.Encode(buffer, "layoutId");
            buffer.Context.EventDispatcher.EndElement("layoutId", -1);
            if (this.height != null) {
                buffer.Context.EventDispatcher.StartElement("height", -1);
                if (this.height.mValue < 10L || this.height.mValue > 73L) {
                    throw new Asn1ConsVioException("height.mValue", this.height.mValue);
                }
                height.Encode(buffer, "height");
                buffer.Context.EventDispatcher.EndElement("height", -1);
            }
            if (this.width != null) {
                buffer.Context.EventDispatcher.StartElement("width", -1);
                if (this.width.mValue < 10L || this.width.mValue > 265L) {
                    throw new Asn1ConsVioException("width.mValue", this.width.mValue);
                }
                width.Encode(buffer, "width");
                buffer.Context.EventDispatcher.EndElement("width", -1);
            }
            buffer.Context.EventDispatcher.StartElement("layoutComponents", -1);
            layoutComponents.Encode(buffer, "layoutComponents");
            buffer.Context.EventDispatcher.EndElement("layoutComponents", -1);
            // Extension content goes after the known fields, inside the same wrapper and at the
            // same level.
            if (this.extElem1 != null) {
                extElem1.Encode(buffer);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        public string AsnTypeName {
            get { return "LayoutContainer"; }
        }

        /// <summary>
        /// Writes an indented tree. Nested values print one level deeper, and null fields are
        /// skipped.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (this.layoutId != null) {
                this.layoutId.Print(_out, "layoutId", _level + 1);
            }
            if (this.height != null) {
                this.height.Print(_out, "height", _level + 1);
            }
            if (this.width != null) {
                this.width.Print(_out, "width", _level + 1);
            }
            if (this.layoutComponents != null) {
                this.layoutComponents.Print(_out, "layoutComponents", _level + 1);
            }
            // The extension holder is labelled with its type name in parentheses when it has one.
            // For example, a name of X gives "extElem1 (X)", and a null or empty name gives plain
            // "extElem1".
            if (this.extElem1 != null) {
                string t = this.extElem1.AsnTypeName;
                if (t != null && !t.Equals("")) {
                    t = " (" + t + ")";
                } else {
                    t = "";
                }
                this.extElem1.Print(_out, "extElem1" + t, _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }

        /// <summary>
        /// Every encoder requires this field. BER and XML encoding call it directly, so a null
        /// value fails there.
        /// </summary>
        public Asn1Integer layoutId; /* mandatory */
        /// <summary>
        /// Null means absent. When set, every encoder and decoder checks the 10..73 bound, apart
        /// from PER, which encodes it as that range.
        /// </summary>
        public Asn1Integer height; /* OPTIONAL */
        /// <summary>
        /// Null means absent. When set, it must lie within 10..265, enforced in the same places as
        /// height.
        /// </summary>
        public Asn1Integer width; /* OPTIONAL */
        /// <summary>
        /// Required. Decoders throw when it is missing, and the encoders need it set.
        /// </summary>
        public LayoutContainer_layoutComponents layoutComponents; /* mandatory */
        /// <summary>
        /// Holds any trailing content not covered by the known fields. It is null when there is
        /// none, so a decode-then-encode round trip keeps the extra content.
        /// </summary>
        public Asn1OpenExt extElem1; /* extension addition group or sequence-of */
    }
} // end namespace braroro.elvovia.its.etsi.ts
