/*
 * Represents an eight-value enumeration as shared instances and converts it to and from PER, JSON
 * and XER. Each numeric constant is also its PER index, and each has one textual name that
 * ToString, ParseValue, the XER encoder and the JSON form all use. The nested Decoder reduces
 * every wire format to an int and then calls ValueOf. PER goes through DecodeEnumValue, while JSON
 * and XML go through ParseValue, so an unknown value ends in Asn1InvalidEnumException. The
 * encoders read the instance's mValue and reverse the same mappings.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class HeadingConfidence : Asn1Enumerated
	{
		/// <summary>
		/// The constants run 0..7 in order and equal the PER index used by DecodeEnumValue and
		/// Encode(Asn1PerEncodeBuffer). Changing one means changing those switches, ValueOf,
		/// ToString and ParseValue together.
		/// </summary>
		public const int _UNAVAILABLE = 0;
		public const int _PREC10DEG = 1;
		public const int _PREC05DEG = 2;
		public const int _PREC01DEG = 3;
		public const int _PREC0_1DEG = 4;
		public const int _PREC0_05DEG = 5;
		public const int _PREC0_01DEG = 6;
		public const int _PREC0_0125DEG = 7;

		public string AsnTypeName
		{
			get { return "HeadingConfidence"; }
		}

		/// <summary>
		/// There is one shared instance per value. ValueOf and the factory methods hand out these
		/// same objects, so two results for the same value are the same reference.
		/// </summary>
		private static HeadingConfidence _unavailable = new HeadingConfidence(_UNAVAILABLE);
		private static HeadingConfidence _prec10deg = new HeadingConfidence(_PREC10DEG);
		private static HeadingConfidence _prec05deg = new HeadingConfidence(_PREC05DEG);
		private static HeadingConfidence _prec01deg = new HeadingConfidence(_PREC01DEG);
		private static HeadingConfidence _prec0_1deg = new HeadingConfidence(_PREC0_1DEG);
		private static HeadingConfidence _prec0_05deg = new HeadingConfidence(_PREC0_05DEG);
		private static HeadingConfidence _prec0_01deg = new HeadingConfidence(_PREC0_01DEG);
		private static HeadingConfidence _prec0_0125deg = new HeadingConfidence(_PREC0_0125DEG);
		public static readonly HeadingConfidence.Decoder DECODER = new HeadingConfidence.Decoder();

		/// <summary>
		/// C# runs the static field initializers above before this body, so the eight instances
		/// already exist when these runtime calls are made. The body runs once, before the type is
		/// first used.
		/// </summary>
		static HeadingConfidence()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		/// <summary>
		/// Protected, so outside code gets instances only through ValueOf, the named factory
		/// methods or a subclass.
		/// </summary>
		protected HeadingConfidence(int value_)
			: base(value_)
		{
		}

		public static HeadingConfidence unavailable()
		{
			return _unavailable;
		}

		public static HeadingConfidence prec10deg()
		{
			return _prec10deg;
		}

		public static HeadingConfidence prec05deg()
		{
			return _prec05deg;
		}

		public static HeadingConfidence prec01deg()
		{
			return _prec01deg;
		}

		public static HeadingConfidence prec0_1deg()
		{
			return _prec0_1deg;
		}

		public static HeadingConfidence prec0_05deg()
		{
			return _prec0_05deg;
		}

		public static HeadingConfidence prec0_01deg()
		{
			return _prec0_01deg;
		}

		public static HeadingConfidence prec0_0125deg()
		{
			return _prec0_0125deg;
		}

		/// <summary>
		/// Maps a numeric value to its shared instance; for example, 3 gives prec01deg(). Anything
		/// outside 0..7 throws Asn1InvalidEnumException, including the -999 that ParseValue returns
		/// for an unknown name.
		/// </summary>
		public static HeadingConfidence ValueOf(int _value)
		{
			switch (_value)
			{
				case _UNAVAILABLE:
					return unavailable();
				case _PREC10DEG:
					return prec10deg();
				case _PREC05DEG:
					return prec05deg();
				case _PREC01DEG:
					return prec01deg();
				case _PREC0_1DEG:
					return prec0_1deg();
				case _PREC0_05DEG:
					return prec0_05deg();
				case _PREC0_01DEG:
					return prec0_01deg();
				case _PREC0_0125DEG:
					return prec0_0125deg();
			}
			throw new Asn1InvalidEnumException(_value);
		}

		/// <summary>
		/// The JSON form is the quoted name; for example, prec0_1deg() is written as "prec0-1deg".
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.EncodeString(ToJSONString());
		}

		public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
		{
			// Reads the index as a constrained whole number with eight possible values. An index
			// the switch does not list throws instead of producing a value.
			int val0 = (int)buffer.DecodeConsWholeNumber((long)8);
			int _value;
			switch (val0)
			{
				case 0:
					_value = (int)HeadingConfidence._UNAVAILABLE;
					break;
				case 1:
					_value = (int)HeadingConfidence._PREC10DEG;
					break;
				case 2:
					_value = (int)HeadingConfidence._PREC05DEG;
					break;
				case 3:
					_value = (int)HeadingConfidence._PREC01DEG;
					break;
				case 4:
					_value = (int)HeadingConfidence._PREC0_1DEG;
					break;
				case 5:
					_value = (int)HeadingConfidence._PREC0_05DEG;
					break;
				case 6:
					_value = (int)HeadingConfidence._PREC0_01DEG;
					break;
				case 7:
					_value = (int)HeadingConfidence._PREC0_0125DEG;
					break;
				default:
					throw new Asn1InvalidEnumException((int)val0);
			}//end switch
			buffer.TypeCode = 10;
			return _value;
		}

		/// <summary>
		/// Reverses the switch in DecodeEnumValue. An mValue outside 0..7 throws in the default
		/// branch before anything is written to the buffer.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			int val0;
			switch (mValue)
			{
				case _UNAVAILABLE:
					val0 = (int)0;
					break;
				case _PREC10DEG:
					val0 = (int)1;
					break;
				case _PREC05DEG:
					val0 = (int)2;
					break;
				case _PREC01DEG:
					val0 = (int)3;
					break;
				case _PREC0_1DEG:
					val0 = (int)4;
					break;
				case _PREC0_05DEG:
					val0 = (int)5;
					break;
				case _PREC0_01DEG:
					val0 = (int)6;
					break;
				case _PREC0_0125DEG:
					val0 = (int)7;
					break;
				default:
					throw new Asn1InvalidEnumException(mValue);
			}//end switch
			buffer.EncodeConsWholeNumber(val0, 8);
		}//end function

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			// Rejects any value that is not one of the eight constants before any output is
			// produced.
			if (Value != _UNAVAILABLE && Value != _PREC10DEG && Value != _PREC05DEG && Value != _PREC01DEG &&
				Value != _PREC0_1DEG && Value != _PREC0_05DEG && Value != _PREC0_01DEG && Value != _PREC0_0125DEG)
			{
				throw new Asn1InvalidEnumException(Value);
			}//end if
			// A null element name falls back to the type name as the wrapping element.
			if (elemName == null) elemName = "HeadingConfidence";
			if (mValue == _UNAVAILABLE)
			{
				buffer.EncodeNamedValue("unavailable", elemName);
			}
			else if (mValue == _PREC10DEG)
			{
				buffer.EncodeNamedValue("prec10deg", elemName);
			}
			else if (mValue == _PREC05DEG)
			{
				buffer.EncodeNamedValue("prec05deg", elemName);
			}
			else if (mValue == _PREC01DEG)
			{
				buffer.EncodeNamedValue("prec01deg", elemName);
			}
			else if (mValue == _PREC0_1DEG)
			{
				// Names use hyphens where the constants use underscores: _PREC0_1DEG is written as
				// prec0-1deg, and ParseValue expects the same spelling.
				buffer.EncodeNamedValue("prec0-1deg", elemName);
			}
			else if (mValue == _PREC0_05DEG)
			{
				buffer.EncodeNamedValue("prec0-05deg", elemName);
			}
			else if (mValue == _PREC0_01DEG)
			{
				buffer.EncodeNamedValue("prec0-01deg", elemName);
			}
			else if (mValue == _PREC0_0125DEG)
			{
				buffer.EncodeNamedValue("prec0-0125deg", elemName);
			}
			else
			{
				base.Encode(buffer, elemName);
			}//end if
		}//end function

		public override string ToString()
		{
			if (mValue == _UNAVAILABLE)
			{
				return "unavailable";
			}
			if (mValue == _PREC10DEG)
			{
				return "prec10deg";
			}
			if (mValue == _PREC05DEG)
			{
				return "prec05deg";
			}
			if (mValue == _PREC01DEG)
			{
				return "prec01deg";
			}
			if (mValue == _PREC0_1DEG)
			{
				return "prec0-1deg";
			}
			if (mValue == _PREC0_05DEG)
			{
				return "prec0-05deg";
			}
			if (mValue == _PREC0_01DEG)
			{
				return "prec0-01deg";
			}
			if (mValue == _PREC0_0125DEG)
			{
				return "prec0-0125deg";
			}
			// An unknown value prints as UNDEFINED rather than throwing, so Print and ToJSONString
			// still produce text for it.
			return "UNDEFINED";
		}//end function

		/// <summary>
		/// Each name must match exactly and case-sensitively. Any other string returns -999, which
		/// is not a valid constant, and the Decoder passes that result to ValueOf, which throws.
		/// </summary>
		public static int ParseValue(string value_)
		{
			if (value_.Equals("unavailable"))
			{
				return _UNAVAILABLE;
			}
			if (value_.Equals("prec10deg"))
			{
				return _PREC10DEG;
			}
			if (value_.Equals("prec05deg"))
			{
				return _PREC05DEG;
			}
			if (value_.Equals("prec01deg"))
			{
				return _PREC01DEG;
			}
			if (value_.Equals("prec0-1deg"))
			{
				return _PREC0_1DEG;
			}
			if (value_.Equals("prec0-05deg"))
			{
				return _PREC0_05DEG;
			}
			if (value_.Equals("prec0-01deg"))
			{
				return _PREC0_01DEG;
			}
			if (value_.Equals("prec0-0125deg"))
			{
				return _PREC0_0125DEG;
			}
			return -999;
		}//end function

		/// <summary>
		/// Virtual, so a subclass can change the JSON text. By default it is the same name that
		/// ToString gives and ParseValue accepts.
		/// </summary>
		public virtual string ToJSONString()
		{
			return ToString();
		}//end function

		public static int ParseJSONValue(string value_)
		{
			return ParseValue(value_);
		}//end function

		public override void Print(System.IO.TextWriter _out, string _varName, int _level)
		{
			this.Indent(_out, _level);
			_out.WriteLine(_varName + " = " + this.ToString());
		}//end function

		/// <summary>
		/// A stateless decoder, also shared through the DECODER field. Each method returns one of
		/// the shared instances, never a new object.
		/// </summary>
		public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder // impements ASN.1 decoding routines
		{
			public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
			{
				return HeadingConfidence.ValueOf(HeadingConfidence.DecodeEnumValue(buffer));
			}

			public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
			{
				return HeadingConfidence.ValueOf(HeadingConfidence.ParseJSONValue(buffer.ReadString()));
			}

			/// <summary>
			/// With asGroup false, the reader is on a wrapper element and the value is its single
			/// empty child, as in
			/// &lt;HeadingConfidence&gt;&lt;prec10deg/&gt;&lt;/HeadingConfidence&gt;. With asGroup
			/// true, the reader is already on the child.
			/// </summary>
			public Asn1Type Decode(XmlReader reader, bool asGroup)
			{
				if (!asGroup)
				{
					// An empty wrapper has no child to name the value, so it is rejected.
					if (reader.IsEmptyElement)
					{
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					// MoveToContent skips whitespace and comments. Anything left that is not a
					// tag, such as text content, is an error.
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new System.Xml.XmlException("tag expected");
					}
					// An immediate end tag means the wrapper had no child.
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new Asn1Exception("empty element content");
					}
				}
				// The child's local name is the value name, for example prec0-05deg.
				string enumName = reader.LocalName;
				// When written as an open and close tag pair, the child must close at once; a
				// nested element inside it throws.
				if (!reader.IsEmptyElement)
				{
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new System.Xml.XmlException("tag expected");
					}
					if (reader.NodeType != XmlNodeType.EndElement)
					{
						throw new Asn1Exception("non-empty element content");
					}
				}
				// The wrapper must close right after its one child, so a second child throws.
				if (!asGroup)
				{
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					{
						throw new System.Xml.XmlException("tag expected");
					}
					if (reader.NodeType != XmlNodeType.EndElement)
					{
						throw new Asn1Exception("end of element content expected");
					}
				}
				// Moves past the last node examined: the wrapper's end tag, or the child itself in
				// group mode.
				reader.Read();
				// The name is looked up only after the XML shape has been checked. An unknown name
				// gives -999 and then Asn1InvalidEnumException.
				return HeadingConfidence.ValueOf(HeadingConfidence.ParseValue(enumName));
			}
		}
	}
}
