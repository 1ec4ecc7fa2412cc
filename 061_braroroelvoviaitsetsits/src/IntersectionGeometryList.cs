/*
 * Holds a list of IntersectionGeometry values and converts it to and from BER, JSON, PER and XML,
 * applying a bound of 1 to 32 entries in each format. The public elements array is the only state
 * the methods share. Every decoder replaces it with a new array, and every encoder walks it and
 * hands each entry to that entry's own codec method. The BER, JSON and XML decoders collect
 * entries into a list before building the array, because the count is known only at the end, while
 * PER reads the count first.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    public class IntersectionGeometryList : Asn1SeqOf, Asn1XerDecodeMethod {

        /// <summary>
        /// Shared by every codec method: decoders assign a fresh array and encoders read it. It is
        /// null after the parameterless constructor, and encoders dereference it and each entry
        /// without null checks, so it must hold 1 to 32 non-null entries before any Encode call.
        /// </summary>
        public IntersectionGeometry[] elements;

        public string AsnTypeName {
            get {
                return "IntersectionGeometryList";
            }
        }

        /// <summary>
        /// Runs once, before the first use of the type, and passes two values from _DSRCValues to
        /// Asn1Type.
        /// </summary>
        static IntersectionGeometryList() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public IntersectionGeometryList() {
            elements = null;
        }

        /// <summary>
        /// Every slot starts null. Fill all of them before encoding, since the encoders call Encode
        /// on each entry.
        /// </summary>
        public IntersectionGeometryList(int numRecords) {
            elements = new IntersectionGeometry[numRecords];
        }

        /// <summary>
        /// Keeps the caller's array itself, so later changes the caller makes to that array show up
        /// here.
        /// </summary>
        public IntersectionGeometryList(IntersectionGeometry[] elements_) {
            elements = elements_;
        }

        /// <summary>
        /// Requires elements to be set; after the parameterless constructor it is still null and
        /// this throws NullReferenceException.
        /// </summary>
        public int getLength() {
            return elements.Length;
        }

        /// <summary>
        /// Two lists are equal when both arrays are null, or when both have the same length and
        /// each slot pair is either both null or equal by the entry's own Equals.
        /// </summary>
        public override bool Equals(Object obj) {
            if (this == obj) {
                return true;
            }
            if (!(obj is IntersectionGeometryList)) {
                return false;
            }
            IntersectionGeometry[] thatVal = ((IntersectionGeometryList)obj).elements;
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
                // Reached with a pair only when both are non-null, since the mixed cases returned
                // above and two nulls fail this test.
                if (thatVal[i1] != null || elements[i1] != null) {
                    if (!(elements[i1]).Equals(thatVal[i1])) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Starts at 1 and folds in each non-null entry's hash as 31 * result + hash; null slots
        /// leave it unchanged. For entry hashes 5 and 7 it gives 31 * 1 + 5 = 36, then 31 * 36 + 7
        /// = 1123.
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
        /// Returns the array itself, not a copy. Because of array covariance, storing an Asn1Type
        /// that is not an IntersectionGeometry into the result throws ArrayTypeMismatchException.
        /// </summary>
        public override Asn1Type[] GetElementValues() {
            Asn1Type[] _values = elements;
            return _values;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
            int implicitLength) {
            // With explicit tagging, the SEQUENCE tag is matched here and its result keys the
            // decode context. Otherwise the caller has already read the tag and supplies the
            // length.
            int seqKey = explicitTagging ?
                Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            ArrayList collection_v = new ArrayList();
            Asn1BerDecodeContext seqCtxt_v =
                new Asn1BerDecodeContext(buffer, seqKey);
            IntersectionGeometry elem_v;
            int elemImplLen_v = 0;
            int i0_v = 0;

            // Reads entries until the context reports that the sequence content is used up, so the
            // count is known only afterwards and the entries go into an ArrayList first.
            while (!seqCtxt_v.Expired()) {
                buffer.Context.EventDispatcher.StartElement("elements", i0_v++);
                elem_v = new IntersectionGeometry();
                elem_v.Decode(buffer, true, elemImplLen_v);
                buffer.Context.EventDispatcher.EndElement("elements", i0_v);
                collection_v.Add(elem_v);
            }
            elements = new IntersectionGeometry[collection_v.Count];
            Asn1Util.ToArray(collection_v, elements);

            // The bound is checked only after all entries are read, so an empty or 33-entry
            // sequence is fully decoded and then rejected.
            if (elements.Length < 1 || elements.Length > 32) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }

            // Only with explicit tagging, and only when MatchTag returned -9999, is an
            // end-of-contents tag matched after the entries.
            if (explicitTagging && seqKey == -9999) {
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int _aal = 0;
            // Checked before anything is written, so an out-of-range count throws before the
            // buffer is touched.
            if (elements.Length < 1 || elements.Length > 32) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
            int elementslen;
            // Entries are encoded from last to first, and _aal sums the sizes they return. The
            // SEQUENCE header is added after them and carries that sum as its length. For entries
            // of 10, 20 and 5 bytes, the header carries 35 and the method returns 35 plus the
            // header's own size.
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
            List<IntersectionGeometry> collection_v = new List<IntersectionGeometry>();
            // Expects a JSON array: after '[', entries are read one by one for as long as a ','
            // follows the previous one. "[]" yields zero entries, which the range check below then
            // rejects.
            buffer.ReadCharacter('[');
            if (buffer.NextCharacterIsNot(']')) {
                IntersectionGeometry elem_v;
                while (true) {
                    elem_v = new IntersectionGeometry();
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
            elements = new IntersectionGeometry[collection_v.Count];
            collection_v.CopyTo(elements);

            if (elements.Length < 1 || elements.Length > 32) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Checked before '[' is written, so a count outside 1 to 32 produces no output.
            if (elements.Length < 1 || elements.Length > 32) {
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
            // The 1 to 32 bound is set on the buffer before the count is read, and the array is
            // sized from that count, so no separate range check follows.
            buffer.SetSizeConstraint(1, 32);
            int elementslen = (int)buffer.DecodeLength();
            elements = new IntersectionGeometry[elementslen];
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("elements", i0_v);
                elements[i0_v] = new IntersectionGeometry();
                elements[i0_v].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", i0_v);
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // Sets the same 1 to 32 bound before writing the count; entries then follow in index
            // order.
            buffer.SetSizeConstraint(1, 32);
            buffer.EncodeLength(elements.Length);
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("element", i0_v);
                elements[i0_v].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", i0_v);
            }
        }

        public void DecodeDocument(XmlReader reader) {
            // Moves to the first node and requires a start tag, which is then treated as the
            // list's own wrapper element.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // An empty wrapper element yields no children. elements then becomes an empty array,
            // which the check further down rejects.
            if (asGroup || !reader.IsEmptyElement) {
                // In wrapper mode the reader is moved past the start tag to the first child, which
                // must be an element or the closing tag; text content such as "abc" throws here.
                // In group mode the reader is already on the first child.
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element)
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                }

                List<IntersectionGeometry> collection_v = new List<IntersectionGeometry>();

                // Only IntersectionGeometry children are accepted. Any other element ends a group
                // and leaves the reader on it for the caller, but inside a wrapper it throws.
                while (reader.NodeType == XmlNodeType.Element) {
                    string tagName = reader.LocalName;

                    if (tagName.Equals("IntersectionGeometry")) {
                        IntersectionGeometry elem_v;
                        elem_v = new IntersectionGeometry();
                        elem_v.Decode(reader, false);
                        // Skips whitespace and comments after the child, so the loop test sees the
                        // next tag.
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
                elements = new IntersectionGeometry[collection_v.Count];
                collection_v.CopyTo(elements);

                // In wrapper mode the loop must have stopped on the closing tag, which is then
                // consumed, leaving the reader just past the list.
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else {
                elements = new IntersectionGeometry[0];
                reader.Read();
            }
            // Applies to both branches, so a group with no matching children, or an empty wrapper,
            // throws here.
            if (elements.Length < 1 || elements.Length > 32) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // With no name given, the wrapper element is named after the type.
            if (null == elemName) {
                elemName = "IntersectionGeometryList";
            }
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            // This check runs after the start tag has been written, so an out-of-range count
            // throws with that tag already in the encoder.
            if (elements.Length < 1 || elements.Length > 32) {
                throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
            }
            for (int i0_v = 0; i0_v < elements.Length; i0_v++) {
                buffer.Context.EventDispatcher.StartElement("elements[" + i0_v + "]", -1);
                // Each entry is written as its own IntersectionGeometry element inside the
                // wrapper.
                elements[i0_v].Encode(buffer, "IntersectionGeometry");
                buffer.Context.EventDispatcher.EndElement("elements[" + i0_v + "]", -1);
            }

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
        /// <summary>
        /// Prints each entry under the caller's name plus its index, for example "list [0]", at the
        /// same level. Nothing is printed when elements is null.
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
