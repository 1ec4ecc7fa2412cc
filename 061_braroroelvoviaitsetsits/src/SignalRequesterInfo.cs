/*
 * Represents one signal requester record as an ASN.1 sequence and converts it to and from BER,
 * JSON, PER and XER. The record has three required members (id, request, sequenceNumber), two
 * optional ones (role, typeData) and a slot for unknown extension additions. Each decoder first
 * clears all fields through Init, then reads the members in the fixed declared order; only JSON
 * accepts its keys in any order. The BER, JSON and XER decoders reject input that lacks a required
 * member. Trailing content they do not recognise is kept in extElem1, and each encoder writes it
 * out again after the known members. Equals, GetHashCode, the element accessors and Print give
 * generic runtime code a field-by-field view of the same six members.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

/**
 * Information about a particular signal request.
 */

public class SignalRequesterInfo :  Asn1Seq , Asn1XerDecodeMethod 
{

    /// <summary>
    /// Runs once before the type is first used and passes the two _DSRCValues settings to the
    /// runtime base type Asn1Type, so they are in place before any encode or decode of this type.
    /// </summary>
    static SignalRequesterInfo()
    {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

   /// <summary>
   /// The three fields from here down are required: the JSON and PER encoders throw
   /// Asn1MissingRequiredException if one is null, and the BER, JSON and XER decoders throw it if
   /// one is absent from the input.
   /// </summary>
   public VehicleID id;
    public RequestID request;
    public MsgCount sequenceNumber;
    /// <summary>
    /// Optional members: null means absent, which every encoder shows by leaving the member out,
    /// PER by a cleared presence bit.
    /// </summary>
    public BasicVehicleRole role; /* OPTIONAL */
    public RequestorType typeData; /* OPTIONAL */
    /// <summary>
    /// Holds extension additions the decoders do not recognise, so they can be written out again;
    /// null when there are none. BER fills it with raw components, PER with one open type per
    /// extension bit, JSON by key and XER with captured elements.
    /// </summary>
    public Asn1OpenExt extElem1; /* OPTIONAL */

    public string AsnTypeName {
        get {
            return "SignalRequesterInfo";
        }
    }

    /// <summary>
    /// Leaves every field null through Init; the required ones must be set before encoding.
    /// </summary>
    public SignalRequesterInfo() 
    {
        Init();
    }

    /// <summary>
    /// Does not call Init; extElem1 keeps its default of null, so a record built here carries no
    /// extensions.
    /// </summary>
    public SignalRequesterInfo(VehicleID id_, RequestID request_, MsgCount sequenceNumber_, BasicVehicleRole role_, RequestorType typeData_)
    {
        id = id_;
        request = request_;
        sequenceNumber = sequenceNumber_;
        role = role_;
        typeData = typeData_;
    }

	/// <summary>
	/// Leaves role, typeData and extElem1 at null, so all three are encoded as absent.
	/// </summary>
	public SignalRequesterInfo(VehicleID id_, RequestID request_, MsgCount sequenceNumber_)
	{
		id = id_;
		request = request_;
		sequenceNumber = sequenceNumber_;
	}

    /// <summary>
    /// Same as the five-argument form above but wraps the raw numbers in RequestID and MsgCount;
    /// this constructor does no range checking itself.
    /// </summary>
    public SignalRequesterInfo(VehicleID id_, long request_, long sequenceNumber_, BasicVehicleRole role_, RequestorType typeData_)
    {
        id = id_;
        request = new RequestID(request_);
        sequenceNumber = new MsgCount(sequenceNumber_);
        role = role_;
        typeData = typeData_;
    }

	/// <summary>
	/// Wraps the raw numbers as above; the optional fields and the extension slot stay null.
	/// </summary>
	public SignalRequesterInfo(VehicleID id_, long request_, long sequenceNumber_)
	{
		id = id_;
		request = new RequestID(request_);
		sequenceNumber = new MsgCount(sequenceNumber_);
	}

	// Data initialization
	public void Init() 
	{
		// Resets every field so that an object reused for decoding keeps no values from earlier
		// input; every Decode variant calls this first.
		id = null;
		request = null;
		sequenceNumber = null;
		role = null; /* OPTIONAL */
		typeData = null; /* OPTIONAL */
		extElem1 = null; /* OPTIONAL */
	}

	// Overridable methods from Asn1Type
    public override bool Equals(Object obj)
    {
	// Compares all six fields in declaration order and returns false at the first mismatch. Two
	// null fields count as equal, while null against non-null does not.
	if (this == obj) {
	    return true;
	}
	if (!(obj is SignalRequesterInfo)) {
	    return false;
	}
	SignalRequesterInfo other = (SignalRequesterInfo)obj;
	if (id == null) {
	    if (other.id != null) {
		return false;
	    }
	} else if (!id.Equals(other.id)) {
	    return false;
	}
	if (request == null) {
	    if (other.request != null) {
		return false;
	    }
	} else if (!request.Equals(other.request)) {
	    return false;
	}
	if (sequenceNumber == null) {
	    if (other.sequenceNumber != null) {
		return false;
	    }
	} else if (!sequenceNumber.Equals(other.sequenceNumber)) {
	    return false;
	}
	if (role == null) {
	    if (other.role != null) {
		return false;
	    }
	} else if (!role.Equals(other.role)) {
	    return false;
	}
	if (typeData == null) {
	    if (other.typeData != null) {
		return false;
	    }
	} else if (!typeData.Equals(other.typeData)) {
	    return false;
	}
	if (extElem1 == null) {
	    if (other.extElem1 != null) {
		return false;
	    }
	} else if (!extElem1.Equals(other.extElem1)) {
	    return false;
	}
	return true;
    }

    /// <summary>
    /// Folds each non-null field into a running value by hash = 31 * hash + fieldHash, starting
    /// from 1; a null field is skipped rather than counted as zero. For example, with only id set
    /// and its hash equal to 5, the result is 31 * 1 + 5 = 36; adding a request with hash 2 gives
    /// 31 * 36 + 2 = 1118. Overflow wraps under default unchecked arithmetic.
    /// </summary>
    public override int GetHashCode()
    {
	int hash = 1;
	if (id != null) {
	    hash = 31 * hash + id.GetHashCode();
	}
	if (request != null) {
	    hash = 31 * hash + request.GetHashCode();
	}
	if (sequenceNumber != null) {
	    hash = 31 * hash + sequenceNumber.GetHashCode();
	}
	if (role != null) {
	    hash = 31 * hash + role.GetHashCode();
	}
	if (typeData != null) {
	    hash = 31 * hash + typeData.GetHashCode();
	}
	if (extElem1 != null) {
	    hash = 31 * hash + extElem1.GetHashCode();
	}
	return hash;
    }

    // Overridable methods from Asn1Seq
    public override int GetElementCount() 
	{
		// Counts all six fields, including extElem1, so generic walkers use indexes 0 to 5,
		// matching GetElementValue.
		return 6;
	}

    /// <summary>
    /// Indexes follow declaration order; any index outside 0 to 5 yields null rather than an
    /// exception.
    /// </summary>
    public override Object GetElementValue(int index) 
	{
		switch (index) {
		case 0: return id;

		case 1: return request;

		case 2: return sequenceNumber;

		case 3: return role;

		case 4: return typeData;

		case 5: return extElem1;

		default: return null;
		}
	}

    /// <summary>
    /// Index 5, the extension slot, has no name and returns null just like an out-of-range index,
    /// so callers pairing names with GetElementValue get a null name there.
    /// </summary>
    public override string GetElementName(int index) 
    {
		switch (index) {
		case 0: return "id";

		case 1: return "request";

		case 2: return "sequenceNumber";

		case 3: return "role";

		case 4: return "typeData";

		case 5: return null;

		default: return null;
		}
	}

    // BER methods
    public override void Decode(Asn1BerDecodeBuffer buffer,
		      bool explicitTagging, int implicitLength) 
    {
		// With explicit tagging the universal SEQUENCE tag is matched here and its length is taken
		// from the input; otherwise an outer type has already read the tag and passes the length
		// in implicitLength.
		int seqTaglen = explicitTagging 
			? Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE)
			: implicitLength;

		// Clears fields first so that optional members absent from this input stay null.
		Init();

		// The context bounds reading to this sequence's length, so MatchElemTag and Expired see
		// only this sequence's contents.
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, seqTaglen);
		IntHolder lenVal = new IntHolder();

		// Decode required component 'id'
		if (context.MatchElemTag (128, 32, 0, lenVal, true))
		{
			// Class bits 128 with form bit 32 give a constructed context tag [0]. id is decoded
			// with explicit tagging true, so its own inner tag is read inside the [0] wrapper, the
			// same way Encode writes it.
			int _startingByteCount3 = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("id");
			id = new VehicleID();
			id.Decode(buffer, true, lenVal.mValue);
			buffer.Context.EventDispatcher.EndElement("id");
			// The bytes consumed must equal the length the tag declared; a length of -9999 skips
			// this check, and an end-of-contents tag is matched just below instead.
			if (((Asn1DecodeBuffer)buffer).ByteCount - _startingByteCount3 != lenVal.mValue && lenVal.mValue != -9999 ) {
				throw new Asn1InvalidLengthException();
			}
			if (lenVal.mValue == -9999 ) {
				Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
			}
		} else {
			// A required member whose tag is not next in the input fails the whole decode.
			throw new Asn1MissingRequiredException(buffer);
		}

		// Decode required component 'request'
		if (context.MatchElemTag (128, 0, 1, lenVal, true))
		{
			// request and sequenceNumber use primitive context tags [1] and [2] with implicit
			// tagging, so their content follows the context tag with no inner tag, and no
			// end-of-contents tag is read for them.
			int _startingByteCount4 = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("request");
			request = new RequestID();
			request.Decode(buffer, false, lenVal.mValue);
			buffer.Context.EventDispatcher.EndElement("request");
			if (((Asn1DecodeBuffer)buffer).ByteCount - _startingByteCount4 != lenVal.mValue && lenVal.mValue != -9999 ) {
				throw new Asn1InvalidLengthException();
			}
		} else {
			throw new Asn1MissingRequiredException(buffer);
		}

		// Decode required component 'sequenceNumber'
		if (context.MatchElemTag (128, 0, 2, lenVal, true))
		{
			int _startingByteCount5 = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("sequenceNumber");
			sequenceNumber = new MsgCount();
			sequenceNumber.Decode(buffer, false, lenVal.mValue);
			buffer.Context.EventDispatcher.EndElement("sequenceNumber");
			if (((Asn1DecodeBuffer)buffer).ByteCount - _startingByteCount5 != lenVal.mValue && lenVal.mValue != -9999 ) {
				throw new Asn1InvalidLengthException();
			}
		} else {
			throw new Asn1MissingRequiredException(buffer);
		}

		// Decode optional component 'role'
		if (context.MatchElemTag (128, 0, 3, lenVal, true))
		{
			int _startingByteCount6 = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("role");
			// role is read as a bare enumerated value under context tag [3] and mapped with
			// ValueOf; when the tag is missing, role stays null from Init.
			int tmpVal1 = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, lenVal.mValue);
			role = BasicVehicleRole.ValueOf(tmpVal1);
			buffer.Context.EventDispatcher.EndElement("role");
			if (((Asn1DecodeBuffer)buffer).ByteCount - _startingByteCount6 != lenVal.mValue && lenVal.mValue != -9999 ) {
				throw new Asn1InvalidLengthException();
			}
		} 

		// Decode optional component 'typeData'
		if (context.MatchElemTag (128, 32, 4, lenVal, true))
		{
			// typeData is a constructed tag [4] like id but implicitly tagged, and as with id an
			// end-of-contents tag is consumed after the length check when the length is -9999.
			int _startingByteCount7 = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("typeData");
			typeData = new RequestorType();
			typeData.Decode(buffer, false, lenVal.mValue);
			buffer.Context.EventDispatcher.EndElement("typeData");
			if (((Asn1DecodeBuffer)buffer).ByteCount - _startingByteCount7 != lenVal.mValue && lenVal.mValue != -9999 ) {
				throw new Asn1InvalidLengthException();
			}
			if (lenVal.mValue == -9999 ) {
				Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
			}
		} 

		// Decode extensions (if any)
		if (context.Expired()) {
			extElem1 = null;
		}
		else {
			// Bytes left inside the sequence after the known members are read as extension
			// components one at a time until the sequence's length is used up, so extra members
			// are kept rather than rejected.
			extElem1 = new Asn1OpenExt();
			while (!context.Expired()) {
				extElem1.DecodeEventComponent(buffer);
			}
		}


		// An explicitly tagged sequence with length -9999 must end with its own end-of-contents
		// tag, which is consumed here after all members.
		if (explicitTagging && seqTaglen == -9999 ) {
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
		}

    }
    
    /// <summary>
    /// Returns the total number of bytes written. Members go out last to first, and each one's tag
    /// and length are written only after its content, because EncodeTagAndLength needs the content
    /// length rv.
    /// </summary>
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) 
    {
		int encodedLength = 0;
		int rv;

		// Now encode the sequence elements in backward order
		// Elem 5: extElem1
		if (extElem1 != null) {
			buffer.Context.EventDispatcher.StartElement ("extElem1");
			// The extension slot is written without a tag of its own, mirroring the untagged
			// reading of leftover components in Decode.
			rv = extElem1.Encode (buffer, false);
			encodedLength += rv;
			buffer.Context.EventDispatcher.EndElement ("extElem1");
		}

		// Elem 4: typeData
		if (typeData != null) {
			buffer.Context.EventDispatcher.StartElement ("typeData");
			rv = typeData.Encode (buffer, false);
			// Constructed context tag [4]; its length is the typeData content length rv that was
			// just returned.
			encodedLength += buffer.EncodeTagAndLength (128, 32, 4, rv);
			encodedLength += rv;
			buffer.Context.EventDispatcher.EndElement ("typeData");
		}

		// Elem 3: role
		if (role != null) {
			buffer.Context.EventDispatcher.StartElement ("role");
			rv = role.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength (128, 0, 3, rv);
			encodedLength += rv;
			buffer.Context.EventDispatcher.EndElement ("role");
		}

		// Elem 2: sequenceNumber
		buffer.Context.EventDispatcher.StartElement ("sequenceNumber");
		rv = sequenceNumber.Encode (buffer, false);
		encodedLength += buffer.EncodeTagAndLength (128, 0, 2, rv);
		encodedLength += rv;
		buffer.Context.EventDispatcher.EndElement ("sequenceNumber");

		// Elem 1: request
		buffer.Context.EventDispatcher.StartElement ("request");
		rv = request.Encode (buffer, false);
		encodedLength += buffer.EncodeTagAndLength (128, 0, 1, rv);
		encodedLength += rv;
		buffer.Context.EventDispatcher.EndElement ("request");

		// Elem 0: id
		buffer.Context.EventDispatcher.StartElement ("id");
		// id is encoded with its own tag (true) and then wrapped in constructed [0], the explicit
		// form that Decode expects.
		rv = id.Encode (buffer, true);
		encodedLength += buffer.EncodeTagAndLength (128, 32, 0, rv);
		encodedLength += rv;
		buffer.Context.EventDispatcher.EndElement ("id");

		// When an outer type applies its own tag, the SEQUENCE header is left to it. For example,
		// members totalling 20 bytes with explicit tagging get a one-byte tag and a one-byte
		// short-form length, so the method returns 22.
		if (explicitTagging) {
			encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
		}

		return encodedLength;
    }

    // JSON Methods
    public override void Decode(Asn1JsonDecodeBuffer buffer) 
    {
		// Clears all fields so that the required checks at the end detect keys that are missing
		// from this object.
		Init();

		// One flag for each named member, indexed as in GetElementValue, so a key seen twice
		// throws Asn1SetDuplicateException. Extension keys have no flag and are passed on to
		// extElem1 without a duplicate check here.
		bool[] seqMap = new bool[5];

		buffer.ReadCharacter('{');

		// An empty object {} skips the loop and then fails the required-member checks below.
		if(buffer.NextCharacterIsNot('}')) {
			while(true) {
				String varName = buffer.ReadString();
				buffer.ReadCharacter(':');

				if (varName.Equals("id")) {
					if (seqMap[0]) {
						throw new Asn1SetDuplicateException("id");
					}
					seqMap[0] = true;
					id = new VehicleID();
					id.Decode(buffer);
				} else if (varName.Equals("request")) {
					if (seqMap[1]) {
						throw new Asn1SetDuplicateException("request");
					}
					seqMap[1] = true;
					request = new RequestID();
					request.Decode(buffer);
				} else if (varName.Equals("sequenceNumber")) {
					if (seqMap[2]) {
						throw new Asn1SetDuplicateException("sequenceNumber");
					}
					seqMap[2] = true;
					sequenceNumber = new MsgCount();
					sequenceNumber.Decode(buffer);
				} else if (varName.Equals("role")) {
					if (seqMap[3]) {
						throw new Asn1SetDuplicateException("role");
					}
					seqMap[3] = true;
					// A JSON null for an optional member is consumed and leaves the field null,
					// the same as omitting the key; the key still counts for duplicate detection.
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						// role arrives as a JSON string naming the enumeration member;
						// ParseJSONValue turns it into a number and ValueOf into the enumeration
						// object.
						role = BasicVehicleRole.ValueOf(BasicVehicleRole.ParseJSONValue(buffer.ReadString()));
					}
				} else if (varName.Equals("typeData")) {
					if (seqMap[4]) {
						throw new Asn1SetDuplicateException("typeData");
					}
					seqMap[4] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						typeData = new RequestorType();
						typeData.Decode(buffer);
					}
				} else {
					// Check for and decode extensions in JSON
					if (extElem1 == null) {
						// Any other key is treated as an extension: the slot is created on the
						// first such key and each key is handed to it by name.
						extElem1 = new Asn1OpenExt();
					}
					extElem1.DecodeExtension(buffer, varName);
				}
				// Values are separated by commas; anything else after a value ends the loop and
				// must then be the closing brace.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');


		// Required members are checked only after the whole object is read, so their keys may come
		// in any order, for example sequenceNumber, then id, then request.
		if(id == null) {
			throw new Asn1MissingRequiredException("id");
		}
		if(request == null) {
			throw new Asn1MissingRequiredException("request");
		}
		if(sequenceNumber == null) {
			throw new Asn1MissingRequiredException("sequenceNumber");
		}
    }

    public override void Encode(Asn1JsonOutputStream outstream) 
    {
       // Writes an object with members in declaration order. id is always first, so only the
       // members after it get a leading comma. A null required member throws partway through,
       // after the opening brace has already been written.
       outstream.Write('{');
       outstream.IncrLevel();
       outstream.Indent();

	// Element id
	if (id == null) {
		throw new Asn1MissingRequiredException("id");
	}
	outstream.Write('\"');
	outstream.Write("id");
	outstream.Write("\":");
	id.Encode(outstream);

	// Element request
	if (request == null) {
		throw new Asn1MissingRequiredException("request");
	}
	outstream.Write(',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("request");
	outstream.Write("\":");
	request.Encode(outstream);

	// Element sequenceNumber
	if (sequenceNumber == null) {
		throw new Asn1MissingRequiredException("sequenceNumber");
	}
	outstream.Write(',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("sequenceNumber");
	outstream.Write("\":");
	sequenceNumber.Encode(outstream);

	// Element role
	if (role != null) {
	outstream.Write(',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("role");
	outstream.Write("\":");
	role.Encode(outstream);
	}

	// Element typeData
	if (typeData != null) {
	outstream.Write(',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("typeData");
	outstream.Write("\":");
	typeData.Encode(outstream);
	}

		// Extensions follow the known members after a comma, and extElem1 writes their contents
		// itself.
		if (extElem1 != null) {
			outstream.Write(',');
			outstream.Indent();
			extElem1.Encode(outstream, false);
		}

       outstream.DecrLevel();
       outstream.Indent();
       outstream.Write('}');
    }

    // PER Methods
    public override void Decode(Asn1PerDecodeBuffer buffer) 
    {
		// The bit order read here must match Encode: one extension bit, one presence bit each for
		// role and typeData, then the root members in order. Required members have no presence
		// bit, so they are always decoded.
		Init();

		// Decode extension marker
		bool extbit = buffer.DecodeBit("extbit");

		// Decode optional flags
		bool rolePresent = buffer.DecodeBit("rolePresent");
		bool typeDataPresent = buffer.DecodeBit("typeDataPresent");

		// Decode component 'id'
		buffer.Context.EventDispatcher.StartElement ("id");
		id = new VehicleID();
		id.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement ("id");

		// Decode component 'request'
		buffer.Context.EventDispatcher.StartElement ("request");
		request = new RequestID();
		request.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement ("request");

		// Decode component 'sequenceNumber'
		buffer.Context.EventDispatcher.StartElement ("sequenceNumber");
		sequenceNumber = new MsgCount();
		sequenceNumber.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement ("sequenceNumber");

		// Decode optional component 'role'
		if (rolePresent) {
			buffer.Context.EventDispatcher.StartElement ("role");
			// role uses the enumeration's own PER value decoder, and the resulting number is then
			// mapped to the enumeration object.
			int tmpVal2 = BasicVehicleRole.DecodeEnumValue(buffer);
			role = BasicVehicleRole.ValueOf(tmpVal2);
			buffer.Context.EventDispatcher.EndElement ("role");
		}
		else {
			role = null;
		}

		// Decode optional component 'typeData'
		if (typeDataPresent) {
			buffer.Context.EventDispatcher.StartElement ("typeData");
			typeData = new RequestorType();
			typeData.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement ("typeData");
		}
		else {
			typeData = null;
		}


		// Extension additions: a small length gives the count N, then N presence bits, then one
		// open type for each set bit. openTypeIndex advances for absent ones too, storing null, so
		// each addition keeps its position; for example, bits 1,0,1 store values at 0 and 2 and
		// null at 1.
		if (extbit) {
			int _len8 = buffer.DecodeSmallLength();
			int _i9 = 0, _pos = buffer.BitOffset;
			bool[] _bits = new bool[_len8];

			while (_i9 < _len8) {
				_bits[_i9++] = buffer.DecodeBit("unknown");
			}

			_i9 = 0;
			if (_i9 < _len8) {
				extElem1 = new Asn1OpenExt();
				int openTypeIndex = 0;
				while (_i9 < _len8) {
					if (_bits[_i9]) {
						buffer.Context.EventDispatcher.StartElement ("...");
						extElem1.DecodeOpenType(buffer, true, openTypeIndex++);
						buffer.Context.EventDispatcher.EndElement ("...");
					}
					else extElem1.SetOpenType(null, openTypeIndex++);
					_i9++;
				}
			}

		// Realigns to a byte boundary after the additions; this runs only when the extension bit
		// was set.
		buffer.ByteAlign();
		}
    }

    public override void Encode(Asn1PerEncodeBuffer buffer) 
    {
		// The extension bit is set only when extElem1 holds at least one value, so an empty slot
		// is encoded as no extensions at all.
		bool extbit;
			// Test for unknown extensions...
			if (extElem1 == null || extElem1.mValue.Count == 0) {
				extbit = false;
			} else {
				extbit = true;
			}

		buffer.EncodeBit(extbit, "extbit");

		// Encode optional flags
		buffer.EncodeBit(role != null, null);
		// Presence bits go out in the order Decode reads them: role, then typeData.
		buffer.EncodeBit(typeData != null, null);

		// Encode element id
		if (id != null) {
			buffer.Context.EventDispatcher.StartElement ("id");
			id.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("id");
		}
		else {
			throw new Asn1MissingRequiredException("id");
		}

		// Encode element request
		if (request != null) {
			buffer.Context.EventDispatcher.StartElement ("request");
			request.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("request");
		}
		else {
			throw new Asn1MissingRequiredException("request");
		}

		// Encode element sequenceNumber
		if (sequenceNumber != null) {
			buffer.Context.EventDispatcher.StartElement ("sequenceNumber");
			sequenceNumber.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("sequenceNumber");
		}
		else {
			throw new Asn1MissingRequiredException("sequenceNumber");
		}


		// Encode optional element role
		if (role != null) {
			buffer.Context.EventDispatcher.StartElement ("role");
			role.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("role");
		}


		// Encode optional element typeData
		if (typeData != null) {
			buffer.Context.EventDispatcher.StartElement ("typeData");
			typeData.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("typeData");
		}




		// Encode extensions (if any)
		if (extbit) {
			// Writes the number of slots in extElem1 as a small length, then the bits from
			// EncodeExtBits, then the slot contents, which is the order Decode reads them back;
			// for example, three slots give a count of 3 first.
			int extLen;
			extLen = 0;
			if (extElem1 != null) 
				extLen += extElem1.mValue.Count;
			buffer.EncodeSmallLength(extLen);

			if (extElem1 != null && extElem1.mValue.Count > 0) {
				extElem1.EncodeExtBits(buffer);
			}

			if (extElem1 != null && extElem1.mValue.Count > 0) {
				extElem1.Encode(buffer);
			}

		}
    }

    // XER methods
    public void DecodeDocument(System.Xml.XmlReader reader)
    {
	// Move reader to next element start tag
	reader.Read();
	// Advances to the first element of the document and decodes it as a complete element rather
	// than as a group.
	if (!reader.IsStartElement()) {
	    throw new Asn1Exception("start tag expected");
	}

	// Decode
	Decode(reader, false);
   }

   public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {

		// With asGroup false the reader starts on this type's own element, which is entered here
		// and left at the end. With asGroup true the members are read from the current position
		// and no wrapper is consumed. An empty wrapper element throws missing id.
		Init();

		if (asGroup || !reader.IsEmptyElement) {

		string elemName = null;

		if (!asGroup) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
			}
		}
		// Members must appear as child elements in declaration order. A different name where a
		// required member is expected throws Asn1XmlUnexpElemExc, and an end tag there throws
		// Asn1MissingRequiredException.
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		if (elemName.Equals("id")) {

		// Decode element id
		id = new VehicleID();
		id.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		} else {
		throw new Asn1XmlUnexpElemExc(elemName);
		}
		} else {
		throw new Asn1MissingRequiredException("id");
		}
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		if (elemName.Equals("request")) {

		// Decode element request
		request = new RequestID();
		request.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		} else {
		throw new Asn1XmlUnexpElemExc(elemName);
		}
		} else {
		throw new Asn1MissingRequiredException("request");
		}
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		if (elemName.Equals("sequenceNumber")) {

		// Decode element sequenceNumber
		sequenceNumber = new MsgCount();
		sequenceNumber.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		} else {
		throw new Asn1XmlUnexpElemExc(elemName);
		}
		} else {
		throw new Asn1MissingRequiredException("sequenceNumber");
		}

		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		if (elemName.Equals("role")) {

		// Decode optional element role
		if ( reader.IsEmptyElement) {
			throw new Asn1Exception("unexpected empty element");
		}
		// role is written as a wrapper holding exactly one child element with no content, and that
		// child's local name is the enumeration identifier; any content inside the child throws.
		reader.Read();
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		if (reader.NodeType != System.Xml.XmlNodeType.Element) {
			throw new Asn1Exception("empty element content");
		}
		String memberName = reader.LocalName;
		if (!reader.IsEmptyElement) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
			}
			if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new Asn1Exception("non-empty element content");
			}
		}
		reader.Read();
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new Asn1Exception("end of element content expected");
		}
		reader.Read();
			// The identifier captured above is turned into a number and then into the enumeration
			// object.
			int tmpVal3 = BasicVehicleRole.ParseValue(memberName);
			role = BasicVehicleRole.ValueOf(tmpVal3);
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		// elemName is refreshed only when another element follows, so the typeData check below
		// tests the next element's name.
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		}
		}
		// Reached with elemName naming the next element, or still holding the previous member's
		// name when an end tag follows, which simply fails this match.
		if (elemName.Equals("typeData")) {

		// Decode optional element typeData
		typeData = new RequestorType();
		typeData.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		}
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		}
		}
		}

	// Decode any extensions
		int openTypeCount = 0;

		// Every remaining child element is captured as raw text into an open type and stored in
		// extElem1 at consecutive indexes 0, 1, 2 and so on.
		while (reader.NodeType == System.Xml.XmlNodeType.Element) {
			Asn1OpenType openType = new Asn1OpenType();
			openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
			}

			if (extElem1 == null) {
				extElem1 = new Asn1OpenExt();
			}
			extElem1.SetOpenType(openType, openTypeCount);

			openTypeCount++;
		}


		// Outside group mode the wrapper's end tag is consumed, so the reader ends up after this
		// element.
		if (!asGroup) {
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
		throw new Asn1XmlUnexpElemExc(reader.LocalName);
			}
			reader.Read();
		}
		}else {
		throw new Asn1MissingRequiredException("id");
		}
	}

    /// <summary>
    /// A null elemName defaults to the type name. Members are written as child elements in
    /// declaration order, with null optional ones left out and extensions last, which is the order
    /// Decode requires.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, System.String elemName)
    {
	if (elemName == null) {
		elemName = "SignalRequesterInfo";
	}
	buffer.EncodeStartElement (elemName);
	buffer.IncrLevel();
	// Encode element id
	buffer.Context.EventDispatcher.StartElement ("id");
	id.Encode(buffer, "id");
	buffer.Context.EventDispatcher.EndElement ("id");

	// Encode element request
	buffer.Context.EventDispatcher.StartElement ("request");
	request.Encode(buffer, "request");
	buffer.Context.EventDispatcher.EndElement ("request");

	// Encode element sequenceNumber
	buffer.Context.EventDispatcher.StartElement ("sequenceNumber");
	sequenceNumber.Encode(buffer, "sequenceNumber");
	buffer.Context.EventDispatcher.EndElement ("sequenceNumber");

	// Encode optional element role
	if (role != null) {
		buffer.Context.EventDispatcher.StartElement ("role");
		role.Encode(buffer, "role");
		buffer.Context.EventDispatcher.EndElement ("role");
	}

	// Encode optional element typeData
	if (typeData != null) {
		buffer.Context.EventDispatcher.StartElement ("typeData");
		typeData.Encode(buffer, "typeData");
		buffer.Context.EventDispatcher.EndElement ("typeData");
	}

	// XER encoding of extensions
	if (extElem1 != null) {
		extElem1.Encode(buffer);
	}



		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
    }

    // Other methods
    public override void Print(System.IO.TextWriter _out, System.String _varName, int _level) 
    {
	// Writes a braced block at _level with each non-null member one level deeper; null members are
	// left out.
	Indent(_out, _level);
	_out.WriteLine(_varName + " {");

	if (id != null) {
	    id.Print(_out, "id", _level+1);
	}
	if (request != null) {
	    request.Print(_out, "request", _level+1);
	}
	if (sequenceNumber != null) {
	    sequenceNumber.Print(_out, "sequenceNumber", _level+1);
	}
	if (role != null) {
	    role.Print(_out, "role", _level+1);
	}
	if (typeData != null) {
	    typeData.Print(_out, "typeData", _level+1);
	}

	if (extElem1 != null) {
		// The extension is labelled with its type name in parentheses when that name is non-empty,
		// otherwise just as extElem1.
		String typename = extElem1.AsnTypeName;
		if (typename != null && !typename.Equals("")) 
			typename = " (" + typename + ")";
		else
			typename = "";
		extElem1.Print(_out, "extElem1" + typename, _level + 1);
	}
	Indent(_out, _level);
	_out.WriteLine("}");
    }
}

} // namespace braroro.elvovia.its.etsi.ts
