using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
//-------------------------------------
// VehicleType
//-------------------------------------
	 public  class VehicleType : Asn1Enumerated 
	{
				 /// <summary>
				 /// Wire codes for the root enumerals. PER writes them as a 4-bit index, so
				 /// renumbering any of them changes the binary form. __UNDEFINED marks an
				 /// unrecognised input.
				 /// </summary>
				 public const int _NONE = 0;
				 public const int _UNKNOWN = 1;
				 public const int _SPECIAL = 2;
				 public const int _MOTO = 3;
				 public const int _CAR = 4;
				 public const int _CAROTHER = 5;
				 public const int _BUS = 6;
				 public const int _AXLECNT2 = 7;
				 public const int _AXLECNT3 = 8;
				 public const int _AXLECNT4 = 9;
				 public const int _AXLECNT4TRAILER = 10;
				 public const int _AXLECNT5TRAILER = 11;
				 public const int _AXLECNT6TRAILER = 12;
				 public const int _AXLECNT5MULTITRAILER = 13;
				 public const int _AXLECNT6MULTITRAILER = 14;
				 public const int _AXLECNT7MULTITRAILER = 15;
				 public const int __UNDEFINED = - 999;
			

		/// <summary>
		/// Type information for Asn1Enumerated and Choice values
		/// </summary>
		public string AsnTypeName
		{
			get	{return "VehicleType";}
		}

		/// <summary>
		/// Returns an object with the 'none' enumeral value
		/// </summary>
		public static VehicleType none()
		{
			return _none;
		}

		/// <summary>
		/// Returns an object with the 'unknown' enumeral value
		/// </summary>
		public static VehicleType unknown()
		{
			return _unknown;
		}

		/// <summary>
		/// Returns an object with the 'special' enumeral value
		/// </summary>
		public static VehicleType special()
		{
			return _special;
		}

		/// <summary>
		/// Returns an object with the 'moto' enumeral value
		/// </summary>
		public static VehicleType moto()
		{
			return _moto;
		}

		/// <summary>
		/// Returns an object with the 'car' enumeral value
		/// </summary>
		public static VehicleType car()
		{
			return _car;
		}

		/// <summary>
		/// Returns an object with the 'carOther' enumeral value
		/// </summary>
		public static VehicleType carOther()
		{
			return _carOther;
		}

		/// <summary>
		/// Returns an object with the 'bus' enumeral value
		/// </summary>
		public static VehicleType bus()
		{
			return _bus;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt2' enumeral value
		/// </summary>
		public static VehicleType axleCnt2()
		{
			return _axleCnt2;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt3' enumeral value
		/// </summary>
		public static VehicleType axleCnt3()
		{
			return _axleCnt3;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt4' enumeral value
		/// </summary>
		public static VehicleType axleCnt4()
		{
			return _axleCnt4;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt4Trailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt4Trailer()
		{
			return _axleCnt4Trailer;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt5Trailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt5Trailer()
		{
			return _axleCnt5Trailer;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt6Trailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt6Trailer()
		{
			return _axleCnt6Trailer;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt5MultiTrailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt5MultiTrailer()
		{
			return _axleCnt5MultiTrailer;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt6MultiTrailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt6MultiTrailer()
		{
			return _axleCnt6MultiTrailer;
		}

		/// <summary>
		/// Returns an object with the 'axleCnt7MultiTrailer' enumeral value
		/// </summary>
		public static VehicleType axleCnt7MultiTrailer()
		{
			return _axleCnt7MultiTrailer;
		}


		/// <summary>
		/// Returns an object for the undefined value
		/// </summary>
		protected static VehicleType __undefined_()
		{
			return __undefined;
		}

		/// <summary>
		/// Returns an enumeral object corresponding to the input value
		/// </summary>
		public static VehicleType ValueOf(int _value)
		{
			// Always returns one of the shared static instances, so identical codes give the same
			// object. Any other int, including extension codes read from PER, maps to the single
			// undefined instance, and the original number is lost.
			switch(_value)
			{
				case 0: return none();
				case 1: return unknown();
				case 2: return special();
				case 3: return moto();
				case 4: return car();
				case 5: return carOther();
				case 6: return bus();
				case 7: return axleCnt2();
				case 8: return axleCnt3();
				case 9: return axleCnt4();
				case 10: return axleCnt4Trailer();
				case 11: return axleCnt5Trailer();
				case 12: return axleCnt6Trailer();
				case 13: return axleCnt5MultiTrailer();
				case 14: return axleCnt6MultiTrailer();
				case 15: return axleCnt7MultiTrailer();
				default: return __undefined_();
			}
		}


		/// <summary>
		/// JSON carries the enumeral name as a string, e.g. "axleCnt2" rather than 7.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.EncodeString(ToJSONString());
		}

		public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder {

		public Asn1Type Decode(Asn1PerDecodeBuffer buffer)
		{
			   // DecodeEnumValue returns __UNDEFINED for an extension, which ValueOf turns into the
			   // undefined instance.
			   return VehicleType.ValueOf(DecodeEnumValue(buffer));
		}

		public Asn1Type Decode(Asn1JsonDecodeBuffer buffer)
		{
			   // An unrecognised name parses to __UNDEFINED. ValueOf then returns the undefined
			   // instance rather than throwing.
			   return VehicleType.ValueOf(VehicleType.ParseJSONValue(buffer.ReadString()));
		}

		/// <summary>
		/// Unless asGroup is set, the reader must be on an outer element wrapping one empty child
		/// whose local name is the enumeral, e.g.
		/// &lt;VehicleType&gt;&lt;car/&gt;&lt;/VehicleType&gt;. With asGroup it must already be on
		/// that child.
		/// </summary>
		public Asn1Type Decode(XmlReader reader, bool asGroup){
			if (! asGroup)
			{
				// The outer element has to hold the child, so a self-closing outer tag is rejected
				// before any read.
				if (reader.IsEmptyElement)
					throw new Asn1Exception("unexpected empty element");

				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				// Reaching the outer end tag here means there was no child element.
				if (reader.NodeType != XmlNodeType.Element)
					throw new Asn1Exception("empty element content");
			}
	
			// Captured before the reads below move the reader off the child.
			string s = reader.LocalName;
	
			// The child may also be written as <car></car>, but only an end tag may follow its
			// start tag.
			if (!reader.IsEmptyElement)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception("non-empty element content");
			}
	
			// Nothing may follow the child except the outer end tag.
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception("end of element content expected");
			}
	
			// Leaves the reader just past the last tag consumed: the outer end tag, or the child
			// when asGroup is set.
			reader.Read();
		

			// Name matching is exact and case-sensitive, so "Car" yields the undefined instance.
			return VehicleType.ValueOf(VehicleType.ParseValue(s));
		}
		}

   
		/// <summary>
		/// Reads a value from a PER encoded binary stream
		/// </summary>
		public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
		{
			int val;
			int tmp;

			// The extension bit is read first and must match the order used by Encode. When it is
			// set, the number that follows is read and __UNDEFINED is returned, so it is never taken
			// for a root code.
			if( buffer.DecodeBit("extbit") == true ) {
				// read the normally small non-negative whole number from extension
				 val = buffer.DecodeSmallNonNegWholeNumber();
				 tmp = __UNDEFINED;
			} else {
			 // The constraint range 16 covers root codes 0..15.
			 val =  (int)buffer.DecodeConsWholeNumber(16);
			 switch(val)
			 {
			   case 0: 
	                 tmp = _NONE;
			         break; 
			   case 1: 
	                 tmp = _UNKNOWN;
			         break; 
			   case 2: 
	                 tmp = _SPECIAL;
			         break; 
			   case 3: 
	                 tmp = _MOTO;
			         break; 
			   case 4: 
	                 tmp = _CAR;
			         break; 
			   case 5: 
	                 tmp = _CAROTHER;
			         break; 
			   case 6: 
	                 tmp = _BUS;
			         break; 
			   case 7: 
	                 tmp = _AXLECNT2;
			         break; 
			   case 8: 
	                 tmp = _AXLECNT3;
			         break; 
			   case 9: 
	                 tmp = _AXLECNT4;
			         break; 
			   case 10: 
	                 tmp = _AXLECNT4TRAILER;
			         break; 
			   case 11: 
	                 tmp = _AXLECNT5TRAILER;
			         break; 
			   case 12: 
	                 tmp = _AXLECNT6TRAILER;
			         break; 
			   case 13: 
	                 tmp = _AXLECNT5MULTITRAILER;
			         break; 
			   case 14: 
	                 tmp = _AXLECNT6MULTITRAILER;
			         break; 
			   case 15: 
	                 tmp = _AXLECNT7MULTITRAILER;
			         break; 
			   default:
				throw new Asn1InvalidEnumException(val);
			 } // switch
			} // else(extbit)
			buffer.TypeCode = _AXLECNT4TRAILER;
			return tmp;
		}

		/// <summary>
		/// Writes the encoded value to a PER encoded binary stream
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			int val;
			bool extbit = false;
			// Root values map to themselves. Any other mValue goes through the extension path with
			// its own number, so the encoder and decoder switches must list the same codes.
			switch(mValue)
			{
			  case 0: 
	                  val = _NONE;
			          break; 
			  case 1: 
	                  val = _UNKNOWN;
			          break; 
			  case 2: 
	                  val = _SPECIAL;
			          break; 
			  case 3: 
	                  val = _MOTO;
			          break; 
			  case 4: 
	                  val = _CAR;
			          break; 
			  case 5: 
	                  val = _CAROTHER;
			          break; 
			  case 6: 
	                  val = _BUS;
			          break; 
			  case 7: 
	                  val = _AXLECNT2;
			          break; 
			  case 8: 
	                  val = _AXLECNT3;
			          break; 
			  case 9: 
	                  val = _AXLECNT4;
			          break; 
			  case 10: 
	                  val = _AXLECNT4TRAILER;
			          break; 
			  case 11: 
	                  val = _AXLECNT5TRAILER;
			          break; 
			  case 12: 
	                  val = _AXLECNT6TRAILER;
			          break; 
			  case 13: 
	                  val = _AXLECNT5MULTITRAILER;
			          break; 
			  case 14: 
	                  val = _AXLECNT6MULTITRAILER;
			          break; 
			  case 15: 
	                  val = _AXLECNT7MULTITRAILER;
			          break; 
			  default: 
			          if (mValue < 0) throw new Asn1InvalidEnumException(mValue);
			          val = mValue;
			          extbit = true;
			          break;
			}
			// The extension bit must precede the number, because the decoder branches on it before
			// reading anything else.
			buffer.EncodeBit(extbit, "extbit");
			if(extbit)
			{
				buffer.EncodeSmallNonNegWholeNumber(val);
			}
			else
			{
			        // Written with range 16, the same constraint DecodeEnumValue reads.
			        buffer.EncodeConsWholeNumber(val, 16);
			}
		}

		/// <summary>
		/// Writes the encoded value to an XML encoded stream
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
		   // A null element name falls back to the type name, giving
		   // <VehicleType><car/></VehicleType>.
		   if (elemName==null)
		      elemName = "VehicleType";
			switch(mValue)
			{
			  case 0: 
	                buffer.EncodeNamedValue("none", elemName); 
			        break; 
			  case 1: 
	                buffer.EncodeNamedValue("unknown", elemName); 
			        break; 
			  case 2: 
	                buffer.EncodeNamedValue("special", elemName); 
			        break; 
			  case 3: 
	                buffer.EncodeNamedValue("moto", elemName); 
			        break; 
			  case 4: 
	                buffer.EncodeNamedValue("car", elemName); 
			        break; 
			  case 5: 
	                buffer.EncodeNamedValue("carOther", elemName); 
			        break; 
			  case 6: 
	                buffer.EncodeNamedValue("bus", elemName); 
			        break; 
			  case 7: 
	                buffer.EncodeNamedValue("axleCnt2", elemName); 
			        break; 
			  case 8: 
	                buffer.EncodeNamedValue("axleCnt3", elemName); 
			        break; 
			  case 9: 
	                buffer.EncodeNamedValue("axleCnt4", elemName); 
			        break; 
			  case 10: 
	                buffer.EncodeNamedValue("axleCnt4Trailer", elemName); 
			        break; 
			  case 11: 
	                buffer.EncodeNamedValue("axleCnt5Trailer", elemName); 
			        break; 
			  case 12: 
	                buffer.EncodeNamedValue("axleCnt6Trailer", elemName); 
			        break; 
			  case 13: 
	                buffer.EncodeNamedValue("axleCnt5MultiTrailer", elemName); 
			        break; 
			  case 14: 
	                buffer.EncodeNamedValue("axleCnt6MultiTrailer", elemName); 
			        break; 
			  case 15: 
	                buffer.EncodeNamedValue("axleCnt7MultiTrailer", elemName); 
			        break; 
			  default: 
			        // Codes outside 0..15 are written by the base class, not as one of the names
			        // above.
			        base.Encode(buffer, elemName);
			        break;
			}
		}

		/// <summary>
		/// Returns the Java equivalent string for the given enumerated value
		/// </summary>
		public override string ToString()
		{
			switch(mValue)
			{
			  case 0: 
                          return "none";
			  case 1: 
                          return "unknown";
			  case 2: 
                          return "special";
			  case 3: 
                          return "moto";
			  case 4: 
                          return "car";
			  case 5: 
                          return "carOther";
			  case 6: 
                          return "bus";
			  case 7: 
                          return "axleCnt2";
			  case 8: 
                          return "axleCnt3";
			  case 9: 
                          return "axleCnt4";
			  case 10: 
                          return "axleCnt4Trailer";
			  case 11: 
                          return "axleCnt5Trailer";
			  case 12: 
                          return "axleCnt6Trailer";
			  case 13: 
                          return "axleCnt5MultiTrailer";
			  case 14: 
                          return "axleCnt6MultiTrailer";
			  case 15: 
                          return "axleCnt7MultiTrailer";
			  // Out-of-range codes, including __UNDEFINED, print as "UNDEFINED". ParseValue maps
			  // that text back to __UNDEFINED, so a JSON round trip of such a value keeps only
			  // "undefined".
			  default: 
			        return "UNDEFINED";
			} //switch
		}

		/// <summary>
		/// Parses the equivalent Java Enum value from the corresponding C# value from ToString()
		/// </summary>
		public static int ParseValue(string value_)
		{
			// A null argument throws NullReferenceException at the first Equals call.
			if(value_.Equals("none"))
				return 0;
			if(value_.Equals("unknown"))
				return 1;
			if(value_.Equals("special"))
				return 2;
			if(value_.Equals("moto"))
				return 3;
			if(value_.Equals("car"))
				return 4;
			if(value_.Equals("carOther"))
				return 5;
			if(value_.Equals("bus"))
				return 6;
			if(value_.Equals("axleCnt2"))
				return 7;
			if(value_.Equals("axleCnt3"))
				return 8;
			if(value_.Equals("axleCnt4"))
				return 9;
			if(value_.Equals("axleCnt4Trailer"))
				return _AXLECNT4TRAILER;
			if(value_.Equals("axleCnt5Trailer"))
				return _AXLECNT5TRAILER;
			if(value_.Equals("axleCnt6Trailer"))
				return _AXLECNT6TRAILER;
			if(value_.Equals("axleCnt5MultiTrailer"))
				return _AXLECNT5MULTITRAILER;
			if(value_.Equals("axleCnt6MultiTrailer"))
				return _AXLECNT6MULTITRAILER;
			if(value_.Equals("axleCnt7MultiTrailer"))
				return _AXLECNT7MULTITRAILER;
			// Reached for any name not listed, including "UNDEFINED" and the empty string.
			return __UNDEFINED;
		}
	
		/// <summary>
		/// Returns a string value corresponding to the current JSON enumeral value. </summary>
		/// <returns> a string value corresponding to the current JSON enumeral value. </returns>
		public virtual string ToJSONString()
		{
			// JSON text and ToString must stay identical, because ParseJSONValue reads it back
			// through ParseValue.
			return ToString();
	
		}
	
		/// <summary>
		/// Parses a JSON string to an integer value. </summary>
		public static int ParseJSONValue(string value_)
		{
			return ParseValue(value_);
		}
		
		


		/// <summary>
		/// Prints the value of this object to a STream for debugging purposes
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level)
		{
		   Indent(_out, _level);
		   // Writes one indented line, e.g. "vt = car".
		   _out.WriteLine(_varName + " = " + ToString());
		}

		/// <summary>
		/// Protected, so outside code gets instances only through ValueOf or the named factories,
		/// which return the shared objects below.
		/// </summary>
		protected VehicleType(int value_) : 
			base(value_)
		{}

		/// <summary>
		/// One instance per enumeral, shared by every caller of ValueOf and the named factories.
		/// </summary>
		private static VehicleType _none = new VehicleType(0);
		private static VehicleType _unknown = new VehicleType(1);
		private static VehicleType _special = new VehicleType(2);
		private static VehicleType _moto = new VehicleType(3);
		private static VehicleType _car = new VehicleType(4);
		private static VehicleType _carOther = new VehicleType(5);
		private static VehicleType _bus = new VehicleType(6);
		private static VehicleType _axleCnt2 = new VehicleType(7);
		private static VehicleType _axleCnt3 = new VehicleType(8);
		private static VehicleType _axleCnt4 = new VehicleType(9);
		private static VehicleType _axleCnt4Trailer = new VehicleType(_AXLECNT4TRAILER);
		private static VehicleType _axleCnt5Trailer = new VehicleType(_AXLECNT5TRAILER);
		private static VehicleType _axleCnt6Trailer = new VehicleType(_AXLECNT6TRAILER);
		private static VehicleType _axleCnt5MultiTrailer = new VehicleType(_AXLECNT5MULTITRAILER);
		private static VehicleType _axleCnt6MultiTrailer = new VehicleType(_AXLECNT6MULTITRAILER);
		private static VehicleType _axleCnt7MultiTrailer = new VehicleType(_AXLECNT7MULTITRAILER);
		private static VehicleType __undefined = new VehicleType(__UNDEFINED);
		public static readonly Decoder DECODER = new Decoder();
	
		/// <summary>
		/// Runs once, before any static member of VehicleType is first used.
		/// </summary>
		static VehicleType()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
	}
}
