/*
 * Defines two ASN.1 value types: an enumerated road category with four values, and a crown-angle
 * integer limited to -128..127, each encodable and decodable in PER, JSON and XER. For RoadType,
 * the four values are held in shared static instances, and ValueOf maps an integer to one of them.
 * All three Decoder methods end in ValueOf, so decoding yields those shared instances and rejects
 * unknown values. PER carries a constrained index, while JSON and XER carry the hyphenated names
 * produced by ToString and read back by ParseValue. RoadwayCrownAngle relies on the base integer
 * codecs and adds the range check around the JSON and XER paths and the bounds for PER.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
namespace Braroro.Ccam.Etsi.Ts103
{
    /// <summary>
    /// Enumerated type whose values are obtained through the static accessors or ValueOf rather
    /// than constructed by callers.
    /// </summary>
    public class RoadType : Com.Garlabex.Asn1.Runtime.Asn1Enumerated
    {
        /// <summary>
        /// The PER encoder and decoder map these constants to indexes 0..3 with explicit switch
        /// cases, so changing a constant's number leaves the wire index unchanged unless those
        /// cases are edited too.
        /// </summary>
        public const int _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES = 0;
        public const int _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES = 1;
        public const int _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES = 2;
        public const int _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES = 3;
        public string AsnTypeName
        {
            get
            {
                return "RoadType";
            }
        }
        /// <summary>
        /// In C#, field initializers run before the static constructor body, so these four
        /// instances are created before the two Asn1Type calls below execute.
        /// </summary>
        private static RoadType _urban_NoStructuralSeparationToOppositeLanes
         = new RoadType(RoadType._URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES);
        private static RoadType _urban_WithStructuralSeparationToOppositeLanes
         = new RoadType(RoadType._URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES);
        private static RoadType _nonUrban_NoStructuralSeparationToOppositeLanes
         = new RoadType(RoadType._NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES);
        private static RoadType _nonUrban_WithStructuralSeparationToOppositeLanes
         = new RoadType(RoadType._NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES);
        static RoadType()
        {
            Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
            Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
        }
        /// <summary>
        /// Protected, so code outside this class and its subclasses cannot create extra RoadType
        /// objects and must go through the accessors or ValueOf.
        /// </summary>
        protected RoadType(int value_) : base(value_)
        {
        }
        public static RoadType urban_NoStructuralSeparationToOppositeLanes()
        {
            return _urban_NoStructuralSeparationToOppositeLanes;
        }
        public static RoadType urban_WithStructuralSeparationToOppositeLanes()
        {
            return _urban_WithStructuralSeparationToOppositeLanes;
        }
        public static RoadType nonUrban_NoStructuralSeparationToOppositeLanes()
        {
            return _nonUrban_NoStructuralSeparationToOppositeLanes;
        }
        public static RoadType nonUrban_WithStructuralSeparationToOppositeLanes()
        {
            return _nonUrban_WithStructuralSeparationToOppositeLanes;
        }
        /// <summary>
        /// Any integer other than the four constants throws; for example, ParseValue returns -999
        /// for an unknown name, and ValueOf(-999) then raises Asn1InvalidEnumException, which is
        /// how the JSON and XER decoders reject bad names.
        /// </summary>
        public static RoadType ValueOf(int _value)
        {
            switch (_value)
            {
                case _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return urban_NoStructuralSeparationToOppositeLanes();
                case _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return urban_WithStructuralSeparationToOppositeLanes();
                case _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return nonUrban_NoStructuralSeparationToOppositeLanes();
                case _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return nonUrban_WithStructuralSeparationToOppositeLanes();
            }
            throw new Asn1InvalidEnumException(_value);
        }
        /// <summary>
        /// Writes the value's name as a JSON string via ToJSONString, which returns ToString; no
        /// membership check is made here, so a value outside the four constants would be written as
        /// the ToString default.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.EncodeString(ToJSONString());
        }
        /// <summary>
        /// Reads only the index; the caller (the PER Decoder) turns the returned constant into an
        /// instance with ValueOf.
        /// </summary>
        public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
        {
            int _idx;
            int _value;
            // The range 4 matches the one passed by the PER encoder, so both sides agree the index
            // lies in 0..3; a larger index falls to the default case and throws.
            _idx = (int) buffer.DecodeConsWholeNumber((long) 4);
            switch (_idx)
            {
                case 0:
                    {
                        _value = _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES;
                        break;
                    }

                case 1:
                    {
                        _value = _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES;
                        break;
                    }

                case 2:
                    {
                        _value = _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES;
                        break;
                    }

                case 3:
                    {
                        _value = _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES;
                        break;
                    }

                default:
                    throw new Asn1InvalidEnumException(_idx);
            }
            buffer.TypeCode = (short) 10;
            return _value;
        }
        /// <summary>
        /// Maps the held value to its index and writes it as a constrained whole number; for
        /// example, the non-urban value without separation maps to index 2 and is written within a
        /// range of 4. An unlisted value throws before anything is written to the buffer.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            long _idx;
            switch (mValue)
            {
                case _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    {
                        _idx = 0;
                        break;
                    }

                case _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    {
                        _idx = 1;
                        break;
                    }

                case _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    {
                        _idx = 2;
                        break;
                    }

                case _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    {
                        _idx = 3;
                        break;
                    }

                default:
                    throw new Asn1InvalidEnumException(mValue);
            }
            buffer.EncodeConsWholeNumber((long) _idx, (long) 4);
        }
        /// <summary>
        /// Validates the value first, then writes it as a named value using the same hyphenated
        /// names as ToString.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if ((mValue != _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES) &&
                (mValue != _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES) &&
                (mValue != _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES) &&
                (mValue != _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES))
            {
                throw new Asn1InvalidEnumException(Value);
            }
            // A null element name falls back to the ASN.1 type name, so the value is still wrapped
            // in an element.
            if (elemName == null)
            {
                elemName = "RoadType";
            }
            if (mValue == _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES)
            {
                buffer.EncodeNamedValue("urban-NoStructuralSeparationToOppositeLanes", elemName
                );
            }
            else if (mValue ==
            _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES)
            {
                buffer.EncodeNamedValue("urban-WithStructuralSeparationToOppositeLanes", elemName
                );
            }
            else if (mValue ==
            _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES)
            {
                buffer.EncodeNamedValue("nonUrban-NoStructuralSeparationToOppositeLanes", elemName
                );
            }
            else if (mValue == _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES)
            {
                buffer.EncodeNamedValue("nonUrban-WithStructuralSeparationToOppositeLanes", elemName
                );
            }
            else
            {
                base.Encode(buffer, elemName);
            }
        }
        /// <summary>
        /// Returns the hyphenated name used by both the XER and JSON forms; a value outside the
        /// four constants gives UNDEFINED.
        /// </summary>
        public override string ToString()
        {
            switch (mValue)
            {
                case _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return "urban-NoStructuralSeparationToOppositeLanes";
                case _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return "urban-WithStructuralSeparationToOppositeLanes";
                case _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return "nonUrban-NoStructuralSeparationToOppositeLanes";
                case _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES:
                    return "nonUrban-WithStructuralSeparationToOppositeLanes";
                default:
                    return "UNDEFINED";
            }
        }
        /// <summary>
        /// Matching uses string.Equals, so it is exact and case-sensitive; a null argument throws
        /// NullReferenceException on the first comparison.
        /// </summary>
        public static int ParseValue(string value_)
        {
            if (value_.Equals("urban-NoStructuralSeparationToOppositeLanes"))
            {
                return _URBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES;
            }
            if (value_.Equals("urban-WithStructuralSeparationToOppositeLanes"))
            {
                return _URBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES;
            }
            if (value_.Equals("nonUrban-NoStructuralSeparationToOppositeLanes"))
            {
                return _NONURBAN_NOSTRUCTURALSEPARATIONTOOPPOSITELANES;
            }
            if (value_.Equals("nonUrban-WithStructuralSeparationToOppositeLanes"))
            {
                return _NONURBAN_WITHSTRUCTURALSEPARATIONTOOPPOSITELANES;
            }
            // This sentinel is not one of the four constants, so passing it to ValueOf throws.
            return -999;
        }
        public virtual string ToJSONString()
        {
            return ToString();
        }
        public static int ParseJSONValue(string value_)
        {
            return ParseValue(value_);
        }
        /// <summary>
        /// Writes one line of the form name = value at the given indentation level.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " = " + ToString());
        }
        /// <summary>
        /// Shared decoder instance; its methods keep no state of their own, so one object serves
        /// all callers.
        /// </summary>
        public static readonly RoadType.Decoder DECODER = new RoadType.Decoder();
        public class Decoder
         : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
        {
            public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
            {
                return ValueOf(DecodeEnumValue(buffer));
            }
            public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
            {
                return ValueOf(ParseJSONValue(buffer.ReadString()));
            }
            /// <summary>
            /// The value is carried as the name of an empty child element, e.g.
            /// &lt;RoadType&gt;&lt;urban-NoStructuralSeparationToOppositeLanes/&gt;&lt;/RoadType&gt;.
            /// When asGroup is false the reader starts on the wrapper element, which must not be
            /// self-closing and must contain a child element.
            /// </summary>
            public Asn1Type Decode(System.Xml.XmlReader reader, bool asGroup)
            {
                if (!asGroup)
                {
                    if (reader.IsEmptyElement)
                    {
                        throw new Asn1Exception("unexpected empty element");
                    }
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    {
                        throw new Asn1Exception("empty element content");
                    }
                }
                // The child's local name is the value name, and it is captured before the reader
                // moves on.
                string _val = reader.LocalName;
                // A child written with separate start and end tags is accepted only if nothing but
                // its end tag follows.
                if (!reader.IsEmptyElement)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("non-empty element content");
                    }
                }
                // Outside group mode the wrapper's end tag must come next; any further element is
                // an error.
                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new Asn1Exception("end of element content expected");
                    }
                }
                // Moves past the last end tag consumed, so the caller's reader is positioned after
                // this value.
                reader.Read();
                return ValueOf(ParseValue(_val));
            }
        }
    }

    /// <summary>
    /// Integer type with the constraint -128..127; every encode and decode path enforces that
    /// range.
    /// </summary>
    public class RoadwayCrownAngle
     : Com.Garlabex.Asn1.Runtime.Asn1Integer, Asn1XerDecodeMethod
    {
        public string AsnTypeName
        {
            get
            {
                return "RoadwayCrownAngle";
            }
        }
        static RoadwayCrownAngle()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }
        public RoadwayCrownAngle() : base()
        {
        }
        public RoadwayCrownAngle(long value_) : base(value_)
        {
        }
        /// <summary>
        /// The base decoder sets mValue first, and the range is checked afterwards, so an
        /// out-of-range JSON number such as 200 is read and then rejected with
        /// Asn1ConsVioException.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            base.Decode(buffer);
            if ((mValue < -128) || (mValue > 127))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }
        /// <summary>
        /// Checks the range before calling the base encoder, so nothing is written for an
        /// out-of-range value.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            if ((mValue < -128) || (mValue > 127))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(outstream);
        }
        /// <summary>
        /// The bounds are passed to the base PER decoder, which reads the value as a constrained
        /// number in that range; they must match the encoder's bounds for the two sides to agree.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            base.Decode(buffer, (long) -128, (long) 127);
        }
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            base.Encode(buffer, (long) -128, (long) 127);
        }
        /// <summary>
        /// Advances to the first node and requires a start element; IsStartElement first calls
        /// MoveToContent, which skips leading nodes such as the XML declaration.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        /// <summary>
        /// ReadElementContentAsString returns the element's text and moves the reader past its end
        /// tag; the text is parsed by DecodeXER and then range-checked.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup)
        {
            string s;
            s = reader.ReadElementContentAsString();
            DecodeXER(s, null);
            if ((mValue < -128) || (mValue > 127))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }
        /// <summary>
        /// Validates the range before the base XER encoder writes the element, so an invalid value
        /// produces no output.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            if ((mValue < -128) || (mValue > 127))
            {
                throw new Asn1ConsVioException("mValue", mValue);
            }
            base.Encode(buffer, elemName);
        }
    }

}
