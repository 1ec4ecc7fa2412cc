/*
 * Holds an ordered list of DestinationRoad values in the public elements array and converts it to
 * and from BER, PER, JSON and XML. Each format's codec hands every item to DestinationRoad's codec
 * for the same format. Every Decode overload replaces elements with a new array sized to the
 * number of items read. Every Encode overload reads elements.Length without a null check, so
 * elements must be set before encoding. Only the PER codec carries a size rule: one to four items
 * use a constrained length, and any other count uses an extension bit with an unconstrained
 * length.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {
public class DDD_IO_dr : Asn1SeqOf, Asn1XerDecodeMethod {

    public DDD_IO_dr() {
        // Leaves elements null, so getLength and every Encode overload fail until an array is
        // assigned or decoded.
        this.elements = null;
    }

    public DDD_IO_dr(int numRecords) {
        // All numRecords slots start null and must each be filled before encoding, since Encode
        // calls a method on every entry.
        this.elements = new DestinationRoad[numRecords];
    }

    public DDD_IO_dr(DestinationRoad[] elements_) {
        // Keeps the caller's array reference, so later changes to that array show through this
        // object.
        this.elements = elements_;
    }

    public int getLength() {
        return elements.Length;
    }

    public override bool Equals(Object obj) {
        if (this == obj)
            return true;

        if (!(obj is DDD_IO_dr))
            return false;

        DDD_IO_dr _objx;

        _objx = (DDD_IO_dr) obj;
        DestinationRoad[] _value1, _value2;

        _value1 = elements;
        _value2 = _objx.elements;
        // A null array equals only another null array; otherwise the lengths must match and
        // entries are compared by index, with two nulls at the same index counted as equal.
        if (_value1 == null && _value2 != null)
            return false;
        if (_value1 != null && _value2 == null) 
            return false;
        if (_value1 == null && _value2 == null) {
            return true;
        }
        if (_value1.Length != _value2.Length) 
            return false;
        for (int i = 0; i < _value1.Length; i++) {
            if (_value1[i] == null && _value2[i] != null)
                return false;
            if (_value2[i] == null && _value1[i] != null)
                return false;
            if (_value2[i] != null || _value1[i] != null) {
                if (!_value1[i].Equals(_value2[i]))
                    return false;
            }
        }
        return true;
    }

    public override int GetHashCode() {
        int _hashVal;

        // Starts at 1 and folds in each non-null entry as 31 * hash + entry hash. For entry hashes
        // 5 and 7 this gives 31 * (31 + 5) + 7 = 1123. A null or empty array gives 1.
        _hashVal = 1;
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                if (elements[i] != null)
                    _hashVal = 31 * _hashVal + elements[i].GetHashCode();
            }
        }

        return _hashVal;
    }

    public override Asn1Type[] GetElementValues() {
        return elements;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int _octetCnt;

        // With explicit tagging, the SEQUENCE tag is matched here and its returned length bounds
        // the content; otherwise the caller passes the content length.
        if (explicitTagging)
            _octetCnt = Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE);
        else
            _octetCnt = implicitLength;

        ArrayList _vec = new ArrayList();
        // The context expires once _octetCnt bytes of content are used, so items are decoded until
        // the content runs out; empty content yields a zero-length array.
        Asn1BerDecodeContext _lcontext = new Asn1BerDecodeContext(buffer, _octetCnt);
        while (!_lcontext.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", _vec.Count);
            DestinationRoad _item = new DestinationRoad();
            _item.Decode(buffer, true, 0);
            buffer.Context.EventDispatcher.EndElement("elements", _vec.Count + 1);
            _vec.Add(_item);
        }

        this.elements = new DestinationRoad[_vec.Count];
        Asn1Util.ToArray(_vec, elements);
        // When MatchTag returned -9999, an end-of-contents tag follows the items and is consumed
        // here, leaving the buffer after this value.
        if (explicitTagging && _octetCnt == -9999)
            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int _totalEncLen = 0, _seqEncLen;
        {
            // Items are visited last to first. The SEQUENCE tag and length are added only
            // afterwards, because they need _totalEncLen, the summed item lengths. The return
            // value counts the content plus the tag and length.
            for (int i = elements.Length - 1; i >= 0; i--) {
                buffer.Context.EventDispatcher.StartElement("elements[" + Convert.ToString(i) + "]", -1);
                _seqEncLen = elements[i].Encode(buffer, true);
                _totalEncLen += _seqEncLen;
                buffer.Context.EventDispatcher.EndElement("elements[" + Convert.ToString(i) + "]", -1);
            }
        }

        if (explicitTagging) {
            _totalEncLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _totalEncLen);
        }

        return _totalEncLen;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        List<DestinationRoad> _items = new List<DestinationRoad>();
        // Expects a JSON array. '[]' yields an empty array; otherwise items are read one after
        // another for as long as a comma follows the last one.
        buffer.ReadCharacter('[');
        if (buffer.NextCharacterIsNot(']')) {
            while (true) {
                DestinationRoad _item = new DestinationRoad();
                _item.Decode(buffer);
                _items.Add(_item);
                if (!buffer.NextCharacterIs(','))
                    break;
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter(']');
        elements = new DestinationRoad[_items.Count];
        _items.CopyTo(elements);
    }

    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();
        for (int _i = 0; _i < elements.Length; _i++) {
            // A comma and a new indent go before every item except the first, so no trailing comma
            // is written.
            if (_i > 0) {
                outstream.Write(',');
                outstream.Indent();
            }
            elements[_i].Encode(outstream);
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write(']');
    }

    public override void Decode(Asn1PerDecodeBuffer buffer) {
        int _count;
        // The leading bit picks the length form. A clear bit means a count constrained to 1..4,
        // and a set bit means an unconstrained count, mirroring Encode below.
        if (!buffer.DecodeBit("extbit")) {
            buffer.SetSizeConstraint(1, 4);
            _count = (int) buffer.DecodeLength();
        } else {
            _count = (int) buffer.DecodeUnconsLength();
        }

        elements = new DestinationRoad[_count];
        for (int _i = 0; _i < elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement("elements", _i);
            elements[_i] = new DestinationRoad();
            elements[_i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", _i);
        }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) {
        bool extbit;
        // For example, 3 items send a clear bit and a constrained length, while 0 or 5 items set
        // the bit and send an unconstrained length.
        if (elements.Length >= 1 && elements.Length <= 4) {
            extbit = false;
        } else {
            extbit = true;
        }

        buffer.EncodeBit(extbit, "extbit");
        if (extbit) {
            buffer.EncodeUnconsLength((long) elements.Length);
        } else {
            buffer.SetSizeConstraint(1, 4);
            buffer.EncodeLength((long) elements.Length);
        }
        for (int _i = 0; _i < elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement("element", _i);
            elements[_i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", _i);
        }
    }


    public void DecodeDocument(System.Xml.XmlReader reader)  {
        reader.Read();
        // The reader is moved to the first node, which must be a start tag; it is then decoded as
        // the wrapper element.
        if (!reader.IsStartElement()) 
            throw new Asn1Exception("start tag expected");

        Decode(reader, false);
    }

    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
        // An empty wrapper element returns with elements set to an empty array.
        if (!asGroup && reader.IsEmptyElement) {
            elements = new DestinationRoad[0];
            reader.Read();
            return;
        }

        // Outside group mode, the wrapper start tag is stepped over, and the next content node
        // must be a child element or the wrapper's end tag.
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement)
                throw new System.Xml.XmlException("tag expected");
        }

        List<DestinationRoad> _items = new List<DestinationRoad>();
        // Only children named DestinationRoad are accepted. Any other name stops the loop in group
        // mode, leaving that element for the caller, and throws otherwise.
        while (reader.NodeType == System.Xml.XmlNodeType.Element) {
            String _name = reader.LocalName;
            if (_name.Equals("DestinationRoad")) {
                DestinationRoad _item = new DestinationRoad();
                _item.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                    reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    throw new System.Xml.XmlException("tag expected");
                _items.Add(_item);
            }
            else if (asGroup) {
                break;
            }
            else {
                throw new Asn1XmlUnexpElemExc(_name);
            }
        }
        elements = new DestinationRoad[_items.Count];
        _items.CopyTo(elements);

        // Outside group mode, the loop may end only on the wrapper's end tag, which is then read
        // past.
        if (!asGroup) {
            if (reader.NodeType == System.Xml.XmlNodeType.Element) 
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            reader.Read();
        }
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName) {
        // A null name falls back to SEQUENCE_OF for the wrapper. Each item is always written as
        // DestinationRoad, the only child name Decode(XmlReader) accepts.
        if (elemName == null)
            elemName = "SEQUENCE_OF";
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        for (int _i = 0; _i < elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement("elements[" + _i + "]", -1);
            elements[_i].Encode(buffer, "DestinationRoad");
            buffer.Context.EventDispatcher.EndElement("elements[" + _i + "]", -1);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }
    

    public override string AsnTypeName {
        get {
            return ("SEQUENCE OF");
        }
    }
    /// <summary>
    /// Runs once before the type is first used, passing the values held by _IVIValues to the
    /// Asn1Type setters.
    /// </summary>
    static DDD_IO_dr() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    public DestinationRoad[]                                elements;

    public override void Print(TextWriter _out, String _varName, int _level) {
        // A null array prints nothing; each item is printed under the variable name with its index
        // appended, such as "x [0]".
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                string _nv = _varName + " [" + i + "]";
                elements[i].Print(_out, _nv, _level);
            }

        }
    }

};

}
