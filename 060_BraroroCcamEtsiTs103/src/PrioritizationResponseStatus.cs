/*
 * Holds one of eight named status values (0 to 7) and converts it to and from PER bits, XML
 * named-value elements, JSON strings and printable text. Each named value is a single shared
 * instance held in a static field, and ValueOf maps an integer back to that instance; any other
 * integer gives a shared instance holding __UNDEFINED (-999). The nested Decoder reads PER, JSON
 * or XML input, turns it into an integer with DecodeEnumValue or ParseValue, and passes that
 * integer to ValueOf. The Encode overrides, ToString and ParseValue run the same mapping in the
 * other direction, so their name and index tables must stay in step.
 */
namespace Braroro.Ccam.Etsi.Ts103 {

using Com.Garlabex.Asn1.Runtime;

using System;
using System.IO;
using System.Xml;

public class PrioritizationResponseStatus : Asn1Enumerated
{
	/// <summary>
	/// For these eight members the constant also equals the PER root index, but Encode and
	/// DecodeEnumValue map between the two explicitly, so changing a constant means changing both
	/// switches.
	/// </summary>
	public const int _UNKNOWN            	= 0;
	public const int _REQUESTED          	= 1;
	public const int _PROCESSING         	= 2;
	public const int _WATCHOTHERTRAFFIC  	= 3;
	public const int _GRANTED            	= 4;
	public const int _REJECTED           	= 5;
	public const int _MAXPRESENCE        	= 6;
	public const int _RESERVICELOCKED    	= 7;

	/// <summary>
	/// Negative, so the PER Encode rejects it instead of writing it as an extension value.
	/// </summary>
	public const int __UNDEFINED = -999;

	/// <summary>
	/// ValueOf and the accessor methods return these objects, so two decodes of the same status
	/// give the same reference.
	/// </summary>
	private static PrioritizationResponseStatus _unknown = new PrioritizationResponseStatus(_UNKNOWN);
	private static PrioritizationResponseStatus _requested = new PrioritizationResponseStatus(_REQUESTED);
	private static PrioritizationResponseStatus _processing = new PrioritizationResponseStatus(_PROCESSING);
	private static PrioritizationResponseStatus _watchOtherTraffic = new PrioritizationResponseStatus(_WATCHOTHERTRAFFIC);
	private static PrioritizationResponseStatus _granted = new PrioritizationResponseStatus(_GRANTED);
	private static PrioritizationResponseStatus _rejected = new PrioritizationResponseStatus(_REJECTED);
	private static PrioritizationResponseStatus _maxPresence = new PrioritizationResponseStatus(_MAXPRESENCE);
	private static PrioritizationResponseStatus _reserviceLocked = new PrioritizationResponseStatus(_RESERVICELOCKED);
	private static PrioritizationResponseStatus __undefined = new PrioritizationResponseStatus(__UNDEFINED);

	public static readonly Decoder DECODER = new Decoder();

	/// <summary>
	/// Runs once before the type is first used and passes two values from _DSRCValues to static
	/// setters on Asn1Type; in C# the field initializers above run before this body.
	/// </summary>
	static PrioritizationResponseStatus() {
		Asn1Type._SetKey2 ( _DSRCValues._rtkey );
		Asn1Type._SetLicLocation ( _DSRCValues._licLocation );
	}

  /// <summary>
  /// Protected, so outside code gets instances from the accessors or ValueOf rather than building
  /// new ones.
  /// </summary>
  protected PrioritizationResponseStatus(int value_) : base(value_) {}

  public static PrioritizationResponseStatus unknown () {
    return _unknown;
  }

  public static PrioritizationResponseStatus requested () {
    return _requested;
  }

  public static PrioritizationResponseStatus processing () {
    return _processing;
  }

  public static PrioritizationResponseStatus watchOtherTraffic () {
    return _watchOtherTraffic;
  }

  public static PrioritizationResponseStatus granted () {
    return _granted;
  }

  public static PrioritizationResponseStatus rejected () {
    return _rejected;
  }

  public static PrioritizationResponseStatus maxPresence () {
    return _maxPresence;
  }

  public static PrioritizationResponseStatus reserviceLocked () {
    return _reserviceLocked;
  }

  protected static PrioritizationResponseStatus __undefined_ () {
    return __undefined;
  }

  /// <summary>
  /// Any integer outside 0 to 7, whether -999 or a positive extension number, yields the shared
  /// undefined instance and loses the number: ValueOf(9).ToString() gives "UNDEFINED".
  /// </summary>
  public static PrioritizationResponseStatus ValueOf (int _value) {
    switch (_value) {
    case _UNKNOWN:
      return unknown();
    case _REQUESTED:
      return requested();
    case _PROCESSING:
      return processing();
    case _WATCHOTHERTRAFFIC:
      return watchOtherTraffic();
    case _GRANTED:
      return granted();
    case _REJECTED:
      return rejected();
    case _MAXPRESENCE:
      return maxPresence();
    case _RESERVICELOCKED:
      return reserviceLocked();
    default:
      return __undefined_();
    }
  }

	/// <summary>
	/// The JSON form is the ToJSONString name, so an out-of-list value is written as "UNDEFINED",
	/// which ParseJSONValue maps back to __UNDEFINED.
	/// </summary>
	public override void Encode (Asn1JsonOutputStream outstream) {
		outstream.EncodeString (ToJSONString ());
	}

  public string AsnTypeName {
    get { return "PrioritizationResponseStatus"; }
  }

  /// <summary>
  /// Has no fields, so the single DECODER instance can be reused; each overload reads one value and
  /// resolves it through ValueOf.
  /// </summary>
  public new class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
  {
    public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
    {
      return PrioritizationResponseStatus.ValueOf(DecodeEnumValue(buffer));
    }

		public Asn1Type Decode (Asn1JsonDecodeBuffer buffer) {
			// An unknown name gives the undefined instance, not an exception.
			return PrioritizationResponseStatus.ValueOf (ParseJSONValue (buffer.ReadString ()));
		}

    public Asn1Type Decode(XmlReader reader, bool asGroup)
    {
      // With asGroup false the reader is on a wrapper such as
      // <PrioritizationResponseStatus><granted/></PrioritizationResponseStatus> and steps inside
      // to the child; with asGroup true it is already on the named element.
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

      // The child's local name is the value itself: granted goes through ParseValue to 4.
      String alpha_ = reader.LocalName;

      // <granted></granted> is accepted as well, but any text or child element between the tags
      // throws.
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

      // Consumes the wrapper's closing tag; any further element before it throws.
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

      // Moves past the last consumed node so that the caller continues at the next sibling.
      reader.Read();

      return PrioritizationResponseStatus.ValueOf (ParseValue (alpha_));
   }
  }

  /// <summary>
  /// Reads a preamble bit first. When it is set, the value lies outside the root list and is read
  /// as a small non-negative number, which yields __UNDEFINED. When it is clear, a constrained index with a
  /// range of 8 (0 to 7) follows.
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
      index = (int)buffer.DecodeConsWholeNumber(8);

      switch (index)
      {
        case 0:
          value_ = _UNKNOWN;
          break;
        case 1:
          value_ = _REQUESTED;
          break;
        case 2:
          value_ = _PROCESSING;
          break;
        case 3:
          value_ = _WATCHOTHERTRAFFIC;
          break;
        case 4:
          value_ = _GRANTED;
          break;
        case 5:
          value_ = _REJECTED;
          break;
        case 6:
          value_ = _MAXPRESENCE;
          break;
        case 7:
          value_ = _RESERVICELOCKED;
          break;
        default:
          throw new Asn1InvalidEnumException (index);
      }
    }

    // Set on both the root path and the extension path.
    buffer.TypeCode = 10;

    return value_;
  }

  /// <summary>
  /// Writes a preamble bit, then either a constrained index or, for a non-negative value outside
  /// the list, the value itself as a small non-negative number. For example, granted writes bit 0
  /// and then index 4 in a range of 8, and a value of 12 writes bit 1 and then 12. __UNDEFINED,
  /// like any negative value, throws Asn1InvalidEnumException.
  /// </summary>
  public override void Encode(Asn1PerEncodeBuffer buffer)
  {
    int tmpIndex;
    bool extbit = false;
    switch (mValue)
    {
      case _UNKNOWN:
        tmpIndex = 0;
        break;
      case _REQUESTED:
        tmpIndex = 1;
        break;
      case _PROCESSING:
        tmpIndex = 2;
        break;
      case _WATCHOTHERTRAFFIC:
        tmpIndex = 3;
        break;
      case _GRANTED:
        tmpIndex = 4;
        break;
      case _REJECTED:
        tmpIndex = 5;
        break;
      case _MAXPRESENCE:
        tmpIndex = 6;
        break;
      case _RESERVICELOCKED:
        tmpIndex = 7;
        break;
      default:
        if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
        tmpIndex = mValue;
        extbit = true;
        break;
    }


    // DecodeEnumValue reads this bit first to choose which index form follows, so the write order
    // must match.
    buffer.EncodeBit(extbit, "extbit");
    if (extbit) {
      buffer.EncodeSmallNonNegWholeNumber(tmpIndex);
    }
    else {
      buffer.EncodeConsWholeNumber(tmpIndex, 8);
    }
  }

  /// <summary>
  /// Writes the named-value form that the XML decoder expects and falls back to the type name when
  /// elemName is null; values outside the list are left to the base encoder.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, string elemName)
  {
    if ( elemName == null ) elemName = "PrioritizationResponseStatus";
    if (mValue == _UNKNOWN)
      buffer.EncodeNamedValue ("unknown", elemName);
    else
    if (mValue == _REQUESTED)
      buffer.EncodeNamedValue ("requested", elemName);
    else
    if (mValue == _PROCESSING)
      buffer.EncodeNamedValue ("processing", elemName);
    else
    if (mValue == _WATCHOTHERTRAFFIC)
      buffer.EncodeNamedValue ("watchOtherTraffic", elemName);
    else
    if (mValue == _GRANTED)
      buffer.EncodeNamedValue ("granted", elemName);
    else
    if (mValue == _REJECTED)
      buffer.EncodeNamedValue ("rejected", elemName);
    else
    if (mValue == _MAXPRESENCE)
      buffer.EncodeNamedValue ("maxPresence", elemName);
    else
    if (mValue == _RESERVICELOCKED)
      buffer.EncodeNamedValue ("reserviceLocked", elemName);
    else
    base.Encode (buffer, elemName);
  }

  /// <summary>
  /// These spellings must match ParseValue and the XML encoder exactly, because JSON and XML
  /// decoding compare them character for character.
  /// </summary>
  public override string ToString()
  {
    switch (mValue) {
    case _UNKNOWN:
      return "unknown";
    case _REQUESTED:
      return "requested";
    case _PROCESSING:
      return "processing";
    case _WATCHOTHERTRAFFIC:
      return "watchOtherTraffic";
    case _GRANTED:
      return "granted";
    case _REJECTED:
      return "rejected";
    case _MAXPRESENCE:
      return "maxPresence";
    case _RESERVICELOCKED:
      return "reserviceLocked";
    default:
      return "UNDEFINED";
    }
  }

  /// <summary>
  /// The match is case-sensitive, so "Granted" or "UNDEFINED" returns __UNDEFINED, and a null
  /// argument throws NullReferenceException.
  /// </summary>
  public static int ParseValue (string value_) {
    if (value_.Equals ("unknown")) {
      return (_UNKNOWN);
    }
    if (value_.Equals ("requested")) {
      return (_REQUESTED);
    }
    if (value_.Equals ("processing")) {
      return (_PROCESSING);
    }
    if (value_.Equals ("watchOtherTraffic")) {
      return (_WATCHOTHERTRAFFIC);
    }
    if (value_.Equals ("granted")) {
      return (_GRANTED);
    }
    if (value_.Equals ("rejected")) {
      return (_REJECTED);
    }
    if (value_.Equals ("maxPresence")) {
      return (_MAXPRESENCE);
    }
    if (value_.Equals ("reserviceLocked")) {
      return (_RESERVICELOCKED);
    }
    return(__UNDEFINED);
  }

	/// <summary>
	/// Virtual so that a subclass can change the JSON spelling; by default it reuses the ToString
	/// names.
	/// </summary>
	public virtual String ToJSONString () {
		return (ToString());
	}

  public static int ParseJSONValue (string value_) {
		return ParseValue (value_);
  }

  /// <summary>
  /// Writes one indented line such as status = granted, with the indent set by _level.
  /// </summary>
  public override void Print(TextWriter _out, string _varName, int _level)
  {
    Indent(_out, _level);

    _out.WriteLine ( _varName + " = " + ToString() );

  }
}
} //namespace Braroro.Ccam.Etsi.Ts103
