/*
 * Represents a two-valued enumeration, isCancellation (0) and isNegation (1), with one shared
 * instance per value handed out by ValueOf. PER encodes each value as an index 0 or 1 in a
 * constrained whole number, while JSON and XML use the identifier names. The nested Decoder turns
 * each form back into a number through DecodeEnumValue or ParseValue and then maps it to the
 * shared instance with ValueOf.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103
{
public class Termination : Asn1Enumerated
{
	static Termination() 
	{
		Asn1Type._SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
		Asn1Type._SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
	}

	/// <summary>
	/// The constructor is protected, so callers obtain values from the static instances rather than
	/// by creating new objects.
	/// </summary>
	protected Termination(int value_) : base(value_)
	{
	}
	
	private static Termination _isCancellation = new Termination(_ISCANCELLATION);
	
	private static Termination _isNegation = new Termination(_ISNEGATION);
	
	public static Termination isCancellation()
	{
		return _isCancellation;
	}
	
	public static Termination isNegation()
	{
		return _isNegation;
	}
	
	/// <summary>
	/// Any integer other than 0 or 1 raises Asn1InvalidEnumException, so this method also serves as
	/// the validation step for every decoder path.
	/// </summary>
	public static Termination ValueOf(int _value) 
	{
		switch(_value)
		{
			case _ISCANCELLATION:
			{
				return isCancellation();
			}

			case _ISNEGATION:
			{
				return isNegation();
			}

			default:
			{
				throw new Asn1InvalidEnumException((long)_value);
			}
		}
	}

	public override void Encode(Asn1JsonOutputStream outstream) 
	{
		outstream.EncodeString(ToJSONString());
	}

	public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer) 
	{
		// Reads an index within a range of two values; the switch below rejects any index outside
		// 0..1.
		int _enumIndex = (int)buffer.DecodeConsWholeNumber(2);
		int _value;
		switch(_enumIndex)
		{
			case 0:
			{
				_value = _ISCANCELLATION;
				break;
			}
			case 1:
			{
				_value = _ISNEGATION;
				break;
			}
			default:
			{
				throw new Asn1InvalidEnumException((long)_enumIndex);
			}
		}
		buffer.TypeCode = 10;
		return _value;
	}

	public override void Encode(Asn1PerEncodeBuffer buffer) 
	{
		int _enumIndex;
		// Maps the stored value to its index; a value outside the two constants is rejected before
		// anything is written.
		switch(mValue)
		{
			case _ISCANCELLATION:
			{
				_enumIndex = 0;
				break;
			}
			case _ISNEGATION:
			{
				_enumIndex = 1;
				break;
			}
			default:
			{
				throw new Asn1InvalidEnumException((long)mValue);
			}
		}
		buffer.EncodeConsWholeNumber((long)_enumIndex, 2);
    }

	public  string AsnTypeName
    {
        get { return "Termination"; }
    }
       
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// Invalid values are rejected before any output, so only the two named branches below can
		// run.
		if ((Value != _ISCANCELLATION) && (Value != _ISNEGATION)) throw new Asn1InvalidEnumException((long)Value);
		if (elemName == null) elemName = "Termination";
		if (mValue == _ISCANCELLATION)
		{
			buffer.EncodeNamedValue("isCancellation", elemName);
		}
		else if (mValue == _ISNEGATION)
		{
			buffer.EncodeNamedValue("isNegation", elemName);
		}
		else
			base.Encode(buffer, elemName);
	}

	public const int _ISCANCELLATION = 0;

	public const int _ISNEGATION = 1;

	public override string ToString()
	{
		switch (mValue) 
		{
			case _ISCANCELLATION:
			{
				return "isCancellation";
			}
			case _ISNEGATION:
			{
				return "isNegation";
			}
			default:
			{
				return "UNDEFINED";
			}
		}
	}

	public static int ParseValue(string value_) 
	{
		if (value_.Equals("isCancellation")) return _ISCANCELLATION;
		if (value_.Equals("isNegation")) return _ISNEGATION;
		// Unknown names return -999, which ValueOf then rejects. For example, "other" becomes -999
		// and raises Asn1InvalidEnumException.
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

	public class Decoder : Asn1PerDecoder, Asn1JsonDecoder, Asn1XerDecoder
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
		/// Expects the identifier as a child element, so
		/// &lt;Termination&gt;&lt;isNegation/&gt;&lt;/Termination&gt; yields 1. With asGroup true,
		/// the reader must already be positioned on that child.
		/// </summary>
		public Asn1Type Decode(XmlReader reader, bool asGroup)
		{
			if (!asGroup)
			{
				if (reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.Element) throw new Asn1Exception("empty element content");
			}
			
			string _elemName = reader.LocalName;
			// The identifier element may be written as an empty tag or as a start and end tag
			// pair, but it may not hold any content.
			if (!reader.IsEmptyElement)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception("non-empty element content");;
			}
			
			// In wrapped mode, this Read steps past the identifier, so the wrapper's end tag must
			// come next.
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception("end of element content expected");
			}
			
			// Consumes the final node: the wrapper's end tag when wrapped, or the identifier
			// element itself when grouped.
			reader.Read();
			return ValueOf(ParseValue(_elemName));
		}
	}
	
	/// <summary>
	/// A single stateless decoder instance that any caller can reuse.
	/// </summary>
	public static readonly Decoder DECODER = new Decoder();

	public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
		// Writes one indented line such as "x = isNegation", or "UNDEFINED" for any other value.
		Indent(_out, _level);
		_out.WriteLine(_varName + " = " + ToString());
	}
}
} // end namespace Braroro.Ccam.Etsi.Ts103
