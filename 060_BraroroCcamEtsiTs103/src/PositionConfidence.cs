/*
 * Models an enumerated type with sixteen named values, numbered 0 through 15, and converts it to
 * and from PER, JSON and XER. Each value exists as one shared instance built in the static
 * constructor. ValueOf maps an integer to that instance, and every decode path in Decoder ends
 * there. PER writes the value's index as a constrained whole number, JSON writes the value name
 * through EncodeString, and XER writes the name through EncodeNamedValue. Names go back to
 * integers through ParseValue, whose -999 result for an unknown name makes ValueOf throw.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Braroro.Ccam.Etsi.Ts103
{
public class PositionConfidence : Asn1Enumerated {
    /// <summary>
    /// Integer codes for the sixteen values. The PER switches, ValueOf, ToString, the XER encoder
    /// and ParseValue each list them again, so adding or renumbering one means changing every one
    /// of those lists.
    /// </summary>
    public const int _UNAVAILABLE = 0;
    public const int _A500M = 1;
    public const int _A200M = 2;
    public const int _A100M = 3;
    public const int _A50M = 4;
    public const int _A20M = 5;
    public const int _A10M = 6;
    public const int _A5M = 7;
    public const int _A2M = 8;
    public const int _A1M = 9;
    public const int _A50CM = 10;
    public const int _A20CM = 11;
    public const int _A10CM = 12;
    public const int _A5CM = 13;
    public const int _A2CM = 14;
    public const int _A1CM = 15;

    
    /// <summary>
    /// Cached instances handed out by the accessors below, so two decodes of the same value yield
    /// the same object.
    /// </summary>
    private static PositionConfidence _unavailable;
    private static PositionConfidence _a500m;
    private static PositionConfidence _a200m;
    private static PositionConfidence _a100m;
    private static PositionConfidence _a50m;
    private static PositionConfidence _a20m;
    private static PositionConfidence _a10m;
    private static PositionConfidence _a5m;
    private static PositionConfidence _a2m;
    private static PositionConfidence _a1m;
    private static PositionConfidence _a50cm;
    private static PositionConfidence _a20cm;
    private static PositionConfidence _a10cm;
    private static PositionConfidence _a5cm;
    private static PositionConfidence _a2cm;
    private static PositionConfidence _a1cm;
    
    public override string AsnTypeName {
        get { return "PositionConfidence"; }
    }
    /// <summary>
    /// Builds each cached instance before the type is first used, then passes two values from
    /// _DSRCValues to the runtime's static setters, as PositionalAccuracy's static constructor also
    /// does.
    /// </summary>
    static PositionConfidence() {
        _unavailable = new PositionConfidence(_UNAVAILABLE);
        _a500m = new PositionConfidence(_A500M);
        _a200m = new PositionConfidence(_A200M);
        _a100m = new PositionConfidence(_A100M);
        _a50m = new PositionConfidence(_A50M);
        _a20m = new PositionConfidence(_A20M);
        _a10m = new PositionConfidence(_A10M);
        _a5m = new PositionConfidence(_A5M);
        _a2m = new PositionConfidence(_A2M);
        _a1m = new PositionConfidence(_A1M);
        _a50cm = new PositionConfidence(_A50CM);
        _a20cm = new PositionConfidence(_A20CM);
        _a10cm = new PositionConfidence(_A10CM);
        _a5cm = new PositionConfidence(_A5CM);
        _a2cm = new PositionConfidence(_A2CM);
        _a1cm = new PositionConfidence(_A1CM);
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    
    /// <summary>
    /// Single decoder instance; Decoder declares no fields of its own.
    /// </summary>
    public static readonly Decoder DECODER = new Decoder();
    
    /// <summary>
    /// Protected, so code outside the class and its subclasses obtains instances only through the
    /// accessors or ValueOf.
    /// </summary>
    protected PositionConfidence(int value_) : base(value_) {}
    
    public static PositionConfidence unavailable() { return _unavailable; }
    
    public static PositionConfidence a500m() { return _a500m; }
    
    public static PositionConfidence a200m() { return _a200m; }
    
    public static PositionConfidence a100m() { return _a100m; }
    
    public static PositionConfidence a50m() { return _a50m; }
    
    public static PositionConfidence a20m() { return _a20m; }
    
    public static PositionConfidence a10m() { return _a10m; }
    
    public static PositionConfidence a5m() { return _a5m; }
    
    public static PositionConfidence a2m() { return _a2m; }
    
    public static PositionConfidence a1m() { return _a1m; }
    
    public static PositionConfidence a50cm() { return _a50cm; }
    
    public static PositionConfidence a20cm() { return _a20cm; }
    
    public static PositionConfidence a10cm() { return _a10cm; }
    
    public static PositionConfidence a5cm() { return _a5cm; }
    
    public static PositionConfidence a2cm() { return _a2cm; }
    
    public static PositionConfidence a1cm() { return _a1cm; }
    
    /// <summary>
    /// Maps an integer code to its cached instance. Any code outside 0..15, including the -999 that
    /// ParseValue returns for an unknown name, throws Asn1InvalidEnumException. Example: 7 returns
    /// a5m().
    /// </summary>
    public static PositionConfidence ValueOf(int _value) {
        switch (_value) {
            case _UNAVAILABLE: 
                return unavailable();
            case _A500M: 
                return a500m();
            case _A200M: 
                return a200m();
            case _A100M: 
                return a100m();
            case _A50M: 
                return a50m();
            case _A20M: 
                return a20m();
            case _A10M: 
                return a10m();
            case _A5M: 
                return a5m();
            case _A2M: 
                return a2m();
            case _A1M: 
                return a1m();
            case _A50CM: 
                return a50cm();
            case _A20CM: 
                return a20cm();
            case _A10CM: 
                return a10cm();
            case _A5CM: 
                return a5cm();
            case _A2CM: 
                return a2cm();
            case _A1CM: 
                return a1cm();
            default: 
                throw new Asn1InvalidEnumException(_value);
        }
    }
    
    /// <summary>
    /// The JSON form is the value name as given by ToJSONString, so a2m is written from the text
    /// a2m; a code with no name would be written as UNDEFINED.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.EncodeString(ToJSONString());
    }
    
    
    /// <summary>
    /// One decoder object serves all three encodings, and each Decode method ends in ValueOf.
    /// </summary>
    public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {
        public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
            // Reads the PER index and turns it into the shared instance.
            return ValueOf(DecodeEnumValue(buffer));
        }
        
        public Asn1Type Decode(Asn1JsonDecodeBuffer buffer) {
            // Reads a JSON string and looks up its name; an unknown name becomes -999 and is then
            // rejected by ValueOf.
            return ValueOf(ParseJSONValue(buffer.ReadString()));
        }
        
        /// <summary>
        /// With asGroup false, the reader sits on a wrapper element whose only child names the
        /// value, as in &lt;conf&gt;&lt;a2m/&gt;&lt;/conf&gt;; with asGroup true, it already sits
        /// on that child. MoveToContent skips whitespace between tags, but it stops at text
        /// content, which then raises "tag expected".
        /// </summary>
        public Asn1Type Decode(XmlReader reader, bool asGroup) {
            if (!asGroup) {
                if (reader.IsEmptyElement) {
                    throw new Asn1Exception("unexpected empty element");
                }
                // Steps into the wrapper. The first content node must be the value element, and an
                // end tag found here means the wrapper was empty.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (reader.NodeType != XmlNodeType.Element) {
                    throw new Asn1Exception("empty element content");
                }
            }
            // The child's local name is the value; for example, "a2m" traced through ParseValue
            // gives 8.
            String elemName = reader.LocalName;
            // The value element may be written as <a2m/> or as <a2m></a2m>, but nothing may sit
            // between its tags.
            if (!reader.IsEmptyElement) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (reader.NodeType != XmlNodeType.EndElement) {
                    throw new Asn1Exception("non-empty element content");
                }
            }
            // After the value element, only the wrapper's end tag may follow.
            if (!asGroup) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
                if (reader.NodeType != XmlNodeType.EndElement) {
                    throw new Asn1Exception("end of element content expected");
                }
            }
            // Moves past the last tag consumed, so the caller continues at the next node. That tag
            // is the wrapper's end tag, or in group mode the value element itself.
            reader.Read();
            return ValueOf(ParseValue(elemName));
        }
    }
    
    /// <summary>
    /// Reads an index with 16 passed as the bound. Each index 0..15 maps to the constant with the
    /// same number, so the switch's only effect is to reject any other index. Example: index 9
    /// yields _A1M, which is 9.
    /// </summary>
    public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
        int tmp = (int)buffer.DecodeConsWholeNumber(16);
        int value_;
        switch (tmp) {
            case 0: 
                value_ = _UNAVAILABLE;
                break;
            case 1: 
                value_ = _A500M;
                break;
            case 2: 
                value_ = _A200M;
                break;
            case 3: 
                value_ = _A100M;
                break;
            case 4: 
                value_ = _A50M;
                break;
            case 5: 
                value_ = _A20M;
                break;
            case 6: 
                value_ = _A10M;
                break;
            case 7: 
                value_ = _A5M;
                break;
            case 8: 
                value_ = _A2M;
                break;
            case 9: 
                value_ = _A1M;
                break;
            case 10: 
                value_ = _A50CM;
                break;
            case 11: 
                value_ = _A20CM;
                break;
            case 12: 
                value_ = _A10CM;
                break;
            case 13: 
                value_ = _A5CM;
                break;
            case 14: 
                value_ = _A2CM;
                break;
            case 15: 
                value_ = _A1CM;
                break;
        default: 
            throw new Asn1InvalidEnumException(tmp);
        }
        buffer.TypeCode = (short)_A50CM;
        return value_;
    }
    
    /// <summary>
    /// Inverse of DecodeEnumValue: the current code is written as its index, with the same bound of
    /// 16. The two switches must stay mirrored for round trips to hold.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        int tmp;
        switch (mValue) {
            case _UNAVAILABLE: 
                tmp = 0;
                break;
            case _A500M: 
                tmp = 1;
                break;
            case _A200M: 
                tmp = 2;
                break;
            case _A100M: 
                tmp = 3;
                break;
            case _A50M: 
                tmp = 4;
                break;
            case _A20M: 
                tmp = 5;
                break;
            case _A10M: 
                tmp = 6;
                break;
            case _A5M: 
                tmp = 7;
                break;
            case _A2M: 
                tmp = 8;
                break;
            case _A1M: 
                tmp = 9;
                break;
            case _A50CM: 
                tmp = 10;
                break;
            case _A20CM: 
                tmp = 11;
                break;
            case _A10CM: 
                tmp = 12;
                break;
            case _A5CM: 
                tmp = 13;
                break;
            case _A2CM: 
                tmp = 14;
                break;
            case _A1CM: 
                tmp = 15;
                break;
        default: 
            throw new Asn1InvalidEnumException(mValue);
        }
        buffer.EncodeConsWholeNumber(tmp, 16);
    }
    
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        // Rejects any code outside the sixteen before anything is written.
        if (mValue != _UNAVAILABLE && mValue != _A500M && mValue != _A200M && mValue != _A100M && mValue != _A50M && mValue != _A20M && mValue != _A10M && mValue != _A5M && mValue != _A2M && mValue != _A1M && mValue != _A50CM && mValue != _A20CM && mValue != _A10CM && mValue != _A5CM && mValue != _A2CM && mValue != _A1CM) {
            throw new Asn1InvalidEnumException(mValue);
        }
        // A null element name falls back to the type name.
        if (elemName == null) {
            elemName = "PositionConfidence";
        }
        // Each branch passes the same name that ToString returns for that code, so the XER text
        // and the JSON text agree.
        if (mValue == _UNAVAILABLE) {
            buffer.EncodeNamedValue("unavailable", elemName);
        }
        else if (mValue == _A500M) {
            buffer.EncodeNamedValue("a500m", elemName);
        }
        else if (mValue == _A200M) {
            buffer.EncodeNamedValue("a200m", elemName);
        }
        else if (mValue == _A100M) {
            buffer.EncodeNamedValue("a100m", elemName);
        }
        else if (mValue == _A50M) {
            buffer.EncodeNamedValue("a50m", elemName);
        }
        else if (mValue == _A20M) {
            buffer.EncodeNamedValue("a20m", elemName);
        }
        else if (mValue == _A10M) {
            buffer.EncodeNamedValue("a10m", elemName);
        }
        else if (mValue == _A5M) {
            buffer.EncodeNamedValue("a5m", elemName);
        }
        else if (mValue == _A2M) {
            buffer.EncodeNamedValue("a2m", elemName);
        }
        else if (mValue == _A1M) {
            buffer.EncodeNamedValue("a1m", elemName);
        }
        else if (mValue == _A50CM) {
            buffer.EncodeNamedValue("a50cm", elemName);
        }
        else if (mValue == _A20CM) {
            buffer.EncodeNamedValue("a20cm", elemName);
        }
        else if (mValue == _A10CM) {
            buffer.EncodeNamedValue("a10cm", elemName);
        }
        else if (mValue == _A5CM) {
            buffer.EncodeNamedValue("a5cm", elemName);
        }
        else if (mValue == _A2CM) {
            buffer.EncodeNamedValue("a2cm", elemName);
        }
        else if (mValue == _A1CM) {
            buffer.EncodeNamedValue("a1cm", elemName);
        }
        else {
            base.Encode(buffer, elemName);
        }
    }
    
    /// <summary>
    /// Used by ToJSONString and Print. A code outside the list yields "UNDEFINED" instead of
    /// throwing.
    /// </summary>
    public override String ToString() {
        switch (mValue) {
            case _UNAVAILABLE: 
                return "unavailable";
            case _A500M: 
                return "a500m";
            case _A200M: 
                return "a200m";
            case _A100M: 
                return "a100m";
            case _A50M: 
                return "a50m";
            case _A20M: 
                return "a20m";
            case _A10M: 
                return "a10m";
            case _A5M: 
                return "a5m";
            case _A2M: 
                return "a2m";
            case _A1M: 
                return "a1m";
            case _A50CM: 
                return "a50cm";
            case _A20CM: 
                return "a20cm";
            case _A10CM: 
                return "a10cm";
            case _A5CM: 
                return "a5cm";
            case _A2CM: 
                return "a2cm";
            case _A1CM: 
                return "a1cm";
        }
        return "UNDEFINED";
    }
    
    /// <summary>
    /// Exact, case-sensitive match against the sixteen names. Any other string, such as "A2M",
    /// returns -999.
    /// </summary>
    public static int ParseValue(string value_) {
        if (value_.Equals("unavailable")) {
            return _UNAVAILABLE;
        }
        if (value_.Equals("a500m")) {
            return _A500M;
        }
        if (value_.Equals("a200m")) {
            return _A200M;
        }
        if (value_.Equals("a100m")) {
            return _A100M;
        }
        if (value_.Equals("a50m")) {
            return _A50M;
        }
        if (value_.Equals("a20m")) {
            return _A20M;
        }
        if (value_.Equals("a10m")) {
            return _A10M;
        }
        if (value_.Equals("a5m")) {
            return _A5M;
        }
        if (value_.Equals("a2m")) {
            return _A2M;
        }
        if (value_.Equals("a1m")) {
            return _A1M;
        }
        if (value_.Equals("a50cm")) {
            return _A50CM;
        }
        if (value_.Equals("a20cm")) {
            return _A20CM;
        }
        if (value_.Equals("a10cm")) {
            return _A10CM;
        }
        if (value_.Equals("a5cm")) {
            return _A5CM;
        }
        if (value_.Equals("a2cm")) {
            return _A2CM;
        }
        if (value_.Equals("a1cm")) {
            return _A1CM;
        }
        return -999;
    }
    
    /// <summary>
    /// Virtual, so a subclass can change the JSON text without changing ToString.
    /// </summary>
    public virtual String ToJSONString() {
        return ToString();
    }
    
    public static int ParseJSONValue(string value_) {
        return ParseValue(value_);
    }
    
    /// <summary>
    /// Writes one line after Indent at the given level: the variable name and the value name joined
    /// by " = ".
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
        Indent(_out, _level);
        _out.WriteLine(_varName + " = " + ToString());
    }
}
}
