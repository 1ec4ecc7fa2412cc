/*
 * Stores a sequence of VehicleCharacteristicsFixValues values in the public elements array and
 * converts it between that array and BER, PER, JSON or XML data. Decoding always builds a fresh
 * array and then assigns it to elements. Encoding goes through the array and lets each entry
 * encode itself, so the array and its entries must be set first. Equality and hashing depend on
 * the entries and their order.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections;
    using System.Collections.Generic;

    using Com.Garlabex.Asn1.Runtime;
    public class TractorCharacteristics_notEqualTo : Asn1SeqOf, Asn1XerDecodeMethod {
        /// <summary>
        /// Starts with no array, so getLength and the Encode methods need elements set before use.
        /// </summary>
        public TractorCharacteristics_notEqualTo() {
            elements = null;
        }
        
        /// <summary>
        /// Creates numRecords empty slots; each must be assigned an entry before the list is
        /// encoded.
        /// </summary>
        public TractorCharacteristics_notEqualTo(int numRecords) : base() {
            elements = new VehicleCharacteristicsFixValues[numRecords];
        }
        
        /// <summary>
        /// Uses the given array directly, with no copy, so the caller and this object share it.
        /// </summary>
        public TractorCharacteristics_notEqualTo(VehicleCharacteristicsFixValues[] elements_) {
            this.elements = elements_;
        }
        
        public int getLength() {
            return elements.Length;
        }
        
        /// <summary>
        /// Two missing arrays count as equal. Otherwise lengths must agree, and at each index the
        /// entries must be both null or equal by their own Equals.
        /// </summary>
        public override bool Equals(Object obj) {
            if (this == obj)
                return true;
            if (!(obj is TractorCharacteristics_notEqualTo))
                return false;
            VehicleCharacteristicsFixValues[] _other = ((TractorCharacteristics_notEqualTo)obj).elements;
            if (elements == null && _other != null) return false;
            if (elements != null && _other == null) return false;
            if (elements == null && _other == null) return true;
            if (elements.Length != _other.Length) return false;
            for (int _i=0; _i < elements.Length; _i++) {
                if (elements[_i] == null && _other[_i] != null) return false;
                if (_other[_i] == null && elements[_i] != null) return false;
                if (_other[_i] != null || elements[_i] != null) {
                    if (!((Asn1Type)elements[_i]).Equals(
                        (Asn1Type)_other[_i])) 
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts at 1 and applies h = 31*h + entryHash for every non-null entry. Hashes 2 and 4,
        /// for example, give 33, then 31*33+4=1027.
        /// </summary>
        public override int GetHashCode() {
            int _hash = 1;
            if (elements != null) {
                for (int _i=0; _i < elements.Length; _i++) {
                    if (elements[_i] != null) 
                        _hash = 31 * _hash + (elements[_i]).GetHashCode();
                    }
                }
            return _hash;
        }

        /// <summary>
        /// Hands out the live array instead of a copy; it is returned as Asn1Type[] through array
        /// covariance.
        /// </summary>
        public override Asn1Type[] GetElementValues() {
            Asn1Type[] resArr = elements;
            return resArr;
        }

        /// <summary>
        /// Executes once, ahead of the first use of the type, passing two _IVIValues values to
        /// static setters.
        /// </summary>
        static TractorCharacteristics_notEqualTo() {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public override void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength)  {
            // The length comes from the matched SEQUENCE header when tagging is explicit, and from
            // the caller when it is not.
            int len = (explicitTagging)
                ? MatchTag(buffer, Asn1Tag.SEQUENCE) 
                : implicitLength;
            ArrayList _list = new ArrayList();
            // Decoding of entries continues until the context has used up the SEQUENCE content.
            Asn1BerDecodeContext _lcxt = new Asn1BerDecodeContext (buffer, len);
            VehicleCharacteristicsFixValues _arrayElement;
            int _arraytag = 0;
            int _arrayindex = 0;
            while (!_lcxt.Expired()) {
                buffer.Context.EventDispatcher.StartElement("elements", _arrayindex++);
                _arrayElement = new VehicleCharacteristicsFixValues();
                _arrayElement.Decode(buffer, true, _arraytag);
                buffer.Context.EventDispatcher.EndElement("elements", _arrayindex);
                _list.Add(_arrayElement);
            }
            elements = new VehicleCharacteristicsFixValues[_list.Count];
            Asn1Util.ToArray(_list, elements);
            // In indefinite-length form, the end-of-contents marker closes the SEQUENCE and is
            // read here.
            if (explicitTagging && len == Asn1BerDecodeBuffer.UNKNOWN_LEN) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, 
        bool explicitTagging)  {
            int totLen = 0;
            do {
                int _sqelementsLen;
                // Walks backward through the array and totals the encoded size of each entry.
                for (int _arrayindex = elements.Length - 1;
                _arrayindex >= 0; _arrayindex--) {
                    buffer.Context.EventDispatcher.StartElement("elements[" + _arrayindex + "]", -1);
                    _sqelementsLen = elements[_arrayindex].Encode(buffer, true);
                    totLen += _sqelementsLen;
                    buffer.Context.EventDispatcher.EndElement("elements[" + _arrayindex + "]", -1);
                }
            } while (false);

            if (explicitTagging) {
                // The header comes last in this method since its length value depends on the total
                // of the entries.
                totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
            }
            return totLen;
        }

        /// <summary>
        /// Parses "[", then comma-separated entries, then "]". An empty JSON array gives a
        /// zero-length result.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
            List<VehicleCharacteristicsFixValues> _list = new List<VehicleCharacteristicsFixValues>();
            buffer.ReadCharacter('[');
            if (buffer.NextCharacterIsNot(']'))  {
                for (;;) {
                    VehicleCharacteristicsFixValues _arrayElement = new VehicleCharacteristicsFixValues();
                    _arrayElement.Decode(buffer);
                    _list.Add (_arrayElement);
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter(']');
            elements = new VehicleCharacteristicsFixValues[_list.Count];
            _list.CopyTo(elements);
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
            // Output nests one level, with an indent before each entry and a comma between
            // entries.
            outstream.Write ('[');
            outstream.IncrLevel();
            outstream.Indent();
            for (int index = 0; index < elements.Length; index++)  {
                if (index > 0)  {
                    outstream.Write (',');
                    outstream.Indent();
                }
                elements[index].Encode(outstream);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write (']');
        }

        public override void Decode(Asn1PerDecodeBuffer buffer)  {
            int _count;
            // A zero bit means a constrained count from 1 to 4; a one bit means the count is
            // encoded without bounds.
            if (!buffer.DecodeBit("extbit")) {
                buffer.SetSizeConstraint(1, 4);
                _count = (int)buffer.DecodeLength();
            }
            else {
                _count = (int)buffer.DecodeUnconsLength();
            }
            // The new array is sized from the decoded count and filled entry by entry.
            elements = new VehicleCharacteristicsFixValues [_count];
            for (int _i = 0; _i < elements.Length; _i++) {
                buffer.Context.EventDispatcher.StartElement("elements", _i);
                elements[_i] = new VehicleCharacteristicsFixValues();
                elements[_i].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", _i);
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)  {
            bool extbit;
            // Sizes 1 to 4 are sent with the bit clear and a bounded length, so 2 entries take
            // that path. Any other size, including 0, sets the bit and sends an unconstrained
            // length.
            if (elements.Length >= 1 && elements.Length <= 4)  {
                extbit = false;
            }
            else  {
                extbit = true;
            }
            buffer.EncodeBit(extbit, "extbit");
            if (extbit) {
                buffer.EncodeUnconsLength(elements.Length);
            }
            else {
                buffer.SetSizeConstraint(1, 4);
                buffer.EncodeLength(elements.Length);
            }
            for (int _i = 0; _i < elements.Length; _i++) {
                buffer.Context.EventDispatcher.StartElement("element", _i);
                elements[_i].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", _i);
            }
        }

        /// <summary>
        /// Advances to the first node, throws unless it is a start tag, and decodes the element
        /// found there.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) 
                throw new Asn1Exception("start tag expected");
            Decode (reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // An empty element is skipped and yields an empty array.
            if (!reader.IsEmptyElement) {
            // Moves from the outer start tag to the first child or the closing tag.
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
            List<VehicleCharacteristicsFixValues> _list = new List<VehicleCharacteristicsFixValues>();
            // Entries are decoded from successive child elements until the closing tag of the
            // outer element is reached.
            while (reader.NodeType == XmlNodeType.Element) {
                VehicleCharacteristicsFixValues _arrayElement = new VehicleCharacteristicsFixValues();
                _arrayElement.Decode(reader, true);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                _list.Add (_arrayElement);
            }
            elements = new VehicleCharacteristicsFixValues[_list.Count];
            _list.CopyTo(elements);
            if (reader.NodeType == XmlNodeType.Element) 
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            reader.Read();
            }
            else {
                elements = new VehicleCharacteristicsFixValues[0];
                reader.Read();
            }
        }

        /// <summary>
        /// A missing element name defaults to "SEQUENCE_OF". Entries are written inside it with an
        /// empty name.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            if (elemName == null) elemName = "SEQUENCE_OF";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
            for (int _i = 0; _i < elements.Length; _i++) {
                buffer.Context.EventDispatcher.StartElement("elements[" + _i + "]", -1);
                elements[_i].Encode(buffer, "");
                buffer.Context.EventDispatcher.EndElement("elements[" + _i + "]", -1);
            }
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Writes each entry through its own Print with a label such as "v [1]"; nothing is printed
        /// when the array is null.
        /// </summary>
        public override void Print(TextWriter _out, String _varName,
        int _level) {
            if (elements != null) {
                for (int _i = 0; _i < elements.Length; _i++) {
                    string _s = _varName + " [" + _i + "]";
                    elements[_i].Print (_out, _s, _level);
                }
            }
        }
        
        public String AsnTypeName {
            get {
                return "SEQUENCE OF";
            }
        }

        /// <summary>
        /// Each decode sets this array anew, and encoding reads it from index 0 upward, except for
        /// BER encoding, which walks it backward.
        /// </summary>
        public VehicleCharacteristicsFixValues[] elements;
    }

}
