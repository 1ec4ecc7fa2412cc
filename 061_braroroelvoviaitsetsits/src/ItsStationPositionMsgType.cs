/*
 * Defines the position-offset types of an ITS message as ASN.1 values that encode and decode
 * through the runtime's BER, JSON, PER and XER (XML) codecs. Node_XY_32b is a two-field sequence
 * whose x and y are Offset_B16 values, and each codec method walks the fields in declaration order
 * and hands each one to that field's own codec. NumberOfOccupants, Offset_B10, Offset_B11 and
 * Offset_B12 are integer subtypes that add a fixed range check around the base integer codec,
 * checking before encoding and after decoding. Every decode starts from Init or the base decoder,
 * so a failed decode can leave the object partly filled.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Sequence of two required Offset_B16 fields; besides the codecs it exposes its fields by index
/// for the runtime's generic traversal and printing.
/// </summary>
public class Node_XY_32b : Asn1Seq, Asn1XerDecodeMethod
{
	/// <summary>
	/// Public and nullable; the BER, JSON, PER and XER encoders all expect both fields to be set by
	/// the caller.
	/// </summary>
	public Offset_B16 x;
	public Offset_B16 y;

	public string AsnTypeName { get { return "Node-XY-32b"; } }

	/// <summary>
	/// Runs once before first use of the type and passes two values from _DSRCValues to Asn1Type;
	/// the integer types below do the same with _DSRCValues or _ITS_ContainerValues.
	/// </summary>
	static Node_XY_32b() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/**
	 * <summary>
	 * Constructor.
	 * </summary>
	**/
	public Node_XY_32b() { Init(); }

	/// <summary>
	/// Keeps the given references as they are, so later changes to those objects show up in this
	/// sequence.
	/// </summary>
	public Node_XY_32b(Offset_B16 x_, Offset_B16 y_) {
		x = x_;
		y = y_;
	}

	/// <summary>
	/// Wraps each raw number in a new Offset_B16; any range check is left to that type's own code.
	/// </summary>
	public Node_XY_32b(long x_, long y_) {
		x = new Offset_B16(x_);
		y = new Offset_B16(y_);
	}

	/**
	 * <summary>
	 * Field/element initializing method.
	 * </summary>
	**/
	public void Init() {
		// Resets both fields to null, which every decoder relies on so that a missing field can be
		// detected afterwards.
		x = null;
		y = null;
	}

	/// <summary>
	/// Two sequences are equal when each pair of fields is either both null or equal by the field's
	/// own Equals; any object that is not a Node_XY_32b is unequal.
	/// </summary>
	public override bool Equals(System.Object obj)
	{
		if (this == obj) return true;
		if (!(obj is Node_XY_32b)) return false;
	
		Node_XY_32b other = (Node_XY_32b)obj;
		if (x == null) { if (other.x != null) return false; }
		else if (!x.Equals((Asn1Type)other.x)) return false;
		if (y == null) { if (other.y != null) return false; }
		else if (!y.Equals((Asn1Type)other.y)) return false;
		return true;
	}

	/// <summary>
	/// Combines field hashes with factor 31 and skips null fields; for example, with field hashes 5
	/// and 7 the result goes 1, then 31*1+5 = 36, then 31*36+7 = 1123.
	/// </summary>
	public override int GetHashCode()
	{
		int _hashCode = 1;
		if (x != null)
			_hashCode = 31 * _hashCode + x.GetHashCode();
		if (y != null)
			_hashCode = 31 * _hashCode + y.GetHashCode();
		return _hashCode;
	}

	/// <summary>
	/// Index 0 is x and index 1 is y; GetElementValue and GetElementName return null for any other
	/// index.
	/// </summary>
	public override int GetElementCount() { return 2; }

	public override System.Object GetElementValue(int index) 
	{
		switch (index) {
			case 0: return x;
			case 1: return y;
			default: return null;
		}
	}

	public override string GetElementName(int index)
	{
		switch (index) {
			case 0: return "x";
			case 1: return "y";
			default: return null;
		}
	}

	/**
	 * <summary>        
     * BER decoding method
     * </summary>
    **/
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                   int implicitLength)
	{
		// With explicit tagging the SEQUENCE tag is matched here and its length taken from the
		// stream; otherwise the enclosing type has already read the tag and passes the length in.
		int totalLen = (explicitTagging) ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init();

		Asn1BerDecodeContext seqContext = new Asn1BerDecodeContext(buffer, totalLen);
		IntHolder elemLen = new IntHolder();

		// x
		if (seqContext.MatchElemTag(Asn1Type.CONTEXT_SPECIFIC, 0, 0, elemLen, true))
		{
			// The byte count before and after the field's decode gives how many content bytes the
			// field really consumed.
			int startByteCount = buffer.ByteCount;		 // length prior to decoding

			buffer.Context.EventDispatcher.StartElement("x", -1);
			x = new Offset_B16();
			((Asn1Type)x).Decode(buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("x", -1);

			// A definite length must match exactly: if the tag announced 2 bytes but decoding used
			// 1, the input is rejected; an indefinite length skips this check.
			int prefixLen  = buffer.ByteCount - startByteCount;	// compute length of decoding
			if (prefixLen != elemLen.mValue && elemLen.mValue != Asn1Type.INDEFINITE_LENGTH) 
				throw new Asn1InvalidLengthException();
		}
		else 
			throw new Asn1MissingRequiredException(buffer);

		// y
		if (seqContext.MatchElemTag(Asn1Type.CONTEXT_SPECIFIC, 0, 1, elemLen, true))
		{
			int startByteCount = buffer.ByteCount;		 // length prior to decoding

			buffer.Context.EventDispatcher.StartElement("y", -1);
			y = new Offset_B16();
			((Asn1Type)y).Decode(buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("y", -1);

			int prefixLen  = buffer.ByteCount - startByteCount;	// compute length of decoding
			if (prefixLen != elemLen.mValue && elemLen.mValue != Asn1Type.INDEFINITE_LENGTH) 
				throw new Asn1InvalidLengthException();
		}
		else 
			throw new Asn1MissingRequiredException(buffer);

		// An indefinite-length outer SEQUENCE ends with an end-of-contents marker, which must be
		// consumed so the caller's buffer position is correct.
		if (explicitTagging && totalLen == Asn1Type.INDEFINITE_LENGTH)
  			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int dataLen = 0;

		// The SEQUENCE tag is written after its content, so the buffer grows from the end toward
		// the start; that is why y is written before x, so that x comes first in the output.
		buffer.Context.EventDispatcher.StartElement("y", -1);
		int elemLen = ((Asn1Type)y).Encode(buffer, false);
		dataLen += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_SPECIFIC, 0, 1, elemLen);
		dataLen += elemLen;
		buffer.Context.EventDispatcher.EndElement("y", -1);

		buffer.Context.EventDispatcher.StartElement("x", -1);
		elemLen = ((Asn1Type)x).Encode(buffer, false);
		dataLen += buffer.EncodeTagAndLength(Asn1Type.CONTEXT_SPECIFIC, 0, 0, elemLen);
		dataLen += elemLen;
		buffer.Context.EventDispatcher.EndElement("x", -1);

		// Only with explicit tagging does the sequence add its own tag and length around the
		// content bytes counted so far.
		if (explicitTagging)  // encode length
			dataLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, dataLen);

		return dataLen;
	}

	/**
	 * <summary>
	 * JSON decoder method.
	 * </summary>
	**/
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		Init();
		// Slot 0 tracks x and slot 1 tracks y, so a field given twice in one object is rejected
		// rather than silently overwritten.
		bool[] fieldCheckArray = new bool[2];
		buffer.ReadCharacter('{');
		// Fields may come in any order, as in {"y":3,"x":-4}; an empty object skips the loop and
		// then fails the required checks below.
		if (buffer.NextCharacterIsNot('}')) {
			while (true) {
				string fieldName = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (fieldName.Equals("x")) {
					if (fieldCheckArray[0])
						throw new Asn1SetDuplicateException("x");
					fieldCheckArray[0] = true;
					x = new Offset_B16();
					((Asn1Type)x).Decode (buffer);
				}
				else if (fieldName.Equals("y")) {
					if (fieldCheckArray[1])
						throw new Asn1SetDuplicateException("y");
					fieldCheckArray[1] = true;
					y = new Offset_B16();
					((Asn1Type)y).Decode (buffer);
				}
				else
					throw new Asn1Exception("unexpected elem: " + fieldName);

				// A comma means another field follows; anything else ends the loop, and the
				// closing brace is then required.
				if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
				else break;
			}
		}
		buffer.ReadCharacter('}');

		// Both fields are required, so an object that named only one of them is rejected here
		// after the brace.
		if (x == null)
			throw new Asn1MissingRequiredException("x");
		if (y == null)
			throw new Asn1MissingRequiredException("y");
	}

	/**
	 * <summary>
	 * JSON encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('{');
		outstream.IncrLevel();

		// x
		outstream.Indent();
		// Writes x then y with a comma between them, indenting one level deeper than the braces.
		if (x == null)
			throw new Asn1MissingRequiredException("x");
		else { outstream.Write('"'); outstream.Write('x'); outstream.Write("\":"); ((Asn1Type)x).Encode(outstream); }
		// y
		if (y == null)
			throw new Asn1MissingRequiredException("y");
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('"'); outstream.Write('y'); outstream.Write("\":"); ((Asn1Type)y).Encode(outstream);

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/**
	 * <summary>
	 * PER decoder method.
	 * </summary>
	**/
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// No presence data is read because both fields are required; the two values simply follow
		// each other, x first.
		Init();

		// x
		buffer.Context.EventDispatcher.StartElement("x", -1);
		x = new Offset_B16();
		((Asn1Type)x).Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("x", -1);

		// y
		buffer.Context.EventDispatcher.StartElement("y", -1);
		y = new Offset_B16();
		((Asn1Type)y).Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("y", -1);

	}

	/**
	 * <summary>
	 * PER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{	

		// x
		if (x != null) {
			// The event dispatcher gets a start and end notice around each field, as in the other
			// codecs.
			buffer.Context.EventDispatcher.StartElement("x", -1);
			((Asn1Type)x).Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("x", -1);
		}
		else 
			throw new Asn1MissingRequiredException("x");

		// y
		if (y != null) {
			buffer.Context.EventDispatcher.StartElement("y", -1);
			((Asn1Type)y).Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("y", -1);
		}
		else 
			throw new Asn1MissingRequiredException("y");

	}

	/**
	 * <summary>
	 * Document-level XER decoder method.
	 * </summary>
	**/
	public void DecodeDocument(XmlReader reader)
	{
		// Moves the reader to the first node and requires a start element there before decoding
		// the whole document as this type.
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	 * <summary>
	 * Element-level XER decoder method.
	 * </summary>
	**/
	public void Decode(XmlReader reader, bool asGroup)
	{
		Init();
		// As a group the reader already sits on the first child element; otherwise the outer
		// element must have children, since an empty element cannot hold the required x.
		if (asGroup || !reader.IsEmptyElement) {
			string elemName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				// After stepping past the outer start tag and skipping whitespace, the next node
				// must be a child element or the outer end tag.
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}

			// x
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("x")) {
					x = new Offset_B16();
					x.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				else 
					throw new Asn1XmlUnexpElemExc(elemName);
			}
			else 
				throw new Asn1MissingRequiredException("x");

			// y
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("y")) {
					y = new Offset_B16();
					y.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				else 
					throw new Asn1XmlUnexpElemExc(elemName);
			}
			else 
				throw new Asn1MissingRequiredException("y");

			// After y only the outer end tag may follow; a third child element is rejected, and
			// the final Read consumes that end tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}
		else
			throw new Asn1MissingRequiredException("x");
	}

	/**
	 * <summary>
	 * Element-level XER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// With no element name given, the ASN.1 type name is used as the outer tag.
		if (elemName == null) elemName = "Node-XY-32b";
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();

		// x
		buffer.Context.EventDispatcher.StartElement("x", -1);
		((Asn1Type)x).Encode(buffer, "x");
		buffer.Context.EventDispatcher.EndElement("x", -1);
		// y
		buffer.Context.EventDispatcher.StartElement("y", -1);
		((Asn1Type)y).Encode(buffer, "y");
		buffer.Context.EventDispatcher.EndElement("y", -1);

		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/**
	 * <summary>
	 * This method outputs this data object in a string form.
     * </summary>
     * 
	 * <param name="_out">
	 * The TextWriter to which the output is written.
     * </param>
     *
     * <param name="_varName">
	 * The name of the variable holding this data object.
     * </param>
     *
     * <param name="_level">
     * The indent level for pretty-printing the output.
     * </param>
    **/  
	public override void Print(System.IO.TextWriter _out, string _varName, int _level) {

		// Prints the variable name and a brace, then each non-null field one level deeper, so
		// unset fields are left out of the text.
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		// x
		if (x != null) 
			x.Print(_out, "x", _level + 1);

		// y
		if (y != null) 
			y.Print(_out, "y", _level + 1);

		Indent(_out, _level);
		_out.WriteLine("}");
	}

} // end Node_XY_32b


/// <summary>
/// Integer constrained to 0..127; every codec path rejects a value outside that range.
/// </summary>
public class NumberOfOccupants : Asn1Integer, Asn1XerDecodeMethod
{
	/// <summary>
	/// Named values of the type; 127, the top of the allowed range, is named unavailable.
	/// </summary>
	public const int oneOccupant = 1;
	public const int unavailable = 127;


	public string AsnTypeName { get { return "NumberOfOccupants"; } }

	static NumberOfOccupants() {
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	/**
	 * <summary>
	 * Constructor.
	 * </summary>
	**/
	public NumberOfOccupants() { 
	}

	public NumberOfOccupants(long value_) 
		: base(value_) {
	}

	/**
	 * <summary>        
     * BER decoding method
     * </summary>
    **/
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                   int implicitLength)
	{
		base.Decode(buffer, explicitTagging, implicitLength);
		// The base decoder reads any integer, so the range is enforced only after the value is in
		// mValue.
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Checked before writing so that an out-of-range value never reaches the output.
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
		return base.Encode(buffer, explicitTagging);
	}

	/**
	 * <summary>
	 * JSON decoder method.
	 * </summary>
	**/
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
	}

	/**
	 * <summary>
	 * JSON encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
		base.Encode(outstream);
	}

	/**
	 * <summary>
	 * PER decoder method.
	 * </summary>
	**/
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// The bounds are passed to the base PER codec, which encodes the value as its offset from
		// the lower bound inside the fixed range.
		base.Decode(buffer, 0, 127);
	}

	/**
	 * <summary>
	 * PER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer, 0, 127);
	}

	/**
	 * <summary>
	 * Document-level XER decoder method.
	 * </summary>
	**/
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	 * <summary>
	 * Element-level XER decoder method.
	 * </summary>
	**/
	public void Decode(XmlReader reader, bool asGroup)
	{
		// Reads the element's text content, which also moves the reader past its end tag, then
		// parses it as an integer and checks the range.
		string elemStr = reader.ReadElementContentAsString();
		DecodeXER(elemStr, null);
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
	}

	/**
	 * <summary>
	 * Element-level XER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < 0 || mValue > 127)
			throw new Asn1ConsVioException("mValue", (long)mValue);
		base.Encode(buffer, elemName);
	}

} // end NumberOfOccupants


/// <summary>
/// Integer limited to -512..511, the range of a 10-bit two's-complement value, checked on every
/// encode and decode.
/// </summary>
public class Offset_B10 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName { get { return "Offset-B10"; } }

	static Offset_B10() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/**
	 * <summary>
	 * Constructor.
	 * </summary>
	**/
	public Offset_B10() { 
	}

	public Offset_B10(long value_) 
		: base(value_) {
	}

	/**
	 * <summary>        
     * BER decoding method
     * </summary>
    **/
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                   int implicitLength)
	{
		base.Decode(buffer, explicitTagging, implicitLength);
		// For example, 511 passes while 512 or -513 raises a constraint violation carrying the bad
		// value.
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
		return base.Encode(buffer, explicitTagging);
	}

	/**
	 * <summary>
	 * JSON decoder method.
	 * </summary>
	**/
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * JSON encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(outstream);
	}

	/**
	 * <summary>
	 * PER decoder method.
	 * </summary>
	**/
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// Constrained PER encoding stores the offset from -512, so -500 is sent as 12 and 511 as
		// 1023.
		base.Decode(buffer, -512, 511);
	}

	/**
	 * <summary>
	 * PER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer, -512, 511);
	}

	/**
	 * <summary>
	 * Document-level XER decoder method.
	 * </summary>
	**/
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	 * <summary>
	 * Element-level XER decoder method.
	 * </summary>
	**/
	public void Decode(XmlReader reader, bool asGroup)
	{
		string elemStr = reader.ReadElementContentAsString();
		DecodeXER(elemStr, null);
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * Element-level XER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -512 || mValue > 511)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}

} // end Offset_B10


/// <summary>
/// Integer limited to -1024..1023, the range of an 11-bit two's-complement value, with the same
/// checks as Offset_B10.
/// </summary>
public class Offset_B11 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName { get { return "Offset-B11"; } }

	static Offset_B11() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/**
	 * <summary>
	 * Constructor.
	 * </summary>
	**/
	public Offset_B11() { 
	}

	public Offset_B11(long value_) 
		: base(value_) {
	}

	/**
	 * <summary>        
     * BER decoding method
     * </summary>
    **/
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                   int implicitLength)
	{
		base.Decode(buffer, explicitTagging, implicitLength);
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
		return base.Encode(buffer, explicitTagging);
	}

	/**
	 * <summary>
	 * JSON decoder method.
	 * </summary>
	**/
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * JSON encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(outstream);
	}

	/**
	 * <summary>
	 * PER decoder method.
	 * </summary>
	**/
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// Here PER measures offsets from -1024, so 0 is sent as 1024.
		base.Decode(buffer, -1024, 1023);
	}

	/**
	 * <summary>
	 * PER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer, -1024, 1023);
	}

	/**
	 * <summary>
	 * Document-level XER decoder method.
	 * </summary>
	**/
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	 * <summary>
	 * Element-level XER decoder method.
	 * </summary>
	**/
	public void Decode(XmlReader reader, bool asGroup)
	{
		string elemStr = reader.ReadElementContentAsString();
		DecodeXER(elemStr, null);
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * Element-level XER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		if (mValue < -1024 || mValue > 1023)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}

} // end Offset_B11


/// <summary>
/// Integer limited to -2048..2047, the range of a 12-bit two's-complement value, with the same
/// checks as the other offset types.
/// </summary>
public class Offset_B12 : Asn1Integer, Asn1XerDecodeMethod
{

	public string AsnTypeName { get { return "Offset-B12"; } }

	static Offset_B12() {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/**
	 * <summary>
	 * Constructor.
	 * </summary>
	**/
	public Offset_B12() { 
	}

	public Offset_B12(long value_) 
		: base(value_) {
	}

	/**
	 * <summary>        
     * BER decoding method
     * </summary>
    **/
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
                                   int implicitLength)
	{
		base.Decode(buffer, explicitTagging, implicitLength);
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
		return base.Encode(buffer, explicitTagging);
	}

	/**
	 * <summary>
	 * JSON decoder method.
	 * </summary>
	**/
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode(buffer);
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * JSON encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(outstream);
	}

	/**
	 * <summary>
	 * PER decoder method.
	 * </summary>
	**/
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// Offsets are measured from -2048, so -2048 is sent as 0 and 2047 as 4095.
		base.Decode(buffer, -2048, 2047);
	}

	/**
	 * <summary>
	 * PER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		base.Encode(buffer, -2048, 2047);
	}

	/**
	 * <summary>
	 * Document-level XER decoder method.
	 * </summary>
	**/
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	 * <summary>
	 * Element-level XER decoder method.
	 * </summary>
	**/
	public void Decode(XmlReader reader, bool asGroup)
	{
		string elemStr = reader.ReadElementContentAsString();
		DecodeXER(elemStr, null);
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
	}

	/**
	 * <summary>
	 * Element-level XER encoder method.
	 * </summary>
	**/
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// As in the other encoders, the range is checked before the base XER encoder writes the
		// element.
		if (mValue < -2048 || mValue > 2047)
			throw new Asn1ConsVioException("mValue", mValue);
		base.Encode(buffer, elemName);
	}

} // end Offset_B12

} // end of namespace braroro.elvovia.its.etsi.ts
