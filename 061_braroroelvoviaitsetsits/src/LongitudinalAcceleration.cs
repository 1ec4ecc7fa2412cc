/*
 * Holds a longitudinal acceleration as two required parts, a value and a confidence, and converts
 * it to and from BER, PER, JSON and XER. It also gives Equals, GetHashCode and Print over the same
 * two fields. Each decode first calls Init to null both fields and then fills them from the buffer
 * or reader; BER, PER and XER expect the value before the confidence, while JSON accepts either
 * order. Decoding and encoding report each field's start and end to the buffer's event dispatcher.
 * GetElementCount, GetElementValue and GetElementName give indexed access to the fields, with the
 * value at 0 and the confidence at 1.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {



//
// ASN1 Sequence type: LongitudinalAcceleration
//
public class LongitudinalAcceleration : Asn1Seq, Asn1XerDecodeMethod {

	/// <summary>
	/// Required field; in BER it carries context tag [0] and is decoded first.
	/// </summary>
	public LongitudinalAccelerationValue longitudinalAccelerationValue;
	/// <summary>
	/// Required field; in BER it carries context tag [1] and must follow the value.
	/// </summary>
	public AccelerationConfidence longitudinalAccelerationConfidence;


	//
	// Constructors:
	//   Initializes all elements to default values where defined.
	//   Initializes optional elements to null.
	//   Initializes optional elements with default values to
	//       the default value.
	//
	static LongitudinalAcceleration () {
		// Runs once before the type is first used and hands settings held by _ITS_ContainerValues
		// to the runtime.
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}


	public LongitudinalAcceleration () { Init (); }
	/// <summary>
	/// Stores the given objects as they are; null arguments are not checked here.
	/// </summary>
	public LongitudinalAcceleration (LongitudinalAccelerationValue longitudinalAccelerationValue_, AccelerationConfidence longitudinalAccelerationConfidence_) {
		longitudinalAccelerationValue = longitudinalAccelerationValue_;
		longitudinalAccelerationConfidence = longitudinalAccelerationConfidence_;
	}
	/// <summary>
	/// Wraps plain numbers; the value's -160..161 range is checked only when it is encoded or
	/// decoded, not here.
	/// </summary>
	public LongitudinalAcceleration (long longitudinalAccelerationValue_, long longitudinalAccelerationConfidence_) {
		longitudinalAccelerationValue = new LongitudinalAccelerationValue(longitudinalAccelerationValue_);
		longitudinalAccelerationConfidence = new AccelerationConfidence(longitudinalAccelerationConfidence_);
	}


	// AsnTypeName getter
	public string AsnTypeName {
		get { return "LongitudinalAcceleration"; }
	}


	//
	// Initialize optional elements with default values and non-root
	//   extensions to null.
	//
	public void Init () {

		// Both fields are required, so null means "not yet set"; the JSON decoder relies on this
		// to find fields that never appeared.
		longitudinalAccelerationValue = null;
		longitudinalAccelerationConfidence = null;
	}
	


	//
	// ASN.1 equals method
	//
	public override Boolean Equals (Object obj) {

		// Same reference is equal without comparing fields.
		if (this == obj) return true;

		if (!(obj is LongitudinalAcceleration))
			return false;

		LongitudinalAcceleration other = (LongitudinalAcceleration)obj;
		
		// Two null fields count as equal; a null on one side only makes the objects unequal.
		if (longitudinalAccelerationValue == null) {
			if (other.longitudinalAccelerationValue != null)
				return false;
		}
		else if (!longitudinalAccelerationValue.Equals (
			other.longitudinalAccelerationValue))
			return false;
		if (longitudinalAccelerationConfidence == null) {
			if (other.longitudinalAccelerationConfidence != null)
				return false;
		}
		else if (!longitudinalAccelerationConfidence.Equals (
			other.longitudinalAccelerationConfidence))
			return false;
		return true;
	}
	
	//
	// ASN.1 hash method
	//
	public override int GetHashCode () {
		
		// Null fields are skipped. Example: value hash 5 and confidence hash 7 give 31*(31*1+5)+7
		// = 1123; value hash 5 alone gives 36.
		int result = 1;

		if (longitudinalAccelerationValue != null)
			result = 31 * result + longitudinalAccelerationValue.GetHashCode ();
		if (longitudinalAccelerationConfidence != null)
			result = 31 * result + longitudinalAccelerationConfidence.GetHashCode ();
		return result;
	}


	//
	// GetElementCount method
	//
	public override int GetElementCount () {
		// Fixed count that matches indexes 0 and 1 in the two methods below.
		return 2;
	}


	//
	// GetElementValue method
	//
	public override Object GetElementValue (int index) {
		// An index outside 0..1 returns null rather than throwing.
		switch (index) {
			case 0: return longitudinalAccelerationValue;
			case 1: return longitudinalAccelerationConfidence;
			default: return null;
		}
	}

	//
	// GetElementName method
	//
	public override String GetElementName (int index) {
		switch (index) {
			case 0: return "longitudinalAccelerationValue";
			case 1: return "longitudinalAccelerationConfidence";
			default: return null;
		}
	}

	//
	// BER Decode method
	//
	public override void Decode (Asn1BerDecodeBuffer buffer, Boolean explicitTagging, Int32 implicitLength) {
		// With explicit tagging, the outer SEQUENCE tag is read here and its length becomes mark;
		// otherwise the caller has already read the tag and passes the content length in.
		int mark = explicitTagging ?
			MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init ();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, mark);

		IntHolder lenHolder = new IntHolder();

		// Matches the context-specific primitive tag [0] and stores its content length in
		// lenHolder; a missing tag throws because the field is required.
		if (context.MatchElemTag((short)128, 0x0, 0, lenHolder, true)) {
			int startIndex = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationValue", -1);
			longitudinalAccelerationValue = new LongitudinalAccelerationValue ();
			longitudinalAccelerationValue.Decode (buffer, false, lenHolder.mValue);
			buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationValue", -1);
			// The field must consume exactly its declared length; -9999 is skipped because it
			// stands for indefinite length, as the end-of-contents match at the end shows.
			if (((buffer.ByteCount - startIndex) != lenHolder.mValue) && (lenHolder.mValue != -9999))
				throw new Asn1InvalidLengthException ();
		}
		else throw new Asn1MissingRequiredException (buffer);
		// Same as above for tag [1], which must come right after [0].
		if (context.MatchElemTag((short)128, 0x0, 1, lenHolder, true)) {
			int startIndex = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationConfidence", -1);
			longitudinalAccelerationConfidence = new AccelerationConfidence ();
			longitudinalAccelerationConfidence.Decode (buffer, false, lenHolder.mValue);
			buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationConfidence", -1);
			if (((buffer.ByteCount - startIndex) != lenHolder.mValue) && (lenHolder.mValue != -9999))
				throw new Asn1InvalidLengthException ();
		}
		else throw new Asn1MissingRequiredException (buffer);
		// An explicitly tagged, indefinite-length outer SEQUENCE ends with an end-of-contents
		// marker, which is consumed here.
		if (explicitTagging && (mark == -9999))
			MatchTag (buffer, Asn1Tag.EOC);
	}

	//
	// BER Encode method
	//
	public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging) {
		// Fields are written in reverse order, and each tag and length goes after its contents, so
		// the buffer is filled from the end and reads back as value then confidence.
		int encodedLength = 0;

		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationConfidence", -1);
		int length = longitudinalAccelerationConfidence.Encode (buffer, false);
		// The tag and length can only be written once the content length is known, which is why
		// they follow the content call.
		encodedLength += buffer.EncodeTagAndLength ((short)128, 0x0, 1, length);
		encodedLength += length;
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationConfidence", -1);
		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationValue", -1);
		length = longitudinalAccelerationValue.Encode (buffer, false);
		encodedLength += buffer.EncodeTagAndLength ((short)128, 0x0, 0, length);
		encodedLength += length;
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationValue", -1);
		// Only the explicit form gets the SEQUENCE wrapper; with implicit tagging the caller
		// writes its own tag around encodedLength bytes.
		if (explicitTagging)
			encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);

		return encodedLength;
	}

	//
	// JSON Decode method
	//
	public override void Decode (Asn1JsonDecodeBuffer buffer) {

		Init();

		// Flags use the same indexes as GetElementValue, so a key that repeats throws
		// Asn1SetDuplicateException.
		Boolean[] elemFlags = new Boolean [2];

		buffer.ReadCharacter('{');
		// An empty object skips the loop, and the required checks after the closing brace then
		// throw.
		if (buffer.NextCharacterIsNot('}')) {
			while (true) {
				String elemName = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (elemName.Equals("longitudinalAccelerationValue")) {
					if (elemFlags[0])
						throw new Asn1SetDuplicateException (@"longitudinalAccelerationValue");
					elemFlags[0] = true;
					longitudinalAccelerationValue = new LongitudinalAccelerationValue();
					longitudinalAccelerationValue.Decode (buffer);
				} else if (elemName.Equals("longitudinalAccelerationConfidence")) {
					if (elemFlags[1])
						throw new Asn1SetDuplicateException (@"longitudinalAccelerationConfidence");
					elemFlags[1] = true;
					longitudinalAccelerationConfidence = new AccelerationConfidence();
					longitudinalAccelerationConfidence.Decode (buffer);
				}
				else throw new Asn1Exception("unexpected elem: " + elemName);
				// A comma continues with the next key; anything else ends the loop, and a closing
				// brace must follow.
				if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
				else break;
			}
		}
		buffer.ReadCharacter('}');
		// Also reached when a key never appeared, since Init left the field null.
		if (longitudinalAccelerationValue == null)
			throw new Asn1MissingRequiredException (@"longitudinalAccelerationValue");
		if (longitudinalAccelerationConfidence == null)
			throw new Asn1MissingRequiredException (@"longitudinalAccelerationConfidence");
	}

	//
	// JSON Encode method
	//
	public override void Encode (Asn1JsonOutputStream outstream) {
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

		// Each field is checked just before it is written, so the output is built member by
		// member.
		if (longitudinalAccelerationValue == null)
			throw new Asn1MissingRequiredException (@"longitudinalAccelerationValue");
		outstream.Write ('"');
		outstream.Write ("longitudinalAccelerationValue");
		outstream.Write ("\":");
		longitudinalAccelerationValue.Encode (outstream);

		if (longitudinalAccelerationConfidence == null)
			throw new Asn1MissingRequiredException (@"longitudinalAccelerationConfidence");
		// The comma and new indent come only before the second member, so no trailing comma is
		// produced.
		outstream.Write (',');
		outstream.Indent();
		outstream.Write ('"');
		outstream.Write ("longitudinalAccelerationConfidence");
		outstream.Write ("\":");
		longitudinalAccelerationConfidence.Encode (outstream);
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	//
	// PER Decode method
	//
	public override void Decode (Asn1PerDecodeBuffer buffer) {
		// PER has no tags or lengths here; both fields are read back to back in fixed order, which
		// must match Encode below.
		Init ();
			
		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationValue", -1);
		longitudinalAccelerationValue = new LongitudinalAccelerationValue ();
		longitudinalAccelerationValue.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationValue", -1);
		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationConfidence", -1);
		longitudinalAccelerationConfidence = new AccelerationConfidence ();
		longitudinalAccelerationConfidence.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationConfidence", -1);
	}


	//
	// PER Encode method
	//
	public override void Encode (Asn1PerEncodeBuffer buffer) {
		// Null fields throw before anything is written for them.
		if (longitudinalAccelerationValue != null) {
			buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationValue", -1);
			longitudinalAccelerationValue.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationValue", -1);
		} else throw new Asn1MissingRequiredException ("longitudinalAccelerationValue");
		if (longitudinalAccelerationConfidence != null) {
			buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationConfidence", -1);
			longitudinalAccelerationConfidence.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationConfidence", -1);
		} else throw new Asn1MissingRequiredException ("longitudinalAccelerationConfidence");
	}

	//
	// XER decoding support methods
	//
	public void DecodeDocument (XmlReader reader) {
		// Read moves to the first node, which must be a start tag before the element is decoded.
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}
	/// <summary>
	/// With asGroup, the reader already sits on the first child element; otherwise it sits on the
	/// enclosing start tag.
	/// </summary>
	public void Decode (XmlReader reader, Boolean asGroup) {
		Init();
		// A non-group empty element has no children and throws as a missing value.
		if (asGroup || !reader.IsEmptyElement) {
			String elemName = null;
			if (!asGroup) {
				// Moves past the start tag to the first child or to the end tag, skipping
				// whitespace.
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) &&
					(reader.NodeType != XmlNodeType.EndElement))
					throw new XmlException ("tag expected");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("longitudinalAccelerationValue")) {
					longitudinalAccelerationValue = new LongitudinalAccelerationValue();
					longitudinalAccelerationValue.Decode (reader, false);
					// After a child is decoded, whitespace is skipped so that the next check sees
					// the following tag.
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) &&
						(reader.NodeType != XmlNodeType.EndElement))
						throw new XmlException ("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc (elemName);
			} else throw new Asn1MissingRequiredException ("longitudinalAccelerationValue");
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("longitudinalAccelerationConfidence")) {
					longitudinalAccelerationConfidence = new AccelerationConfidence();
					longitudinalAccelerationConfidence.Decode (reader, false);
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) &&
						(reader.NodeType != XmlNodeType.EndElement))
						throw new XmlException ("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc (elemName);
			} else throw new Asn1MissingRequiredException ("longitudinalAccelerationConfidence");
			// In the non-group form, any further element is unexpected; Read then consumes the
			// closing tag so the caller continues after it.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				reader.Read();
			}
		} else throw new Asn1MissingRequiredException ("longitudinalAccelerationValue");
	}

	//
	// XER encoding methods
	//
	public override void Encode (Asn1XerEncoder buffer, String elemName) {
		// A null name falls back to the type name for the enclosing tag.
		if (elemName == null) elemName = "LongitudinalAcceleration";
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel();
		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationValue", -1);
		longitudinalAccelerationValue.Encode (buffer, "longitudinalAccelerationValue");
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationValue", -1);
		buffer.Context.EventDispatcher.StartElement ("longitudinalAccelerationConfidence", -1);
		longitudinalAccelerationConfidence.Encode (buffer, "longitudinalAccelerationConfidence");
		buffer.Context.EventDispatcher.EndElement ("longitudinalAccelerationConfidence", -1);
		buffer.DecrLevel();
		buffer.EncodeEndElement (elemName);
	}

	//
	// Value print method
	//
	public override void Print (TextWriter _out, String _varName, int _level) {
		// Null fields are skipped, so a partly filled object prints only the fields that are set,
		// one level deeper.
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");
		if (longitudinalAccelerationValue != null) longitudinalAccelerationValue.Print (_out, "longitudinalAccelerationValue", _level+1);
		if (longitudinalAccelerationConfidence != null) longitudinalAccelerationConfidence.Print (_out, "longitudinalAccelerationConfidence", _level+1);
		Indent (_out, _level);
		_out.WriteLine("}");
	}
}
}
