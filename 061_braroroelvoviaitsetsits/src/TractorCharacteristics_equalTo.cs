/*
 * Holds an ordered list of VehicleCharacteristicsFixValues entries in the public elements array
 * and moves it to and from BER, PER, JSON and XML forms. Each Decode builds a new array from the
 * input and replaces elements with it. Each Encode walks the current array and hands every entry
 * to that entry's own codec, so elements and each entry must be non-null before encoding. Equals
 * and GetHashCode compare entry by entry, so two lists match only when their entries match in the
 * same order.
 */
namespace braroro.elvovia.its.etsi.ts {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections;
    using System.Collections.Generic;

    using Com.Garlabex.Asn1.Runtime;
    public class TractorCharacteristics_equalTo : Asn1SeqOf, Asn1XerDecodeMethod {
        /// <summary>
        /// Leaves elements null, so getLength and every Encode need a decode or an assignment to
        /// elements first.
        /// </summary>
        public TractorCharacteristics_equalTo() {
            elements = null;
        }
        
        /// <summary>
        /// Allocates numRecords slots that all start null; the caller must fill each one before
        /// encoding.
        /// </summary>
        public TractorCharacteristics_equalTo(int numRecords) : base() {
            elements = new VehicleCharacteristicsFixValues[numRecords];
        }
        
        /// <summary>
        /// Keeps the caller's array reference itself, so later changes to that array show up in
        /// this object.
        /// </summary>
        public TractorCharacteristics_equalTo(VehicleCharacteristicsFixValues[] elements_) {
            this.elements = elements_;
        }
        
        public int getLength() {
            return elements.Length;
        }
        
        /// <summary>
        /// Null arrays are equal only to each other. Non-null arrays must have the same length, and
        /// entries at the same index must be both null or equal by their own Equals.
        /// </summary>
        public override bool Equals(Object obj) {
            if (this == obj)
                return true;
            if (!(obj is TractorCharacteristics_equalTo))
                return false;
            VehicleCharacteristicsFixValues[] _other = ((TractorCharacteristics_equalTo)obj).elements;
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
        /// Folds each non-null entry's hash as 31*h+x, starting from 1. For example, entry hashes 5
        /// and 7 give 31*1+5=36, then 31*36+7=1123. Null entries are skipped, which keeps the
        /// result consistent with Equals.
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
        /// Returns the field itself, not a copy; array covariance lets the
        /// VehicleCharacteristicsFixValues[] be returned as Asn1Type[].
        /// </summary>
        public override Asn1Type[] GetElementValues() {
            Asn1Type[] resArr = elements;
            return resArr;
        }

        /// <summary>
        /// Runs once, before the type is first used, and hands two _IVIValues values to static
        /// setters.
        /// </summary>
        static TractorCharacteristics_equalTo() {
            _SetKey2(_IVIValues._rtkey);
            _SetLicLocation(_IVIValues._licLocation);
        }

        public override void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength)  {
            // With explicit tagging, the SEQUENCE tag is matched and its length read from the
            // input; otherwise the caller supplies the length.
            int len = (explicitTagging)
                ? MatchTag(buffer, Asn1Tag.SEQUENCE) 
                : implicitLength;
            ArrayList _list = new ArrayList();
            // The context limits the loop to the content bytes of this SEQUENCE, so decoding stops
            // exactly at its end.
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
            // An indefinite-length SEQUENCE has no byte count, so its closing end-of-contents
            // marker must be consumed here.
            if (explicitTagging && len == Asn1BerDecodeBuffer.UNKNOWN_LEN) {
                MatchTag (buffer, Asn1Tag.EOC);
            }
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, 
        bool explicitTagging)  {
            int totLen = 0;
            do {
                int _sqelementsLen;
                // Goes from last entry to first, adding each entry's encoded length to totLen.
                for (int _arrayindex = elements.Length - 1;
                _arrayindex >= 0; _arrayindex--) {
                    buffer.Context.EventDispatcher.StartElement("elements[" + _arrayindex + "]", -1);
                    _sqelementsLen = elements[_arrayindex].Encode(buffer, true);
                    totLen += _sqelementsLen;
                    buffer.Context.EventDispatcher.EndElement("elements[" + _arrayindex + "]", -1);
                }
            } while (false);

            if (explicitTagging) {
                // The SEQUENCE header is written after the contents because its length field needs
                // the finished totLen.
                totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
            }
            return totLen;
        }

        /// <summary>
        /// Reads a JSON array of entries separated by commas; "[]" skips the loop and yields an
        /// empty array.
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
            // Each entry is placed on its own indented line, with a comma before every entry
            // except the first.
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
            // A clear bit means the count lies within 1 to 4 and uses the constrained length form;
            // a set bit means an unconstrained length follows.
            if (!buffer.DecodeBit("extbit")) {
                buffer.SetSizeConstraint(1, 4);
                _count = (int)buffer.DecodeLength();
            }
            else {
                _count = (int)buffer.DecodeUnconsLength();
            }
            // Entries are read in order directly into a new array of the decoded count.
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
            // Counts from 1 to 4 keep the bit clear, so 3 entries are written as a constrained
            // length. A count of 0 or 5 sets the bit and uses the unconstrained length form, which
            // the PER Decode above mirrors.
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
        /// Moves to the first node and requires a start tag there, then decodes from it as the
        /// outer element.
        /// </summary>
        public void DecodeDocument(XmlReader reader) {
            reader.Read();
            if (!reader.IsStartElement()) 
                throw new Asn1Exception("start tag expected");
            Decode (reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup) {
            // An empty element is only stepped over. In that case elements becomes an empty array.
            if (!reader.IsEmptyElement) {
            // Steps past the outer start tag onto the first child or the closing tag.
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
            List<VehicleCharacteristicsFixValues> _list = new List<VehicleCharacteristicsFixValues>();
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
        /// With a null name, "SEQUENCE_OF" wraps the list. Each entry is written with an empty
        /// name.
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
        /// Prints each entry labelled with the variable name and its index, such as "x [0]"; a null
        /// array prints nothing.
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
        /// Decode replaces this array, and each Encode writes it in index order.
        /// </summary>
        public VehicleCharacteristicsFixValues[] elements;
    }

}
