/*
 * Holds a list of one to four RegionalExtension values and converts it to and from BER, PER, JSON
 * and XML (XER), plus a text dump. The elements array is the only state. Decoders replace it with
 * a newly built array and hand each element to RegionalExtension's own codec on the same buffer or
 * reader. The BER, JSON and XML codecs check the count against the 1 to 4 range and throw
 * Asn1ConsVioException outside it. The PER codecs instead pass that range to the buffer as a size
 * constraint before the count is read or written.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// The array is null after the parameterless constructor; the int constructor creates that many
    /// null slots, which Encode dereferences, so they must be filled first.
    /// </summary>
    public class SPAT_regional : Asn1SeqOf, Asn1XerDecodeMethod {
        public RegionalExtension[] elements;

        public string AsnTypeName { get { return "SEQUENCE OF"; } }
        static SPAT_regional() {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public SPAT_regional() {
            elements = null;
        }

        public SPAT_regional(int numRecords) {
            elements = new RegionalExtension[numRecords];
        }

        public SPAT_regional(RegionalExtension[] elements_) {
            elements = elements_;
        }
        public int getLength() {
            return elements.Length;
        }
        /// <summary>
        /// Equal when both arrays are null, or when they have the same length and at each position
        /// both entries are null or equal by RegionalExtension.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            if (!(obj is SPAT_regional)) return false;
            SPAT_regional equivObj = (SPAT_regional) obj;
            RegionalExtension[] _thisVal = equivObj.elements;
            if ((elements == null && _thisVal != null) || (elements != null && _thisVal == null)) return false;
            if (elements == null && _thisVal == null) return true;
            if (elements.Length != _thisVal.Length) return false;
            for (int __i = 0; __i < elements.Length; ++__i) {
                if (elements[__i] == null && _thisVal[__i] != null) return false;
                if (_thisVal[__i] == null && elements[__i] != null) return false;
                // The two checks above have already returned on a one-sided null, so this
                // comparison runs only when both entries are set.
                if (_thisVal[__i] != null || elements[__i] != null) {
                    if (!elements[__i].Equals(_thisVal[__i])) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each non-null element adds 31 * previous + hash, starting from 1, and null entries are
        /// skipped. Hashes 3 and 4 give 31*(31+3)+4 = 1058, and a null or empty array gives 1.
        /// </summary>
        public override int GetHashCode() {
            int _result = 1;
            if (elements != null) {
                for (int __i = 0; __i < elements.Length; ++__i) {
                    if (elements[__i] != null)
                        _result = 31 * _result + elements[__i].GetHashCode();
                }
            }
            return _result;
        }

        /// <summary>
        /// Returns the elements array itself, typed as Asn1Type[] through array covariance, so
        /// changes made through the result reach this object.
        /// </summary>
        public override Asn1Type[] GetElementValues() {
            Asn1Type[] _values = this.elements;
            return _values;
        }

        /// <summary>
        /// Reads explicitly tagged RegionalExtension values until the content length is used up,
        /// then checks the count. For example, three elements pass, while five are all decoded
        /// before the range check throws.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int totalLength = (explicitTagging) ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            List<RegionalExtension> _valList = new List<RegionalExtension>();
            Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, totalLength);
            RegionalExtension _val; int _i=0;

            while (!_context.Expired()) {
                buffer.Context.EventDispatcher.StartElement("elements", _i++);
                _val = new RegionalExtension();
                _val.Decode(buffer, true, 0);
                buffer.Context.EventDispatcher.EndElement("elements", _i);
                _valList.Add(_val);
            }
            this.elements = new RegionalExtension[_valList.Count];
            Asn1Util.ToArray(_valList, this.elements);
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            // With explicit tagging and an outer length of -9999, the SEQUENCE OF ends with an EOC
            // tag that must be consumed.
            if (explicitTagging && totalLength == -9999)
                MatchTag(buffer, Asn1Tag.EOC);
        }

        /// <summary>
        /// The count is checked before anything is written. Elements are encoded from last to
        /// first, each with its own tag, which fits a buffer filled from the end, so the output
        /// keeps index order. The result is the total byte count, including the optional SEQUENCE
        /// header.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int _ncpl = 0;
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            int _length;

            for (int __i = elements.Length - 1; __i >= 0; __i--) {
                buffer.Context.EventDispatcher.StartElement("elements[" + __i + "]", -1);
                _length = elements[__i].Encode(buffer, true);
                _ncpl += _length;
                buffer.Context.EventDispatcher.EndElement("elements[" + __i + "]", -1);
            }

            if (explicitTagging)
                _ncpl += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _ncpl);
            return _ncpl;
        }

        /// <summary>
        /// An empty array [] builds zero elements and then fails the range check.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            List<RegionalExtension> _valList = new List<RegionalExtension>();
            buffer.ReadCharacter('[');
            if (buffer.NextCharacterIsNot(']')) {
                while (true) {
                    RegionalExtension _val = new RegionalExtension();
                    _val.Decode(buffer);
                    _valList.Add(_val);
                    if (!buffer.NextCharacterIs(',')) break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter(']');
            this.elements = new RegionalExtension[_valList.Count];
            _valList.CopyTo(this.elements);
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
        }

        /// <summary>
        /// A comma and fresh indentation come before every element after the first.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream) {
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();
            for (int __i = 0; __i < elements.Length; ++__i) {
                if (__i > 0) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                elements[__i].Encode(outstream);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
        }

        /// <summary>
        /// The 1 to 4 bound is set on the buffer before the count is read; exactly that many
        /// elements then follow, with no separators.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            buffer.SetSizeConstraint(1, 4);
            int _length = (int) buffer.DecodeLength();
            elements = new RegionalExtension[_length];
            for (int __i = 0; __i < elements.Length; ++__i) {
                buffer.Context.EventDispatcher.StartElement("elements", __i);
                elements[__i] = new RegionalExtension();
                elements[__i].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", __i);
            }
        }

        /// <summary>
        /// Mirrors the PER decoder: the size bound, then the count, then each element in index
        /// order.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            buffer.SetSizeConstraint(1, 4);
            buffer.EncodeLength(elements.Length);
            for (int __i = 0; __i < elements.Length; ++__i) {
                buffer.Context.EventDispatcher.StartElement("element", __i);
                elements[__i].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", __i);
            }
        }

        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// An empty element yields zero elements and so fails the range check at the end.
        /// Otherwise, children named RegionalExtension are collected in order. In non-group mode
        /// any other child throws Asn1XmlUnexpElemExc and the end tag is consumed; in group mode
        /// the first differently named element ends the list and is left for the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup) {
            if (!asGroup && reader.IsEmptyElement) {
                elements = new RegionalExtension[0];
                reader.Read();
            }
            else {
                if (!asGroup) {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                }
                List<RegionalExtension> _valList = new List<RegionalExtension>();
                while (reader.NodeType == XmlNodeType.Element) {
                    String _tag = reader.LocalName;
                    if (_tag.Equals("RegionalExtension")) {
                        RegionalExtension _val = new RegionalExtension();
                        _val.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
                        _valList.Add(_val);
                    }
                    else {
                        if (asGroup) break;
                        throw new Asn1XmlUnexpElemExc(_tag);
                    }
                }
                this.elements = new RegionalExtension[_valList.Count];
                _valList.CopyTo(this.elements);
                if (!asGroup) {
                    if (reader.NodeType == XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read();
                }
            }
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
        }

        /// <summary>
        /// A null elemName falls back to SEQUENCE_OF as the outer tag; each element is written as a
        /// RegionalExtension child.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) elemName = "SEQUENCE_OF";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            if (elements.Length < 1 || elements.Length > 4)
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            for (int __i = 0; __i < elements.Length; ++__i) {
                buffer.Context.EventDispatcher.StartElement("elements[" + __i + "]", -1);
                elements[__i].Encode(buffer, "RegionalExtension");
                buffer.Context.EventDispatcher.EndElement("elements[" + __i + "]", -1);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints nothing for a null array and writes no enclosing line of its own; each element is
        /// printed at the caller's level under the given name with its index appended, as in name
        /// [0].
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level) {
            if (elements != null) {
                for (int __i = 0; __i < elements.Length; __i++) {
                    String __s = _varName + " [" + __i + "]";
                    elements[__i].Print(_out, __s, _level);
                }
            }
        }
    }
}
