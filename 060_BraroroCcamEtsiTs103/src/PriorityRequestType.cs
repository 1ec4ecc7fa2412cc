/*
 * Holds one of four named request kinds (0 to 3) as a shared instance and converts it between PER,
 * XML, JSON and text. ValueOf is the single route from an integer to an instance, and any unlisted
 * integer maps to the instance holding __UNDEFINED. Decoding runs through the nested Decoder,
 * which gets an integer from DecodeEnumValue or ParseValue. Encoding runs through the Encode
 * overrides and ToString, which hold the reverse tables.
 */
namespace Braroro.Ccam.Etsi.Ts103 {

using Com.Garlabex.Asn1.Runtime;

using System;
using System.IO;
using System.Xml;

public class PriorityRequestType : Asn1Enumerated
{
	public const int _PRIORITYREQUESTTYPERESERVED	=  0;
	public const int _PRIORITYREQUEST            	=  1;
	public const int _PRIORITYREQUESTUPDATE      	=  2;
	public const int _PRIORITYCANCELLATION       	=  3;

	/// <summary>
	/// Outside every list in this type; its negative value makes the PER Encode throw instead of
	/// emitting an extension.
	/// </summary>
	public const int __UNDEFINED = -999;

	/// <summary>
	/// Shared instances; callers compare results against these same objects.
	/// </summary>
	private static PriorityRequestType _priorityRequestTypeReserved = new PriorityRequestType(_PRIORITYREQUESTTYPERESERVED);
	private static PriorityRequestType _priorityRequest = new PriorityRequestType(_PRIORITYREQUEST);
	private static PriorityRequestType _priorityRequestUpdate = new PriorityRequestType(_PRIORITYREQUESTUPDATE);
	private static PriorityRequestType _priorityCancellation = new PriorityRequestType(_PRIORITYCANCELLATION);
	private static PriorityRequestType __undefined = new PriorityRequestType(__UNDEFINED);

	public static readonly Decoder DECODER = new Decoder();

	/// <summary>
	/// Passes two _DSRCValues values to Asn1Type once, after the field initializers above have
	/// created the instances.
	/// </summary>
	static PriorityRequestType() {
		Asn1Type._SetKey2 ( _DSRCValues._rtkey );
		Asn1Type._SetLicLocation ( _DSRCValues._licLocation );
	}

  /// <summary>
  /// Outside code cannot construct new values and must go through the accessors or ValueOf.
  /// </summary>
  protected PriorityRequestType(int value_) : base(value_) {}

  public static PriorityRequestType priorityRequestTypeReserved () {
    return _priorityRequestTypeReserved;
  }

  public static PriorityRequestType priorityRequest () {
    return _priorityRequest;
  }

  public static PriorityRequestType priorityRequestUpdate () {
    return _priorityRequestUpdate;
  }

  public static PriorityRequestType priorityCancellation () {
    return _priorityCancellation;
  }

  protected static PriorityRequestType __undefined_ () {
    return __undefined;
  }

  /// <summary>
  /// For example ValueOf(3) returns the cancellation instance, while ValueOf(4) or ValueOf(-1)
  /// return the undefined one.
  /// </summary>
  public static PriorityRequestType ValueOf (int _value) {
    switch (_value) {
    case _PRIORITYREQUESTTYPERESERVED:
      return priorityRequestTypeReserved();
    case _PRIORITYREQUEST:
      return priorityRequest();
    case _PRIORITYREQUESTUPDATE:
      return priorityRequestUpdate();
    case _PRIORITYCANCELLATION:
      return priorityCancellation();
    default:
      return __undefined_();
    }
  }

	/// <summary>
	/// An unlisted value is written as "UNDEFINED" and reads back as __UNDEFINED.
	/// </summary>
	public override void Encode (Asn1JsonOutputStream outstream) {
		outstream.EncodeString (ToJSONString ());
	}

  public string AsnTypeName {
    get { return "PriorityRequestType"; }
  }

  public new class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
  {
    public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
    {
      return PriorityRequestType.ValueOf(DecodeEnumValue(buffer));
    }

		public Asn1Type Decode (Asn1JsonDecodeBuffer buffer) {
			// The string read is matched exactly by ParseValue; an unmatched string yields the
			// undefined instance.
			return PriorityRequestType.ValueOf (ParseJSONValue (buffer.ReadString ()));
		}

    public Asn1Type Decode(XmlReader reader, bool asGroup)
    {
      // Unless asGroup is set, the reader starts on an enclosing element and must find the value
      // element as its first child.
      if (!asGroup) {
        if (reader.IsEmptyElement) {
          throw new Asn1Exception ("unexpected empty element");
        }

        reader.Read();

        reader.MoveToContent();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement)
        {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.Element) {
          throw new Asn1Exception ("empty element content");
        }
      }

      // The element name is the value, as in <priorityRequestUpdate/> for 2.
      String alpha_ = reader.LocalName;

      // An element written with separate open and close tags must be empty; text inside throws.
      if (!reader.IsEmptyElement) {
        reader.Read();

        reader.MoveToContent();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement)
        {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception ("non-empty element content");
        }
      }

      // The enclosing element must close straight after the value element.
      if (!asGroup) {
        reader.Read();

        reader.MoveToContent();

        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement)
        {
          throw new XmlException ("tag expected");
        }

        if (reader.NodeType != XmlNodeType.EndElement) {
          throw new Asn1Exception ("end of element content expected");
        }
      }

      // Leaves the reader past the consumed element so that the next sibling can be read.
      reader.Read();

      return PriorityRequestType.ValueOf (ParseValue (alpha_));
   }
  }

  /// <summary>
  /// A set preamble bit means an extension value, read as a small non-negative number that
  /// yields __UNDEFINED. A clear bit means an index with a range of 4 (0 to 3), mapped by the switch below,
  /// which must mirror the one in Encode.
  /// </summary>
  public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
  {
    int		index;
    int 	value_;

    if (buffer.DecodeBit("extbit")) {
      index = (int)buffer.DecodeSmallNonNegWholeNumber();
      value_ = __UNDEFINED;
    }
    else {
      index = (int)buffer.DecodeConsWholeNumber(4);

      switch (index)
      {
        case 0:
          value_ = _PRIORITYREQUESTTYPERESERVED;
          break;
        case 1:
          value_ = _PRIORITYREQUEST;
          break;
        case 2:
          value_ = _PRIORITYREQUESTUPDATE;
          break;
        case 3:
          value_ = _PRIORITYCANCELLATION;
          break;
        default:
          throw new Asn1InvalidEnumException (index);
      }
    }

    // Set whichever branch was taken.
    buffer.TypeCode = 10;

    return value_;
  }

  /// <summary>
  /// Root values write bit 0 and an index in a range of 4, so priorityCancellation writes 0 and
  /// then 3. A non-negative unlisted value such as 7 writes 1 and then 7. Negative values,
  /// __UNDEFINED among them, throw.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer)
  {
    int tmpIndex;
    bool extbit = false;
    switch (mValue)
    {
      case _PRIORITYREQUESTTYPERESERVED:
        tmpIndex = 0;
        break;
      case _PRIORITYREQUEST:
        tmpIndex = 1;
        break;
      case _PRIORITYREQUESTUPDATE:
        tmpIndex = 2;
        break;
      case _PRIORITYCANCELLATION:
        tmpIndex = 3;
        break;
      default:
        if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
        tmpIndex = mValue;
        extbit = true;
        break;
    }


    // Must come before the index, because the decoder reads this bit first.
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) {
      buffer.EncodeSmallNonNegWholeNumber(tmpIndex);
    }
    else {
      buffer.EncodeConsWholeNumber(tmpIndex, 4);
    }
  }

  /// <summary>
  /// Names written here are the element names that the XML Decoder passes to ParseValue.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName)
  {
    if ( elemName == null ) elemName = "PriorityRequestType";
    if (mValue == _PRIORITYREQUESTTYPERESERVED)
      buffer.EncodeNamedValue ("priorityRequestTypeReserved", elemName);
    else
    if (mValue == _PRIORITYREQUEST)
      buffer.EncodeNamedValue ("priorityRequest", elemName);
    else
    if (mValue == _PRIORITYREQUESTUPDATE)
      buffer.EncodeNamedValue ("priorityRequestUpdate", elemName);
    else
    if (mValue == _PRIORITYCANCELLATION)
      buffer.EncodeNamedValue ("priorityCancellation", elemName);
    else
    base.Encode (buffer, elemName);
  }

  /// <summary>
  /// Every value outside the list prints as "UNDEFINED", which is also the JSON output for such
  /// values.
  /// </summary>
  public override string ToString()
  {
    switch (mValue) {
    case _PRIORITYREQUESTTYPERESERVED:
      return "priorityRequestTypeReserved";
    case _PRIORITYREQUEST:
      return "priorityRequest";
    case _PRIORITYREQUESTUPDATE:
      return "priorityRequestUpdate";
    case _PRIORITYCANCELLATION:
      return "priorityCancellation";
    default:
      return "UNDEFINED";
    }
  }

  /// <summary>
  /// Case-sensitive; an unknown name returns -999, and null throws NullReferenceException.
  /// </summary>
  public static int ParseValue (string value_) {
    if (value_.Equals ("priorityRequestTypeReserved")) {
      return (_PRIORITYREQUESTTYPERESERVED);
    }
    if (value_.Equals ("priorityRequest")) {
      return (_PRIORITYREQUEST);
    }
    if (value_.Equals ("priorityRequestUpdate")) {
      return (_PRIORITYREQUESTUPDATE);
    }
    if (value_.Equals ("priorityCancellation")) {
      return (_PRIORITYCANCELLATION);
    }
    return(__UNDEFINED);
  }

	/// <summary>
	/// Can be overridden to change the JSON name; by default it is the ToString name.
	/// </summary>
	public virtual String ToJSONString () {
		return (ToString());
	}

  public static int ParseJSONValue (string value_) {
		return ParseValue (value_);
  }

  /// <summary>
  /// Prints a line of the form name = priorityRequest, indented by _level.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level)
  {
    Indent(_out, _level);

    _out.WriteLine ( _varName + " = " + ToString() );

  }
}
} //namespace Braroro.Ccam.Etsi.Ts103
