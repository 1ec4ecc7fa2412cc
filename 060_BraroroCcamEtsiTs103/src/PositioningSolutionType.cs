/*
 * An extensible enumeration of six positioning solutions, values 0 to 5, with one shared instance
 * per value plus one for __UNDEFINED (-999), all created in the static constructor. ValueOf maps
 * an int to these instances and sends any other number to the undefined instance, so decoders
 * return shared objects rather than new ones. The identifier names used by ParseValue, ToString
 * and the XER encoder match one to one, and JSON reuses the same text. In PER, a leading extension
 * bit chooses between a root index constrained to six values and a small non-negative number.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;
	using Com.Garlabex.Asn1.Runtime;

	public class PositioningSolutionType : Asn1Enumerated
	{
		public String AsnTypeName
		{
			get { return "PositioningSolutionType"; }
		}
		/// <summary>
		/// Values stored in mValue; for these root values the PER index equals the value.
		/// </summary>
		public const int _NOPOSITIONINGSOLUTION = 0;
		public const int _SGNSS = 1;
		public const int _DGNSS = 2;
		public const int _SGNSSPLUSDR = 3;
		public const int _DGNSSPLUSDR = 4;
		public const int _DR = 5;
		public const int __UNDEFINED = -999;
		
		/// <summary>
		/// Cached instances handed out by the accessors and by ValueOf, so every caller asking for
		/// the same value receives the same object.
		/// </summary>
		static private PositioningSolutionType _noPositioningSolution;
		static private PositioningSolutionType _sGNSS;
		static private PositioningSolutionType _dGNSS;
		static private PositioningSolutionType _sGNSSplusDR;
		static private PositioningSolutionType _dGNSSplusDR;
		static private PositioningSolutionType _dR;
		static private PositioningSolutionType __undefined;
		
		static PositioningSolutionType()
		{
			_noPositioningSolution = new PositioningSolutionType (_NOPOSITIONINGSOLUTION);
			_sGNSS = new PositioningSolutionType (_SGNSS);
			_dGNSS = new PositioningSolutionType (_DGNSS);
			_sGNSSplusDR = new PositioningSolutionType (_SGNSSPLUSDR);
			_dGNSSplusDR = new PositioningSolutionType (_DGNSSPLUSDR);
			_dR = new PositioningSolutionType (_DR);
			__undefined = new PositioningSolutionType (__UNDEFINED);
        Asn1Type._SetKey2( _ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation( _ITS_ContainerValues._licLocation);
		}

		/// <summary>
		/// Protected, so outside code obtains values through the accessors or ValueOf.
		/// </summary>
		protected PositioningSolutionType (int value_) : base (value_)
		{
		}
		
		public static PositioningSolutionType noPositioningSolution ()
		{
			 return _noPositioningSolution;
		}
		public static PositioningSolutionType sGNSS ()
		{
			 return _sGNSS;
		}
		public static PositioningSolutionType dGNSS ()
		{
			 return _dGNSS;
		}
		public static PositioningSolutionType sGNSSplusDR ()
		{
			 return _sGNSSplusDR;
		}
		public static PositioningSolutionType dGNSSplusDR ()
		{
			 return _dGNSSplusDR;
		}
		public static PositioningSolutionType dR ()
		{
			 return _dR;
		}

		protected static PositioningSolutionType __undefined_ ()
		{
			return __undefined;
		}
		
		/// <summary>
		/// Unknown ints, including extension values, yield the shared undefined instance; for
		/// example, ValueOf(7) returns the same object as ValueOf(-999).
		/// </summary>
		public static PositioningSolutionType ValueOf (int _value)
		{
			switch (_value)
			{
			case _NOPOSITIONINGSOLUTION:
				return noPositioningSolution();
			case _SGNSS:
				return sGNSS();
			case _DGNSS:
				return dGNSS();
			case _SGNSSPLUSDR:
				return sGNSSplusDR();
			case _DGNSSPLUSDR:
				return dGNSSplusDR();
			case _DR:
				return dR();
			default:
				return __undefined_ ();
			}
		}
		
		/// <summary>
		/// Stateless decoder instance for generic code that decodes this type through the PER, JSON
		/// and XER decoder interfaces.
		/// </summary>
		public static readonly Decoder DECODER = new Decoder ();
		public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
		{
			public Asn1Type Decode (Asn1PerDecodeBuffer buffer)
			{
				return ValueOf(DecodeEnumValue (buffer));
			}
			
			public Asn1Type Decode (Asn1JsonDecodeBuffer buffer)
			{
				return PositioningSolutionType.ValueOf (PositioningSolutionType.ParseJSONValue (buffer.ReadString()));
			}
			
			/// <summary>
			/// Expects the value as an empty child element named after the identifier, as in
			/// &lt;PositioningSolutionType&gt;&lt;dGNSS/&gt;&lt;/PositioningSolutionType&gt;; with
			/// asGroup true the reader already sits on that child and the outer tags are left to
			/// the caller.
			/// </summary>
			public Asn1Type Decode (System.Xml.XmlReader reader, System.Boolean asGroup)
			{
				if (!asGroup)
				{
					if (reader.IsEmptyElement)
						throw new Asn1Exception ("unexpected empty element");
					
					// read start tag
					reader.Read();
					reader.MoveToContent();
					
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					
					if (reader.NodeType != XmlNodeType.Element) 
						throw new Asn1Exception ("empty element content");
				}
				
				String temp = reader.LocalName;
				if (!reader.IsEmptyElement)
				{
					reader.Read();
					reader.MoveToContent ();
					
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception("non-empty element content");
				}
				
				if (!asGroup)
				{
					// read end tag
					reader.Read();
					reader.MoveToContent ();
					
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception ("end of element content expected");
				}
				
				// Moves past the last consumed node: the outer end tag normally, or the value
				// element itself in group mode.
				reader.Read();
				
				// An unrecognised name becomes __UNDEFINED and so the undefined instance.
				int enumVal = ParseValue (temp);
				return ValueOf (enumVal);
			}
			
		} // Decoder
		
        /// <summary>
        /// Root values are sent as an index constrained to six values; the extension bit switches
        /// to a small non-negative extension index, which yields __UNDEFINED.
        /// </summary>
        public static int DecodeEnumValue (Asn1PerDecodeBuffer buffer)
        {
			// Trace: a 0 extension bit followed by index 3 gives enumVal 3, sGNSSplusDR; a set
			// extension bit gives -999 whatever index follows.
			int enumVal, enumValIndex;
			
			/* get extension bit */
			if (buffer.DecodeBit ("extbit"))
			{
				/* extension bit is set, decode as normally small number */
				enumValIndex = (int)buffer.DecodeSmallNonNegWholeNumber();
				
				/* no extension values are known, so the value is undefined */
				enumVal = __UNDEFINED;
			}
			else
			{
				/* decode as constrained whole number based on count of extension index values */
				enumValIndex = (int)buffer.DecodeConsWholeNumber(6);
				
				/* map index to actual enumerated value, being careful to not */
				/* overrun array bounds */
				switch (enumValIndex)
				{
				case 0:
					enumVal = 0;
					break;
				case 1:
					enumVal = 1;
					break;
				case 2:
					enumVal = 2;
					break;
				case 3:
					enumVal = 3;
					break;
				case 4:
					enumVal = 4;
					break;
				case 5:
					enumVal = 5;
					break;
				default:
						throw new Asn1InvalidEnumException ((long)enumValIndex);
				} // switch
			} // if ()
                        
			
			buffer.TypeCode = 10;
			return enumVal;
		}
		
		public override void Encode (Asn1JsonOutputStream outstream)
        {
			outstream.EncodeString (ToJSONString());
        }

        /// <summary>
        /// A root value writes a 0 extension bit and then its index; for example, dR writes 0
        /// followed by index 5 in the six-value range. Decoding the extension form yields
        /// __UNDEFINED rather than the original number.
        /// </summary>
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            int enumValIndex = 0;

            bool extensionBit = false;
            
            switch (mValue)
            {
            case _NOPOSITIONINGSOLUTION:
				enumValIndex = 0;
				break;
            case _SGNSS:
					enumValIndex = 1;
					break;
            case _DGNSS:
					enumValIndex = 2;
					break;
            case _SGNSSPLUSDR:
					enumValIndex = 3;
					break;
            case _DGNSSPLUSDR:
					enumValIndex = 4;
					break;
            case _DR:
					enumValIndex = 5;
					break;
            default:
				// Any other non-negative value is written with the extension bit set and sent as a
				// small number; -999 and other negatives have no index and throw.
				if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
				enumValIndex = mValue;
				extensionBit = true;
				break;
            }
            
            buffer.EncodeBit (extensionBit, "extbit");
			if (extensionBit)
            {
                buffer.EncodeSmallNonNegWholeNumber (enumValIndex);      
            }
            else
            {
                /* encode index as constrained whole number based on count of value index values */
                buffer.EncodeConsWholeNumber ((long)enumValIndex, 6);      
            }

        }

		/// <summary>
		/// Root values are written as named values; anything else, including __UNDEFINED, is handed
		/// to the base Asn1Enumerated encoder.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
				elemName = "PositioningSolutionType";
			
			if (mValue == _NOPOSITIONINGSOLUTION)
			{
				buffer.EncodeNamedValue ("noPositioningSolution", elemName);
			}
			else if (mValue == _SGNSS)
			{
				buffer.EncodeNamedValue ("sGNSS", elemName);
			}
			else if (mValue == _DGNSS)
			{
				buffer.EncodeNamedValue ("dGNSS", elemName);
			}
			else if (mValue == _SGNSSPLUSDR)
			{
				buffer.EncodeNamedValue ("sGNSSplusDR", elemName);
			}
			else if (mValue == _DGNSSPLUSDR)
			{
				buffer.EncodeNamedValue ("dGNSSplusDR", elemName);
			}
			else if (mValue == _DR)
			{
				buffer.EncodeNamedValue ("dR", elemName);
			}
			else
				base.Encode (buffer, elemName);
		}
		
		/// <summary>
		/// Any value outside 0 to 5 prints as UNDEFINED; JSON encoding uses this text too, so such
		/// a value is read back from JSON as __UNDEFINED.
		/// </summary>
		public override String ToString ()
		{
			if (mValue == _NOPOSITIONINGSOLUTION)
				return "noPositioningSolution";
			if (mValue == _SGNSS)
				return "sGNSS";
			if (mValue == _DGNSS)
				return "dGNSS";
			if (mValue == _SGNSSPLUSDR)
				return "sGNSSplusDR";
			if (mValue == _DGNSSPLUSDR)
				return "dGNSSplusDR";
			if (mValue == _DR)
				return "dR";
			return "UNDEFINED";
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive; unknown text returns __UNDEFINED instead of
		/// throwing, while a null argument throws when Equals is called on it.
		/// </summary>
		public static int ParseValue (String value_)
		{
			if (value_.Equals ("noPositioningSolution"))
				return _NOPOSITIONINGSOLUTION;
			if (value_.Equals ("sGNSS"))
				return _SGNSS;
			if (value_.Equals ("dGNSS"))
				return _DGNSS;
			if (value_.Equals ("sGNSSplusDR"))
				return _SGNSSPLUSDR;
			if (value_.Equals ("dGNSSplusDR"))
				return _DGNSSPLUSDR;
			if (value_.Equals ("dR"))
				return _DR;
			return __UNDEFINED;
		}
		
		virtual public String ToJSONString ()
		{
			return this.ToString();
		}
		
		  public static int ParseJSONValue (String value_) 
		{
			return ParseValue (value_);
		}
		/// <summary>
		/// Writes varName = identifier on a single line at the given indent level.
		/// </summary>
		public override void Print (TextWriter _out, String _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine (_varName + " = " + ToString());
		}
	}
}
