/*
 * Models an ASN.1 SEQUENCE of two required components, a steering wheel angle value and its
 * confidence, and codes it in BER, JSON, PER and XER. Each decoder starts with Init to clear both
 * fields, builds fresh component objects and delegates their content to the component types. Each
 * encoder delegates in the same way and, where it checks, throws Asn1MissingRequiredException for
 * a null component. BER, PER and XER use positional order with the value first, while the JSON
 * decoder accepts the two members in either order.
 */
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class SteeringWheelAngle : Asn1Seq, Asn1XerDecodeMethod 
{
	public string AsnTypeName {
		get {
			return "SteeringWheelAngle";
		}
	}

	static SteeringWheelAngle () {
		Asn1Type._SetKey2 (_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation (_ITS_ContainerValues._licLocation);
	}
	/// <summary>
	/// Required, but left null by Init and the default constructor until a decoder or caller sets
	/// it.
	/// </summary>
	public SteeringWheelAngleValue steeringWheelAngleValue;

	public SteeringWheelAngleConfidence steeringWheelAngleConfidence;

	public SteeringWheelAngle () { Init (); }
	public SteeringWheelAngle (SteeringWheelAngleValue steeringWheelAngleValue_, 
						  SteeringWheelAngleConfidence steeringWheelAngleConfidence_)
	{
		steeringWheelAngleValue = steeringWheelAngleValue_;
		steeringWheelAngleConfidence = steeringWheelAngleConfidence_;
	}
	/// <summary>
	/// Wraps each raw number in its component type, so (10, 1) gives a value of 10 with confidence
	/// 1.
	/// </summary>
	public SteeringWheelAngle (long steeringWheelAngleValue_, 
						  long steeringWheelAngleConfidence_)
	{
		steeringWheelAngleValue = new SteeringWheelAngleValue (steeringWheelAngleValue_);
		steeringWheelAngleConfidence = new SteeringWheelAngleConfidence (steeringWheelAngleConfidence_);
	}

	public void Init ()
	{
		steeringWheelAngleValue = null;
		steeringWheelAngleConfidence = null;
	}
	/// <summary>
	/// Compares field by field: two null fields count as equal, a null against a non-null does not,
	/// and non-null fields use the component type's Equals.
	/// </summary>
	public override bool Equals (object obj)
	{
		if ((object)this == obj)
			return true;
		if (!(obj is SteeringWheelAngle))
			return false;
		SteeringWheelAngle other = (SteeringWheelAngle) obj;
		if ((object)steeringWheelAngleValue == null) {
			if ((object)other.steeringWheelAngleValue != null) {
				return false;
			}
		} else if (!steeringWheelAngleValue.Equals(other.steeringWheelAngleValue)) {
			return false;
		}
		if ((object)steeringWheelAngleConfidence == null) {
			if ((object)other.steeringWheelAngleConfidence != null) {
				return false;
			}
		} else if (!steeringWheelAngleConfidence.Equals(other.steeringWheelAngleConfidence)) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Folds the non-null fields with multiplier 31. With hashes h1 and h2 the result is
	/// 31*(31+h1)+h2, or 31+h2 if the value is null, so objects that Equals accepts hash alike.
	/// </summary>
	public override int GetHashCode ()
	{
		int result = 1;
		if ((object)steeringWheelAngleValue != null)
			result = 31 * result + steeringWheelAngleValue.GetHashCode();
		if ((object)steeringWheelAngleConfidence != null)
			result = 31 * result + steeringWheelAngleConfidence.GetHashCode();
		return result;
	}

	public override int GetElementCount ()
	{
		return (2);
	}

	/// <summary>
	/// Index 0 is the value and 1 the confidence, matching GetElementName, and any other index
	/// yields null rather than throwing.
	/// </summary>
	public override object GetElementValue (int index)
	{
		switch (index)
		{
			case 0: return steeringWheelAngleValue;
			case 1: return steeringWheelAngleConfidence;
			default: return null;
		}
	}
	public override string GetElementName (int index)
	{
		switch (index)
		{
			case 0: return "steeringWheelAngleValue";
			case 1: return "steeringWheelAngleConfidence";
			default: return null;
		}
	}

	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging, the outer SEQUENCE tag is read here and its length is used;
		// otherwise the caller has already read the tag and passes the content length.
		int implicitLen = explicitTagging ?
			MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init();
		Asn1BerDecodeContext context =
			new Asn1BerDecodeContext (buffer, implicitLen);

		IntHolder elemLen = new IntHolder();

		// Class 128 with form 0 matches context tag [0], and a missing tag fails at once because
		// the component is required.
		if (context.MatchElemTag((short)128, (short)0, 0, elemLen, true)) {
			{
				int bytesDecoded = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("steeringWheelAngleValue", -1);
				steeringWheelAngleValue = new SteeringWheelAngleValue ();
				steeringWheelAngleValue.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("steeringWheelAngleValue", -1);
				// Checks that the component consumed exactly the bytes its length announced. A
				// length of -9999 skips the check, and the same value at the end of this method
				// triggers reading an EOC tag.
				if (buffer.ByteCount - bytesDecoded != elemLen.mValue &&
					elemLen.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			}
		}
		else {
			throw new Asn1MissingRequiredException (buffer);
		}
		if (context.MatchElemTag((short)128, (short)0, 1, elemLen, true)) {
			{
				int bytesDecoded = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("steeringWheelAngleConfidence", -1);
				steeringWheelAngleConfidence = new SteeringWheelAngleConfidence ();
				steeringWheelAngleConfidence.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("steeringWheelAngleConfidence", -1);
				if (buffer.ByteCount - bytesDecoded != elemLen.mValue &&
					elemLen.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			}
		}
		else {
			throw new Asn1MissingRequiredException (buffer);
		}
		// An explicitly tagged sequence with length -9999 ends with an EOC marker, which is
		// consumed here so the buffer is positioned after this sequence.
		if (explicitTagging && implicitLen == -9999) {
			MatchTag (buffer, Asn1Tag.EOC);
		}
	}
	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Components go in reverse order, confidence before value, with each tag and length
		// written after its content and the SEQUENCE header last from totalLen. This matches a
		// buffer built from the end backwards, and the return value counts every byte written.
		int totalLen = 0;

		buffer.Context.EventDispatcher.StartElement("steeringWheelAngleConfidence", -1);
		// Both fields must be set before BER encoding, since each is dereferenced without a null
		// check.
		int len = steeringWheelAngleConfidence.Encode (buffer, false);
		totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 1, len);
		totalLen += len;
		buffer.Context.EventDispatcher.EndElement("steeringWheelAngleConfidence", -1);

		buffer.Context.EventDispatcher.StartElement("steeringWheelAngleValue", -1);
		len = steeringWheelAngleValue.Encode (buffer, false);
		totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 0, len);
		totalLen += len;
		buffer.Context.EventDispatcher.EndElement("steeringWheelAngleValue", -1);

		if (explicitTagging) {
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
		}
		return totalLen;
	}
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		Init();

		// Marks which members have been seen so a repeated name throws Asn1SetDuplicateException;
		// index 0 is the value and 1 the confidence.
		bool[] seqArr = new bool[2];

		buffer.ReadCharacter('{');
		// Members may come in either order, separated by commas. An empty object skips the loop
		// and then fails the required-member checks.
		if (buffer.NextCharacterIsNot('}')) {
			do {
				string elemName = buffer.ReadString();
				buffer.ReadCharacter (':');
				if (elemName.Equals("steeringWheelAngleValue")) {
					if (seqArr[0]) throw
						new Asn1SetDuplicateException ("steeringWheelAngleValue");
					seqArr[0] = true;
					steeringWheelAngleValue = new SteeringWheelAngleValue ();
					steeringWheelAngleValue.Decode (buffer);
				}
				else if (elemName.Equals("steeringWheelAngleConfidence")) {
					if (seqArr[1]) throw
						new Asn1SetDuplicateException ("steeringWheelAngleConfidence");
					seqArr[1] = true;
					steeringWheelAngleConfidence = new SteeringWheelAngleConfidence ();
					steeringWheelAngleConfidence.Decode (buffer);
				}
				else {
					// Any member name other than the two components is rejected rather than
					// skipped.
					throw
						new Asn1Exception ("unexpected elem: " + elemName);
				}
				if (!buffer.NextCharacterIs (',')) break;
				buffer.ReadCharacter (',');
			} while (true);
		}
		buffer.ReadCharacter('}');
		// The required checks run only after the closing brace, so for {} the value is reported
		// missing first.
		if ((object)steeringWheelAngleValue == null) throw
			new Asn1MissingRequiredException ("steeringWheelAngleValue");
		if ((object)steeringWheelAngleConfidence == null) throw
			new Asn1MissingRequiredException ("steeringWheelAngleConfidence");
	}
	public override void Encode (Asn1JsonOutputStream outstream)
	{
		// Writes the value and then the confidence, each as a quoted name and colon before its
		// content, with indentation raised for the members and restored before the closing brace.
		outstream.Write ('{');
		outstream.IncrLevel();
		outstream.Indent();
		if ((object)steeringWheelAngleValue == null) throw
			new Asn1MissingRequiredException ("steeringWheelAngleValue");
		outstream.Write ('\"');
		outstream.Write ("steeringWheelAngleValue");
		outstream.Write ("\":");
		steeringWheelAngleValue.Encode (outstream);
		if ((object)steeringWheelAngleConfidence == null) throw
			new Asn1MissingRequiredException ("steeringWheelAngleConfidence");
		outstream.Write (',');
		outstream.Indent();
		outstream.Write ('\"');
		outstream.Write ("steeringWheelAngleConfidence");
		outstream.Write ("\":");
		steeringWheelAngleConfidence.Encode (outstream);
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write ('}');
	}

	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// Nothing precedes the components in PER: they are read back to back in fixed order, value
		// first, then confidence.
		Init ();
		buffer.Context.EventDispatcher.StartElement("steeringWheelAngleValue", -1);
		steeringWheelAngleValue = new SteeringWheelAngleValue ();
		steeringWheelAngleValue.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement("steeringWheelAngleValue", -1);

		buffer.Context.EventDispatcher.StartElement("steeringWheelAngleConfidence", -1);
		steeringWheelAngleConfidence = new SteeringWheelAngleConfidence ();
		steeringWheelAngleConfidence.Decode (buffer);
		buffer.Context.EventDispatcher.EndElement("steeringWheelAngleConfidence", -1);

	}
	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		// Encodes in the same fixed order the PER decoder reads, throwing for a missing component
		// before anything of it is written.
		if ((object)steeringWheelAngleValue != null)
		{
			buffer.Context.EventDispatcher.StartElement("steeringWheelAngleValue", -1);
			steeringWheelAngleValue.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("steeringWheelAngleValue", -1);
		}
		else throw
			new Asn1MissingRequiredException ("steeringWheelAngleValue");
		if ((object)steeringWheelAngleConfidence != null)
		{
			buffer.Context.EventDispatcher.StartElement("steeringWheelAngleConfidence", -1);
			steeringWheelAngleConfidence.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("steeringWheelAngleConfidence", -1);
		}
		else throw
			new Asn1MissingRequiredException ("steeringWheelAngleConfidence");
	}

	public void DecodeDocument (XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement()) throw
			new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}

	/// <summary>
	/// When asGroup is true, the caller has already consumed the enclosing start tag. Otherwise
	/// this method reads past the start tag itself, and an empty element such as
	/// &lt;SteeringWheelAngle/&gt; is treated as missing the value.
	/// </summary>
	public void Decode (XmlReader reader, bool asGroup)
	{
		string tag;

		Init ();
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) throw
					new XmlException ("tag expected");
			}
		
			// Components must appear in sequence order. After each one, the reader moves to the
			// next tag, and anything other than an element or end tag raises an XmlException.
			if (reader.NodeType == XmlNodeType.Element) {
				tag = reader.LocalName;

				if (tag.Equals("steeringWheelAngleValue")) {
					steeringWheelAngleValue = new SteeringWheelAngleValue ();
					steeringWheelAngleValue.Decode (reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement) throw
						new XmlException ("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc (tag);
			}
			else throw
				new Asn1MissingRequiredException ("steeringWheelAngleValue");
		
			if (reader.NodeType == XmlNodeType.Element) {
				tag = reader.LocalName;

				if (tag.Equals("steeringWheelAngleConfidence")) {
					steeringWheelAngleConfidence = new SteeringWheelAngleConfidence ();
					steeringWheelAngleConfidence.Decode (reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement) throw
						new XmlException ("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc (tag);
			}
			else throw
				new Asn1MissingRequiredException ("steeringWheelAngleConfidence");
		
			// Any third element is rejected before the closing tag is consumed, which leaves the
			// reader after this sequence.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) throw
					new Asn1XmlUnexpElemExc (reader.LocalName);

				reader.Read();
			}
		}
		else throw
			new Asn1MissingRequiredException ("steeringWheelAngleValue");
	}
	public override void Encode (Asn1XerEncoder buffer, string elemName)
	{
		// A null name falls back to the type name. The buffer must be an Asn1XmlXerEncoder, since
		// it is cast to that type for nesting level and events.
		if (elemName == null) elemName = "SteeringWheelAngle";
		buffer.EncodeStartElement (elemName);
		((Asn1XmlXerEncoder)buffer).IncrLevel();
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("steeringWheelAngleValue", -1);
		steeringWheelAngleValue.Encode (buffer, "steeringWheelAngleValue");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("steeringWheelAngleValue", -1);

		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("steeringWheelAngleConfidence", -1);
		steeringWheelAngleConfidence.Encode (buffer, "steeringWheelAngleConfidence");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("steeringWheelAngleConfidence", -1);

		((Asn1XmlXerEncoder)buffer).DecrLevel();
		buffer.EncodeEndElement (elemName);
	}

	/// <summary>
	/// Writes a brace block at _level with each non-null component one level deeper; null
	/// components are left out rather than causing a failure.
	/// </summary>
	public override void Print (TextWriter _out, string _varName, int _level)
	{
		Indent (_out, _level);
		_out.WriteLine(_varName + " {");
		if ((object)steeringWheelAngleValue != null)
			steeringWheelAngleValue.Print (_out, "steeringWheelAngleValue", _level+1);
		if ((object)steeringWheelAngleConfidence != null)
			steeringWheelAngleConfidence.Print (_out, "steeringWheelAngleConfidence", _level+1);
		Indent (_out, _level);
		_out.WriteLine("}");
	}
}
}
