/*
 * Models a three-valued ASN.1 enumeration and converts between its integer codes, its names, and
 * its JSON, PER and XER forms. The constructor is protected, and three shared instances are
 * created once. ValueOf hands those instances out by code, and each decode method of the nested
 * Decoder ends by calling it. ParseValue turns a name into a code and ToString turns a code into a
 * name; both the JSON and XER forms use these names. Any code outside the three defined ones ends
 * in Asn1InvalidEnumException, either from ValueOf or from the encoders.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
    public class HardShoulderStatus : Asn1Enumerated
    {

        // Named Constants

        /// <summary>
        /// Represents the ASN.1 _AVAILABLEFORSTOPPING named value.
        /// </summary>
        public const int _AVAILABLEFORSTOPPING = 0;
        /// <summary>
        /// Represents the ASN.1 _CLOSED named value.
        /// </summary>
        public const int _CLOSED = 1;
        /// <summary>
        /// Represents the ASN.1 _AVAILABLEFORDRIVING named value.
        /// </summary>
        public const int _AVAILABLEFORDRIVING = 2;

        // Named Numbers
        private static HardShoulderStatus _availableForStopping = new HardShoulderStatus(_AVAILABLEFORSTOPPING);
        private static HardShoulderStatus _closed = new HardShoulderStatus(_CLOSED);
        private static HardShoulderStatus _availableForDriving = new HardShoulderStatus(_AVAILABLEFORDRIVING);

        public string AsnTypeName {
            get { return "HardShoulderStatus"; }
        }

        // Constructors

        public static HardShoulderStatus availableForStopping() { return _availableForStopping; }
        public static HardShoulderStatus closed() { return _closed; }
        public static HardShoulderStatus availableForDriving() { return _availableForDriving; }
        /// <summary>
        /// Maps a code to its shared instance. The same code always returns the same object, so two
        /// results can be compared by reference. Any other code throws, including the -999 that
        /// ParseValue gives for an unknown name.
        /// </summary>
        public static HardShoulderStatus ValueOf(int _value)
        {
            switch (_value)
            {
            case _AVAILABLEFORSTOPPING:
                return availableForStopping();
            case _CLOSED:
                return closed();
            case _AVAILABLEFORDRIVING:
                return availableForDriving();
            default:
                throw new Asn1InvalidEnumException((long)_value);
            }
        }

        static HardShoulderStatus()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        /// <summary>
        /// Because the constructor is protected, code outside this class and its subclasses gets
        /// instances only through ValueOf or the three named factory methods.
        /// </summary>
        protected HardShoulderStatus(int value_) : base(value_) {
        }


        public override void Encode(Asn1JsonOutputStream outstream) {
            // JSON carries the name, not the number: closed is written as the string "closed", and
            // Decoder reverses this through ParseJSONValue.
            outstream.EncodeString(ToJSONString());
        }

        /// <summary>
        /// Reads a constrained whole number bounded by the same 3 that the PER encoder uses, and
        /// returns it only if it equals one of the three codes. Any other value throws before
        /// TypeCode is assigned.
        /// </summary>
        public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
        {
            Int64 _value = buffer.DecodeConsWholeNumber(3);
            int _retvalue;
            switch ((int)_value)
            {
            case _AVAILABLEFORSTOPPING:
                _retvalue = _AVAILABLEFORSTOPPING;
                break;
            case _CLOSED:
                _retvalue = _CLOSED;
                break;
            case _AVAILABLEFORDRIVING:
                _retvalue = _AVAILABLEFORDRIVING;
                break;
            default:
                throw new Asn1InvalidEnumException((long)_value);
            }
            buffer.TypeCode = 10;
            return _retvalue;
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Each case writes the code it matched, with the same 3 that DecodeEnumValue reads
            // with, so a value comes back unchanged after encoding and decoding. An mValue outside
            // the three codes throws before anything is written.
            switch(mValue) {
            case _AVAILABLEFORSTOPPING:
                buffer.EncodeConsWholeNumber(_AVAILABLEFORSTOPPING, 3);
                break;
            case _CLOSED:
                buffer.EncodeConsWholeNumber(_CLOSED, 3);
                break;
            case _AVAILABLEFORDRIVING:
                buffer.EncodeConsWholeNumber(_AVAILABLEFORDRIVING, 3);
                break;
             default:
                throw new Asn1InvalidEnumException((long)mValue);
            }
        }

        /// <summary>
        /// XER encoder.
        /// </summary>
        /// <param name="buffer">An Asn1XerEncoder into which the XER encoding is placed
        ///  </param>
        /// <param name="elemName">The element name to be used in encoding this type or
        ///  null to use the default element name.
        ///  </param>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // Validation comes first, so an invalid value throws before elemName is defaulted or
            // anything is written.
            if (mValue != _AVAILABLEFORSTOPPING  &&  mValue != _CLOSED  &&  mValue != _AVAILABLEFORDRIVING)
            {
                throw new Asn1InvalidEnumException ((long)mValue);
            }

            if (elemName == null)
            {
                elemName = "HardShoulderStatus";
            }

            // The name written for each code is the same text that ToString returns and ParseValue
            // accepts, so Decoder can map it back to the code.
            if (mValue == _AVAILABLEFORSTOPPING )
                buffer.EncodeNamedValue("availableForStopping", elemName);
            else if (mValue == _CLOSED )
                buffer.EncodeNamedValue("closed", elemName);
            else if (mValue == _AVAILABLEFORDRIVING )
                buffer.EncodeNamedValue("availableForDriving", elemName);
            else
                base.Encode(buffer, elemName);
        }



        public override string ToString() 
        {
            switch(mValue) {
            case _AVAILABLEFORSTOPPING:
                return "availableForStopping";
            case _CLOSED:
                return "closed";
            case _AVAILABLEFORDRIVING:
                return "availableForDriving";
            }
            // This line is reached only when mValue is none of the three codes; ToJSONString
            // returns this same text.
            return "UNDEFINED";
        }


        public static int ParseValue(String value_)
        {
            if(value_.Equals("availableForStopping"))
                return _AVAILABLEFORSTOPPING;
            if(value_.Equals("closed"))
                return _CLOSED;
            if(value_.Equals("availableForDriving"))
                return _AVAILABLEFORDRIVING;

            // Matching uses string.Equals, which is exact and case-sensitive, so "Closed" also
            // gives -999, and a null name throws NullReferenceException. Passing -999 on to
            // ValueOf throws Asn1InvalidEnumException.
            return -999;
        }

        public virtual string ToJSONString() 
        {
            return ToString();
        }
        
        public static int ParseJSONValue(String value_)
        {
            return ParseValue(value_);
        }


        public override void Print(TextWriter _out, string _varName, int _level) 
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " = " + ToString());
        }

        /// <summary>
        /// Has no fields and is shared through DECODER. Each method turns one wire form into one of
        /// the three shared instances.
        /// </summary>
        public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
        {
                public Asn1Type Decode (Asn1PerDecodeBuffer buffer)
            {
                // DecodeEnumValue has already rejected unknown codes, so ValueOf here only ever
                // receives 0, 1 or 2.
                return ValueOf(HardShoulderStatus.DecodeEnumValue(buffer));
            }


                public Asn1Type Decode (Asn1JsonDecodeBuffer buffer)
            {
                // ReadString yields the JSON name, which must spell one of the three names
                // exactly.
                return HardShoulderStatus.ValueOf(HardShoulderStatus.ParseJSONValue(buffer.ReadString()));
            }
            
            /// <summary>
            /// Per XML Encoding Rules decode method
            /// </summary>
            /// <param name="reader">XmlReader positioned at the start element of this
            /// datatype or file.</param>
            /// <param name="asGroup">True if this type is part of a model group, false
            /// if it is preceded by a containing element or is a document.
            /// </param>
            /// <returns> The decoded value
            /// </returns>
            public Asn1Type Decode(XmlReader reader, bool asGroup)
            {
                string _tagName;

                // Outside a group, the reader starts on an outer element that must contain a child
                // element. For <HardShoulderStatus><closed/></HardShoulderStatus>, this step moves
                // the reader to <closed/>, skipping whitespace on the way.
                if(!asGroup) {
                    if(reader.IsEmptyElement)
                        throw new Asn1Exception("unexpected empty element");
                	reader.Read();
                	reader.MoveToContent();
                	if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                 	    throw new System.Xml.XmlException("tag expected");
                	if(reader.NodeType != XmlNodeType.Element)
                        throw new Asn1Exception("empty element content");
                }

                // The child element's local name is the value itself; because LocalName is used,
                // any namespace prefix is ignored.
                _tagName = reader.LocalName;
                // A written-out form such as <closed></closed> is also accepted, but only if no
                // text or child element sits between the tags.
                if(!reader.IsEmptyElement) {
                	reader.Read();
                	reader.MoveToContent();
                	if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                 	    throw new System.Xml.XmlException("tag expected");
                	if(reader.NodeType != XmlNodeType.EndElement)
                       throw new Asn1Exception("non-empty element content");
                }
                // Outside a group, the outer end tag must come next, so a second child element
                // throws.
                if(!asGroup) {
                	reader.Read();
                	reader.MoveToContent();
                	if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                 	    throw new System.Xml.XmlException("tag expected");
                	if(reader.NodeType != XmlNodeType.EndElement)
                      throw new Asn1Exception("end of element content expected");
                }
                // This final Read moves the reader past the value, so the caller continues with
                // whatever follows it.
                reader.Read();

                // For example, the tag name closed gives 1 from ParseValue, and ValueOf returns
                // the shared closed instance; an unknown tag such as open throws.
                return HardShoulderStatus.ValueOf(HardShoulderStatus.ParseValue(_tagName));
            }      
        }

        public static readonly Decoder DECODER = new Decoder();
    }
}
