/*
 * Represents an ASN.1 enumerated value with four named members, numbered 0 to 3, and converts it
 * to and from PER, JSON and XML forms. Each member is held as one shared static instance, and
 * every decode path ends in ValueOf, which maps a number to that instance and rejects anything
 * outside 0 to 3. Text forms go out through ToString and come back in through ParseValue, so the
 * two must stay in step. Both use the hyphenated name prec0-5percent, while the C# members spell
 * it prec0_5percent. The nested Decoder is reached through the static DECODER field.
 */
using Com.Garlabex.Asn1.Runtime;

using System;
using System.IO;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {


public class ThrottleConfidence
    : Asn1Enumerated
{
    public const int _UNAVAILABLE = 0;
    public const int _PREC10PERCENT = 1;
    public const int _PREC1PERCENT = 2;
    public const int _PREC0_5PERCENT = 3;
    /// <summary>
    /// Shared instances; values obtained through ValueOf or the four factory methods are these same
    /// objects, so equal numbers give the same reference.
    /// </summary>
    private static ThrottleConfidence _unavailable = new ThrottleConfidence (0);
    private static ThrottleConfidence _prec10percent = new ThrottleConfidence (1);
    private static ThrottleConfidence _prec1percent = new ThrottleConfidence (2);
    private static ThrottleConfidence _prec0_5percent = new ThrottleConfidence (3);
    public class Decoder :
        Asn1PerDecoder,
        Asn1JsonDecoder,
        Asn1XerDecoder
    {
        public Asn1Type Decode (Asn1PerDecodeBuffer buffer)
        {
            return ThrottleConfidence.ValueOf (ThrottleConfidence.DecodeEnumValue (buffer));
        }
        public Asn1Type Decode (Asn1JsonDecodeBuffer buffer)
        {
            // The JSON form is the member name as a string. An unknown name gives -999 from
            // ParseValue, which ValueOf then rejects with Asn1InvalidEnumException.
            return ThrottleConfidence.ValueOf (ThrottleConfidence.ParseJSONValue (buffer.ReadString ()));
        }
        /// <summary>
        /// When asGroup is false, the reader sits on an outer wrapper element, which is stepped
        /// into first and closed afterwards. When asGroup is true, the reader already sits on the
        /// inner element, whose local name is the value. For
        /// &lt;ThrottleConfidence&gt;&lt;prec1percent/&gt;&lt;/ThrottleConfidence&gt; the saved
        /// name is prec1percent, which gives value 2.
        /// </summary>
        public Asn1Type Decode (XmlReader reader, bool asGroup)
        {
            // if start tag not already consumed
            if (asGroup == false) {
                // verify we are at empty or non-empty start tag
                if (reader.IsEmptyElement) {
                    // element not expected to be empty
                    throw new Asn1Exception ("unexpected empty element");
                }
                reader.Read ();
                reader.MoveToContent ();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException ("tag expected");
                }
                if (reader.NodeType != XmlNodeType.Element) {
                    throw new Asn1Exception ("empty element content");
                }
            }
            // save the name of the tag
            string defval = reader.LocalName;
            // verify we are at an empty or non-empty start tag
            if (!reader.IsEmptyElement) {
                reader.Read ();
                reader.MoveToContent ();
                // A non-empty inner element is accepted only if it closes at once. A child element
                // leads to the non-empty content exception, and text leads to tag expected.
                if (reader.NodeType == XmlNodeType.Element) {
                } else if (reader.NodeType == XmlNodeType.EndElement) {
                } else {
                    throw new XmlException ("tag expected");
                }
                // verify we are at end tag
                if (reader.NodeType != XmlNodeType.EndElement) {
                    throw new Asn1Exception ("non-empty element content");
                }
            }
            if (!asGroup) {
                reader.Read ();
                reader.MoveToContent ();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                    throw new XmlException ("tag expected");
                }
                if (reader.NodeType != XmlNodeType.EndElement) {
                    throw new Asn1Exception ("end of element content expected");
                }
            }
            // consume end element
            reader.Read ();
            // The reader is moved past the consumed end tag before the name is mapped, so an
            // unknown name throws only after the XML has been read.
            return ValueOf (ParseValue (defval));
        }
    }
    public static readonly Decoder DECODER = new Decoder();

    public string AsnTypeName
    {
        get
        {
            return "ThrottleConfidence";
        }
    }

    /// <summary>
    /// Runs once before the type is first used, passing values from _DSRCValues to the base-class
    /// setters _SetKey2 and _SetLicLocation.
    /// </summary>
    static ThrottleConfidence ()
    {
        _SetKey2 (_DSRCValues._rtkey);
        _SetLicLocation (_DSRCValues._licLocation);
    }
    
    /// <summary>
    /// Because the constructor is protected, only this class or a subclass can call it; other code
    /// gets values through ValueOf and the factory methods.
    /// </summary>
    protected ThrottleConfidence (int value_)
        : base(value_)
    {
    }
    
    public static ThrottleConfidence unavailable ()
    {
        return _unavailable;
    }
    
    public static ThrottleConfidence prec10percent ()
    {
        return _prec10percent;
    }
    
    public static ThrottleConfidence prec1percent ()
    {
        return _prec1percent;
    }
    
    public static ThrottleConfidence prec0_5percent ()
    {
        return _prec0_5percent;
    }
    
    public static ThrottleConfidence ValueOf (int _value)
    {
        switch (_value) {
        case _UNAVAILABLE:
            return unavailable ();
        case _PREC10PERCENT:
            return prec10percent ();
        case _PREC1PERCENT:
            return prec1percent ();
        case _PREC0_5PERCENT:
            return prec0_5percent ();
        default:
            throw new Asn1InvalidEnumException (_value);
        }
    }

    /// <summary>
    /// Writes the member name as a JSON string, which is the same text that ParseJSONValue reads
    /// back.
    /// </summary>
    public override void Encode (Asn1JsonOutputStream outstream)
    {
        outstream.EncodeString (ToJSONString ());
    }
    
    public static int DecodeEnumValue (Asn1PerDecodeBuffer buffer)
    {
        int value;

        // Reads a constrained whole number over a range of 4 values, so the index is 0 to 3. Index
        // and value are the same for this type, so each case maps to the constant with the same
        // number.
        int val = (int) buffer.DecodeConsWholeNumber (4);
        switch (val) {
        case 0:
            value = _UNAVAILABLE;
            break;
        case 1:
            value = _PREC10PERCENT;
            break;
        case 2:
            value = _PREC1PERCENT;
            break;
        case 3:
            value = _PREC0_5PERCENT;
            break;
        default:
            throw new Asn1InvalidEnumException(val);
        }

        // The type code is set only after a successful decode, because an invalid index throws
        // before this line.
        buffer.TypeCode = (short)10;
        return value;
    }
    
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
        int _OER_val;

        // get the PER enumeration index from the value
        switch (mValue) {
        case 0:
            _OER_val = 0;
            break;
        case 1:
            _OER_val = 1;
            break;
        case 2:
            _OER_val = 2;
            break;
        case 3:
            _OER_val = 3;
            break;
        default:
            throw new Asn1InvalidEnumException(mValue);
        }
        buffer.EncodeConsWholeNumber(_OER_val, 4);
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
        // Values outside 0 to 3 are rejected before an element name is chosen.
        if (   (Value != _UNAVAILABLE)
            && (Value != _PREC10PERCENT)
            && (Value != _PREC1PERCENT)
            && (Value != _PREC0_5PERCENT)
           )
        {
            throw new Asn1InvalidEnumException (Value);
        }
        
        // A null element name falls back to the type name.
        if (elemName == null) {
            elemName = "ThrottleConfidence";
        }	

        if (mValue == _UNAVAILABLE) {
            buffer.EncodeNamedValue ("unavailable", elemName);
            return;
        }
        if (mValue == _PREC10PERCENT) {
            buffer.EncodeNamedValue ("prec10percent", elemName);
            return;
        }
        if (mValue == _PREC1PERCENT) {
            buffer.EncodeNamedValue ("prec1percent", elemName);
            return;
        }
        if (mValue == _PREC0_5PERCENT) {
            buffer.EncodeNamedValue ("prec0-5percent", elemName);
            return;
        }
        base.Encode (buffer, elemName);
    }

    public override String ToString()
    {
        switch (mValue) {
        case _UNAVAILABLE:
            return "unavailable";
        case _PREC10PERCENT:
            return "prec10percent";
        case _PREC1PERCENT:
            return "prec1percent";
        case _PREC0_5PERCENT:
            return "prec0-5percent";
        }
        // Values outside 0 to 3 give UNDEFINED instead of throwing, so Print still produces a line
        // for them.
        return "UNDEFINED";
    }

    /// <summary>
    /// The comparison is exact and case-sensitive. The result -999 marks an unknown name and is not
    /// a valid value; the decoders here pass it to ValueOf, which throws for it.
    /// </summary>
    public static int ParseValue (String value_)
    {
        if (value_.Equals ("unavailable")) {
            return _UNAVAILABLE;
        }
        if (value_.Equals ("prec10percent")) {
            return _PREC10PERCENT;
        }
        if (value_.Equals ("prec1percent")) {
            return _PREC1PERCENT;
        }
        if (value_.Equals ("prec0-5percent")) {
            return _PREC0_5PERCENT;
        }
        return -999;
    }
	
    public virtual string ToJSONString ()
    {
        return ToString ();
    }
    
    public static int ParseJSONValue (String value_)
    {
        return ParseValue (value_);
    }

    /// <summary>
    /// Writes one indented line at the given level, such as "speed = prec1percent" for _varName
    /// "speed" and value 2.
    /// </summary>
    public override void Print (TextWriter _out, string _varName, int _level)
    {
        Indent (_out, _level);
        _out.WriteLine (_varName + " = " + ToString ());
    }
}

}
