/*
 * Represents a three-valued enumeration (0, 1, 2) as shared singleton instances and converts it to
 * and from PER, JSON and XER. The constructor is protected, so instances come only from the three
 * static accessors or from ValueOf, which maps an integer to its singleton. Decoding goes through
 * the nested Decoder: each format first yields an int (DecodeEnumValue for PER, ParseValue for
 * names), and ValueOf then turns that int into an instance. Encoding writes either the index or
 * the name returned by ToString.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{

/**
 * 
 * 
 * <pre>
 * OrientationParkingType ::= ENUMERATED
 * {
 * parallelParkingSlot (0),
 * diagonalParkingSlot (1),
 * perpendicularParkingSlot (2)
 * }
 * 
 * </pre>
 */
public class OrientationParkingType : Asn1Enumerated
{
	public const int _PARALLELPARKINGSLOT	= 0;
	public const int _DIAGONALPARKINGSLOT	= 1;
	public const int _PERPENDICULARPARKINGSLOT	= 2;

	/// <summary>
	/// Cached instances handed out by the accessors and ValueOf, so callers share them rather than
	/// getting new objects.
	/// </summary>
	private static OrientationParkingType _parallelParkingSlot	= new OrientationParkingType(_PARALLELPARKINGSLOT);
	private static OrientationParkingType _diagonalParkingSlot	= new OrientationParkingType(_DIAGONALPARKINGSLOT);
	private static OrientationParkingType _perpendicularParkingSlot	= new OrientationParkingType(_PERPENDICULARPARKINGSLOT);

    public static readonly OrientationParkingType.Decoder DECODER
		    = new OrientationParkingType.Decoder();

	public string AsnTypeName
	{
		get{return "OrientationParkingType";}
	}

	static OrientationParkingType()
	{
		_SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
		_SetLicLocation (_PAM_PDU_DescriptionsValues._licLocation);
	}



	protected OrientationParkingType(int value_) : base(value_)
	{
	}
	
	public static OrientationParkingType parallelParkingSlot()
	{
		return _parallelParkingSlot;
	}
	
	public static OrientationParkingType diagonalParkingSlot()
	{
		return _diagonalParkingSlot;
	}
	
	public static OrientationParkingType perpendicularParkingSlot()
	{
		return _perpendicularParkingSlot;
	}
	
	/// <summary>
	/// Example: ValueOf(1) returns the diagonalParkingSlot singleton, while ValueOf(3), or the -999
	/// that ParseValue gives for an unknown name, throws Asn1InvalidEnumException.
	/// </summary>
	public static OrientationParkingType ValueOf(int _value) {
		switch(_value) {
			case _PARALLELPARKINGSLOT:
				return parallelParkingSlot ();

			case _DIAGONALPARKINGSLOT:
				return diagonalParkingSlot ();

			case _PERPENDICULARPARKINGSLOT:
				return perpendicularParkingSlot ();

			default:
				throw new Asn1InvalidEnumException(_value);
		}
	}

	public override void  Encode(Asn1JsonOutputStream outstream)
	{
		outstream.EncodeString(ToJSONString());
	}

	public static int DecodeEnumValue(Asn1PerDecodeBuffer buffer)
	{
		// Reads a constrained whole number with a range of 3 values (0..2), which PER packs into 2
		// bits; the bit pattern for 3 can still arrive and is rejected by the default case.
		int val = (int) buffer.DecodeConsWholeNumber(3);
		int inEnum;
		switch (val) {
			case _PARALLELPARKINGSLOT:
				inEnum = _PARALLELPARKINGSLOT;
				break;

			case _DIAGONALPARKINGSLOT:
				inEnum = _DIAGONALPARKINGSLOT;
				break;

			case _PERPENDICULARPARKINGSLOT:
				inEnum = _PERPENDICULARPARKINGSLOT;
				break;

			default:
				throw new Asn1InvalidEnumException(val);
		}
		buffer.TypeCode = 0xa;
		return inEnum;
	}

	public override void  Encode(Asn1PerEncodeBuffer buffer)
	{
         int val;
			switch (this.Value) {
			case _PARALLELPARKINGSLOT:
				val = _PARALLELPARKINGSLOT;
				break;

			case _DIAGONALPARKINGSLOT:
				val = _DIAGONALPARKINGSLOT;
				break;

			case _PERPENDICULARPARKINGSLOT:
				val = _PERPENDICULARPARKINGSLOT;
				break;

			default:
				throw new Asn1InvalidEnumException(mValue);
			}
         // Uses the same range of 3 as DecodeEnumValue, so the encoder and decoder agree on the
         // bit width.
         buffer.EncodeConsWholeNumber(val, 3);
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
		// A value outside 0..2 fails here, before anything is written to the buffer.
		if (Value != _PARALLELPARKINGSLOT && Value != _DIAGONALPARKINGSLOT
				&& Value != _PERPENDICULARPARKINGSLOT)
			throw new Asn1InvalidEnumException(base.Value);

		if (elemName == null) elemName = "OrientationParkingType";
		if (mValue == _PARALLELPARKINGSLOT)
		    buffer.EncodeNamedValue ("parallelParkingSlot", elemName);
		else if (mValue == _DIAGONALPARKINGSLOT)
		    buffer.EncodeNamedValue ("diagonalParkingSlot", elemName);
		else if (mValue == _PERPENDICULARPARKINGSLOT)
		    buffer.EncodeNamedValue ("perpendicularParkingSlot", elemName);
        else base.Encode (buffer, elemName);
    }
	
	public override string ToString()
	{
		switch(mValue){
			case _PARALLELPARKINGSLOT:
				return "parallelParkingSlot";

			case _DIAGONALPARKINGSLOT:
				return "diagonalParkingSlot";

			case _PERPENDICULARPARKINGSLOT:
				return "perpendicularParkingSlot";

			default:
				return "UNDEFINED";
		}
	}
	
	/// <summary>
	/// Exact, case-sensitive match on the names. Any other text gives -999, which ValueOf then
	/// rejects.
	/// </summary>
	public static int ParseValue(string value_)
	{
		if (value_.Equals("parallelParkingSlot"))
			return _PARALLELPARKINGSLOT;
		if (value_.Equals("diagonalParkingSlot"))
			return _DIAGONALPARKINGSLOT;
		if (value_.Equals("perpendicularParkingSlot"))
			return _PERPENDICULARPARKINGSLOT;
		return -999;
	}
	
	/// <summary>
	/// The JSON names are the same text as ToString, so ParseJSONValue reads back what the JSON
	/// Encode writes.
	/// </summary>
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
		/// Expects the value as an empty child element named after the item, e.g.
		/// &lt;OrientationParkingType&gt;&lt;diagonalParkingSlot/&gt;&lt;/OrientationParkingType&gt;.
		/// When asGroup is false, the reader starts on the outer element. It steps inside, requires
		/// a child element, takes the child's name, checks that the child has no content, requires
		/// the outer end tag and steps past it. When asGroup is true, the outer steps are skipped
		/// and the reader starts on the child.
		/// </summary>
		public Asn1Type Decode(XmlReader reader, bool asGroup)
		{
			if (!asGroup)
			{
				if (reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.Element)
					throw new Asn1Exception("empty element content");
			}
			string s = reader.LocalName;
			if (!reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception("non-empty element content");
			}
			if (!asGroup) 
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception("end of element content expected");
			}
			// Moves past the last consumed tag, so the caller's reader lands on the following
			// node.
			reader.Read();
			return ValueOf(ParseValue(s));
		}
	}
	
	/// <summary>
	/// Writes a single line at the given indent, e.g. "orientation = perpendicularParkingSlot".
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level)
	{
		Indent(_out, _level);
		_out.WriteLine(_varName + " = " + ToString());
	}
}
}
