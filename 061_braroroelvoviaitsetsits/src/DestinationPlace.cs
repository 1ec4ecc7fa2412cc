/*
 * Holds one ASN.1 SEQUENCE value of five fields and converts it to and from BER, JSON (JER), PER
 * and XML (XER) through the Com.Garlabex.Asn1.Runtime buffers, along with equality, hashing and
 * text printing. depType is the one required field; the other four are optional, and null means
 * absent. Every decoder first calls Init to clear all fields and then fills them from its buffer,
 * so an instance can be reused without leftovers from an earlier decode. BER and PER keep the
 * fields in declaration order on the wire, the JSON decoder accepts keys in any order, and the XML
 * decoder requires declaration order. The BER, JSON and XML paths reject plnId values outside 1 to
 * 999, and PER passes those same bounds to the integer codec.
 */
using System;
using System.IO;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	/**
	 * Definition for sequence type DestinationPlace
	 */
	public  class DestinationPlace : Asn1Seq,Asn1XerDecodeMethod {
	        /// <summary>
	        /// depType must be set before encoding; each codec below either throws
	        /// Asn1MissingRequiredException when it is null or dereferences it directly. The four
	        /// fields after it are optional and are skipped by every encoder when null.
	        /// </summary>
	        public DDD_DEP  depType;
	        public ISO14823Code  depRSCode;
	        public Asn1OctetString  depBlob;
	        public Asn1Integer  plnId;
	        public Asn1UTF8String  plnText;
		public string AsnTypeName
		{
			get {
				return "DestinationPlace";
			}
		}
		/// <summary>
		/// Runs once before the type is first used and passes two values from _IVIValues to
		/// Asn1Type's static setup.
		/// </summary>
		static DestinationPlace()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey); Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
		/// <summary>
		/// Leaves every field null through Init, so depType has to be assigned before any encoder
		/// is called.
		/// </summary>
		public DestinationPlace()
		{
			Init();
		}
		/// <summary>
		/// Assigns the given objects to the fields as they are; no range check on plnId happens
		/// here, only when encoding.
		/// </summary>
		public DestinationPlace(DDD_DEP  depType_, ISO14823Code  depRSCode_, Asn1OctetString  depBlob_, Asn1Integer  plnId_, Asn1UTF8String  plnText_) {
			depType = depType_;
			depRSCode = depRSCode_;
			depBlob = depBlob_;
			plnId = plnId_;
			plnText = plnText_;
		}
		/// <summary>
		/// Sets only the required field, so the four optional fields stay null and are omitted on
		/// encode.
		/// </summary>
		public DestinationPlace(DDD_DEP  depType_) {
			depType = depType_;
		}
		/// <summary>
		/// Wraps each primitive in its runtime type, so all five fields become non-null and every
		/// optional field is written on encode; a plnId outside 1 to 999 is accepted here but fails
		/// later in the BER, JSON or XML encoder.
		/// </summary>
		public DestinationPlace(long  depType_, ISO14823Code  depRSCode_, byte [] depBlob_, long  plnId_, string  plnText_) {
			depType = new DDD_DEP (depType_);
			depRSCode = depRSCode_;
			depBlob = new Asn1OctetString (depBlob_);
			plnId = new Asn1Integer (plnId_);
			plnText = new Asn1UTF8String (plnText_);
		}
		public DestinationPlace(long  depType_) {
			depType = new DDD_DEP (depType_);
		}
	/// <summary>
	/// Compares field by field: two nulls match, a null against a non-null fails, and otherwise the
	/// comparison goes through Asn1Type.Equals on this object's field.
	/// </summary>
	public override bool Equals(Object obj)
	{
		if (this == obj) return true;
		if (!(obj is DestinationPlace)) return false;
		DestinationPlace typedObj = (DestinationPlace)obj;
		if (depType == null) {
			if (typedObj.depType != null) return false;
		}
		else if (!((Asn1Type)depType).Equals(typedObj.depType)) return false;
		if (depRSCode == null) {
			if (typedObj.depRSCode != null) return false;
		}
		else if (!((Asn1Type)depRSCode).Equals(typedObj.depRSCode)) return false;
		if (depBlob == null) {
			if (typedObj.depBlob != null) return false;
		}
		else if (!((Asn1Type)depBlob).Equals(typedObj.depBlob)) return false;
		if (plnId == null) {
			if (typedObj.plnId != null) return false;
		}
		else if (!((Asn1Type)plnId).Equals(typedObj.plnId)) return false;
		if (plnText == null) {
			if (typedObj.plnText != null) return false;
		}
		else if (!((Asn1Type)plnText).Equals(typedObj.plnText)) return false;
		return true;
	}
	/// <summary>
	/// Combines field hashes as result = 31 * result + hash, skipping null fields; with only
	/// depType set (hash h) the result is 31 + h.
	/// </summary>
	public override int GetHashCode()
      	{
		int result = 1;
		if (depType != null) result = 31 * result + depType.GetHashCode();
		if (depRSCode != null) result = 31 * result + depRSCode.GetHashCode();
		if (depBlob != null) result = 31 * result + depBlob.GetHashCode();
		if (plnId != null) result = 31 * result + plnId.GetHashCode();
		if (plnText != null) result = 31 * result + plnText.GetHashCode();
		return result;
	}
	/// <summary>
	/// Called at the start of every decoder so fields missing from the input end up null rather
	/// than holding values from a previous decode.
	/// </summary>
	public void Init() {
		depType = null;
		depRSCode = null;
		depBlob = null;
		plnId = null;
		plnText = null;
	}
	/// <summary>
	/// Together with the two methods below, gives indexed access to the fields in declaration
	/// order, 0 for depType through 4 for plnText.
	/// </summary>
	public override int GetElementCount()
	{
		return 5;
	}
	public override object GetElementValue(int index)
	{
		// Any index outside 0 to 4 returns null rather than throwing.
		switch (index) {
		case 0:
			return depType;
		case 1:
			return depRSCode;
		case 2:
			return depBlob;
		case 3:
			return plnId;
		case 4:
			return plnText;
		default:
			return null;
		}
	}
	public override string GetElementName(int index)
	{
		switch (index) {
		case 0:
			return "depType";
		case 1:
			return "depRSCode";
		case 2:
			return "depBlob";
		case 3:
			return "plnId";
		case 4:
			return "plnText";
		default:
			return null;
		}
	}
	/**
	 * This function performs BER decoding of a DestinationPlace.
	 */
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		// With explicit tagging the outer SEQUENCE tag is read here and its length used; otherwise
		// the caller has already consumed the tag and passes the length in.
		int decodedLength = (explicitTagging) ?
	 		Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init();
		Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext (buffer, decodedLength);
		IntHolder lenHolder = new IntHolder();
		// Each element is matched by a context-specific tag (class 0x80) numbered 0 to 4 in
		// declaration order; only this first one throws when absent.
		if (lcxt.MatchElemTag((short)0x80, (short)0, 0, lenHolder, true))
		{
		// The byte count is recorded before the element is decoded so the bytes actually consumed
		// can be compared with the declared length afterwards.
		int ld1LenVar = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("depType", -1);
			depType = new DDD_DEP();
			depType.Decode(buffer, false, lenHolder.mValue);
		buffer.Context.EventDispatcher.EndElement("depType", -1);
		// A mismatch between consumed and declared length throws, except when the length is -9999,
		// in which case the check is skipped.
		if (buffer.ByteCount - ld1LenVar != lenHolder.mValue && lenHolder.mValue != -9999)
			throw new Asn1InvalidLengthException();

		}
		else 
			throw new Asn1MissingRequiredException(buffer);


		// The constructed flag 32 is set on this tag alone, matching the encoder, which writes
		// depRSCode's tag with the same flag.
		if (lcxt.MatchElemTag((short)0x80, (short)32, 1, lenHolder, true))
		{
		int ld2LenVar = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("depRSCode", -1);
			depRSCode = new ISO14823Code();
			depRSCode.Decode(buffer, false, lenHolder.mValue);
		buffer.Context.EventDispatcher.EndElement("depRSCode", -1);
		if (buffer.ByteCount - ld2LenVar != lenHolder.mValue && lenHolder.mValue != -9999)
			throw new Asn1InvalidLengthException();

		// For depRSCode, a -9999 length is followed by an end-of-contents tag that must be
		// consumed here before the next element's tag is matched.
		if (lenHolder.mValue == -9999)
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}


		if (lcxt.MatchElemTag((short)0x80, (short)0, 2, lenHolder, true))
		{
		int ld3LenVar = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("depBlob", -1);
			depBlob = new Asn1OctetString();
			depBlob.Decode(buffer, false, lenHolder.mValue);
		buffer.Context.EventDispatcher.EndElement("depBlob", -1);
		if (buffer.ByteCount - ld3LenVar != lenHolder.mValue && lenHolder.mValue != -9999)
			throw new Asn1InvalidLengthException();

		}



		if (lcxt.MatchElemTag((short)0x80, (short)0, 3, lenHolder, true))
		{
		int ld5LenVar = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("plnId", -1);
			plnId = new Asn1Integer();
			plnId.Decode(buffer, false, lenHolder.mValue);
			// The range check runs right after the value is read, so an out-of-range plnId stops
			// decoding before plnText is examined.
			if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
					throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
		buffer.Context.EventDispatcher.EndElement("plnId", -1);
		if (buffer.ByteCount - ld5LenVar != lenHolder.mValue && lenHolder.mValue != -9999)
			throw new Asn1InvalidLengthException();

		}



		if (lcxt.MatchElemTag((short)0x80, (short)0, 4, lenHolder, true))
		{
		int ld7LenVar = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("plnText", -1);
			plnText = new Asn1UTF8String();
			plnText.Decode(buffer, false, lenHolder.mValue);
		buffer.Context.EventDispatcher.EndElement("plnText", -1);
		if (buffer.ByteCount - ld7LenVar != lenHolder.mValue && lenHolder.mValue != -9999)
			throw new Asn1InvalidLengthException();

		}

		// An explicitly tagged sequence that arrived with the -9999 length ends with an
		// end-of-contents tag, which is read here.
		if (explicitTagging && (decodedLength == -9999)) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
	}

	/**
	 * This function performs BER encoding of a DestinationPlace.
	 */
	public override int Encode(Asn1BerEncodeBuffer buffer, bool  explicitTagging) {
		// Each value is written before its own tag and length, and the fields go last to first, so
		// the buffer is filled from the end toward the front and the finished bytes still start
		// with depType. For example, plnId = 5 gives one content byte plus tag 0x83 and length 1,
		// adding 3 to the total.
		int totalEncodedLength = 0;
		int encodedLength;
		if (plnText != null) {
			buffer.Context.EventDispatcher.StartElement("plnText", -1);
			encodedLength = plnText.Encode(buffer, false);
			totalEncodedLength += buffer.EncodeTagAndLength(
			(short)0x80, (short)0, 4, encodedLength);
			totalEncodedLength += encodedLength;
			buffer.Context.EventDispatcher.EndElement("plnText", -1);
		}

		if (plnId != null) {
			buffer.Context.EventDispatcher.StartElement("plnId", -1);
					// The range is checked before anything for plnId is written, so a bad value
					// throws with only plnText already in the buffer.
					if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
						throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
			encodedLength = plnId.Encode(buffer, false);
			totalEncodedLength += buffer.EncodeTagAndLength(
			(short)0x80, (short)0, 3, encodedLength);
			totalEncodedLength += encodedLength;
			buffer.Context.EventDispatcher.EndElement("plnId", -1);
		}

		if (depBlob != null) {
			buffer.Context.EventDispatcher.StartElement("depBlob", -1);
			encodedLength = depBlob.Encode(buffer, false);
			totalEncodedLength += buffer.EncodeTagAndLength(
			(short)0x80, (short)0, 2, encodedLength);
			totalEncodedLength += encodedLength;
			buffer.Context.EventDispatcher.EndElement("depBlob", -1);
		}

		if (depRSCode != null) {
			buffer.Context.EventDispatcher.StartElement("depRSCode", -1);
			encodedLength = depRSCode.Encode(buffer, false);
			totalEncodedLength += buffer.EncodeTagAndLength(
			(short)0x80, (short)32, 1, encodedLength);
			totalEncodedLength += encodedLength;
			buffer.Context.EventDispatcher.EndElement("depRSCode", -1);
		}

		// depType is written unconditionally, so this encoder has no missing-field check of its
		// own.
		buffer.Context.EventDispatcher.StartElement("depType", -1);
		encodedLength = depType.Encode(buffer, false);
		totalEncodedLength += buffer.EncodeTagAndLength(
			(short)0x80, (short)0, 0, encodedLength);
		totalEncodedLength += encodedLength;
		buffer.Context.EventDispatcher.EndElement("depType", -1);

		// The outer SEQUENCE tag is wrapped around the total of all field encodings, and its own
		// size is added to the returned length.
		if (explicitTagging) {
			totalEncodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,totalEncodedLength);
		}
		return totalEncodedLength;
	}

	/**
	 * This function performs JER decoding of a DestinationPlace.
	 */
	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		// Reads one JSON object whose keys may come in any order; a key that is not one of the
		// five names throws.
		Init();
		// Marks which keys have been read, indexed like GetElementValue, so a repeated key throws
		// Asn1SetDuplicateException.
		bool[] seen = new bool[5];
		buffer.ReadCharacter('{');
		if (buffer.NextCharacterIsNot('}'))
		{
			for (;;)
			{
				String elemName = buffer.ReadString();
				buffer.ReadCharacter(':');

				if (elemName.Equals("depType")) {
					if (seen[0])
						throw new Asn1SetDuplicateException("depType");
					seen[0] = true;
					depType = new DDD_DEP();
					depType.Decode(buffer);
				}
				else if (elemName.Equals("depRSCode")) {
					if (seen[1])
						throw new Asn1SetDuplicateException("depRSCode");
					seen[1] = true;
					// A JSON null for an optional field is consumed and leaves the field null, the
					// same as if the key were omitted; depType has no such case.
					if (buffer.NextCharacterIs('n'))
					{
						buffer.ReadNull();
					}
					else
					{
						depRSCode = new ISO14823Code();
						depRSCode.Decode(buffer);
					}
				}
				else if (elemName.Equals("depBlob")) {
					if (seen[2])
						throw new Asn1SetDuplicateException("depBlob");
					seen[2] = true;
					if (buffer.NextCharacterIs('n'))
					{
						buffer.ReadNull();
					}
					else
					{
						depBlob = new Asn1OctetString();
						// depBlob is carried as a hex string in JSON, matching EncodeAsHex in the
						// JSON encoder.
						depBlob.DecodeAsHex(buffer);
					}
				}
				else if (elemName.Equals("plnId")) {
					if (seen[3])
						throw new Asn1SetDuplicateException("plnId");
					seen[3] = true;
					if (buffer.NextCharacterIs('n'))
					{
						buffer.ReadNull();
					}
					else
					{
						plnId = new Asn1Integer();
						plnId.Decode(buffer);
						if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
							throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
					}
				}
				else if (elemName.Equals("plnText")) {
					if (seen[4])
						throw new Asn1SetDuplicateException("plnText");
					seen[4] = true;
					if (buffer.NextCharacterIs('n'))
					{
						buffer.ReadNull();
					}
					else
					{
						plnText = new Asn1UTF8String();
						plnText.Decode(buffer);
					}
				}
				else throw new Asn1Exception("unexpected elem: " + elemName);
				// The loop goes on only while a comma follows the last value, so a trailing comma
				// before '}' leads to reading a key string that is not there.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}

		buffer.ReadCharacter('}');
	// The required check runs only after the whole object is read, so depType may appear at any
	// position among the keys.
	if (depType==null)
		throw new Asn1MissingRequiredException("depType");
	}

	/**
	 * This function performs JER encoding of a DestinationPlace.
	 */
	public override void Encode(Asn1JsonOutputStream outstream)
	{
		// Writes depType first without a leading comma, so each optional field that follows begins
		// with ',' and a fresh indent; with only plnId = 5 set the keys are depType then plnId.
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

	if (depType == null)
	  throw new Asn1MissingRequiredException("depType");
		outstream.Write('"');
		outstream.Write("depType");
		outstream.Write("\":");
		depType.Encode(outstream);

		if (depRSCode != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("depRSCode");
			outstream.Write("\":");
			depRSCode.Encode(outstream);
		}

		if (depBlob != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("depBlob");
			outstream.Write("\":");
			depBlob.EncodeAsHex(outstream);
		}

		if (plnId != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("plnId");
			outstream.Write("\":");
					// The key "plnId" is already written when this check throws, so the stream
					// holds a partial object.
					if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
						throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
			plnId.Encode(outstream);
		}

		if (plnText != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("plnText");
			outstream.Write("\":");
			plnText.Encode(outstream);
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/**
	 * This function performs PER decoding of a DestinationPlace.
	 */
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		// PER reads four presence bits up front, in the order depRSCode, depBlob, plnId, plnText,
		// and then the field values in declaration order; depType has no bit because it is always
		// present.
		Init();
		bool depRSCode_present = buffer.DecodeBit("depRSCodePresent");

		bool depBlob_present = buffer.DecodeBit("depBlobPresent");

		bool plnId_present = buffer.DecodeBit("plnIdPresent");

		bool plnText_present = buffer.DecodeBit("plnTextPresent");

		buffer.Context.EventDispatcher.StartElement("depType", -1);
			depType = new DDD_DEP();
			// depType is read right after the presence bits, so the bit order and the field order
			// must match the encoder exactly or every later value is misread.
			depType.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("depType", -1);

		if (depRSCode_present) {
			buffer.Context.EventDispatcher.StartElement("depRSCode", -1);
				depRSCode = new ISO14823Code();
				depRSCode.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("depRSCode", -1);
		}
		else depRSCode = null;

		if (depBlob_present) {
			buffer.Context.EventDispatcher.StartElement("depBlob", -1);
				depBlob = new Asn1OctetString();
				depBlob.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("depBlob", -1);
		}
		else depBlob = null;

		if (plnId_present) {
			buffer.Context.EventDispatcher.StartElement("plnId", -1);
				plnId = new Asn1Integer();
				// plnId is decoded with lower bound 1 and upper bound 999 given to the integer
				// codec, matching the bounds used by the PER encoder.
				plnId.Decode(buffer, 1, 999L);
			buffer.Context.EventDispatcher.EndElement("plnId", -1);
		}
		else plnId = null;

		if (plnText_present) {
			buffer.Context.EventDispatcher.StartElement("plnText", -1);
				plnText = new Asn1UTF8String();
				plnText.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("plnText", -1);
		}
		else plnText = null;
	}

	/**
	 * This function performs PER encoding of a DestinationPlace.
	 */
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		// The presence bits are written in the same order the decoder reads them; a null field
		// writes a 0 bit and is then skipped below.
		buffer.EncodeBit(depRSCode != null, null);
		buffer.EncodeBit(depBlob != null, null);
		buffer.EncodeBit(plnId != null, null);
		buffer.EncodeBit(plnText != null, null);

		// When depType is null this throws after the four presence bits are already in the buffer.
		if (depType != null) {
			buffer.Context.EventDispatcher.StartElement("depType", -1);
			depType.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("depType", -1);
		}
		else throw new Asn1MissingRequiredException("depType");

		if (depRSCode != null) {
			buffer.Context.EventDispatcher.StartElement("depRSCode", -1);
			depRSCode.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("depRSCode", -1);
		}

		if (depBlob != null) {
			buffer.Context.EventDispatcher.StartElement("depBlob", -1);
			depBlob.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("depBlob", -1);
		}

		if (plnId != null) {
			buffer.Context.EventDispatcher.StartElement("plnId", -1);
			plnId.Encode(buffer, 1, 999L);
			buffer.Context.EventDispatcher.EndElement("plnId", -1);
		}

		if (plnText != null) {
			buffer.Context.EventDispatcher.StartElement("plnText", -1);
			plnText.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("plnText", -1);
		}
	}

   /**
	 * This function performs XER decoding from an XML schema instance document.
	 */
	public void DecodeDocument(System.Xml.XmlReader reader)
	{
		// Moves the reader to the first node, requires it to be a start tag, and decodes the
		// document's root element as a DestinationPlace.
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode (reader, false);
	}

	/**
	 * This function performs XER decoding of a DestinationPlace.
	 */
	public void Decode(System.Xml.XmlReader reader,
	 bool asGroup)
	{
		// When asGroup is true the reader is taken to be on the first child already and no wrapper
		// element is read or closed; otherwise the reader starts on the wrapper's start tag.
		Init();
		// An empty wrapper element such as <DestinationPlace/> has no depType and throws
		// Asn1MissingRequiredException.
		if (asGroup || !reader.IsEmptyElement)
		{
			string elemName = null;
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
				reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
			}


			// The first child must be depType; any other element name throws Asn1XmlUnexpElemExc,
			// and an immediate end tag throws Asn1MissingRequiredException.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("depType")) {
					depType = new DDD_DEP();
					depType.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
			  	else
				throw new Asn1XmlUnexpElemExc(elemName);
			}
			else {
					throw new Asn1MissingRequiredException("depType");
			}

			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				elemName = reader.LocalName;

				// The optional children are tried in declaration order, each only once; elemName
				// moves to the next name only when another element follows, so after an end tag it
				// keeps the last matched name and none of the later checks match.
				if (elemName.Equals("depRSCode")) {
					depRSCode = new ISO14823Code();
					depRSCode.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName = reader.LocalName;
				}

				if (elemName.Equals("depBlob")) {
					depBlob = new Asn1OctetString();
					// depBlob, plnId and plnText are read as element text and handed to DecodeXER,
					// while depType and depRSCode parse their own child elements through the
					// reader.
					string strValue = reader.ReadElementContentAsString();
					depBlob.DecodeXER (strValue, null, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName = reader.LocalName;
				}

				if (elemName.Equals("plnId")) {
					plnId = new Asn1Integer();
					string strValue = reader.ReadElementContentAsString();
					plnId.DecodeXER (strValue, null);
					// An out-of-range plnId throws after its text is read but before plnText is
					// examined.
					if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
						throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName = reader.LocalName;
				}

				if (elemName.Equals("plnText")) {
					plnText = new Asn1UTF8String();
					string strValue = reader.ReadElementContentAsString();
					plnText.DecodeXER (strValue, null);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName = reader.LocalName;
				}
			}
			if (!asGroup)
			{
				// An element still waiting here is either unknown or out of declaration order, for
				// example plnText placed before depBlob, and it throws; otherwise the wrapper's
				// end tag is consumed.
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}
		else throw new Asn1MissingRequiredException("depType");

	}

	/**
	 * This function performs XER encoding of a DestinationPlace.
	 */
	public override void Encode(Asn1XerEncoder buffer, string elemName)
	{
		// A null element name falls back to the type name, so a top-level value is wrapped in
		// <DestinationPlace>.
		if (elemName == null)
			elemName = "DestinationPlace";
		buffer.EncodeStartElement(elemName);
		// The children are written in declaration order, the same order the XML decoder requires,
		// between IncrLevel and DecrLevel.
		buffer.IncrLevel();
		buffer.Context.EventDispatcher.StartElement("depType", -1);
		depType.Encode(buffer, "depType");
		buffer.Context.EventDispatcher.EndElement("depType", -1);
		if (depRSCode != null) {
			buffer.Context.EventDispatcher.StartElement("depRSCode", -1);
			depRSCode.Encode(buffer, "depRSCode");
			buffer.Context.EventDispatcher.EndElement("depRSCode", -1);
		}

		if (depBlob != null) {
			buffer.Context.EventDispatcher.StartElement("depBlob", -1);
			depBlob.Encode(buffer, "depBlob");
			buffer.Context.EventDispatcher.EndElement("depBlob", -1);
		}

		if (plnId != null) {
			buffer.Context.EventDispatcher.StartElement("plnId", -1);
					// plnId is range-checked after its StartElement event is raised but before any
					// of its XML is written.
					if (( plnId.mValue < 1) || ( plnId.mValue > 999L))
						throw new Asn1ConsVioException ("plnId.mValue", plnId.mValue);
			plnId.Encode(buffer, "plnId");
			buffer.Context.EventDispatcher.EndElement("plnId", -1);
		}

		if (plnText != null) {
			buffer.Context.EventDispatcher.StartElement("plnText", -1);
			plnText.Encode(buffer, "plnText");
			buffer.Context.EventDispatcher.EndElement("plnText", -1);
		}

		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Writes the value as an indented block, with each non-null field printed one level deeper by
	/// its own Print, and skips null fields entirely.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level) {
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (depType != null) depType.Print(_out, "depType", _level + 1);
		if (depRSCode != null) depRSCode.Print(_out, "depRSCode", _level + 1);
		if (depBlob != null) depBlob.Print(_out, "depBlob", _level + 1);
		if (plnId != null) plnId.Print(_out, "plnId", _level + 1);
		if (plnText != null) plnText.Print(_out, "plnText", _level + 1);
		Indent(_out, _level);
		_out.WriteLine("}");
	}
	
}
}
