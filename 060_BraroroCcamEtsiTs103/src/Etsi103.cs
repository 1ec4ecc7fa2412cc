/*
 * Two ASN.1 enumerated types, BasicVehicleRole and BatteryStatus, are each read and written in
 * four forms: PER bits, JSON strings, XML elements and indented text. Each class keeps one cached
 * instance per named code plus one shared undefined instance, and ValueOf maps any int onto them.
 * Every decode path first produces an int code: the PER root index or extension bit, the JSON
 * string, or the XML tag name. ValueOf then turns that code into an instance. Encoding works the
 * other way, starting from mValue. The name texts appear in the XER encoder, ToString and
 * ParseValue, so renaming a value means changing all three places together.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

#pragma warning disable CS3021 // Als CLSCompliant wird standardmäßig "false" übernommen, sofern nicht ausdrücklich ein CLSCompliant-Attribut vorhanden ist.

namespace Braroro.Ccam.Etsi.Ts103
{

    /// <summary>
    /// Enumerated type with the role codes 0 to 22 and -999 for undefined. The constructor is
    /// protected, so code outside this class and its subclasses gets instances only from the named
    /// factory methods or ValueOf, never from new.
    /// </summary>
    public class BasicVehicleRole : Com.Garlabex.Asn1.Runtime.Asn1Enumerated
    {
        /// <summary>
        /// Both PER switches refer to these constants by name. ToString switches on the literals 0
        /// to 22 instead, so changing the number of a constant also means changing that switch, or
        /// the printed, JSON and XER-parsed names stop matching.
        /// </summary>
        public const int _BASICVEHICLE = 0;
        public const int _PUBLICTRANSPORT = 1;
        public const int _SPECIALTRANSPORT = 2;
        public const int _DANGEROUSGOODS = 3;
        public const int _ROADWORK = 4;
        public const int _ROADRESCUE = 5;
        public const int _EMERGENCY = 6;
        public const int _SAFETYCAR = 7;
        public const int _NONE_UNKNOWN = 8;
        public const int _TRUCK = 9;
        public const int _MOTORCYCLE = 10;
        public const int _ROADSIDESOURCE = 11;
        public const int _POLICE = 12;
        public const int _FIRE = 13;
        public const int _AMBULANCE = 14;
        public const int _DOT = 15;
        public const int _TRANSIT = 16;
        public const int _SLOWMOVING = 17;
        public const int _STOPNGO = 18;
        public const int _CYCLIST = 19;
        public const int _PEDESTRIAN = 20;
        public const int _NONMOTORIZED = 21;
        public const int _MILITARY = 22;
        /// <summary>
        /// -999 marks any code outside the named set. Because it is negative, PER Encode throws on
        /// it instead of sending it as an extension. ToString prints it as "UNDEFINED", and
        /// ParseValue("UNDEFINED") maps back to it.
        /// </summary>
        public const int __UNDEFINED = -999;
        /// <summary>
        /// One cached instance per code, created during type initialization. The factories and
        /// ValueOf hand out these same references, so two results for the same code are the same
        /// object.
        /// </summary>
        private static BasicVehicleRole _basicVehicle = new BasicVehicleRole(_BASICVEHICLE);
        private static BasicVehicleRole _publicTransport = new BasicVehicleRole(_PUBLICTRANSPORT);
        private static BasicVehicleRole _specialTransport = new BasicVehicleRole(_SPECIALTRANSPORT);
        private static BasicVehicleRole _dangerousGoods = new BasicVehicleRole(_DANGEROUSGOODS);
        private static BasicVehicleRole _roadWork = new BasicVehicleRole(_ROADWORK);
        private static BasicVehicleRole _roadRescue = new BasicVehicleRole(_ROADRESCUE);
        private static BasicVehicleRole _emergency = new BasicVehicleRole(_EMERGENCY);
        private static BasicVehicleRole _safetyCar = new BasicVehicleRole(_SAFETYCAR);
        private static BasicVehicleRole _none_unknown = new BasicVehicleRole(_NONE_UNKNOWN);
        private static BasicVehicleRole _truck = new BasicVehicleRole(_TRUCK);
        private static BasicVehicleRole _motorcycle = new BasicVehicleRole(_MOTORCYCLE);
        private static BasicVehicleRole _roadSideSource = new BasicVehicleRole(_ROADSIDESOURCE);
        private static BasicVehicleRole _police = new BasicVehicleRole(_POLICE);
        private static BasicVehicleRole _fire = new BasicVehicleRole(_FIRE);
        private static BasicVehicleRole _ambulance = new BasicVehicleRole(_AMBULANCE);
        private static BasicVehicleRole _dot = new BasicVehicleRole(_DOT);
        private static BasicVehicleRole _transit = new BasicVehicleRole(_TRANSIT);
        private static BasicVehicleRole _slowMoving = new BasicVehicleRole(_SLOWMOVING);
        private static BasicVehicleRole _stopNgo = new BasicVehicleRole(_STOPNGO);
        private static BasicVehicleRole _cyclist = new BasicVehicleRole(_CYCLIST);
        private static BasicVehicleRole _pedestrian = new BasicVehicleRole(_PEDESTRIAN);
        private static BasicVehicleRole _nonMotorized = new BasicVehicleRole(_NONMOTORIZED);
        private static BasicVehicleRole _military = new BasicVehicleRole(_MILITARY);
        /// <summary>
        /// Shared result of ValueOf for any code that is not listed. This includes the -999 that
        /// the decoders produce for an unknown name or a PER extension value.
        /// </summary>
        private static BasicVehicleRole __undefined = new BasicVehicleRole(__UNDEFINED);
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// DECODER exists before the constructor runs. Decoder has no fields of its own, so this
        /// one instance can be shared by all callers.
        /// </summary>
        public static readonly BasicVehicleRole.Decoder DECODER = new BasicVehicleRole.Decoder();
        /// <summary>
        /// Runs once, before the first use of the type, and passes two values held by _DSRCValues
        /// to inherited setters. BatteryStatus makes the same calls with the values from
        /// _AddGrpCValues.
        /// </summary>
        static BasicVehicleRole()
        {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }
        /// <summary>
        /// The same text that Encode(Asn1XerEncoder, string) uses as the element name when it is
        /// given null.
        /// </summary>
        public string AsnTypeName
        {
            get { return "BasicVehicleRole"; }
        }
        /// <summary>
        /// Only the static initializers above call this, so each code has exactly one instance in
        /// this class.
        /// </summary>
        protected BasicVehicleRole(int value_)
          : base(value_)
        {
        }
        /// <summary>
        /// Each named factory returns its cached field without allocating. For example,
        /// basicVehicle() returns the instance whose code is 0.
        /// </summary>
        public static BasicVehicleRole basicVehicle()
        {
            return _basicVehicle;
        }
        public static BasicVehicleRole publicTransport()
        {
            return _publicTransport;
        }
        public static BasicVehicleRole specialTransport()
        {
            return _specialTransport;
        }
        public static BasicVehicleRole dangerousGoods()
        {
            return _dangerousGoods;
        }
        public static BasicVehicleRole roadWork()
        {
            return _roadWork;
        }
        public static BasicVehicleRole roadRescue()
        {
            return _roadRescue;
        }
        public static BasicVehicleRole emergency()
        {
            return _emergency;
        }
        public static BasicVehicleRole safetyCar()
        {
            return _safetyCar;
        }
        public static BasicVehicleRole none_unknown()
        {
            return _none_unknown;
        }
        public static BasicVehicleRole truck()
        {
            return _truck;
        }
        public static BasicVehicleRole motorcycle()
        {
            return _motorcycle;
        }
        public static BasicVehicleRole roadSideSource()
        {
            return _roadSideSource;
        }
        public static BasicVehicleRole police()
        {
            return _police;
        }
        public static BasicVehicleRole fire()
        {
            return _fire;
        }
        public static BasicVehicleRole ambulance()
        {
            return _ambulance;
        }
        public static BasicVehicleRole dot()
        {
            return _dot;
        }
        public static BasicVehicleRole transit()
        {
            return _transit;
        }
        public static BasicVehicleRole slowMoving()
        {
            return _slowMoving;
        }
        public static BasicVehicleRole stopNgo()
        {
            return _stopNgo;
        }
        public static BasicVehicleRole cyclist()
        {
            return _cyclist;
        }
        public static BasicVehicleRole pedestrian()
        {
            return _pedestrian;
        }
        public static BasicVehicleRole nonMotorized()
        {
            return _nonMotorized;
        }
        public static BasicVehicleRole military()
        {
            return _military;
        }
        /// <summary>
        /// Protected, so outside code reaches the undefined instance only by passing ValueOf a code
        /// that is not listed.
        /// </summary>
        protected static BasicVehicleRole __undefined_()
        {
            return __undefined;
        }
        /// <summary>
        /// Never returns null and never throws. ValueOf(12) gives the police instance. ValueOf(23),
        /// ValueOf(-1) and ValueOf(-999) all give the same undefined instance.
        /// </summary>
        public static BasicVehicleRole ValueOf(int _value)
        {
            switch (_value)
            {
                case _BASICVEHICLE:
                    return basicVehicle();
                case _PUBLICTRANSPORT:
                    return publicTransport();
                case _SPECIALTRANSPORT:
                    return specialTransport();
                case _DANGEROUSGOODS:
                    return dangerousGoods();
                case _ROADWORK:
                    return roadWork();
                case _ROADRESCUE:
                    return roadRescue();
                case _EMERGENCY:
                    return emergency();
                case _SAFETYCAR:
                    return safetyCar();
                case _NONE_UNKNOWN:
                    return none_unknown();
                case _TRUCK:
                    return truck();
                case _MOTORCYCLE:
                    return motorcycle();
                case _ROADSIDESOURCE:
                    return roadSideSource();
                case _POLICE:
                    return police();
                case _FIRE:
                    return fire();
                case _AMBULANCE:
                    return ambulance();
                case _DOT:
                    return dot();
                case _TRANSIT:
                    return transit();
                case _SLOWMOVING:
                    return slowMoving();
                case _STOPNGO:
                    return stopNgo();
                case _CYCLIST:
                    return cyclist();
                case _PEDESTRIAN:
                    return pedestrian();
                case _NONMOTORIZED:
                    return nonMotorized();
                case _MILITARY:
                    return military();
                default:
                    return __undefined_();
            }
        }
        /// <summary>
        /// Writes the name as a JSON string through the virtual ToJSONString. An undefined value
        /// writes "UNDEFINED", which ParseJSONValue reads back as -999.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.EncodeString(ToJSONString());
        }
        /// <summary>
        /// Reads the extension bit, then either a root index or an extension number, and returns
        /// the matching constant for ValueOf. Example: bit 0 followed by index 12 gives _POLICE
        /// (12).
        /// </summary>
        public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
        {
            int intval;
            int decode_value;
            int enumValue;
            // A set extension bit means the value lies outside the 23 root values. It is read as a
            // small non-negative whole number and __UNDEFINED is returned, which ValueOf maps to
            // the shared undefined instance.
            if (buffer.DecodeBit("extbit"))
            {
                // The number must be read so the buffer moves past its bits before the next field
                // is decoded. Its value is then dropped, so an extension code such as 30 cannot be
                // recovered here.
                intval = buffer.DecodeSmallNonNegWholeNumber();
                decode_value = BasicVehicleRole.__UNDEFINED;
            }
            else
            {
                // Encode passes the same 23, and both ends must agree on it. The switch accepts 0
                // to 22, and any other decoded index throws instead of producing an instance.
                intval = (int)buffer.DecodeConsWholeNumber(23);
                switch (intval)
                {
                    case 0:
                        decode_value = BasicVehicleRole._BASICVEHICLE;
                        break;
                    case 1:
                        decode_value = BasicVehicleRole._PUBLICTRANSPORT;
                        break;
                    case 2:
                        decode_value = BasicVehicleRole._SPECIALTRANSPORT;
                        break;
                    case 3:
                        decode_value = BasicVehicleRole._DANGEROUSGOODS;
                        break;
                    case 4:
                        decode_value = BasicVehicleRole._ROADWORK;
                        break;
                    case 5:
                        decode_value = BasicVehicleRole._ROADRESCUE;
                        break;
                    case 6:
                        decode_value = BasicVehicleRole._EMERGENCY;
                        break;
                    case 7:
                        decode_value = BasicVehicleRole._SAFETYCAR;
                        break;
                    case 8:
                        decode_value = BasicVehicleRole._NONE_UNKNOWN;
                        break;
                    case 9:
                        decode_value = BasicVehicleRole._TRUCK;
                        break;
                    case 10:
                        decode_value = BasicVehicleRole._MOTORCYCLE;
                        break;
                    case 11:
                        decode_value = BasicVehicleRole._ROADSIDESOURCE;
                        break;
                    case 12:
                        decode_value = BasicVehicleRole._POLICE;
                        break;
                    case 13:
                        decode_value = BasicVehicleRole._FIRE;
                        break;
                    case 14:
                        decode_value = BasicVehicleRole._AMBULANCE;
                        break;
                    case 15:
                        decode_value = BasicVehicleRole._DOT;
                        break;
                    case 16:
                        decode_value = BasicVehicleRole._TRANSIT;
                        break;
                    case 17:
                        decode_value = BasicVehicleRole._SLOWMOVING;
                        break;
                    case 18:
                        decode_value = BasicVehicleRole._STOPNGO;
                        break;
                    case 19:
                        decode_value = BasicVehicleRole._CYCLIST;
                        break;
                    case 20:
                        decode_value = BasicVehicleRole._PEDESTRIAN;
                        break;
                    case 21:
                        decode_value = BasicVehicleRole._NONMOTORIZED;
                        break;
                    case 22:
                        decode_value = BasicVehicleRole._MILITARY;
                        break;
                    default:
                        throw new Asn1InvalidEnumException(intval);
                }
            }
            // TypeCode is set to 10, the value of _MOTORCYCLE. This happens only on a successful
            // read, so a throw above leaves TypeCode as it was.
            buffer.TypeCode = BasicVehicleRole._MOTORCYCLE;
            enumValue = decode_value;
            return enumValue;
        }
        /// <summary>
        /// Writes the extension bit, then either the root index with 23 or the raw code as an
        /// extension number. Example: police (12) gives bit false, then EncodeConsWholeNumber(12,
        /// 23). A code of 30 gives bit true and 30, which DecodeEnumValue turns back into
        /// __UNDEFINED.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            int intval;
            bool _extbit = false;
            switch (mValue)
            {
                case _BASICVEHICLE:
                    intval = 0;
                    break;
                case _PUBLICTRANSPORT:
                    intval = 1;
                    break;
                case _SPECIALTRANSPORT:
                    intval = 2;
                    break;
                case _DANGEROUSGOODS:
                    intval = 3;
                    break;
                case _ROADWORK:
                    intval = 4;
                    break;
                case _ROADRESCUE:
                    intval = 5;
                    break;
                case _EMERGENCY:
                    intval = 6;
                    break;
                case _SAFETYCAR:
                    intval = 7;
                    break;
                case _NONE_UNKNOWN:
                    intval = 8;
                    break;
                case _TRUCK:
                    intval = 9;
                    break;
                case _MOTORCYCLE:
                    intval = 10;
                    break;
                case _ROADSIDESOURCE:
                    intval = 11;
                    break;
                case _POLICE:
                    intval = 12;
                    break;
                case _FIRE:
                    intval = 13;
                    break;
                case _AMBULANCE:
                    intval = 14;
                    break;
                case _DOT:
                    intval = 15;
                    break;
                case _TRANSIT:
                    intval = 16;
                    break;
                case _SLOWMOVING:
                    intval = 17;
                    break;
                case _STOPNGO:
                    intval = 18;
                    break;
                case _CYCLIST:
                    intval = 19;
                    break;
                case _PEDESTRIAN:
                    intval = 20;
                    break;
                case _NONMOTORIZED:
                    intval = 21;
                    break;
                case _MILITARY:
                    intval = 22;
                    break;
                // Any other non-negative mValue is sent with the extension bit set and the raw value
                // as a small non-negative whole number; a negative one throws.
                default:
                    if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
                    intval = mValue;
                    _extbit = true;
                    break;
            }
            // The bit always goes first because DecodeEnumValue reads it before anything else.
            // Swapping these writes would make every value decode wrongly.
            buffer.EncodeBit(_extbit, "extbit");
            if (_extbit)
            {
                buffer.EncodeSmallNonNegWholeNumber(intval);
                return;
            }
            // 23 must match the count passed to DecodeConsWholeNumber in DecodeEnumValue.
            buffer.EncodeConsWholeNumber(intval, 23);
        }
        /// <summary>
        /// Writes the named value under elemName, or under "BasicVehicleRole" when elemName is
        /// null. Example: police gives EncodeNamedValue("police", "BasicVehicleRole"). A code with
        /// no name falls through to base.Encode.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (elemName == null)
            {
                elemName = "BasicVehicleRole";
            }
            // This branch has no return, but the else block holds every other check, so
            // base.Encode is not reached for basicVehicle.
            if (mValue == _BASICVEHICLE)
            {
                buffer.EncodeNamedValue("basicVehicle", elemName);
            }
            else
            {
                if (mValue == _PUBLICTRANSPORT)
                {
                    buffer.EncodeNamedValue("publicTransport", elemName);
                    return;
                }
                if (mValue == _SPECIALTRANSPORT)
                {
                    buffer.EncodeNamedValue("specialTransport", elemName);
                    return;
                }
                if (mValue == _DANGEROUSGOODS)
                {
                    buffer.EncodeNamedValue("dangerousGoods", elemName);
                    return;
                }
                if (mValue == _ROADWORK)
                {
                    buffer.EncodeNamedValue("roadWork", elemName);
                    return;
                }
                if (mValue == _ROADRESCUE)
                {
                    buffer.EncodeNamedValue("roadRescue", elemName);
                    return;
                }
                if (mValue == _EMERGENCY)
                {
                    buffer.EncodeNamedValue("emergency", elemName);
                    return;
                }
                if (mValue == _SAFETYCAR)
                {
                    buffer.EncodeNamedValue("safetyCar", elemName);
                    return;
                }
                if (mValue == _NONE_UNKNOWN)
                {
                    // The hyphenated text differs from the identifier. ToString and ParseValue use
                    // the same "none-unknown", so XER, JSON and printed output stay consistent.
                    buffer.EncodeNamedValue("none-unknown", elemName);
                    return;
                }
                if (mValue == _TRUCK)
                {
                    buffer.EncodeNamedValue("truck", elemName);
                    return;
                }
                if (mValue == _MOTORCYCLE)
                {
                    buffer.EncodeNamedValue("motorcycle", elemName);
                    return;
                }
                if (mValue == _ROADSIDESOURCE)
                {
                    buffer.EncodeNamedValue("roadSideSource", elemName);
                    return;
                }
                if (mValue == _POLICE)
                {
                    buffer.EncodeNamedValue("police", elemName);
                    return;
                }
                if (mValue == _FIRE)
                {
                    buffer.EncodeNamedValue("fire", elemName);
                    return;
                }
                if (mValue == _AMBULANCE)
                {
                    buffer.EncodeNamedValue("ambulance", elemName);
                    return;
                }
                if (mValue == _DOT)
                {
                    buffer.EncodeNamedValue("dot", elemName);
                    return;
                }
                if (mValue == _TRANSIT)
                {
                    buffer.EncodeNamedValue("transit", elemName);
                    return;
                }
                if (mValue == _SLOWMOVING)
                {
                    buffer.EncodeNamedValue("slowMoving", elemName);
                    return;
                }
                if (mValue == _STOPNGO)
                {
                    buffer.EncodeNamedValue("stopNgo", elemName);
                    return;
                }
                if (mValue == _CYCLIST)
                {
                    buffer.EncodeNamedValue("cyclist", elemName);
                    return;
                }
                if (mValue == _PEDESTRIAN)
                {
                    buffer.EncodeNamedValue("pedestrian", elemName);
                    return;
                }
                if (mValue == _NONMOTORIZED)
                {
                    buffer.EncodeNamedValue("nonMotorized", elemName);
                    return;
                }
                if (mValue == _MILITARY)
                {
                    buffer.EncodeNamedValue("military", elemName);
                    return;
                }
                // Reached only for codes with no name, such as -999 or an extension value. What
                // gets written is left to Asn1Enumerated.
                base.Encode(buffer, elemName);
            }
        }
        /// <summary>
        /// Source of the text for ToJSONString and Print. It matches on literals, so the label
        /// numbers must track the constants. Any code other than 0 to 22 prints "UNDEFINED".
        /// </summary>
        public override string ToString()
        {
            switch (mValue)
            {
                case 0:
                    return "basicVehicle";
                case 1:
                    return "publicTransport";
                case 2:
                    return "specialTransport";
                case 3:
                    return "dangerousGoods";
                case 4:
                    return "roadWork";
                case 5:
                    return "roadRescue";
                case 6:
                    return "emergency";
                case 7:
                    return "safetyCar";
                case 8:
                    return "none-unknown";
                case 9:
                    return "truck";
                case 10:
                    return "motorcycle";
                case 11:
                    return "roadSideSource";
                case 12:
                    return "police";
                case 13:
                    return "fire";
                case 14:
                    return "ambulance";
                case 15:
                    return "dot";
                case 16:
                    return "transit";
                case 17:
                    return "slowMoving";
                case 18:
                    return "stopNgo";
                case 19:
                    return "cyclist";
                case 20:
                    return "pedestrian";
                case 21:
                    return "nonMotorized";
                case 22:
                    return "military";
                default:
                    return "UNDEFINED";
            }
        }
        /// <summary>
        /// Exact, case-sensitive match through string.Equals. "Police" or " police" gives -999
        /// rather than an error. A null value_ throws NullReferenceException on the first Equals
        /// call.
        /// </summary>
        public static int ParseValue(string value_)
        {
            if (value_.Equals("basicVehicle"))
            {
                return BasicVehicleRole._BASICVEHICLE;
            }
            if (value_.Equals("publicTransport"))
            {
                return BasicVehicleRole._PUBLICTRANSPORT;
            }
            if (value_.Equals("specialTransport"))
            {
                return BasicVehicleRole._SPECIALTRANSPORT;
            }
            if (value_.Equals("dangerousGoods"))
            {
                return BasicVehicleRole._DANGEROUSGOODS;
            }
            if (value_.Equals("roadWork"))
            {
                return BasicVehicleRole._ROADWORK;
            }
            if (value_.Equals("roadRescue"))
            {
                return BasicVehicleRole._ROADRESCUE;
            }
            if (value_.Equals("emergency"))
            {
                return BasicVehicleRole._EMERGENCY;
            }
            if (value_.Equals("safetyCar"))
            {
                return BasicVehicleRole._SAFETYCAR;
            }
            if (value_.Equals("none-unknown"))
            {
                return BasicVehicleRole._NONE_UNKNOWN;
            }
            if (value_.Equals("truck"))
            {
                return BasicVehicleRole._TRUCK;
            }
            if (value_.Equals("motorcycle"))
            {
                return BasicVehicleRole._MOTORCYCLE;
            }
            if (value_.Equals("roadSideSource"))
            {
                return BasicVehicleRole._ROADSIDESOURCE;
            }
            if (value_.Equals("police"))
            {
                return BasicVehicleRole._POLICE;
            }
            if (value_.Equals("fire"))
            {
                return BasicVehicleRole._FIRE;
            }
            if (value_.Equals("ambulance"))
            {
                return BasicVehicleRole._AMBULANCE;
            }
            if (value_.Equals("dot"))
            {
                return BasicVehicleRole._DOT;
            }
            if (value_.Equals("transit"))
            {
                return BasicVehicleRole._TRANSIT;
            }
            if (value_.Equals("slowMoving"))
            {
                return BasicVehicleRole._SLOWMOVING;
            }
            if (value_.Equals("stopNgo"))
            {
                return BasicVehicleRole._STOPNGO;
            }
            if (value_.Equals("cyclist"))
            {
                return BasicVehicleRole._CYCLIST;
            }
            if (value_.Equals("pedestrian"))
            {
                return BasicVehicleRole._PEDESTRIAN;
            }
            if (value_.Equals("nonMotorized"))
            {
                return BasicVehicleRole._NONMOTORIZED;
            }
            if (value_.Equals("military"))
            {
                return BasicVehicleRole._MILITARY;
            }
            return BasicVehicleRole.__UNDEFINED;
        }
        /// <summary>
        /// Virtual, so a subclass can change the JSON text. Encode(Asn1JsonOutputStream) calls this
        /// and not ToString directly.
        /// </summary>
        public virtual string ToJSONString()
        {
            return ToString();
        }
        /// <summary>
        /// JSON uses the same names as XER and ToString, so this only delegates to ParseValue.
        /// </summary>
        public static int ParseJSONValue(string value_)
        {
            return ParseValue(value_);
        }
        /// <summary>
        /// Indent writes the leading space for _level, then one line follows. Example: Print(w,
        /// "role", 2) on police writes the indent and "role = police".
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " = " + ToString());
        }
        /// <summary>
        /// Each Decode method turns its input into an int code and then calls ValueOf, so every
        /// path returns a cached instance rather than a new one.
        /// </summary>
        public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
        {
            public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
            {
                // An out-of-range root index throws from DecodeEnumValue. An extension value
                // returns the undefined instance.
                return BasicVehicleRole.ValueOf(BasicVehicleRole.DecodeEnumValue(buffer));
            }
            public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
            {
                // An unknown or misspelled string gives the undefined instance rather than an
                // exception.
                return BasicVehicleRole.ValueOf(BasicVehicleRole.ParseJSONValue(buffer.ReadString()));
            }
            /// <summary>
            /// With asGroup false, the reader sits on a wrapper element that must contain exactly
            /// one named element, for example
            /// &lt;BasicVehicleRole&gt;&lt;police/&gt;&lt;/BasicVehicleRole&gt;. With asGroup true,
            /// the reader already sits on &lt;police/&gt; itself.
            /// </summary>
            public Asn1Type Decode(XmlReader reader, bool asGroup)
            {
                string tag;
                if (!asGroup)
                {
                    // A self-closing wrapper has no named value inside, so it is rejected before
                    // the reader moves.
                    if (reader.IsEmptyElement)
                    {
                        throw new Asn1Exception("unexpected empty element");
                    }
                    reader.Read();
                    reader.MoveToContent();
                    // MoveToContent skips whitespace and comments, so only a start or end tag is
                    // accepted here. Text between the tags throws XmlException.
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    // An end tag directly after the wrapper's start tag means the named value is
                    // missing.
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        throw new Asn1Exception("empty element content");
                    }
                }
                // The local name is taken before the reader moves on. Any prefix is ignored, and
                // this is the text ParseValue matches.
                tag = reader.LocalName;
                // The named element may be self-closing or an empty start/end pair such as
                // <police></police>. Anything inside it throws.
                if (!reader.IsEmptyElement)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("non-empty element content");
                    }
                }
                // The wrapper's end tag must come next, so a second named element inside the
                // wrapper throws.
                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("end of element content expected");
                    }
                }
                // Steps past the last node consumed, which is the wrapper's end tag or, in group
                // mode, the named element or its end tag, so the caller resumes after the value.
                reader.Read();
                // An unknown tag name gives the undefined instance rather than an exception.
                return BasicVehicleRole.ValueOf(BasicVehicleRole.ParseValue(tag));
            }
            public Decoder()
            {
            }
        }
    }


    /// <summary>
    /// Same structure as BasicVehicleRole but with four codes, 0 to 3. PER uses 4 where
    /// BasicVehicleRole uses 23, and the XER default element name is "BatteryStatus".
    /// </summary>
    public class BatteryStatus : Com.Garlabex.Asn1.Runtime.Asn1Enumerated
    {
        public const int _UNKNOWN = 0;
        public const int _CRITICAL = 1;
        public const int _LOW = 2;
        public const int _GOOD = 3;
        /// <summary>
        /// Same -999 marker as in BasicVehicleRole. It is negative, so PER Encode throws on it, and
        /// it prints as "UNDEFINED".
        /// </summary>
        public const int __UNDEFINED = -999;
        /// <summary>
        /// Cached instances, one per code. ValueOf and the factories return these references, so
        /// equal codes give the same object.
        /// </summary>
        private static BatteryStatus _unknown = new BatteryStatus(_UNKNOWN);
        private static BatteryStatus _critical = new BatteryStatus(_CRITICAL);
        private static BatteryStatus _low = new BatteryStatus(_LOW);
        private static BatteryStatus _good = new BatteryStatus(_GOOD);
        private static BatteryStatus __undefined = new BatteryStatus(__UNDEFINED);
        /// <summary>
        /// Initialized before the static constructor runs. Decoder holds no state, so this single
        /// instance can be shared.
        /// </summary>
        public static readonly BatteryStatus.Decoder DECODER = new BatteryStatus.Decoder();
        /// <summary>
        /// Runs once, before the first use, and passes the values held by _AddGrpCValues to the
        /// inherited setters.
        /// </summary>
        static BatteryStatus()
        {
            _SetKey2(_AddGrpCValues._rtkey);
            _SetLicLocation(_AddGrpCValues._licLocation);
        }
        public string AsnTypeName
        {
            get { return "BatteryStatus"; }
        }
        /// <summary>
        /// Protected, so instances come only from the cached fields or a subclass.
        /// </summary>
        protected BatteryStatus(int value_)
          : base(value_)
        {
        }
        public static BatteryStatus unknown()
        {
            return _unknown;
        }
        public static BatteryStatus critical()
        {
            return _critical;
        }
        public static BatteryStatus low()
        {
            return _low;
        }
        public static BatteryStatus good()
        {
            return _good;
        }
        /// <summary>
        /// Protected, so outside code reaches this instance only through ValueOf with an unlisted
        /// code.
        /// </summary>
        protected static BatteryStatus __undefined_()
        {
            return __undefined;
        }
        /// <summary>
        /// Never returns null. ValueOf(3) gives good. ValueOf(4) or ValueOf(-999) gives the shared
        /// undefined instance.
        /// </summary>
        public static BatteryStatus ValueOf(int _value)
        {
            switch (_value)
            {
                case _UNKNOWN:
                    return unknown();
                case _CRITICAL:
                    return critical();
                case _LOW:
                    return low();
                case _GOOD:
                    return good();
                default:
                    return __undefined_();
            }
        }
        /// <summary>
        /// An undefined value writes "UNDEFINED", which ParseJSONValue maps back to -999.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.EncodeString(ToJSONString());
        }
        /// <summary>
        /// Reads the extension bit, then either a root index or an extension number, and returns
        /// the constant. Example: bit 0 followed by index 2 gives _LOW (2).
        /// </summary>
        public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
        {
            int intval;
            int decode_value;
            int enumValue;
            if (buffer.DecodeBit("extbit"))
            {
                // The extension number is read and __UNDEFINED is returned, which ValueOf turns
                // into the undefined instance.
                intval = buffer.DecodeSmallNonNegWholeNumber();
                decode_value = BatteryStatus.__UNDEFINED;
            }
            else
            {
                // The 4 must match Encode's. Indices 0 to 3 map to the four constants, and
                // anything else throws.
                intval = (int)buffer.DecodeConsWholeNumber(4);
                switch (intval)
                {
                    case 0:
                        decode_value = BatteryStatus._UNKNOWN;
                        break;
                    case 1:
                        decode_value = BatteryStatus._CRITICAL;
                        break;
                    case 2:
                        decode_value = BatteryStatus._LOW;
                        break;
                    case 3:
                        decode_value = BatteryStatus._GOOD;
                        break;
                    default:
                        throw new Asn1InvalidEnumException(intval);
                }
            }
            // Written only after a successful read. It is the same 10 that BasicVehicleRole's
            // DecodeEnumValue writes.
            buffer.TypeCode = 10;
            enumValue = decode_value;
            return enumValue;
        }
        /// <summary>
        /// Example: critical (1) gives bit false, then EncodeConsWholeNumber(1, 4). A code of 7
        /// gives bit true and 7 as a small number, which decodes back as undefined. -999 throws.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            int intval;
            bool _extbit = false;
            switch (mValue)
            {
                case _UNKNOWN:
                    intval = 0;
                    break;
                case _CRITICAL:
                    intval = 1;
                    break;
                case _LOW:
                    intval = 2;
                    break;
                case _GOOD:
                    intval = 3;
                    break;
                default:
                    if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
                    intval = mValue;
                    _extbit = true;
                    break;
            }
            // The bit must precede the number because DecodeEnumValue reads them in that order.
            buffer.EncodeBit(_extbit, "extbit");
            if (_extbit)
            {
                buffer.EncodeSmallNonNegWholeNumber(intval);
                return;
            }
            buffer.EncodeConsWholeNumber(intval, 4);
        }
        /// <summary>
        /// Writes the name under elemName, or under "BatteryStatus" when elemName is null. Example:
        /// low gives EncodeNamedValue("low", "BatteryStatus").
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if (elemName == null)
            {
                elemName = "BatteryStatus";
            }
            // This branch has no return, but the else block holds every other check, so
            // base.Encode is not reached for unknown.
            if (mValue == _UNKNOWN)
            {
                buffer.EncodeNamedValue("unknown", elemName);
            }
            else
            {
                if (mValue == _CRITICAL)
                {
                    buffer.EncodeNamedValue("critical", elemName);
                    return;
                }
                if (mValue == _LOW)
                {
                    buffer.EncodeNamedValue("low", elemName);
                    return;
                }
                if (mValue == _GOOD)
                {
                    buffer.EncodeNamedValue("good", elemName);
                    return;
                }
                // Reached only for codes with no name. The output is then left to Asn1Enumerated.
                base.Encode(buffer, elemName);
            }
        }
        /// <summary>
        /// Matches on literals 0 to 3, so these labels must follow the constants. It feeds
        /// ToJSONString and Print.
        /// </summary>
        public override string ToString()
        {
            switch (mValue)
            {
                case 0:
                    return "unknown";
                case 1:
                    return "critical";
                case 2:
                    return "low";
                case 3:
                    return "good";
                default:
                    return "UNDEFINED";
            }
        }
        /// <summary>
        /// Case-sensitive exact match. "Good" gives -999. A null value_ throws
        /// NullReferenceException.
        /// </summary>
        public static int ParseValue(string value_)
        {
            if (value_.Equals("unknown"))
            {
                return BatteryStatus._UNKNOWN;
            }
            if (value_.Equals("critical"))
            {
                return BatteryStatus._CRITICAL;
            }
            if (value_.Equals("low"))
            {
                return BatteryStatus._LOW;
            }
            if (value_.Equals("good"))
            {
                return BatteryStatus._GOOD;
            }
            return BatteryStatus.__UNDEFINED;
        }
        /// <summary>
        /// Virtual, so a subclass can change the JSON text. Encode(Asn1JsonOutputStream) goes
        /// through this method.
        /// </summary>
        public virtual string ToJSONString()
        {
            return ToString();
        }
        public static int ParseJSONValue(string value_)
        {
            return ParseValue(value_);
        }
        /// <summary>
        /// Example: Print(w, "battery", 1) on critical writes the indent and "battery = critical".
        /// </summary>
        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " = " + ToString());
        }
        /// <summary>
        /// Each path converts its input to an int code and then hands it to ValueOf.
        /// </summary>
        public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
        {
            public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
            {
                // An out-of-range root index throws. An extension value gives the undefined
                // instance.
                return BatteryStatus.ValueOf(BatteryStatus.DecodeEnumValue(buffer));
            }
            public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
            {
                // An unknown string gives the undefined instance rather than an exception.
                return BatteryStatus.ValueOf(BatteryStatus.ParseJSONValue(buffer.ReadString()));
            }
            /// <summary>
            /// The element rules are the same as for BasicVehicleRole. Example: asGroup false
            /// expects &lt;BatteryStatus&gt;&lt;low/&gt;&lt;/BatteryStatus&gt;, and asGroup true
            /// expects the reader already on &lt;low/&gt;.
            /// </summary>
            public Asn1Type Decode(XmlReader reader, bool asGroup)
            {
                string tag;
                if (!asGroup)
                {
                    if (reader.IsEmptyElement)
                    {
                        throw new Asn1Exception("unexpected empty element");
                    }
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        throw new Asn1Exception("empty element content");
                    }
                }
                // The local name is taken before the reader advances. This is the text that
                // ParseValue matches.
                tag = reader.LocalName;
                if (!reader.IsEmptyElement)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("non-empty element content");
                    }
                }
                // The wrapper's end tag must follow, so any extra element inside the wrapper
                // throws.
                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                    if (reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("end of element content expected");
                    }
                }
                // Moves past the last consumed node so the caller continues after this value.
                reader.Read();
                // An unknown tag name gives the undefined instance.
                return BatteryStatus.ValueOf(BatteryStatus.ParseValue(tag));
            }
            public Decoder()
            {
            }
        }
    }
}
