/*
 * Models an enumeration of six parking-slot kinds numbered 0 to 5 and converts it to and from PER,
 * JSON and XML forms. Each value is a shared instance created once in a static field. ValueOf maps
 * an integer to that instance, and every decoding path ends there, so unknown numbers are rejected
 * with Asn1InvalidEnumException. PER carries the value as a constrained whole number. JSON and XML
 * carry its name instead: ToString produces the name and ParseValue turns it back into a number.
 * The nested Decoder is the decoding entry point, while encoding goes through the instance Encode
 * overloads.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
public class ReservedParkingType : Asn1Enumerated
{

	// Named constant values
	public const int _STANDARDPARKINGSLOT = 0;
	public const int _DISABLEDPARKINGSLOT = 1;
	public const int _PREGNANTWOMENPARKINGSLOT = 2;
	public const int _WOMENONLYPARKINGSLOT = 3;
	public const int _PARENTANDCHILDPARKINGSLOT = 4;
	public const int _RESERVEDPARKINGSLOT = 5;

	/// <summary>
	/// These shared instances are what the factory methods and ValueOf return, so values obtained
	/// that way with the same number are the same object.
	/// </summary>
	private static ReservedParkingType _standardParkingSlot = new ReservedParkingType(_STANDARDPARKINGSLOT);
	private static ReservedParkingType _disabledParkingSlot = new ReservedParkingType(_DISABLEDPARKINGSLOT);
	private static ReservedParkingType _pregnantWomenParkingSlot = new ReservedParkingType(_PREGNANTWOMENPARKINGSLOT);
	private static ReservedParkingType _womenOnlyParkingSlot = new ReservedParkingType(_WOMENONLYPARKINGSLOT);
	private static ReservedParkingType _parentAndChildParkingSlot = new ReservedParkingType(_PARENTANDCHILDPARKINGSLOT);
	private static ReservedParkingType _reservedParkingSlot = new ReservedParkingType(_RESERVEDPARKINGSLOT);

	/// <summary>
	/// The shared decoder keeps no state, so one instance can serve all callers; each of its
	/// methods returns a shared instance through ValueOf.
	/// </summary>
	public static readonly Decoder DECODER = new Decoder();

	/// <summary>
	/// Hands the runtime key and license location from _PAM_PDU_DescriptionsValues to the runtime
	/// base class once for this type.
	/// </summary>
	static ReservedParkingType() {
		_SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
		_SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
	}

	public String AsnTypeName {
		get {
			return "ReservedParkingType";
		}
	}

	protected ReservedParkingType(int value_) : base (value_) {}

	public static ReservedParkingType standardParkingSlot() {
		return _standardParkingSlot;
	}

	public static ReservedParkingType disabledParkingSlot() {
		return _disabledParkingSlot;
	}

	public static ReservedParkingType pregnantWomenParkingSlot() {
		return _pregnantWomenParkingSlot;
	}

	public static ReservedParkingType womenOnlyParkingSlot() {
		return _womenOnlyParkingSlot;
	}

	public static ReservedParkingType parentAndChildParkingSlot() {
		return _parentAndChildParkingSlot;
	}

	public static ReservedParkingType reservedParkingSlot() {
		return _reservedParkingSlot;
	}

	/// <summary>
	/// Any number outside 0 to 5 throws, including the -999 that ParseValue returns for an
	/// unrecognised name.
	/// </summary>
	public static ReservedParkingType ValueOf(int _value) {
		switch (_value) {
		case _STANDARDPARKINGSLOT: return standardParkingSlot();
		case _DISABLEDPARKINGSLOT: return disabledParkingSlot();
		case _PREGNANTWOMENPARKINGSLOT: return pregnantWomenParkingSlot();
		case _WOMENONLYPARKINGSLOT: return womenOnlyParkingSlot();
		case _PARENTANDCHILDPARKINGSLOT: return parentAndChildParkingSlot();
		case _RESERVEDPARKINGSLOT: return reservedParkingSlot();
		default: throw new Asn1InvalidEnumException(_value);
		}
	}

	/// <summary>
	/// Writes the value's name as a JSON string, for example disabledParkingSlot for 1;
	/// Decoder.Decode(Asn1JsonDecodeBuffer) reverses this.
	/// </summary>
	public override void Encode(Asn1JsonOutputStream outstream)
	{
    outstream.EncodeString(ToJSONString());
	}

  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
		// Reads the index as a constrained whole number over the six alternatives. The switch maps
		// each index to its value, which here are equal, and any other index throws.
		int _valfld = (int)buffer.DecodeConsWholeNumber(6);
    int ret;
		switch (_valfld) {
		case 0: ret = _STANDARDPARKINGSLOT; break;
		case 1: ret = _DISABLEDPARKINGSLOT; break;
		case 2: ret = _PREGNANTWOMENPARKINGSLOT; break;
		case 3: ret = _WOMENONLYPARKINGSLOT; break;
		case 4: ret = _PARENTANDCHILDPARKINGSLOT; break;
		case 5: ret = _RESERVEDPARKINGSLOT; break;
			default: throw new Asn1InvalidEnumException(_valfld);
		}
		// Sets the buffer's type code to 10, the ASN.1 universal tag number for ENUMERATED.
		buffer.TypeCode = (short)10;
	  return ret;
	}

  /// <summary>
  /// Mirrors DecodeEnumValue by mapping the value to its index and writing it with the same count
  /// of six, so the constant order must match on both sides. An mValue outside 0 to 5 throws before
  /// anything is written.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer) {
    int _encval;
    switch (mValue) {
    case _STANDARDPARKINGSLOT: _encval = 0; break;
    case _DISABLEDPARKINGSLOT: _encval = 1; break;
    case _PREGNANTWOMENPARKINGSLOT: _encval = 2; break;
    case _WOMENONLYPARKINGSLOT: _encval = 3; break;
    case _PARENTANDCHILDPARKINGSLOT: _encval = 4; break;
    case _RESERVEDPARKINGSLOT: _encval = 5; break;
    default:
      throw new Asn1InvalidEnumException(mValue);
    }
    buffer.EncodeConsWholeNumber(_encval, 6);
  }

	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		// The range is checked before any output, so a rejected value writes no partial element.
		if (Value != _STANDARDPARKINGSLOT &&
		    Value != _DISABLEDPARKINGSLOT &&
		    Value != _PREGNANTWOMENPARKINGSLOT &&
		    Value != _WOMENONLYPARKINGSLOT &&
		    Value != _PARENTANDCHILDPARKINGSLOT &&
		    Value != _RESERVEDPARKINGSLOT) {
			throw new Asn1InvalidEnumException(Value);
		}
		// A null element name falls back to the type name.
		if (elemName == null) {
			elemName = "ReservedParkingType";
		}
		if (mValue == _STANDARDPARKINGSLOT)
			buffer.EncodeNamedValue("standardParkingSlot", elemName);
		else if (mValue == _DISABLEDPARKINGSLOT)
			buffer.EncodeNamedValue("disabledParkingSlot", elemName);
		else if (mValue == _PREGNANTWOMENPARKINGSLOT)
			buffer.EncodeNamedValue("pregnantWomenParkingSlot", elemName);
		else if (mValue == _WOMENONLYPARKINGSLOT)
			buffer.EncodeNamedValue("womenOnlyParkingSlot", elemName);
		else if (mValue == _PARENTANDCHILDPARKINGSLOT)
			buffer.EncodeNamedValue("parentAndChildParkingSlot", elemName);
		else if (mValue == _RESERVEDPARKINGSLOT)
			buffer.EncodeNamedValue("reservedParkingSlot", elemName);
		else
			base.Encode(buffer, elemName);
	}

	public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {

		public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
			return ReservedParkingType.ValueOf(ReservedParkingType.DecodeEnumValue(buffer));
		}

		public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
		{
			// The name read from JSON goes through ParseJSONValue and then ValueOf, so an unknown
			// name ends as Asn1InvalidEnumException(-999).
			return ReservedParkingType.ValueOf(ReservedParkingType.ParseJSONValue(buffer.ReadString()));
		}

		/// <summary>
		/// When asGroup is false, the reader starts on the outer element, which must hold exactly
		/// one child whose local name is the value; for example,
		/// &lt;ReservedParkingType&gt;&lt;womenOnlyParkingSlot/&gt;&lt;/ReservedParkingType&gt;
		/// gives 3. When asGroup is true, the reader already sits on that child.
		/// </summary>
		public Asn1Type Decode(XmlReader reader, bool asGroup) {
			if (!asGroup) {
				if (reader.IsEmptyElement) {
					throw new Asn1Exception("unexpected empty element");
				}
				reader.Read();  // advance to element value
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.Element) {
					throw new Asn1Exception("empty element content");
				}
			}
			String _value = reader.LocalName;
			// A child written as separate start and end tags is accepted only if nothing lies
			// between them.
			if (!reader.IsEmptyElement) {
				reader.Read();  // advance to element content
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}
			// The outer element must close right after the child; any further element is an error.
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("end of element content expected");
				}
			}
			// Moves past the consumed end tag, so the caller's next read starts at the following
			// node.
			reader.Read(); // advance to next element
			return ReservedParkingType.ValueOf(ReservedParkingType.ParseValue(_value));
		}
	}

  /// <summary>
  /// Compares case-sensitively against the six names and returns -999 for anything else, leaving
  /// rejection to ValueOf. A null argument throws NullReferenceException from Equals.
  /// </summary>
  public static int ParseValue(String value_)
  {
    if (value_.Equals("standardParkingSlot"))
      return _STANDARDPARKINGSLOT;
    else if (value_.Equals("disabledParkingSlot"))
      return _DISABLEDPARKINGSLOT;
    else if (value_.Equals("pregnantWomenParkingSlot"))
      return _PREGNANTWOMENPARKINGSLOT;
    else if (value_.Equals("womenOnlyParkingSlot"))
      return _WOMENONLYPARKINGSLOT;
    else if (value_.Equals("parentAndChildParkingSlot"))
      return _PARENTANDCHILDPARKINGSLOT;
    else if (value_.Equals("reservedParkingSlot"))
      return _RESERVEDPARKINGSLOT;
   
    return -999;
  }

  /// <summary>
  /// Returns the name that both XML and JSON use, or UNDEFINED for a number outside 0 to 5.
  /// </summary>
  public override string ToString()
  {
		switch (mValue) {
		case _STANDARDPARKINGSLOT: return "standardParkingSlot";
		case _DISABLEDPARKINGSLOT: return "disabledParkingSlot";
		case _PREGNANTWOMENPARKINGSLOT: return "pregnantWomenParkingSlot";
		case _WOMENONLYPARKINGSLOT: return "womenOnlyParkingSlot";
		case _PARENTANDCHILDPARKINGSLOT: return "parentAndChildParkingSlot";
		case _RESERVEDPARKINGSLOT: return "reservedParkingSlot";
    default: return "UNDEFINED";
    }
  }

  /// <summary>
  /// By default the JSON name equals ToString, so JSON and XML share the same names unless a
  /// subclass overrides this.
  /// </summary>
  public virtual string ToJSONString()
  {
    return ToString();
  }


  public static int ParseJSONValue(String value_)
  {
    return ParseValue(value_);   
  }


  /// <summary>
  /// After indenting for _level, writes one line of the form name = value, for example slot =
  /// reservedParkingSlot.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level)
  {
    Indent(_out, _level);
    _out.WriteLine(_varName + " = " + ToString());
  }

}

}
