using System;
using System.IO;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
	/// <summary>
	/// Closed enumeration with three values. Instances are shared singletons obtained through
	/// ValueOf or the named accessors.
	/// </summary>
	public class DriveDirection : Asn1Enumerated
	{
		public const int _FORWARD = 0;
		public const int _BACKWARD = 1;
		public const int _UNAVAILABLE = 2;
		
		/// <summary>
		/// These shared instances are returned by every decode, so callers must not change their
		/// value.
		/// </summary>
		private static DriveDirection _forward = new DriveDirection(_FORWARD);
		private static DriveDirection _backward = new DriveDirection(_BACKWARD);
		private static DriveDirection _unavailable = new DriveDirection(_UNAVAILABLE);

        public static readonly Decoder DECODER = new Decoder();

		public string AsnTypeName
		{
			get {return "DriveDirection" ;}
		}

        static DriveDirection()
        {
		    _SetKey2(_ITS_ContainerValues._rtkey);
			_SetLicLocation(_ITS_ContainerValues._licLocation);
        }

		/// <summary>
		/// Protected so that outside code builds values only through ValueOf and the named
		/// accessors.
		/// </summary>
		protected DriveDirection(int value_) : base(value_)
		{
		}

		public static DriveDirection forward()
		{
			return _forward;
		}
	
		public static DriveDirection backward()
		{
			return _backward;
		}
	
		public static DriveDirection unavailable()
		{
			return _unavailable;
		}
		
		/// <summary> Returns an instance containing the value specified in the input parameter.</summary>
		/// <param name="_value">
		/// int Valid value for this enumerated type.</param>
		/// <returns>
		/// DriveDirection</returns>
		public static DriveDirection ValueOf(int _value)
		{
			switch (_value) 
			{
				case _FORWARD:
					return forward();
				case _BACKWARD:
					return backward();
				case _UNAVAILABLE:
					return unavailable();
				default:
					// Any integer other than 0, 1 or 2 is rejected instead of producing an
					// undefined instance.
					throw new Asn1InvalidEnumException(_value);
			}
		}

		///////////////////////////////////////////////////////
		// JSON Encoding Method
		///////////////////////////////////////////////////////

        /// <summary> Encodes this instance into the supplied buffer.</summary>
        /// <param name="outstream">
        /// Asn1JsonOutputStream character output stream to encode row column index to.
        /// </param>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.EncodeString(ToJSONString());
        }

		///////////////////////////////////////////////////////
		// Packed-encoding methods
		///////////////////////////////////////////////////////
		/// <summary> Decodes the contents of this instance from the supplied buffer.</summary>
		/// <param name="buffer">
		/// Asn1PerDecodeBuffer buffer containing encoded enumerated value.
		/// </param>
		public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
		{
            // Three alternatives are sent as a constrained whole number with range 3, which takes
            // 2 bits. The index 3 fits in those bits but is rejected below.
            int enum_val = (int)buffer.DecodeConsWholeNumber(3);
			int new_val;
			switch (enum_val) 
			{
				case 0:
                    new_val = _FORWARD;
                    break;
				case 1:
                    new_val = _BACKWARD;
                    break;
				case 2:
                    new_val = _UNAVAILABLE;
                    break;
				default:
					throw new Asn1InvalidEnumException(enum_val);
			}
			// Marks the buffer's last decoded type as an enumeration, for code that inspects the
			// buffer after the decode.
			buffer.TypeCode = Asn1Type.ENUM;
			return new_val;
		}

		/// <summary> Encodes this instance into the supplied buffer.</summary>
		/// <param name="buffer">
		/// Asn1PerEncodeBuffer buffer containing encoded enumerated value.
		/// </param>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// The wire index is mapped explicitly from the constant rather than sent directly, so
			// renumbering a constant does not shift the packed encoding.
			int enum_val;
			switch (mValue) 
			{
				case _FORWARD:
					enum_val = 0;
					break;
				case _BACKWARD:
					enum_val = 1;
					break;
				case _UNAVAILABLE:
					enum_val = 2;
					break;
				default:
					throw new Asn1InvalidEnumException(mValue);
			}
			buffer.EncodeConsWholeNumber(enum_val, 3);
		}
		/// <summary>Encode value to an .Net XmlWriter instance.</summary>
		/// <param name="buffer">Xer XmlWriter instance to encode to.</param>
		/// <param name="elemName">Currently ignored.</param>	 
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
			// Validated up front so an invalid value throws before any XML is written.
			if (base.Value != _FORWARD && base.Value != _BACKWARD && base.Value != _UNAVAILABLE)
			{
				throw new Asn1InvalidEnumException(base.Value);
			}

			if (elemName == null)
			{
				elemName = "DriveDirection";
			}

			if (mValue == _FORWARD)
			{
				buffer.EncodeNamedValue("forward", elemName);
			    return;
			}
			if (mValue == _BACKWARD)
			{
				buffer.EncodeNamedValue("backward", elemName);
			    return;
			}
			if (mValue == _UNAVAILABLE)
			{
				buffer.EncodeNamedValue("unavailable", elemName);
			    return;
			}
			base.Encode(buffer, elemName);
        }

		/// <summary>Returns value as a String object.</summary>	 
		/// <returns>String representation of object.</returns>	 
		public override String ToString() 
		{
			switch (mValue)
			{
				case _FORWARD:
					return "forward";
				case _BACKWARD:
					return "backward";
				case _UNAVAILABLE:
					return "unavailable";
            }
			// An out-of-range value prints as "UNDEFINED" rather than throwing.
			return "UNDEFINED";
		}

		///<summary> This method returns the enumerated value corresponding to the string passed in.
		///    Returns the enumerated value when found.
		///    If no match is found will return -999.
		///</summary> 	 	 
		public static int ParseValue(String value_) 
		{
			if (value_.Equals("forward")) return _FORWARD;
			if (value_.Equals("backward")) return _BACKWARD;
			if (value_.Equals("unavailable")) return _UNAVAILABLE;
			// The sentinel -999 is not a valid constant, so passing it to ValueOf throws an
			// invalid-enum error.
			return -999;
		}

		///////////////////////////////////////////////////////
		// JSON Methods
		///////////////////////////////////////////////////////
		/// <summary>Returns value as a String object.</summary>	 
		/// <returns>String representation of object.</returns>	 
		public virtual String ToJSONString() 
		{
			return ToString();
		}

		/// <summary>This method returns the enumerated value corresponding to the string passed in.
		///    Returns the enumerated value when found.
		///    If no match is found will return -999.
		///</summary> 	 	 
		public static int ParseJSONValue(String value_) 
		{
		    return ParseValue(value_);
		}
		/////////////////////////////////////////////////////////
		// Decoder interface
		/////////////////////////////////////////////////////////
		public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
		{
            public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
			{
				return ValueOf(DecodeEnumValue(buffer));
			}
			public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
			{
				// Text matching is exact and case-sensitive. For example, "Forward" maps to -999
				// and is rejected.
				return ValueOf(ParseJSONValue(buffer.ReadString()));
			}
			public Asn1Type Decode(XmlReader reader, bool asGroup)
			{
	            // When not decoding as a group, the reader starts on the wrapper element, so step
	            // inside it to reach the empty element that names the value.
	            if (!asGroup) 
	            {
					if (reader.IsEmptyElement) 
					{
						throw new Asn1Exception("unexpected empty element");
					}

	                // go to next element in the input stream
	                reader.Read();

	                // check for either valid XML element type
	                reader.MoveToContent();
	                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
	                {
	                    throw new XmlException("tag expected");
	                }

					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new Asn1Exception("empty element content");
					}
	            }	

				// The enumerated value is carried by the element name, as in <forward/>, not by
				// text content.
				String localName = reader.LocalName;

				if (!reader.IsEmptyElement) 
				{
					// go to next element in the input stream
					reader.Read();

					// check for either valid XML element type
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}

					// The named element must be empty. Any child or text inside it is an error.
					if (reader.NodeType != XmlNodeType.EndElement)
					{
						throw new Asn1Exception("non-empty element content");
					}
				}

	            if (!asGroup) 
	            {
					// eat current end tag from the input stream and check the next xml element in the stream
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}

					if (reader.NodeType != XmlNodeType.EndElement)
					{
						throw new Asn1Exception("end of element content expected");
					}
	            }

				// eat current end tag from the input stream and check the next xml element in the stream
				reader.Read();

				// An unknown element name gives -999, so ValueOf throws.
				return ValueOf(ParseValue(localName));
			}

		}
		/// <summary>Print out value to a TextWriter instance in a readable indented format.</summary>
		/// <param name="out">TextWriter representing an output destination for printing value.</param>
		/// <param name="varName">the name to be associated with value in printed output.
		/// If null, the default ASN.1 type name is used.</param>
		/// <param name="level">current indentation level for printed output.</param>
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// Uses ToString, so an invalid value prints as "UNDEFINED" instead of throwing.
			Indent(_out, _level); _out.WriteLine(_varName + " = " + ToString());
		}
	}
}
