/*
 * Represents one of eight fixed speed-confidence levels, numbered 0 to 7, as shared instances, and
 * converts them to and from PER, JSON and XML forms. ValueOf is the single step from a number to
 * an instance. Every decoding path ends in it: the PER index from DecodeEnumValue, and the JSON
 * and XML names resolved through ParseValue. An unknown number or name therefore surfaces as
 * Asn1InvalidEnumException. Encoders go the other way from the stored value, writing the index for
 * PER and the hyphenated name for JSON and XML, which is the same text ParseValue accepts. The
 * nested Decoder has no fields, and one instance of it is exposed as DECODER.
 */
using System;

namespace Braroro.Ccam.Etsi.Ts103
{
public class SpeedConfidence : Com.Garlabex.Asn1.Runtime.Asn1Enumerated {
    /// <summary>
    /// Shared instances handed out by the named accessors and by ValueOf, so decoding the same
    /// level twice yields the same object and reference comparison matches value comparison.
    /// </summary>
    private static SpeedConfidence _unavailable = new SpeedConfidence(0);
    private static SpeedConfidence _prec100ms = new SpeedConfidence(1);
    private static SpeedConfidence _prec10ms = new SpeedConfidence(2);
    private static SpeedConfidence _prec5ms = new SpeedConfidence(3);
    private static SpeedConfidence _prec1ms = new SpeedConfidence(4);
    private static SpeedConfidence _prec0_1ms = new SpeedConfidence(5);
    private static SpeedConfidence _prec0_05ms = new SpeedConfidence(6);
    private static SpeedConfidence _prec0_01ms = new SpeedConfidence(7);

    /// <summary>
    /// Integer codes equal to the values held by the shared instances above, so a switch over the
    /// stored value can use them by name.
    /// </summary>
    public const int _UNAVAILABLE = 0;
    public const int _PREC100MS = 1;
    public const int _PREC10MS = 2;
    public const int _PREC5MS = 3;
    public const int _PREC1MS = 4;
    public const int _PREC0_1MS = 5;
    public const int _PREC0_05MS = 6;
    public const int _PREC0_01MS = 7;

    public string AsnTypeName { get { return "SpeedConfidence"; } }


    /// <summary>
    /// Runs once before the type is first used and passes two _DSRCValues settings to the runtime's
    /// Asn1Type; the static field initializers above run just before this body.
    /// </summary>
    static SpeedConfidence() {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }
    
    protected SpeedConfidence(int value_) : base(value_) {
    }

    public static SpeedConfidence unavailable() { return _unavailable; }
    public static SpeedConfidence prec100ms() { return _prec100ms; }
    public static SpeedConfidence prec10ms() { return _prec10ms; }
    public static SpeedConfidence prec5ms() { return _prec5ms; }
    public static SpeedConfidence prec1ms() { return _prec1ms; }
    public static SpeedConfidence prec0_1ms() { return _prec0_1ms; }
    public static SpeedConfidence prec0_05ms() { return _prec0_05ms; }
    public static SpeedConfidence prec0_01ms() { return _prec0_01ms; }

    /// <summary>
    /// Maps a numeric code to its shared instance by exact match. For example, 3 returns the
    /// prec5ms instance, while 8, or the -999 that ParseValue gives for an unknown name, throws
    /// Asn1InvalidEnumException carrying that number.
    /// </summary>
    public static SpeedConfidence ValueOf(int _value) {
        switch (_value) {
            case 0: return SpeedConfidence.unavailable();
            case 1: return SpeedConfidence.prec100ms();
            case 2: return SpeedConfidence.prec10ms();
            case 3: return SpeedConfidence.prec5ms();
            case 4: return SpeedConfidence.prec1ms();
            case 5: return SpeedConfidence.prec0_1ms();
            case 6: return SpeedConfidence.prec0_05ms();
            case 7: return SpeedConfidence.prec0_01ms();
        }
        throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long)_value);
    }

    /// <summary>
    /// The JSON form is the enumerator name from ToJSONString written as a string. For example,
    /// value 5 writes prec0-1ms, which ParseJSONValue reads back as 5.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        outstream.EncodeString(ToJSONString());
    }

    public class Decoder : Com.Garlabex.Asn1.Runtime.Asn1PerDecoder, Com.Garlabex.Asn1.Runtime.Asn1JsonDecoder, Com.Garlabex.Asn1.Runtime.Asn1XerDecoder {
	/// <summary>
	/// PER path: DecodeEnumValue already rejects any index outside 0 to 7, so ValueOf here only
	/// picks the shared instance.
	/// </summary>
	public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
	    return (SpeedConfidence.ValueOf(SpeedConfidence.DecodeEnumValue(buffer)));
	}
	
	/// <summary>
	/// JSON path: reads a string token and resolves it by name; an unrecognised name becomes -999
	/// and makes ValueOf throw.
	/// </summary>
	public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
	    string item = buffer.ReadString();
	    return (SpeedConfidence.ValueOf(SpeedConfidence.ParseJSONValue(item)));
	}
	
	/// <summary>
	/// The value is the local name of a child element. With asGroup false the reader must sit on
	/// the enclosing element, as in &lt;speed&gt;&lt;prec10ms/&gt;&lt;/speed&gt;, and is left past
	/// that element's end tag. With asGroup true it must already sit on the value element. The name
	/// is checked only through ParseValue, so an unknown tag fails in ValueOf.
	/// </summary>
	public Com.Garlabex.Asn1.Runtime.Asn1Type Decode(System.Xml.XmlReader reader, bool asGroup) {

	  if (!asGroup) {
	    if (reader.IsEmptyElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("unexpected empty element");
	    reader.Read();
	    reader.MoveToContent();
	    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
	    if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("empty element content");
	  }
	  
	  String strval = reader.LocalName;
	  // The value element may be self-closing or an open and close pair, but anything inside it
	  // other than its own end tag is rejected.
	  if (!reader.IsEmptyElement) {
	    reader.Read();
	    reader.MoveToContent();
	    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
	    if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("non-empty element content");
	  }
	  
	  // Only the wrapper's end tag may follow the value element; a second child element throws.
	  if (!asGroup) {
	    reader.Read();
	    reader.MoveToContent();
	    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new System.Xml.XmlException("tag expected");
	    if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("end of element content expected");
	  }
	  reader.Read();
	  return SpeedConfidence.ValueOf(SpeedConfidence.ParseValue(strval));

	}
	
    }

    /// <summary>
    /// Shared decoder instance; Decoder keeps no state between calls, so one instance serves every
    /// decode.
    /// </summary>
    public readonly static SpeedConfidence.Decoder DECODER = new SpeedConfidence.Decoder();
    
    /// <summary>
    /// Reads the index as a constrained whole number with bound 8, the same bound Encode writes
    /// with, so the two must change together. Each index from 0 to 7 maps to itself, and any other
    /// number throws Asn1InvalidEnumException.
    /// </summary>
    public static int DecodeEnumValue(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        long item = buffer.DecodeConsWholeNumber(8L);
        int item1;
        switch ((int)item) {
            case 0:
                item1 = 0;
                break;
            case 1:
                item1 = 1;
                break;
            case 2:
                item1 = 2;
                break;
            case 3:
                item1 = 3;
                break;
            case 4:
                item1 = 4;
                break;
            case 5:
                item1 = 5;
                break;
            case 6:
                item1 = 6;
                break;
            case 7:
                item1 = 7;
                break;
        
            default:
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long)item);
        }
        buffer.TypeCode = 10;
        return item1;
    }

    /// <summary>
    /// Writes the stored value as a constrained whole number with bound 8, mirroring
    /// DecodeEnumValue. A value outside 0 to 7 throws before anything is written.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        int item;
        switch (mValue) {
            case 0:
                item = 0;
                break;
            case 1:
                item = 1;
                break;
            case 2:
                item = 2;
                break;
            case 3:
                item = 3;
                break;
            case 4:
                item = 4;
                break;
            case 5:
                item = 5;
                break;
            case 6:
                item = 6;
                break;
            case 7:
                item = 7;
                break;
            
            default:
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long)mValue);
        }
        buffer.EncodeConsWholeNumber((long)item, 8L);
    }

    /// <summary>
    /// Writes the value as a named value inside elemName, which defaults to SpeedConfidence. For
    /// example, value 6 is written under the name prec0-05ms. Values outside 0 to 7 throw before
    /// the switch.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
        if (base.Value != 0 && base.Value != 1 && base.Value != 2 && base.Value != 3 && base.Value != 4 && base.Value != 5 && base.Value != 6 && base.Value != 7) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidEnumException((long)base.Value);
        }
        if (elemName == null) elemName = "SpeedConfidence";
        switch (mValue) {
            case 0: buffer.EncodeNamedValue("unavailable", elemName); break;
            case 1: buffer.EncodeNamedValue("prec100ms", elemName); break;
            case 2: buffer.EncodeNamedValue("prec10ms", elemName); break;
            case 3: buffer.EncodeNamedValue("prec5ms", elemName); break;
            case 4: buffer.EncodeNamedValue("prec1ms", elemName); break;
            case 5: buffer.EncodeNamedValue("prec0-1ms", elemName); break;
            case 6: buffer.EncodeNamedValue("prec0-05ms", elemName); break;
            case 7: buffer.EncodeNamedValue("prec0-01ms", elemName); break;
            default: base.Encode(buffer, elemName); break;
        }
    }

    /// <summary>
    /// Returns the hyphenated enumerator name used by the JSON and XML forms and by Print. Any
    /// value outside 0 to 7 gives UNDEFINED instead of throwing.
    /// </summary>
    public override String ToString() {
        switch (mValue) {
            case 0: return "unavailable";
            case 1: return "prec100ms";
            case 2: return "prec10ms";
            case 3: return "prec5ms";
            case 4: return "prec1ms";
            case 5: return "prec0-1ms";
            case 6: return "prec0-05ms";
            case 7: return "prec0-01ms";
            default: return "UNDEFINED";
        }
    }

    /// <summary>
    /// Inverse of ToString by exact, case-sensitive match. Unknown text returns -999, which is no
    /// valid code, so passing the result to ValueOf turns it into an exception. A null argument
    /// fails on the first Equals call.
    /// </summary>
    public static int ParseValue(String value_) {
        if (value_.Equals("unavailable")) return (SpeedConfidence.unavailable().mValue);
        if (value_.Equals("prec100ms")) return (SpeedConfidence.prec100ms().mValue);
        if (value_.Equals("prec10ms")) return (SpeedConfidence.prec10ms().mValue);
        if (value_.Equals("prec5ms")) return (SpeedConfidence.prec5ms().mValue);
        if (value_.Equals("prec1ms")) return (SpeedConfidence.prec1ms().mValue);
        if (value_.Equals("prec0-1ms")) return (SpeedConfidence.prec0_1ms().mValue);
        if (value_.Equals("prec0-05ms")) return (SpeedConfidence.prec0_05ms().mValue);
        if (value_.Equals("prec0-01ms")) return (SpeedConfidence.prec0_01ms().mValue);
        return -999;
    }


    public virtual String ToJSONString() {
        return ToString();
    }

    public static int ParseJSONValue(String value_) {
        return (SpeedConfidence.ParseValue(value_));
    }

    /// <summary>
    /// Writes one line, such as speed = prec1ms, after indenting to the given level; the enclosing
    /// sequence's Print passes its own level plus one.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
        Indent(_out,_level);
        _out.WriteLine(_varName + " = " + ToString());
    }
}
}
