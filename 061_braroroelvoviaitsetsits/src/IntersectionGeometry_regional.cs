/*
 * Holds a list of RegionalExtension values and converts it to and from BER, JSON, PER and XML,
 * applying a bound of 1 to 4 entries in each format. The public elements array is the only state
 * the methods share: every decoder replaces it with a new array, and every encoder walks it and
 * passes each entry to that entry's own codec method. BER, JSON and XML decoding gather entries
 * into a list before the array is built, since their count is known only at the end; PER reads the
 * count first. The default XML element name is SEQUENCE_OF, while AsnTypeName reports SEQUENCE OF.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    public class IntersectionGeometry_regional : Asn1SeqOf, Asn1XerDecodeMethod {

        /// <summary>
        /// Decoders assign a new array here and encoders read it. It is null after the
        /// parameterless constructor, and the encoders use it and each entry without null checks,
        /// so it needs 1 to 4 non-null entries before any Encode call.
        /// </summary>
        public RegionalExtension[] elements;

        public string AsnTypeName {
            get {
                return "SEQUENCE OF";
            }
        }

        /// <summary>
        /// Runs once, before the type is first used, and passes two values from _DSRCValues to
        /// Asn1Type.
        /// </summary>
        static IntersectionGeometry_regional() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public IntersectionGeometry_regional() {
            elements = null;
        }

        /// <summary>
        /// All slots start null and must be filled before encoding, because each encoder calls
        /// Encode on every entry.
        /// </summary>
        public IntersectionGeometry_regional(int numRecords) {
            elements = new RegionalExtension[numRecords];
        }

        /// <summary>
        /// Stores the given array itself, so the caller and this object see the same slots.
        /// </summary>
        public IntersectionGeometry_regional(RegionalExtension[] elements_) {
            elements = elements_;
        }

        /// <summary>
        /// Throws NullReferenceException while elements is still null, as it is after the
        /// parameterless constructor.
        /// </summary>
        public int getLength() {
            return elements.Length;
        }

        /// <summary>
        /// Null arrays on both sides count as equal. Otherwise the lengths must match, and each
        /// slot pair must be either both null or equal by RegionalExtension.Equals.
        /// </summary>
        public override bool Equals(Object obj) {
            if (this == obj) {
                return true;
            }
            if (!(obj is IntersectionGeometry_regional)) {
                return false;
            }
            RegionalExtension[] thatVal = ((IntersectionGeometry_regional)obj).elements;
            if (elements == null && thatVal != null) {
                return false;
            }
            if (elements != null && thatVal == null) {
                return false;
            }
            if (elements == null && thatVal == null) {
                return true;
            }
            if (elements.Length != thatVal.Length) {
                return false;
            }
            for (int i1 = 0; i1 < elements.Length; i1++) {
                if (elements[i1] == null && thatVal[i1] != null) {
                    return false;
                }
                if (thatVal[i1] == null && elements[i1] != null) {
                    return false;
                }
                // Only pairs where both entries are non-null reach the comparison; mixed pairs
                // returned above and double nulls fail this test.
                if (thatVal[i1] != null || elements[i1] != null) {
                    if (!(elements[i1]).Equals(thatVal[i1])) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Begins at 1 and applies result = 31 * result + hash for each non-null entry, skipping
        /// null slots. For entry hashes 2 and 3: 31 * 1 + 2 = 33, then 31 * 33 + 3 = 1026.
        /// </summary>
        public override int GetHashCode() {
            int result = 1;
            if (elements != null) {
                for (int i1 = 0; i1 < elements.Length; i1++) {
                    if (elements[i1] != null) {
                        result = 31 * result + (elements[i1]).GetHashCode();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Hands out the same array, not a copy. Through array covariance, writing any Asn1Type
        /// other than a RegionalExtension into it throws ArrayTypeMismatchException.
        /// </summary>
        public override Asn1Type[] GetElementValues() {
            Asn1Type[] _values = elements;
            return _values;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
            int implicitLength) {
            // When explicitly tagged, the SEQUENCE tag is matched here and its result drives the
            // context. Otherwise the caller passes the length of content whose tag it has already
            // read.
            int seqKey = explicitTagging ?
                Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            ArrayList collection_v = new ArrayList();
            Asn1BerDecodeContext seqCtxt_v =
                new Asn1BerDecodeContext(buffer, seqKey);
            RegionalExtension elem_v;
            int elemImplLen_v = 0;
            int i0_v = 0;

            // Keeps decoding entries until the context says the content is exhausted, which is why
            // the count is unknown until the loop ends.
            while (!seqCtxt_v.Expired()) {
                buffer.Context.EventDispatcher.StartElement("elements", i0_v++);
                elem_v = new RegionalExtension();
                elem_v.Decode(buffer, true, elemImplLen_v);
                buffer.Context.EventDispatcher.EndElement("elements", i0_v);
                collection_v.Add(elem_v);
            }
            elements = new RegionalExtension[collection_v.Count];
            Asn1Util.ToArray(collection_v, elements);

            // The range check follows the full decode, so five entries are all read before the
            // exception is thrown.
            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }

            // An end-of-contents tag is matched after the entries only when tagging is explicit
            // and MatchTag returned -9999.
            if (explicitTagging && seqKey == -9999) {
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int _aal = 0;
            // Runs before any write, so an invalid count throws with the buffer untouched.
            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
            int elementslen;
            // Walks the entries backwards and adds up their encoded sizes in _aal. The SEQUENCE
            // header written afterwards uses that total as its length: entries of 8 and 12 bytes
            // give a header length of 20, and the return value is 20 plus the header size.
            for (int i0_v = elements.Length - 1; i0_v >= 0; i0_v--) {
                buffer.Context.EventDispatcher.StartElement("elements[" + i0_v + "]", -1);
                elementslen = elements[i0_v].Encode(buffer, true);
                _aal += elementslen;
                buffer.Context.EventDispatcher.EndElement("elements[" + i0_v + "]", -1);

            }
            if (explicitTagging) {
                _aal += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _aal);
            }
            return _aal;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            List<RegionalExtension> collection_v = new List<RegionalExtension>();
            // Reads a JSON array of entries, continuing after each entry only while a ',' follows
            // it. For "[]" the list stays empty, and the range check below rejects it.
            buffer.ReadCharacter('[');
            if (buffer.NextCharacterIsNot(']')) {
                RegionalExtension elem_v;
                while (true) {
                    elem_v = new RegionalExtension();
                    elem_v.Decode(buffer);
                    collection_v.Add(elem_v);
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                    }
                    else {
                        break;
                    }
                }
            }
            buffer.ReadCharacter(']');
            elements = new RegionalExtension[collection_v.Count];
            collection_v.CopyTo(elements);

            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Checked before the opening '[', so a count outside 1 to 4 writes nothing.
            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                if (i0_v > 0) {
                    outstream.Write(','); outstream.Indent();
                }
                elements[i0_v].Encode(outstream);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
        }

        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // Sets the 1 to 4 bound on the buffer before the count is read. The array is sized
            // directly from that count, with no range check afterwards.
            buffer.SetSizeConstraint(1, 4);
            int elementslen = (int)buffer.DecodeLength();
            elements = new RegionalExtension[elementslen];
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("elements", i0_v);
                elements[i0_v] = new RegionalExtension();
                elements[i0_v].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", i0_v);
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // Writes the count under the same 1 to 4 bound, then each entry in index order.
            buffer.SetSizeConstraint(1, 4);
            buffer.EncodeLength(elements.Length);
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("element", i0_v);
                elements[i0_v].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", i0_v);
            }
        }

        public void DecodeDocument(XmlReader reader) {
            // Advances to the first node, which must be a start tag; Decode then treats it as the
            // list's wrapper.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // For an empty wrapper element, elements becomes an empty array.
            if (asGroup || !reader.IsEmptyElement) {
                // Outside group mode this steps past the wrapper's start tag to its first child,
                // which must be an element or the end tag; bare text there throws. In group mode
                // the reader is already on the first child.
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element)
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                }

                List<RegionalExtension> collection_v = new List<RegionalExtension>();

                // Accepts only RegionalExtension children. Another element name ends a group,
                // leaving the reader on that element, but inside a wrapper it throws.
                while (reader.NodeType == XmlNodeType.Element) {
                    string tagName = reader.LocalName;

                    if (tagName.Equals("RegionalExtension")) {
                        RegionalExtension elem_v;
                        elem_v = new RegionalExtension();
                        elem_v.Decode(reader, false);
                        // Moves past whitespace and comments after each child, so the loop sees
                        // the next tag.
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element)
                            if (reader.NodeType != XmlNodeType.EndElement) {
                                throw new XmlException("tag expected");
                            }
                        collection_v.Add(elem_v);
                    }
                    else {
                        if (asGroup) {
                            break;
                        }
                        throw new Asn1XmlUnexpElemExc(tagName);
                    }
                }
                elements = new RegionalExtension[collection_v.Count];
                collection_v.CopyTo(elements);

                // A wrapper must end on its closing tag, which is read past here; any other
                // element left over throws.
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else {
                elements = new RegionalExtension[0];
                reader.Read();
            }
            // This check also covers the empty-wrapper branch and a group with no
            // RegionalExtension children, so both throw.
            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // Without a caller-supplied name, the wrapper element is written as SEQUENCE_OF.
            if (null == elemName) {
                elemName = "SEQUENCE_OF";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            // Because the start tag was written just above, an invalid count throws after that tag
            // is already in the encoder.
            if (elements.Length < 1 || elements.Length > 4) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("elements[" + i0_v + "]", -1);
                // Each entry becomes a RegionalExtension element nested in the wrapper.
                elements[i0_v].Encode(buffer, "RegionalExtension");
                buffer.Context.EventDispatcher.EndElement("elements[" + i0_v + "]", -1);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        /// <summary>
        /// Prints each entry under the given name with its index appended, such as "ext [2]", at
        /// the caller's level. It prints nothing when elements is null.
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level) {
            if (elements != null) {
                for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                    string _tmpvar = _varName + " [" + i0_v + "]";
                    elements[i0_v].Print(_out, _tmpvar, _level);
                }
            }
        }
    }
}
