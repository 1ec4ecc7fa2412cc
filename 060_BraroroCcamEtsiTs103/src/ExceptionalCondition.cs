/*
 * Holds one value of an extensible ASN.1 enumeration with thirteen named root values, and converts
 * it between its number, its name and three encodings: PER bits, XER elements and JSON strings.
 * Every conversion goes through an int. Decoders first turn the input into a number
 * (DecodeEnumValue for PER, ParseValue for XER and JSON), and ValueOf then turns that number into
 * an instance. Encoders switch on the stored mValue. Named values are shared instances built by
 * the static constructor, which C# runs before ValueOf or any decoder. A name that matches nothing
 * maps to the negative sentinel and its single instance instead of throwing.
 */
using System;
using IntPtr = System.IntPtr;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;
namespace Braroro.Ccam.Etsi.Ts103 {
  public class ExceptionalCondition:Com.Garlabex.Asn1.Runtime.Asn1Enumerated {
    /// <summary>
    /// Root numbers 0 to 12 equal their PER root index, so the switches in DecodeEnumValue and the
    /// PER Encode map each index to the same number. Extension numbers start at 13.
    /// </summary>
    public const int _UNKNOWN=0;
    public const int _PUBLICTRANSPORTPRIORITY=1;
    public const int _EMERGENCYVEHICLEPRIORITY=2;
    public const int _TRAINPRIORITY=3;
    public const int _BRIDGEOPEN=4;
    public const int _VEHICLEHEIGHT=5;
    public const int _WEATHER=6;
    public const int _TRAFFICJAM=7;
    public const int _TUNNELCLOSURE=8;
    public const int _METERINGACTIVE=9;
    public const int _TRUCKPRIORITY=10;
    public const int _BICYCLEPLATOONPRIORITY=11;
    public const int _VEHICLEPLATOONPRIORITY=12;
    /// <summary>
    /// Sentinel that ParseValue returns for an unrecognised name. ToString prints it as UNDEFINED,
    /// and the PER Encode throws on it because it is negative.
    /// </summary>
    public const int __UNDEFINED=-999;
    
    private static ExceptionalCondition _unknown;
    private static ExceptionalCondition _publicTransportPriority;
    private static ExceptionalCondition _emergencyVehiclePriority;
    private static ExceptionalCondition _trainPriority;
    private static ExceptionalCondition _bridgeOpen;
    private static ExceptionalCondition _vehicleHeight;
    private static ExceptionalCondition _weather;
    private static ExceptionalCondition _trafficJam;
    private static ExceptionalCondition _tunnelClosure;
    private static ExceptionalCondition _meteringActive;
    private static ExceptionalCondition _truckPriority;
    private static ExceptionalCondition _bicyclePlatoonPriority;
    private static ExceptionalCondition _vehiclePlatoonPriority;
    /// <summary>
    /// One shared instance stands for every negative number passed to ValueOf.
    /// </summary>
    private static ExceptionalCondition __undefined;
    
    /// <summary>
    /// A single Decoder object, assigned in the static constructor. Decoder declares no fields, so
    /// one instance can be reused for every decode.
    /// </summary>
    public readonly static Decoder DECODER;

    /// <summary>
    /// Returns the same text for every instance, extension values included.
    /// </summary>
    public string AsnTypeName { get { return "ExceptionalCondition"; } }

    /// <summary>
    /// Every named value is built once here, and all factories return these shared objects, so two
    /// equal named values from any decoder are the same reference. Only ValueOf of an unknown
    /// extension value builds a new instance.
    /// </summary>
    static ExceptionalCondition()
    {
      _unknown=  new ExceptionalCondition(_UNKNOWN);
      _publicTransportPriority=  new ExceptionalCondition(_PUBLICTRANSPORTPRIORITY);
      _emergencyVehiclePriority=  new ExceptionalCondition(_EMERGENCYVEHICLEPRIORITY);
      _trainPriority=  new ExceptionalCondition(_TRAINPRIORITY);
      _bridgeOpen=  new ExceptionalCondition(_BRIDGEOPEN);
      _vehicleHeight=  new ExceptionalCondition(_VEHICLEHEIGHT);
      _weather=  new ExceptionalCondition(_WEATHER);
      _trafficJam=  new ExceptionalCondition(_TRAFFICJAM);
      _tunnelClosure=  new ExceptionalCondition(_TUNNELCLOSURE);
      _meteringActive=  new ExceptionalCondition(_METERINGACTIVE);
      _truckPriority=  new ExceptionalCondition(_TRUCKPRIORITY);
      _bicyclePlatoonPriority=  new ExceptionalCondition(_BICYCLEPLATOONPRIORITY);
      _vehiclePlatoonPriority=  new ExceptionalCondition(_VEHICLEPLATOONPRIORITY);
      __undefined=  new ExceptionalCondition(__UNDEFINED);
      
      DECODER = new ExceptionalCondition.Decoder ();
      
      Asn1Type._SetKey2(_AddGrpCValues._rtkey);
      Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
    }
    /// <summary>
    /// Protected, so outside code gets instances only through ValueOf or the named factories. The
    /// number is handed to the base class, and the switches below read it back as mValue.
    /// </summary>
    protected ExceptionalCondition(int value_):base(value_){}

    public static ExceptionalCondition unknown(){
      return _unknown;
    }
    
    public static ExceptionalCondition publicTransportPriority(){
      return _publicTransportPriority;
    }
    
    public static ExceptionalCondition emergencyVehiclePriority(){
      return _emergencyVehiclePriority;
    }
    
    public static ExceptionalCondition trainPriority(){
      return _trainPriority;
    }
    
    public static ExceptionalCondition bridgeOpen(){
      return _bridgeOpen;
    }
    
    public static ExceptionalCondition vehicleHeight(){
      return _vehicleHeight;
    }
    
    public static ExceptionalCondition weather(){
      return _weather;
    }
    
    public static ExceptionalCondition trafficJam(){
      return _trafficJam;
    }
    
    public static ExceptionalCondition tunnelClosure(){
      return _tunnelClosure;
    }
    
    public static ExceptionalCondition meteringActive(){
      return _meteringActive;
    }
    
    public static ExceptionalCondition truckPriority(){
      return _truckPriority;
    }
    
    public static ExceptionalCondition bicyclePlatoonPriority(){
      return _bicyclePlatoonPriority;
    }
    
    public static ExceptionalCondition vehiclePlatoonPriority(){
      return _vehiclePlatoonPriority;
    }
    
    /// <summary>
    /// Protected, so outside code reaches the undefined instance only by calling ValueOf with a
    /// negative number.
    /// </summary>
    protected static ExceptionalCondition __undefined_(){
      return __undefined;
    }
    
    /// <summary>
    /// Maps a numeric value to the shared instance for it. An unlisted non-negative value, such as an
    /// unknown extension, is kept in an instance of its own so it can be encoded back; negatives
    /// return the single undefined instance. Callers get an instance and never null.
    /// </summary>
    public static ExceptionalCondition ValueOf(int _value) {
      switch (_value) {
        case _UNKNOWN :
          return unknown();
        case _PUBLICTRANSPORTPRIORITY :
          return publicTransportPriority();
        case _EMERGENCYVEHICLEPRIORITY :
          return emergencyVehiclePriority();
        case _TRAINPRIORITY :
          return trainPriority();
        case _BRIDGEOPEN :
          return bridgeOpen();
        case _VEHICLEHEIGHT :
          return vehicleHeight();
        case _WEATHER :
          return weather();
        case _TRAFFICJAM :
          return trafficJam();
        case _TUNNELCLOSURE :
          return tunnelClosure();
        case _METERINGACTIVE :
          return meteringActive();
        case _TRUCKPRIORITY :
          return truckPriority();
        case _BICYCLEPLATOONPRIORITY :
          return bicyclePlatoonPriority();
        case _VEHICLEPLATOONPRIORITY :
          return vehiclePlatoonPriority();
        default :
          // For example, ValueOf(15) builds a new object on every call, so two results for 15 are
          // equal in value but are not the same reference. ValueOf(-5) returns the shared
          // undefined instance.
          return _value >= 0 ? new ExceptionalCondition(_value) : __undefined_();
      }
    }
    
    
    /// <summary>
    /// Writes the value name as a JSON string, for example "weather". Because the text comes from
    /// ToJSONString and therefore ToString, an extension value such as 15 is written as
    /// "UNDEFINED".
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
      outstream.EncodeString(this.ToJSONString());
    }
    
    /// <summary>
    /// Returns a number, not an instance; Decoder.Decode passes it to ValueOf. Example: bit 0, then
    /// index 6 read from the 13-value range, gives 6 (weather). Bit 1, then small number 2, gives
    /// 15.
    /// </summary>
    public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
      int _tmpVal; int _retVal;
      // The leading bit marks a value outside the root list. When set, the index follows as a
      // small non-negative whole number. No extension values are known, so it is kept numbered on
      // from the 13 root values.
      if (buffer.DecodeBit("extbit")) {
        _tmpVal = buffer.DecodeSmallNonNegWholeNumber();
        _retVal = 13 + _tmpVal;
      }
      else {
        // The index is read as a whole number constrained to 13 possible values. Any result above
        // 12 reaches the default case and throws.
        _tmpVal = (int)buffer.DecodeConsWholeNumber(13);
        switch (_tmpVal) {
          case 0:
            _retVal = _UNKNOWN;
            break;
          case 1:
            _retVal = _PUBLICTRANSPORTPRIORITY;
            break;
          case 2:
            _retVal = _EMERGENCYVEHICLEPRIORITY;
            break;
          case 3:
            _retVal = _TRAINPRIORITY;
            break;
          case 4:
            _retVal = _BRIDGEOPEN;
            break;
          case 5:
            _retVal = _VEHICLEHEIGHT;
            break;
          case 6:
            _retVal = _WEATHER;
            break;
          case 7:
            _retVal = _TRAFFICJAM;
            break;
          case 8:
            _retVal = _TUNNELCLOSURE;
            break;
          case 9:
            _retVal = _METERINGACTIVE;
            break;
          case 10:
            _retVal = _TRUCKPRIORITY;
            break;
          case 11:
            _retVal = _BICYCLEPLATOONPRIORITY;
            break;
          case 12:
            _retVal = _VEHICLEPLATOONPRIORITY;
            break;
          default:
            throw new Asn1InvalidEnumException(_tmpVal);
        }
      }
      buffer.TypeCode = (short)_TRUCKPRIORITY;
      return (_retVal);
    }
    
    /// <summary>
    /// Writes the PER form that DecodeEnumValue reads: the extension bit first, then either the
    /// root index or the extension offset.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
      int _val=-1; bool _ext=false;
      switch(mValue) {
        case _UNKNOWN :
          _val = 0;
          break;
        case _PUBLICTRANSPORTPRIORITY :
          _val = 1;
          break;
        case _EMERGENCYVEHICLEPRIORITY :
          _val = 2;
          break;
        case _TRAINPRIORITY :
          _val = 3;
          break;
        case _BRIDGEOPEN :
          _val = 4;
          break;
        case _VEHICLEHEIGHT :
          _val = 5;
          break;
        case _WEATHER :
          _val = 6;
          break;
        case _TRAFFICJAM :
          _val = 7;
          break;
        case _TUNNELCLOSURE :
          _val = 8;
          break;
        case _METERINGACTIVE :
          _val = 9;
          break;
        case _TRUCKPRIORITY :
          _val = 10;
          break;
        case _BICYCLEPLATOONPRIORITY :
          _val = 11;
          break;
        case _VEHICLEPLATOONPRIORITY :
          _val = 12;
          break;
        // Any other non-negative value takes the extension path and writes its index, numbered on
        // from the 13 root values; negatives, including the undefined sentinel, have no index.
        case __UNDEFINED:
        default :
          if (mValue < 0) {
            throw new Asn1InvalidEnumException(mValue);
          }
          _ext = true;
          _val = mValue - 13;
          break;
      }
      // The bit is always written, even for root values, because the decoder reads it before
      // anything else. Example: weather writes bit 0 and then 6 in the 13-value range. The value
      // 15 writes bit 1 and then the small number 2.
      buffer.EncodeBit(_ext, "extbit");
      if (_ext) {
        buffer.EncodeSmallNonNegWholeNumber(_val);
      }
      else {
        buffer.EncodeConsWholeNumber(_val, 13);
      }
    }
    
    /// <summary>
    /// Writes the value as a named element inside elemName, which defaults to the type name when
    /// null. For example, weather becomes a weather element inside ExceptionalCondition.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
      if (elemName == null) elemName = "ExceptionalCondition";
      
      if (mValue == _UNKNOWN) {
        buffer.EncodeNamedValue("unknown", elemName);
        return;
      }
      else if (mValue == _PUBLICTRANSPORTPRIORITY) {
        buffer.EncodeNamedValue("publicTransportPriority", elemName);
        return;
      }
      else if (mValue == _EMERGENCYVEHICLEPRIORITY) {
        buffer.EncodeNamedValue("emergencyVehiclePriority", elemName);
        return;
      }
      else if (mValue == _TRAINPRIORITY) {
        buffer.EncodeNamedValue("trainPriority", elemName);
        return;
      }
      else if (mValue == _BRIDGEOPEN) {
        buffer.EncodeNamedValue("bridgeOpen", elemName);
        return;
      }
      else if (mValue == _VEHICLEHEIGHT) {
        buffer.EncodeNamedValue("vehicleHeight", elemName);
        return;
      }
      else if (mValue == _WEATHER) {
        buffer.EncodeNamedValue("weather", elemName);
        return;
      }
      else if (mValue == _TRAFFICJAM) {
        buffer.EncodeNamedValue("trafficJam", elemName);
        return;
      }
      else if (mValue == _TUNNELCLOSURE) {
        buffer.EncodeNamedValue("tunnelClosure", elemName);
        return;
      }
      else if (mValue == _METERINGACTIVE) {
        buffer.EncodeNamedValue("meteringActive", elemName);
        return;
      }
      else if (mValue == _TRUCKPRIORITY) {
        buffer.EncodeNamedValue("truckPriority", elemName);
        return;
      }
      else if (mValue == _BICYCLEPLATOONPRIORITY) {
        buffer.EncodeNamedValue("bicyclePlatoonPriority", elemName);
        return;
      }
      else if (mValue == _VEHICLEPLATOONPRIORITY) {
        buffer.EncodeNamedValue("vehiclePlatoonPriority", elemName);
        return;
      }
      // Only numbers with no name get here, that is, extension values and the sentinel. The base
      // encoder handles them.
      base.Encode(buffer, elemName);
    }
    
    /// <summary>
    /// Each of the three Decode methods reduces its input to an int and then calls ValueOf, so
    /// every path returns an instance from the same table.
    /// </summary>
    public class Decoder:Asn1PerDecoder,Asn1JsonDecoder, Asn1XerDecoder {
      public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
        return ExceptionalCondition.ValueOf(ExceptionalCondition.DecodeEnumValue(buffer));
      }
      public Asn1Type Decode(Asn1JsonDecodeBuffer buffer) {
        // An unrecognised name becomes the sentinel and then the undefined instance, so this path
        // does not throw on an unknown name.
        return ExceptionalCondition.ValueOf(ExceptionalCondition.ParseJSONValue(buffer.ReadString()));
      }
      /// <summary>
      /// When asGroup is false, the reader is expected on the outer element, as in an
      /// ExceptionalCondition element that contains an empty weather element. It steps into that
      /// element, takes the child's local name as the value, and consumes both end tags. When
      /// asGroup is true, the reader is already on the child element.
      /// </summary>
      public Asn1Type Decode(XmlReader reader, bool asGroup) {
        if (!asGroup) {
          // A wrapper with no content holds no child name, so there is nothing to read.
          if (reader.IsEmptyElement) {
            throw new Asn1Exception("unexpected empty element");
          }
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          // Reaching an end tag here means the wrapper has no child element.
          if (reader.NodeType != XmlNodeType.Element) {
            throw new Asn1Exception("empty element content");
          }
        }
        // The value is the child's tag name and not its text. For example, a child named
        // trafficJam gives ParseValue("trafficJam"), which is 7.
        String txtval = reader.LocalName;
        if (!reader.IsEmptyElement) {
          reader.Read();
          reader.MoveToContent();
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement) {
            throw new XmlException("tag expected");
          }
          // A child written with separate open and close tags must close at once, with nothing
          // inside it.
          if (reader.NodeType != XmlNodeType.EndElement) {
            throw new Asn1Exception("non-empty element content");
          }
        }

        // After the child, only the wrapper's end tag may follow.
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

        // This moves past the last end tag consumed here, leaving the reader on whatever follows
        // the value.
        reader.Read();
        return ExceptionalCondition.ValueOf(ExceptionalCondition.ParseValue(txtval));
      }
    }
    
    /// <summary>
    /// Matches the names exactly and case-sensitively through string.Equals, so "Weather" returns
    /// the sentinel -999. Equals is called on value_, so a null argument throws
    /// NullReferenceException.
    /// </summary>
    public static int ParseValue(String value_) {
      if (value_.Equals("unknown")) {
        return _UNKNOWN;
      }
      else if (value_.Equals("publicTransportPriority")) {
        return _PUBLICTRANSPORTPRIORITY;
      }
      else if (value_.Equals("emergencyVehiclePriority")) {
        return _EMERGENCYVEHICLEPRIORITY;
      }
      else if (value_.Equals("trainPriority")) {
        return _TRAINPRIORITY;
      }
      else if (value_.Equals("bridgeOpen")) {
        return _BRIDGEOPEN;
      }
      else if (value_.Equals("vehicleHeight")) {
        return _VEHICLEHEIGHT;
      }
      else if (value_.Equals("weather")) {
        return _WEATHER;
      }
      else if (value_.Equals("trafficJam")) {
        return _TRAFFICJAM;
      }
      else if (value_.Equals("tunnelClosure")) {
        return _TUNNELCLOSURE;
      }
      else if (value_.Equals("meteringActive")) {
        return _METERINGACTIVE;
      }
      else if (value_.Equals("truckPriority")) {
        return _TRUCKPRIORITY;
      }
      else if (value_.Equals("bicyclePlatoonPriority")) {
        return _BICYCLEPLATOONPRIORITY;
      }
      else if (value_.Equals("vehiclePlatoonPriority")) {
        return _VEHICLEPLATOONPRIORITY;
      }
      else return __UNDEFINED;
    }
    
    /// <summary>
    /// Virtual, so a subclass can change the JSON text without changing ToString or Print.
    /// </summary>
    public virtual String ToJSONString() {
      return this.ToString();
    }
    
    /// <summary>
    /// JSON uses the same names as XER, so both decoders share one lookup.
    /// </summary>
    public static int ParseJSONValue(String value_) {
      return ExceptionalCondition.ParseValue(value_);
    }
    
    /// <summary>
    /// Indents to the given level, then writes a line such as "cond = weather", with the text taken
    /// from ToString.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level) {
      Indent(_out, _level);
      _out.WriteLine(_varName + " = " + ToString());
    }
    
    /// <summary>
    /// Returns the exact names that ParseValue accepts, so a name parses back to the same number.
    /// Every number outside 0 to 12, whether an extension value or the sentinel, prints as
    /// UNDEFINED.
    /// </summary>
    public override String ToString() {
      switch (mValue) {
        case _UNKNOWN :
          return "unknown";
        case _PUBLICTRANSPORTPRIORITY :
          return "publicTransportPriority";
        case _EMERGENCYVEHICLEPRIORITY :
          return "emergencyVehiclePriority";
        case _TRAINPRIORITY :
          return "trainPriority";
        case _BRIDGEOPEN :
          return "bridgeOpen";
        case _VEHICLEHEIGHT :
          return "vehicleHeight";
        case _WEATHER :
          return "weather";
        case _TRAFFICJAM :
          return "trafficJam";
        case _TUNNELCLOSURE :
          return "tunnelClosure";
        case _METERINGACTIVE :
          return "meteringActive";
        case _TRUCKPRIORITY :
          return "truckPriority";
        case _BICYCLEPLATOONPRIORITY :
          return "bicyclePlatoonPriority";
        case _VEHICLEPLATOONPRIORITY :
          return "vehiclePlatoonPriority";
        case __UNDEFINED :
        default :
          return "UNDEFINED";
      }
    }
  }
}
