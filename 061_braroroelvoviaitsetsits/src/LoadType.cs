/*
 * Holds a three-field ASN.1 SEQUENCE of goodsType, dangerousGoodsType and specialTransportType. It
 * converts the sequence to and from BER, JSON, PER and XML, and also provides value equality and
 * an indented text dump. Every codec handles the three public fields in the same declared order,
 * and each decoder first calls Init so that values from an earlier decode are cleared. All three
 * fields are required, so a decoder throws Asn1MissingRequiredException when one is absent. The
 * BER, PER and XML codecs report the start and end of each field to the buffer's EventDispatcher
 * in that same order.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class LoadType : Asn1Seq, Asn1XerDecodeMethod
{
	/// <summary>
	/// Required field; in BER it carries context tag [0]. dangerousGoodsType and
	/// specialTransportType follow as [1] and [2].
	/// </summary>
	public GoodsType goodsType;
	public DangerousGoodsBasic dangerousGoodsType;
	public SpecialTransportType specialTransportType;

	public string AsnTypeName { get { return "LoadType"; } }

	/// <summary>
	/// Runs once, before the first LoadType is used, and hands two values from _IVIValues to the
	/// Asn1Type setters.
	/// </summary>
	static LoadType()
	{
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

	public LoadType()
	{
		Init();
	}

	/// <summary>
	/// Stores the given references as they are, with no null check, so a null here is only rejected
	/// later by a codec.
	/// </summary>
	public LoadType(GoodsType goodsType_, 
		DangerousGoodsBasic dangerousGoodsType_, 
		SpecialTransportType specialTransportType_)
	{
		this.goodsType = goodsType_;
		this.dangerousGoodsType = dangerousGoodsType_;
		this.specialTransportType = specialTransportType_;
	}

	/// <summary>
	/// Wraps the number in a new GoodsType and stores the other two references as given.
	/// </summary>
	public LoadType(long goodsType_, 
		DangerousGoodsBasic dangerousGoodsType_, 
		SpecialTransportType specialTransportType_)
	{
		this.goodsType = new GoodsType(goodsType_);
		this.dangerousGoodsType = dangerousGoodsType_;
		this.specialTransportType = specialTransportType_;
	}

	/// <summary>
	/// Every decoder calls this first, so a reused instance cannot keep a field that is missing
	/// from the new input.
	/// </summary>
	public void Init()
	{
		this.goodsType = null;
		this.dangerousGoodsType = null;
		this.specialTransportType = null;
	}

	/// <summary>
	/// Compares field by field: two nulls count as equal, a null against a non-null does not, and
	/// otherwise the field's own Equals decides.
	/// </summary>
	public override bool Equals(Object obj)
	{
		if (this == obj)
			return true;
		if (!(obj is LoadType))
			return false;
		LoadType pVal = (LoadType)obj;
		if (this.goodsType == null) {
			if (pVal.goodsType != null)
				return false;
		} else if ((this.goodsType.Equals(pVal.goodsType) != true)) {
			return false;
		}
		if (this.dangerousGoodsType == null) {
			if (pVal.dangerousGoodsType != null)
				return false;
		} else if ((this.dangerousGoodsType.Equals(pVal.dangerousGoodsType) != true)) {
			return false;
		}
		if (this.specialTransportType == null) {
			if (pVal.specialTransportType != null)
				return false;
		} else if ((this.specialTransportType.Equals(pVal.specialTransportType) != true)) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Null fields skip the step entirely. For example, all fields null gives 1, and only goodsType
	/// set with hash h gives 31 + h.
	/// </summary>
	public override int GetHashCode()
	{
		int result = 1;
		if (this.goodsType != null) {
			result = 31 * result + this.goodsType.GetHashCode();
		}
		if (this.dangerousGoodsType != null) {
			result = 31 * result + this.dangerousGoodsType.GetHashCode();
		}
		if (this.specialTransportType != null) {
			result = 31 * result + this.specialTransportType.GetHashCode();
		}
		return result;
	}

	public override int GetElementCount()
	{
		return 3;
	}

	/// <summary>
	/// Indices follow the declared field order, so 0 is goodsType, 1 is dangerousGoodsType and 2 is
	/// specialTransportType; any other index yields null.
	/// </summary>
	public override Object GetElementValue(int index)
	{
		switch (index) {
		case 0 : return this.goodsType; 
		case 1 : return this.dangerousGoodsType; 
		case 2 : return this.specialTransportType; 
		default: return null;
		}
	}

	public override string GetElementName(int index)
	{
		switch (index) {
		case 0 : return "goodsType"; 
		case 1 : return "dangerousGoodsType"; 
		case 2 : return "specialTransportType"; 
		default: return null;
		}
	}

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
		int implicitLength)
	{
		// With explicit tagging, the outer SEQUENCE tag is read here and its length is used.
		// Otherwise the caller has already consumed the tag and passes the length in.
		int totalLength = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init();
		// Limits tag matching to the bytes that belong to this sequence.
		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);
		IntHolder elemLen = new IntHolder();
		// 128 is the BER context-specific class, and the third argument is the tag number. No
		// field is optional, so a missing tag throws instead of leaving the field null.
		if (context.MatchElemTag((short)128, (short)0, 0, /*out*/elemLen, true)) {
			int elemStart = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("goodsType", -1);
			this.goodsType = new GoodsType();
			this.goodsType.Decode(buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("goodsType", -1);
			// The child must consume exactly its stated length. For example, if elemLen is 3 but 4
			// bytes were read, this throws; for an indefinite length the check is skipped.
			if (((buffer.ByteCount - elemStart) != elemLen.mValue) 
				&& (elemLen.mValue != Asn1Type.INDEFINITE_LENGTH))
				throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}
		if (context.MatchElemTag((short)128, (short)0, 1, /*out*/elemLen, true)) {
			int elemStart = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);
			// The enumerated content is read with the implicit length and then mapped to a
			// DangerousGoodsBasic value through ValueOf.
			int val_ = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, elemLen.mValue);
			this.dangerousGoodsType = DangerousGoodsBasic.ValueOf(val_);
			buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);
			if (((buffer.ByteCount - elemStart) != elemLen.mValue) 
				&& (elemLen.mValue != Asn1Type.INDEFINITE_LENGTH))
				throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}
		if (context.MatchElemTag((short)128, (short)0, 2, /*out*/elemLen, true)) {
			int elemStart = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("specialTransportType", -1);
			this.specialTransportType = new SpecialTransportType();
			this.specialTransportType.Decode(buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("specialTransportType", -1);
			if (((buffer.ByteCount - elemStart) != elemLen.mValue) 
				&& (elemLen.mValue != Asn1Type.INDEFINITE_LENGTH))
				throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}
		// An indefinite outer length ends in end-of-contents octets, which must be consumed here
		// so the caller resumes after them.
		if (explicitTagging && (totalLength == Asn1Type.INDEFINITE_LENGTH))
			MatchTag(buffer, Asn1Tag.EOC);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int totLen = 0;
		int encodedLength;
		// Each field's content is written before its tag and length, so the buffer fills from the
		// back. The fields therefore go in reverse, which makes them read [0], [1], [2] on the
		// wire.
		buffer.Context.EventDispatcher.StartElement("specialTransportType", -1);
		encodedLength = specialTransportType.Encode(buffer, false);
		// The tag and length can only be written once the content size is known; both header and
		// content bytes are added to totLen.
		totLen += buffer.EncodeTagAndLength((short)128, (short)0, 2, encodedLength);
		totLen += encodedLength;
		buffer.Context.EventDispatcher.EndElement("specialTransportType", -1);

		buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);
		encodedLength = dangerousGoodsType.Encode(buffer, false);
		totLen += buffer.EncodeTagAndLength((short)128, (short)0, 1, encodedLength);
		totLen += encodedLength;
		buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);

		buffer.Context.EventDispatcher.StartElement("goodsType", -1);
		encodedLength = goodsType.Encode(buffer, false);
		totLen += buffer.EncodeTagAndLength((short)128, (short)0, 0, encodedLength);
		totLen += encodedLength;
		buffer.Context.EventDispatcher.EndElement("goodsType", -1);

		// With explicit tagging, the SEQUENCE header wraps everything. For example, 9 content
		// bytes get a 2-byte short-form header, and 11 is returned.
		if (explicitTagging)
			totLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totLen);

		return totLen;
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		Init();
		// Each slot matches a field's position. Members may come in any order, but a repeated name
		// throws.
		bool[] seenElems = new bool[3];

		buffer.ReadCharacter('{');
		// For "{}" the loop is skipped, and the checks after the closing brace then throw for
		// goodsType.
		if (buffer.NextCharacterIsNot('}')) {
			for (;;) {
				String elemName = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (elemName.Equals("goodsType")) {
					if (seenElems[0])
						throw new Asn1SetDuplicateException("goodsType");
					seenElems[0] = true;
					this.goodsType = new GoodsType();
					this.goodsType.Decode(buffer);
				} 
				else if (elemName.Equals("dangerousGoodsType")) {
					if (seenElems[1])
						throw new Asn1SetDuplicateException("dangerousGoodsType");
					seenElems[1] = true;
					this.dangerousGoodsType = DangerousGoodsBasic.ValueOf(DangerousGoodsBasic.ParseJSONValue(buffer.ReadString()));
				} 
				else if (elemName.Equals("specialTransportType")) {
					if (seenElems[2])
						throw new Asn1SetDuplicateException("specialTransportType");
					seenElems[2] = true;
					this.specialTransportType = new SpecialTransportType();
					this.specialTransportType.Decode(buffer);
				} 
				else
					throw new Asn1Exception("unexpected elem: " + elemName);
				// A missing comma means the last member has been read, and the closing brace must
				// follow.
				if (!buffer.NextCharacterIs(','))
					break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');
		// Presence can only be checked once the whole object is read, because the order of members
		// is free.
		if (this.goodsType == null)
			throw new Asn1MissingRequiredException("goodsType");
		if (this.dangerousGoodsType == null)
			throw new Asn1MissingRequiredException("dangerousGoodsType");
		if (this.specialTransportType == null)
			throw new Asn1MissingRequiredException("specialTransportType");
	}

	/// <summary>
	/// Writes the members in fixed order, with a comma and a new indent before the second and
	/// third. Each null check comes just before that member is written.
	/// </summary>
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

		if (this.goodsType == null)
			throw new Asn1MissingRequiredException("goodsType");
		outstream.Write('"');
		outstream.Write("goodsType");
		outstream.Write("\":");
		this.goodsType.Encode(outstream);

		if (this.dangerousGoodsType == null)
			throw new Asn1MissingRequiredException("dangerousGoodsType");
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('"');
		outstream.Write("dangerousGoodsType");
		outstream.Write("\":");
		this.dangerousGoodsType.Encode(outstream);

		if (this.specialTransportType == null)
			throw new Asn1MissingRequiredException("specialTransportType");
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('"');
		outstream.Write("specialTransportType");
		outstream.Write("\":");
		this.specialTransportType.Encode(outstream);

		// Steps back one level so the closing brace lines up with the opening one.
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/// <summary>
	/// Reads the three fields back to back with nothing before them, so the order must match
	/// Encode(Asn1PerEncodeBuffer). No field is checked for presence afterwards.
	/// </summary>
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		Init();
		buffer.Context.EventDispatcher.StartElement("goodsType", -1);
		this.goodsType = new GoodsType();
		this.goodsType.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("goodsType", -1);
		buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);
		// The enumeration index comes from DangerousGoodsBasic's own decoder and is mapped to a
		// value through ValueOf.
		int val_ = DangerousGoodsBasic.DecodeEnumValue(buffer);
		this.dangerousGoodsType = DangerousGoodsBasic.ValueOf(val_);
		buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);
		buffer.Context.EventDispatcher.StartElement("specialTransportType", -1);
		this.specialTransportType = new SpecialTransportType();
		this.specialTransportType.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("specialTransportType", -1);

	}

	/// <summary>
	/// Writes the fields in the same order Decode(Asn1PerDecodeBuffer) reads them, and throws on
	/// the first null field.
	/// </summary>
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		if (this.goodsType != null) {
			buffer.Context.EventDispatcher.StartElement("goodsType", -1);
			this.goodsType.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("goodsType", -1);
		}
		else {
			throw new Asn1MissingRequiredException("goodsType");
		}
		if (this.dangerousGoodsType != null) {
			buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);
			this.dangerousGoodsType.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);
		}
		else {
			throw new Asn1MissingRequiredException("dangerousGoodsType");
		}
		if (this.specialTransportType != null) {
			buffer.Context.EventDispatcher.StartElement("specialTransportType", -1);
			this.specialTransportType.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("specialTransportType", -1);
		}
		else {
			throw new Asn1MissingRequiredException("specialTransportType");
		}

	}

	public void DecodeDocument(XmlReader reader)
	{
		// Read moves to the first node, and IsStartElement then skips to content, so a declaration
		// or whitespace before the root is allowed.
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/// <summary>
	/// With asGroup true, the reader is already on the first child, and the outer end tag is left
	/// to the caller. With it false, the reader is on this element's own start tag.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{
		Init();
		// A self-closing outer element has no children, so it ends in the missing-goodsType branch
		// at the bottom.
		if (!(!asGroup && reader.IsEmptyElement)) {
			String elemName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
					&& reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}

			// Children must appear in declared order. A different name in this position throws as
			// an unexpected element, not as a missing one.
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("goodsType")) {
					this.goodsType = new GoodsType();
					this.goodsType.Decode(reader, false);
			
					// Skips whitespace after the child, so the next check sees either an element
					// or an end tag.
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} 
				else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("goodsType");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				// The enumeration is an empty child element whose name is the identifier, as in
				// <dangerousGoodsType><v/></dangerousGoodsType>. The form <v></v> is also
				// accepted.
				if (elemName.Equals("dangerousGoodsType")) {
					if (reader.IsEmptyElement)
						throw new Asn1Exception("unexpected empty element");
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.Element)
						throw new Asn1Exception("empty element content");
					String s = reader.LocalName;
					if (!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element
							&& reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType != XmlNodeType.EndElement)
							throw new Asn1Exception("non-empty element content");
					}
					// Moves past the identifier element; only the end tag of dangerousGoodsType
					// may follow.
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception("end of element content expected");
					// Consumes that end tag, then ParseValue turns the identifier name into the
					// enumeration number.
					reader.Read();
					int val_ = DangerousGoodsBasic.ParseValue(s);
					this.dangerousGoodsType = DangerousGoodsBasic.ValueOf(val_);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} 
				else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("dangerousGoodsType");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("specialTransportType")) {
					this.specialTransportType = new SpecialTransportType();
					this.specialTransportType.Decode(reader, false);
			
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} 
				else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("specialTransportType");
			}
			// Any element left over after the third field throws, and Read then consumes the outer
			// end tag.
			if (!asGroup) {
				if (reader.NodeType==XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}
		else
			throw new Asn1MissingRequiredException("goodsType");
		return;
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// A null name falls back to "LoadType". The child element names are always the field
		// names.
		if (elemName == null)
			elemName = "LoadType";
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();

		buffer.Context.EventDispatcher.StartElement("goodsType", -1);
		this.goodsType.Encode(buffer, "goodsType");
		buffer.Context.EventDispatcher.EndElement("goodsType", -1);

		buffer.Context.EventDispatcher.StartElement("dangerousGoodsType", -1);
		this.dangerousGoodsType.Encode(buffer, "dangerousGoodsType");
		buffer.Context.EventDispatcher.EndElement("dangerousGoodsType", -1);

		buffer.Context.EventDispatcher.StartElement("specialTransportType", -1);
		this.specialTransportType.Encode(buffer, "specialTransportType");
		buffer.Context.EventDispatcher.EndElement("specialTransportType", -1);

		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Null fields are left out, and children are printed one level deeper than the braces.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level)
	{
		this.Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (this.goodsType!= null) {
			goodsType.Print(_out, "goodsType", _level+1);
		}
		if (this.dangerousGoodsType!= null) {
			dangerousGoodsType.Print(_out, "dangerousGoodsType", _level+1);
		}
		if (this.specialTransportType!= null) {
			specialTransportType.Print(_out, "specialTransportType", _level+1);
		}
		this.Indent(_out, _level);
		_out.WriteLine("}");
	}
}
}
