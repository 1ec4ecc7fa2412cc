/*
 * Holds three required integer dimensions as one ASN.1 SEQUENCE and converts them to and from BER,
 * PER, JSON and XML, and prints them as indented text. Every decoder first calls Init, which
 * clears the fields, and then fills them in the fixed order length, height, width; the JSON
 * decoder is the one exception and accepts the members in any order. Every encoder needs all three
 * fields set. The BER encoder writes them in reverse because its buffer fills from the end. Start
 * and end events go to the buffer's event dispatcher around each field.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class VehicleDimensions : Asn1Seq, Asn1XerDecodeMethod {
	/// <summary>
	/// Sentinel that the BER length matching here treats as an indefinite length; exact byte-count
	/// checks are skipped when a length equals it.
	/// </summary>
	private const int IndefiniteLength = -9999;

	/// <summary>
	/// Runs once before the type is first used and passes two values from _EfcDsrcApplicationValues
	/// to the runtime's static setters.
	/// </summary>
	static VehicleDimensions()
	{
		Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
		Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
	}

	public Int1 vehicleLengthOverall;
	public Int1 vehicleHeigthOverall;
	public Int1 vehicleWidthOverall;

	public string AsnTypeName {
		get { return "VehicleDimensions"; }
	}


	public VehicleDimensions () {
		Init ();
	}

	public VehicleDimensions (Int1 vehicleLengthOverall_, Int1 vehicleHeigthOverall_, Int1 vehicleWidthOverall_) {
		vehicleLengthOverall = vehicleLengthOverall_;
		vehicleHeigthOverall = vehicleHeigthOverall_;
		vehicleWidthOverall = vehicleWidthOverall_;
	}

	public VehicleDimensions (long vehicleLengthOverall_, long vehicleHeigthOverall_, long vehicleWidthOverall_) {
		vehicleLengthOverall = new Int1 (vehicleLengthOverall_);
		vehicleHeigthOverall = new Int1 (vehicleHeigthOverall_);
		vehicleWidthOverall = new Int1 (vehicleWidthOverall_);
	}

	/// <summary>
	/// Resets all three fields to null so a reused instance starts empty, which lets the decoders
	/// detect members that never arrived.
	/// </summary>
	public void Init () {
		vehicleLengthOverall = null;
		vehicleHeigthOverall = null;
		vehicleWidthOverall = null;
	}

	/// <summary>
	/// Two instances are equal when each field pair is both null or equal by the field's own
	/// Equals.
	/// </summary>
	public override  bool Equals (object obj)
	{
		if (this == obj) return true;
		if (!(obj is VehicleDimensions)) return false;
		VehicleDimensions other = (VehicleDimensions)obj;
		if (vehicleLengthOverall == null) {
			if (other.vehicleLengthOverall != null) return false;
		} else if (!vehicleLengthOverall.Equals(other.vehicleLengthOverall)) return false;
		if (vehicleHeigthOverall == null) {
			if (other.vehicleHeigthOverall != null) return false;
		} else if (!vehicleHeigthOverall.Equals(other.vehicleHeigthOverall)) return false;
		if (vehicleWidthOverall == null) {
			if (other.vehicleWidthOverall != null) return false;
		} else if (!vehicleWidthOverall.Equals(other.vehicleWidthOverall)) return false;
		return true;
	}

	/// <summary>
	/// Combines the non-null fields with multiplier 31, so three null fields give 1. A single set
	/// length field with hash h gives 31*1+h.
	/// </summary>
	public override  int GetHashCode () {
		int result = 1;
		if (vehicleLengthOverall != null) result = 31 * result + vehicleLengthOverall.GetHashCode ();
		if (vehicleHeigthOverall != null) result = 31 * result + vehicleHeigthOverall.GetHashCode ();
		if (vehicleWidthOverall != null) result = 31 * result + vehicleWidthOverall.GetHashCode ();
		return result;
	}

/* CLASS MEMBERS */
	public override  int GetElementCount () {
		return 3;
	}

	/// <summary>
	/// Indexes follow declaration order 0 to 2; any other index returns null instead of throwing.
	/// </summary>
	public override  object GetElementValue (int index) {
		switch (index) {
		case 0: return vehicleLengthOverall;
		case 1: return vehicleHeigthOverall;
		case 2: return vehicleWidthOverall;
		}
		return null;
	}

	public override  string GetElementName (int index) {
		switch (index) {
		case 0: return "vehicleLengthOverall";
		case 1: return "vehicleHeigthOverall";
		case 2: return "vehicleWidthOverall";
		}
		return null;
	}

/* CLASS METHODS */
	public override  void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		// With explicit tagging the SEQUENCE tag is read here and gives the content length;
		// otherwise the caller has already read the tag and passes the length in.
		int totLen = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init ();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totLen);
		IntHolder elemLen = new IntHolder ();

		// Each member must appear in tag order with context tag 0, 1 or 2. A missing or
		// out-of-order tag throws, because none of them is optional.
		if (context.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0, elemLen, true)) {
			int startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("vehicleLengthOverall", -1);
			vehicleLengthOverall = new Int1 ();
			vehicleLengthOverall.Decode (buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement ("vehicleLengthOverall", -1);
			// The bytes consumed must equal the declared element length, unless that length is
			// indefinite, so trailing or short content is rejected.
			if (buffer.ByteCount - startCount != elemLen.mValue && elemLen.mValue != IndefiniteLength)
				throw new Asn1InvalidLengthException ();
		}
		else throw new Asn1MissingRequiredException (buffer);

		if (context.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, elemLen, true)) {
			int startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("vehicleHeigthOverall", -1);
			vehicleHeigthOverall = new Int1 ();
			vehicleHeigthOverall.Decode (buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement ("vehicleHeigthOverall", -1);
			if (buffer.ByteCount - startCount != elemLen.mValue && elemLen.mValue != IndefiniteLength)
				throw new Asn1InvalidLengthException ();
		}
		else throw new Asn1MissingRequiredException (buffer);

		if (context.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, elemLen, true)) {
			int startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("vehicleWidthOverall", -1);
			vehicleWidthOverall = new Int1 ();
			vehicleWidthOverall.Decode (buffer, false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement ("vehicleWidthOverall", -1);
			if (buffer.ByteCount - startCount != elemLen.mValue && elemLen.mValue != IndefiniteLength)
				throw new Asn1InvalidLengthException ();
		}
		else throw new Asn1MissingRequiredException (buffer);

		// An explicit indefinite-length SEQUENCE ends with an end-of-contents marker, which must
		// be consumed here.
		if (explicitTagging && totLen == IndefiniteLength)
			MatchTag (buffer, Asn1Tag.EOC);
	}

	/// <summary>
	/// The buffer is filled from back to front, so width is written first and length last, and each
	/// tag and length goes in after its content. If each value takes 1 content byte, each element
	/// adds 1 plus 2 tag and length bytes, which gives 9. Explicit tagging then adds a 2-byte
	/// SEQUENCE header, for 11 in all.
	/// </summary>
	public override  int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int reverseLen = 0;
		int tmpLen;
		buffer.Context.EventDispatcher.StartElement ("vehicleWidthOverall", -1);
		tmpLen = vehicleWidthOverall.Encode (buffer, false);
		reverseLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, tmpLen);
		reverseLen += tmpLen;
		buffer.Context.EventDispatcher.EndElement ("vehicleWidthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleHeigthOverall", -1);
		tmpLen = vehicleHeigthOverall.Encode (buffer, false);
		reverseLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, tmpLen);
		reverseLen += tmpLen;
		buffer.Context.EventDispatcher.EndElement ("vehicleHeigthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleLengthOverall", -1);
		tmpLen = vehicleLengthOverall.Encode (buffer, false);
		reverseLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 0, tmpLen);
		reverseLen += tmpLen;
		buffer.Context.EventDispatcher.EndElement ("vehicleLengthOverall", -1);
		// The SEQUENCE header has to cover every member, so it goes in last, in front of all of
		// them.
		if (explicitTagging) reverseLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, reverseLen);
		return reverseLen;
	}

	/// <summary>
	/// Members may arrive in any order, so a flag array records which ones have been seen and
	/// rejects a repeated name.
	/// </summary>
	public override  void Decode (Asn1JsonDecodeBuffer buffer) {
		Init ();
		bool[] bElemsPresent = new bool [3];

		buffer.ReadCharacter ('{');
		// An empty object skips the loop, and the required checks after the closing brace then
		// throw for vehicleLengthOverall.
		if (buffer.NextCharacterIsNot ('}')) {
			for (;;) {
				string elemName = buffer.ReadString ();
				buffer.ReadCharacter (':');

				if (elemName.Equals ("vehicleLengthOverall")) {
					if (bElemsPresent [0]) throw new Asn1SetDuplicateException ("vehicleLengthOverall");
					bElemsPresent [0] = true;
					vehicleLengthOverall = new Int1 ();
					vehicleLengthOverall.Decode (buffer);
				}
				else if (elemName.Equals ("vehicleHeigthOverall")) {
					if (bElemsPresent [1]) throw new Asn1SetDuplicateException ("vehicleHeigthOverall");
					bElemsPresent [1] = true;
					vehicleHeigthOverall = new Int1 ();
					vehicleHeigthOverall.Decode (buffer);
				}
				else if (elemName.Equals ("vehicleWidthOverall")) {
					if (bElemsPresent [2]) throw new Asn1SetDuplicateException ("vehicleWidthOverall");
					bElemsPresent [2] = true;
					vehicleWidthOverall = new Int1 ();
					vehicleWidthOverall.Decode (buffer);
				}
				else throw new Asn1Exception ("unexpected elem: " + elemName);
				// The loop ends when no comma follows a value, so the next character must then be
				// the closing brace.
				if (!buffer.NextCharacterIs (',')) break;
				buffer.ReadCharacter (',');
			}
		}
		buffer.ReadCharacter ('}');
		// Required members are checked only after the whole object has been read, so a duplicate
		// or unknown name is reported before a missing one.
		if (vehicleLengthOverall == null) throw new Asn1MissingRequiredException ("vehicleLengthOverall");
		if (vehicleHeigthOverall == null) throw new Asn1MissingRequiredException ("vehicleHeigthOverall");
		if (vehicleWidthOverall == null) throw new Asn1MissingRequiredException ("vehicleWidthOverall");
	}

	/// <summary>
	/// Writes the members in fixed order with a comma before each one after the first. A null
	/// member throws partway through, and the text already written stays in the stream.
	/// </summary>
	public override  void Encode (Asn1JsonOutputStream outstream) {
		outstream.Write ('{');
		outstream.IncrLevel ();
		outstream.Indent ();
		if (vehicleLengthOverall == null) throw new Asn1MissingRequiredException ("vehicleLengthOverall");
		outstream.Write ('\"');
		outstream.Write ("vehicleLengthOverall");
		outstream.Write ('\"');
		outstream.Write (':');
		vehicleLengthOverall.Encode (outstream);
		if (vehicleHeigthOverall == null) throw new Asn1MissingRequiredException ("vehicleHeigthOverall");
		outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('\"');
		outstream.Write ("vehicleHeigthOverall");
		outstream.Write ('\"');
		outstream.Write (':');
		vehicleHeigthOverall.Encode (outstream);
		if (vehicleWidthOverall == null) throw new Asn1MissingRequiredException ("vehicleWidthOverall");
		outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('\"');
		outstream.Write ("vehicleWidthOverall");
		outstream.Write ('\"');
		outstream.Write (':');
		vehicleWidthOverall.Encode (outstream);
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write ('}');
	}

	/// <summary>
	/// PER carries no tags or names here, so the three values are read back to back. The order must
	/// match the PER Encode below.
	/// </summary>
	public override  void Decode (Asn1PerDecodeBuffer buffer) {
		Init ();

		buffer.Context.EventDispatcher.StartElement ("vehicleLengthOverall", -1);
		vehicleLengthOverall = new Int1 ();
		vehicleLengthOverall.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("vehicleLengthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleHeigthOverall", -1);
		vehicleHeigthOverall = new Int1 ();
		vehicleHeigthOverall.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("vehicleHeigthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleWidthOverall", -1);
		vehicleWidthOverall = new Int1 ();
		vehicleWidthOverall.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("vehicleWidthOverall", -1);
	}

	/// <summary>
	/// Each field is checked for null just before it is written, so a missing height throws after
	/// length has already gone into the buffer.
	/// </summary>
	public override  void Encode (Asn1PerEncodeBuffer buffer) {
		if (vehicleLengthOverall != null) {
			buffer.Context.EventDispatcher.StartElement ("vehicleLengthOverall", -1);
			vehicleLengthOverall.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("vehicleLengthOverall", -1);
		} else {
			throw new Asn1MissingRequiredException ("vehicleLengthOverall");
		}

		if (vehicleHeigthOverall != null) {
			buffer.Context.EventDispatcher.StartElement ("vehicleHeigthOverall", -1);
			vehicleHeigthOverall.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("vehicleHeigthOverall", -1);
		} else {
			throw new Asn1MissingRequiredException ("vehicleHeigthOverall");
		}

		if (vehicleWidthOverall != null) {
			buffer.Context.EventDispatcher.StartElement ("vehicleWidthOverall", -1);
			vehicleWidthOverall.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("vehicleWidthOverall", -1);
		} else {
			throw new Asn1MissingRequiredException ("vehicleWidthOverall");
		}
	}

	/// <summary>
	/// Moves to the first node and requires a start element, then decodes that element as the
	/// wrapper of the three children.
	/// </summary>
	public  void DecodeDocument (XmlReader reader)
	{
		reader.Read ();
		if (!reader.IsStartElement ()) throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}

	/// <summary>
	/// When asGroup is true the reader must already sit on the first child element and no wrapper
	/// element is read or closed. Otherwise the reader sits on the wrapper start tag.
	/// </summary>
	public  void Decode (XmlReader reader, bool asGroup)
	{
		Init ();
		// An empty wrapper element has no children, so the first required member is reported as
		// missing.
		if (!asGroup && reader.IsEmptyElement) throw new Asn1MissingRequiredException ("vehicleLengthOverall");

		string elemName = null;
		if (!asGroup) {
			reader.Read ();
			// MoveToContent skips whitespace and comments, so the node check that follows sees the
			// next element or end tag.
			reader.MoveToContent ();
			if (reader.NodeType!=XmlNodeType.Element && reader.NodeType!=XmlNodeType.EndElement) throw new XmlException ("tag expected");
		}

		// decode vehicleLengthOverall
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals ("vehicleLengthOverall")) {
				vehicleLengthOverall = new Int1 ();
				vehicleLengthOverall.Decode (reader, false);
				reader.MoveToContent ();
				// After each child the reader must be on the next element or on the wrapper's end
				// tag. Other content, such as loose text, is rejected.
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
			}
			else throw new Asn1XmlUnexpElemExc (elemName);
		} else throw new Asn1MissingRequiredException ("vehicleLengthOverall");

		// decode vehicleHeigthOverall
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals ("vehicleHeigthOverall")) {
				vehicleHeigthOverall = new Int1 ();
				vehicleHeigthOverall.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
			}
			else throw new Asn1XmlUnexpElemExc (elemName);
		} else throw new Asn1MissingRequiredException ("vehicleHeigthOverall");

		// decode vehicleWidthOverall
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals ("vehicleWidthOverall")) {
				vehicleWidthOverall = new Int1 ();
				vehicleWidthOverall.Decode (reader, false);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException ("tag expected");
			}
			else throw new Asn1XmlUnexpElemExc (elemName);
		} else throw new Asn1MissingRequiredException ("vehicleWidthOverall");

		// Only the wrapper form checks for extra child elements and consumes the end tag. Group
		// decoding leaves the reader where the third member ended.
		if (!asGroup) {
			if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc (reader.LocalName);

			reader.Read ();
		}
	}

	public override  void Encode (Asn1XerEncoder buffer, string elemName) {
		// A null element name falls back to the type name, so a top-level encode still gets a
		// wrapper element.
		if (elemName == null) {
			elemName = "VehicleDimensions";
		}
		buffer.EncodeStartElement (elemName);
		// Raising the level before the children and lowering it before the end tag keeps nested
		// elements indented one step deeper than the wrapper.
		buffer.IncrLevel ();

		buffer.Context.EventDispatcher.StartElement ("vehicleLengthOverall", -1);
		vehicleLengthOverall.Encode (buffer, "vehicleLengthOverall");
		buffer.Context.EventDispatcher.EndElement ("vehicleLengthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleHeigthOverall", -1);
		vehicleHeigthOverall.Encode (buffer, "vehicleHeigthOverall");
		buffer.Context.EventDispatcher.EndElement ("vehicleHeigthOverall", -1);
		buffer.Context.EventDispatcher.StartElement ("vehicleWidthOverall", -1);
		vehicleWidthOverall.Encode (buffer, "vehicleWidthOverall");
		buffer.Context.EventDispatcher.EndElement ("vehicleWidthOverall", -1);

		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);
	}
	/// <summary>
	/// Null fields are left out of the printout rather than shown, and each child is printed one
	/// level deeper than the braces.
	/// </summary>
	public override  void Print (TextWriter _out, string _varName, int _level) {
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");
		if (vehicleLengthOverall != null) vehicleLengthOverall.Print (_out, "vehicleLengthOverall", _level + 1);
		if (vehicleHeigthOverall != null) vehicleHeigthOverall.Print (_out, "vehicleHeigthOverall", _level + 1);
		if (vehicleWidthOverall != null) vehicleWidthOverall.Print (_out, "vehicleWidthOverall", _level + 1);
		Indent (_out, _level);
		_out.WriteLine ("}");
	}
} //- class VehicleDimensions
}
