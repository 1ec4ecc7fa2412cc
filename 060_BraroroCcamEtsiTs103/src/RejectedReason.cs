/*
 * Models an extensible enumeration of six rejection reasons, numbered 0 to 5, as shared singleton
 * instances, with __UNDEFINED (-999) for any value outside that set. ValueOf turns a number into
 * its instance, ParseValue turns a name into a number and ToString goes the other way, so the JSON
 * and XML paths convert through names while PER converts through indexes. The nested Decoder
 * returns every result through ValueOf, so decoded values are the same objects the static factory
 * methods return, and every unknown input collapses to the one undefined instance.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {

    public class RejectedReason : Asn1Enumerated {

        #region Constructors

        /// <summary>
        /// Protected, so code outside the type and its subclasses obtains instances only through
        /// the factory methods or ValueOf.
        /// </summary>
        protected RejectedReason(int value_) : base(value_) {}

        #endregion


        public const int _UNKNOWN = 0;
        private static RejectedReason _unknown = new RejectedReason(_UNKNOWN);

        public const int _EXCEPTIONALCONDITION = 1;
        private static RejectedReason _exceptionalCondition = new RejectedReason(_EXCEPTIONALCONDITION);

        public const int _MAXWAITINGTIMEEXCEEDED = 2;
        private static RejectedReason _maxWaitingTimeExceeded = new RejectedReason(_MAXWAITINGTIMEEXCEEDED);

        public const int _PTPRIORITYDISABLED = 3;
        private static RejectedReason _ptPriorityDisabled = new RejectedReason(_PTPRIORITYDISABLED);

        public const int _HIGHERPTPRIORITYGRANTED = 4;
        private static RejectedReason _higherPTPriorityGranted = new RejectedReason(_HIGHERPTPRIORITYGRANTED);

        public const int _VEHICLETRACKINGUNKNOWN = 5;
        private static RejectedReason _vehicleTrackingUnknown = new RejectedReason(_VEHICLETRACKINGUNKNOWN);

        /// <summary>
        /// Marker for values outside the six names; being negative, it makes the PER encoder throw
        /// instead of writing an extension.
        /// </summary>
        public const int __UNDEFINED = -999;
        private static RejectedReason __undefined = new RejectedReason(__UNDEFINED);


        /// <summary>
        /// Stateless decoder usable by any caller; its methods return the singleton instances.
        /// </summary>
        public static readonly Decoder DECODER = new Decoder();

        #region AsnType
        public string AsnTypeName { get { return "RejectedReason"; } }
        #endregion


        #region Class methods

        static RejectedReason() {
            _SetKey2(_AddGrpCValues._rtkey);
            _SetLicLocation(_AddGrpCValues._licLocation);
        }

        public static RejectedReason unknown() {
            return RejectedReason._unknown;
        }

        public static RejectedReason exceptionalCondition() {
            return RejectedReason._exceptionalCondition;
        }

        public static RejectedReason maxWaitingTimeExceeded() {
            return RejectedReason._maxWaitingTimeExceeded;
        }

        public static RejectedReason ptPriorityDisabled() {
            return RejectedReason._ptPriorityDisabled;
        }

        public static RejectedReason higherPTPriorityGranted() {
            return RejectedReason._higherPTPriorityGranted;
        }

        public static RejectedReason vehicleTrackingUnknown() {
            return RejectedReason._vehicleTrackingUnknown;
        }

        protected static RejectedReason __undefined_() {
            return RejectedReason.__undefined;
        }

        /// <summary>
        /// Maps a number to its shared instance; any number outside 0..5, including -999, gives the
        /// undefined instance. For example ValueOf(4) returns higherPTPriorityGranted and
        /// ValueOf(9) the undefined one.
        /// </summary>
        public static RejectedReason ValueOf (int _value) {
           switch (_value) {
	case _UNKNOWN :
	    return unknown();
	case _EXCEPTIONALCONDITION :
	    return exceptionalCondition();
	case _MAXWAITINGTIMEEXCEEDED :
	    return maxWaitingTimeExceeded();
	case _PTPRIORITYDISABLED :
	    return ptPriorityDisabled();
	case _HIGHERPTPRIORITYGRANTED :
	    return higherPTPriorityGranted();
	case _VEHICLETRACKINGUNKNOWN :
	    return vehicleTrackingUnknown();
	default:
	    return __undefined_();
            }
        }

        #endregion
        #region Methods

            public override void /* ASN1 */  Encode(Asn1JsonOutputStream outstream) {
                outstream.EncodeString(this.ToJSONString());
            }

            /// <summary>
            /// Returns the number, not an instance; Decoder wraps it with ValueOf. An
            /// extension-form index is still read so the buffer stays in step, but its value is
            /// dropped in favour of __UNDEFINED, and a root index the switch does not know throws
            /// Asn1InvalidEnumException.
            /// </summary>
            public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) {
                int i;
                int rval;
                // The leading extension bit chooses the form. When it is set, the index is a
                // normally small non-negative whole number and __UNDEFINED is returned. When it is
                // clear, the index is constrained to 0..5, which takes 3 bits.
                if (buffer.DecodeBit("extbit") == true) {
                    i = buffer.DecodeSmallNonNegWholeNumber();
                    rval = __UNDEFINED;
                } else {
                    i = (int) buffer.DecodeConsWholeNumber(6L);
                    switch (i) {
                        case 0x00000000: rval = _UNKNOWN; break;
                        case 0x00000001: rval = _EXCEPTIONALCONDITION; break;
                        case 0x00000002: rval = _MAXWAITINGTIMEEXCEEDED; break;
                        case 0x00000003: rval = _PTPRIORITYDISABLED; break;
                        case 0x00000004: rval = _HIGHERPTPRIORITYGRANTED; break;
                        case 0x00000005: rval = _VEHICLETRACKINGUNKNOWN; break;
                        default: throw new Asn1InvalidEnumException(i);
                    }
                }
                buffer.TypeCode = 10;
                return rval;
            }

            /// <summary>
            /// Values 0..5 clear the extension bit and write the index within 6 values; for example
            /// exceptionalCondition writes bit 0 then index 1. Any other non-negative value, say 7,
            /// sets the bit and writes 7 as a small whole number, which decoding turns into -999;
            /// negative values, including -999 itself, throw before any bit is written.
            /// </summary>
            public override void /* ASN1 */  Encode(Asn1PerEncodeBuffer buffer) {
                int i = 0;
                bool extbit = false;
                switch (this.mValue) {
                    case _UNKNOWN: i = 0x00000000; break;
                    case _EXCEPTIONALCONDITION: i = 0x00000001; break;
                    case _MAXWAITINGTIMEEXCEEDED: i = 0x00000002; break;
                    case _PTPRIORITYDISABLED: i = 0x00000003; break;
                    case _HIGHERPTPRIORITYGRANTED: i = 0x00000004; break;
                    case _VEHICLETRACKINGUNKNOWN: i = 0x00000005; break;
                    default:
                        if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
                        i = this.mValue;
                        extbit = true;
                        break;
                }
                // The bit must precede the index because DecodeEnumValue reads it first to choose
                // the form.
                buffer.EncodeBit(extbit, "extbit");
                if (extbit == true) {
                    buffer.EncodeSmallNonNegWholeNumber(i);
                } else {
                    buffer.EncodeConsWholeNumber((long) i, 6L);
                }
                return;
            }

            /// <summary>
            /// The six root values are written by name through EncodeNamedValue, the form the
            /// Decoder below reads back; any other value falls through to the base encoder.
            /// </summary>
            public override void /* ASN1 */  Encode(Asn1XerEncoder buffer, String elemName) {
                if (elemName == null)
                    elemName = "RejectedReason";
                if (this.mValue == _UNKNOWN) {
                    buffer.EncodeNamedValue("unknown", elemName);
                    return;
                }
                if (this.mValue == _EXCEPTIONALCONDITION) {
                    buffer.EncodeNamedValue("exceptionalCondition", elemName);
                    return;
                }
                if (this.mValue == _MAXWAITINGTIMEEXCEEDED) {
                    buffer.EncodeNamedValue("maxWaitingTimeExceeded", elemName);
                    return;
                }
                if (this.mValue == _PTPRIORITYDISABLED) {
                    buffer.EncodeNamedValue("ptPriorityDisabled", elemName);
                    return;
                }
                if (this.mValue == _HIGHERPTPRIORITYGRANTED) {
                    buffer.EncodeNamedValue("higherPTPriorityGranted", elemName);
                    return;
                }
                if (this.mValue == _VEHICLETRACKINGUNKNOWN) {
                    buffer.EncodeNamedValue("vehicleTrackingUnknown", elemName);
                    return;
                }
                base.Encode(buffer, elemName);
            }

            /// <summary>
            /// Names match ParseValue exactly, so ToString and ParseValue round-trip the six
            /// values; anything else prints UNDEFINED, which ParseValue maps to -999.
            /// </summary>
            public override String ToString() {
                switch (mValue) {
	    case _UNKNOWN :
		    return "unknown";
	    case _EXCEPTIONALCONDITION :
		    return "exceptionalCondition";
	    case _MAXWAITINGTIMEEXCEEDED :
		    return "maxWaitingTimeExceeded";
	    case _PTPRIORITYDISABLED :
		    return "ptPriorityDisabled";
	    case _HIGHERPTPRIORITYGRANTED :
		    return "higherPTPriorityGranted";
	    case _VEHICLETRACKINGUNKNOWN :
		    return "vehicleTrackingUnknown";
                    default:
                        return "UNDEFINED";
                }
            }

            /// <summary>
            /// Comparison is exact and case-sensitive, so a name in other case or with padding
            /// yields -999 rather than an error; a null argument throws NullReferenceException from
            /// value_.Equals.
            /// </summary>
            public static int ParseValue(String value_) {
                    if (value_.Equals("unknown")) {
                        return RejectedReason._UNKNOWN;
                    }
                    if (value_.Equals("exceptionalCondition")) {
                        return RejectedReason._EXCEPTIONALCONDITION;
                    }
                    if (value_.Equals("maxWaitingTimeExceeded")) {
                        return RejectedReason._MAXWAITINGTIMEEXCEEDED;
                    }
                    if (value_.Equals("ptPriorityDisabled")) {
                        return RejectedReason._PTPRIORITYDISABLED;
                    }
                    if (value_.Equals("higherPTPriorityGranted")) {
                        return RejectedReason._HIGHERPTPRIORITYGRANTED;
                    }
                    if (value_.Equals("vehicleTrackingUnknown")) {
                        return RejectedReason._VEHICLETRACKINGUNKNOWN;
                    }
                    return RejectedReason.__UNDEFINED;
                }

                    /// <summary>
                    /// Virtual, so a subclass can change the JSON spelling, but ParseJSONValue is
                    /// static and still calls ParseValue, so such a change would not be read back.
                    /// </summary>
                    public virtual String ToJSONString() {
                        return ToString();
                    }

            public static int ParseJSONValue(String value_) {
                return ParseValue(value_);
            }

            public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {

                public Asn1Type Decode(Asn1PerDecodeBuffer buffer) {
                    return ValueOf(DecodeEnumValue(buffer));
                }

                /// <summary>
                /// Reads one JSON string and resolves it by name; an unknown name yields the
                /// undefined instance rather than an exception.
                /// </summary>
                public Asn1Type Decode(Asn1JsonDecodeBuffer buffer) {
                    return ValueOf(ParseJSONValue(buffer.ReadString()));
                }

                /// <summary>
                /// The value is an element whose local name is the enumeration name. With asGroup
                /// false the reader starts on the wrapper, which must not be empty and must hold
                /// exactly one child element with no content. For
                /// &lt;RejectedReason&gt;&lt;ptPriorityDisabled/&gt;&lt;/RejectedReason&gt; the
                /// child name gives 3 and so the ptPriorityDisabled instance.
                /// </summary>
                public Asn1Type Decode(XmlReader reader, bool asGroup) {
                    String valueStr; 
                
                    if (asGroup == false) {
                        if (reader.IsEmptyElement == true)
                            throw new Asn1Exception("unexpected empty element");
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.Element)
                            throw new Asn1Exception("empty element content");
                    }
                    valueStr = reader.LocalName;
                    // A child written as a start tag plus end tag rather than self-closing must
                    // close immediately; text or nested elements throw.
                    if (reader.IsEmptyElement == false) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception("non-empty element content");
                    }
                    if (asGroup == false) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                        if (reader.NodeType != XmlNodeType.EndElement)
                            throw new Asn1Exception("end of element content expected");
                    }
                    // Moves past the last end tag, the wrapper's in the wrapper form or the
                    // child's in group form, so the caller resumes at the following node.
                    reader.Read();
                    return ValueOf(ParseValue(valueStr));
                }
            }

            /// <summary>
            /// Prints name = value on one line at the given indent using ToString, so values
            /// outside the six show as UNDEFINED.
            /// </summary>
            public override void /* ASN1 */  Print (TextWriter _out, String _varName, int _level) {
                Indent(_out, _level);    
                _out.WriteLine(_varName + " = " + ToString());
            }

        #endregion

    }
}
