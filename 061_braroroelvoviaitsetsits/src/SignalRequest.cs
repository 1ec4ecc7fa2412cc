/*
 * Holds one SignalRequest record as an ASN.1 sequence and converts it to and from BER, JSON, PER
 * and XML. The record has four required components (id, requestID, requestType, inBoundLane), two
 * optional ones (outBoundLane, regional) and an extension holder for content this type does not
 * name. Every Decode overload first calls Init, then fills components in the fixed order id,
 * requestID, requestType, inBoundLane, outBoundLane, regional, and sends anything left over to
 * extElem1. Encoders mostly write that same order, but BER Encode calls components last to first
 * and emits each tag after its content. Event dispatcher start and end calls bracket each
 * component.
 */
namespace braroro.elvovia.its.etsi.ts
{
	using System;
	using System.IO;
	using System.Xml;
	using Com.Garlabex.Asn1.Runtime;
	public class SignalRequest : Asn1Seq, Asn1XerDecodeMethod {
		public SignalRequest()
		{
			Init();
		}
		/// <summary>
		/// Static constructor, run once before the type is first used, that passes the key and
		/// licence location held in _DSRCValues to Asn1Type.
		/// </summary>
		static SignalRequest()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
		/// <summary>
		/// Required component, encoded under context tag 0 in BER; null means not yet set or
		/// decoded.
		/// </summary>
		public IntersectionReferenceID id;
		public RequestID requestID;
		/// <summary>
		/// Required enumerated component; decoders set it through PriorityRequestType.ValueOf
		/// rather than constructing it.
		/// </summary>
		public PriorityRequestType requestType;
		public IntersectionAccessPoint inBoundLane;
		/// <summary>
		/// Optional component; null marks it absent, and every encoder then omits it.
		/// </summary>
		public IntersectionAccessPoint outBoundLane;
		public SignalRequest_regional regional;
		/// <summary>
		/// Extension additions that this type has no named field for; stays null when none were
		/// decoded or set.
		/// </summary>
		public Asn1OpenExt extElem1;
		/// <summary>
		/// Type name without a namespace, the same text XER Encode uses when no element name is
		/// given.
		/// </summary>
		public String AsnTypeName {
			get {
				return "SignalRequest";
			}
		}
		/// <summary>
		/// Sets all six named components; extElem1 is left null, so no extensions are encoded.
		/// </summary>
		public SignalRequest(IntersectionReferenceID id_, RequestID requestID_, PriorityRequestType requestType_, IntersectionAccessPoint inBoundLane_, IntersectionAccessPoint outBoundLane_, SignalRequest_regional regional_)
		{
			id = id_;
			requestID = requestID_;
			requestType = requestType_;
			inBoundLane = inBoundLane_;
			outBoundLane = outBoundLane_;
			regional = regional_;
		}
		/// <summary>
		/// Sets only the required components, leaving outBoundLane and regional null so that every
		/// encoder treats them as absent.
		/// </summary>
		public SignalRequest(IntersectionReferenceID id_, RequestID requestID_, PriorityRequestType requestType_, IntersectionAccessPoint inBoundLane_)
		{
			id = id_;
			requestID = requestID_;
			requestType = requestType_;
			inBoundLane = inBoundLane_;
		}
		/// <summary>
		/// Same as the full constructor, but wraps a plain long in a new RequestID.
		/// </summary>
		public SignalRequest(IntersectionReferenceID id_, long requestID_, PriorityRequestType requestType_, IntersectionAccessPoint inBoundLane_, IntersectionAccessPoint outBoundLane_, SignalRequest_regional regional_)
		{
			id = id_;
			requestID = new RequestID(requestID_);
			requestType = requestType_;
			inBoundLane = inBoundLane_;
			outBoundLane = outBoundLane_;
			regional = regional_;
		}
		/// <summary>
		/// Required-only form that takes the request ID as a long and wraps it in a new RequestID.
		/// </summary>
		public SignalRequest(IntersectionReferenceID id_, long requestID_, PriorityRequestType requestType_, IntersectionAccessPoint inBoundLane_)
		{
			id = id_;
			requestID = new RequestID(requestID_);
			requestType = requestType_;
			inBoundLane = inBoundLane_;
		}
		/// <summary>
		/// Clears every field to null. Each decoder calls this first, so a reused instance keeps
		/// nothing from an earlier decode, and an optional component missing from the input stays
		/// null, which marks it absent.
		/// </summary>
		public void Init() {
			id = null;
			requestID = null;
			requestType = null;
			inBoundLane = null;
			outBoundLane = null;
			regional = null;
			extElem1 = null;
		}
		/// <summary>
		/// Compares all seven fields pairwise through each component's Equals. A field that is null
		/// on both sides counts as equal; null on one side only makes the records unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns true at once when both references point to the same instance.
			if (this == obj) {
				return true;
			}
			// A null argument or an object of any other type yields null here and so compares
			// unequal.
			SignalRequest _equalsIn = obj as SignalRequest;
			if (_equalsIn == null) {
				return false;
			}
			if (id == null) {
				if (_equalsIn.id != null) {
					return false;
				}
			}
			else if (!id.Equals(_equalsIn.id)) {
				return false;
			}
			if (requestID == null) {
				if (_equalsIn.requestID != null) {
					return false;
				}
			}
			else if (!requestID.Equals(_equalsIn.requestID)) {
				return false;
			}
			if (requestType == null) {
				if (_equalsIn.requestType != null) {
					return false;
				}
			}
			else if (!requestType.Equals(_equalsIn.requestType)) {
				return false;
			}
			if (inBoundLane == null) {
				if (_equalsIn.inBoundLane != null) {
					return false;
				}
			}
			else if (!inBoundLane.Equals(_equalsIn.inBoundLane)) {
				return false;
			}
			if (outBoundLane == null) {
				if (_equalsIn.outBoundLane != null) {
					return false;
				}
			}
			else if (!outBoundLane.Equals(_equalsIn.outBoundLane)) {
				return false;
			}
			if (regional == null) {
				if (_equalsIn.regional != null) {
					return false;
				}
			}
			else if (!regional.Equals(_equalsIn.regional)) {
				return false;
			}
			if (extElem1 == null) {
				if (_equalsIn.extElem1 != null) {
					return false;
				}
			}
			else if (!extElem1.Equals(_equalsIn.extElem1)) {
				return false;
			}
			return true;

		}
		/// <summary>
		/// Folds each non-null field in declaration order into a running value starting at 1,
		/// multiplying by 31 before adding. With only id set and its hash 5, the result is 31 * 1 +
		/// 5 = 36. Null fields add nothing, and Equals treats null fields as equal, so equal
		/// records always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int _hashCodeOut = 1;
			if (id != null) {
				_hashCodeOut = 31 * _hashCodeOut + id.GetHashCode();
			}
			if (requestID != null) {
				_hashCodeOut = 31 * _hashCodeOut + requestID.GetHashCode();
			}
			if (requestType != null) {
				_hashCodeOut = 31 * _hashCodeOut + requestType.GetHashCode();
			}
			if (inBoundLane != null) {
				_hashCodeOut = 31 * _hashCodeOut + inBoundLane.GetHashCode();
			}
			if (outBoundLane != null) {
				_hashCodeOut = 31 * _hashCodeOut + outBoundLane.GetHashCode();
			}
			if (regional != null) {
				_hashCodeOut = 31 * _hashCodeOut + regional.GetHashCode();
			}
			if (extElem1 != null) {
				_hashCodeOut = 31 * _hashCodeOut + extElem1.GetHashCode();
			}
			return _hashCodeOut;
		}
		/// <summary>
		/// Counts the extension slot as well as the six named components, matching indices 0 to 6
		/// in GetElementValue.
		/// </summary>
		public override int GetElementCount()
		{
			return 7;
		}
		/// <summary>
		/// Index order follows the sequence order used by the decoders; any index outside 0 to 6
		/// returns null.
		/// </summary>
		public override Object GetElementValue(int index) {
			switch (index) {
			case 0:
				return id;
			case 1:
				return requestID;
			case 2:
				return requestType;
			case 3:
				return inBoundLane;
			case 4:
				return outBoundLane;
			case 5:
				return regional;
			case 6:
				return extElem1;
			default:
				return null;
			}
		}
		public override String GetElementName(int index) {
			switch (index) {
			case 0:
				return "id";
			case 1:
				return "requestID";
			case 2:
				return "requestType";
			case 3:
				return "inBoundLane";
			case 4:
				return "outBoundLane";
			case 5:
				return "regional";
			// The extension slot has no element name, so index 6 returns null just like an
			// out-of-range index.
			case 6:
				return null;
			default:
				return null;
			}
		}
		/// <summary>
		/// With explicitTagging the outer SEQUENCE tag is read here and its length used. Otherwise
		/// the caller has already consumed the tag and passes implicitLength. The decode context
		/// limits tag matching to that length, and components must arrive with context tags 0 to 5
		/// in order.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int _seqLen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();
			// Bounds the component search to _seqLen bytes so that Expired can later tell whether
			// extension content remains.
			Asn1BerDecodeContext _bcontext = new Asn1BerDecodeContext(buffer, _seqLen);
			IntHolder _lenHolder = new IntHolder();
			// The [0] tag replaces the inner type's own tag, so id is decoded with explicitTagging
			// false.
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("id");
				id = new IntersectionReferenceID();
				id.Decode(buffer, false, _lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("id");
				// For a definite length, the bytes consumed must equal the declared length. An
				// indefinite length skips this check and instead needs its end-of-contents marker
				// read below.
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
				if (_lenHolder.mValue == Asn1Type.INFINITE_LENGTH) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}
			// Primitive encodings cannot use indefinite length, so unlike constructed components
			// no end-of-contents marker is checked here.
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("requestID");
				requestID = new RequestID();
				requestID.Decode(buffer, false, _lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("requestID");
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("requestType");
				// The [2] tag stands in for the ENUMERATED tag, so the raw integer is read with
				// DecodeEnumValue and mapped to a PriorityRequestType value.
				int _enumValue = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, _lenHolder.mValue);
				requestType = PriorityRequestType.ValueOf(_enumValue);
				buffer.Context.EventDispatcher.EndElement("requestType");
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}
			// Here the [3] tag is constructed and wraps the inner value, which still carries its
			// own tag; that is why Decode is called with explicitTagging true.
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 3, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("inBoundLane");
				inBoundLane = new IntersectionAccessPoint();
				inBoundLane.Decode(buffer, true, _lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("inBoundLane");
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
				if (_lenHolder.mValue == Asn1Type.INFINITE_LENGTH) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}
			// Optional component: with no matching [4] tag the field stays null from Init and no
			// exception is raised.
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 4, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("outBoundLane");
				outBoundLane = new IntersectionAccessPoint();
				outBoundLane.Decode(buffer, true, _lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("outBoundLane");
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
				if (_lenHolder.mValue == Asn1Type.INFINITE_LENGTH) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			// Optional [5] component, decoded implicitly like id.
			if (_bcontext.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 5, _lenHolder, true)) {
				int _startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional");
				regional = new SignalRequest_regional();
				regional.Decode(buffer, false, _lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional");
				if ((buffer.ByteCount - _startPos != _lenHolder.mValue) && (_lenHolder.mValue != Asn1Type.INFINITE_LENGTH)) {
					throw new Asn1InvalidLengthException();
				}
				if (_lenHolder.mValue == Asn1Type.INFINITE_LENGTH) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			// Any bytes still inside the sequence after the known components are unknown
			// extensions, read one component at a time into extElem1.
			if (!_bcontext.Expired()) {
				extElem1 = new Asn1OpenExt();
				while(!_bcontext.Expired()) {
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else {
				extElem1 = null;
			}
			// The closing end-of-contents marker of an indefinite-length outer sequence is read
			// only when this method also read the outer tag.
			if (explicitTagging) {
				if (_seqLen == Asn1Type.INFINITE_LENGTH) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
		}
		/// <summary>
		/// Returns the total bytes written. Components are called last to first, and each context
		/// tag and length is written after its content, once the content's byte count is known.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int _lenOut = 0;
			int _totalLen;
			// Extension content is written without a wrapping tag, so its own encoding must
			// already carry its tags.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement("extElem1");
				_totalLen = extElem1.Encode(buffer, false);
				_lenOut += _totalLen;
				buffer.Context.EventDispatcher.EndElement("extElem1");
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional");
				_totalLen = regional.Encode(buffer, false);
				_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 5, _totalLen);
				_lenOut += _totalLen;
				buffer.Context.EventDispatcher.EndElement("regional");
			}
			if (outBoundLane != null) {
				buffer.Context.EventDispatcher.StartElement("outBoundLane");
				_totalLen = outBoundLane.Encode(buffer, true);
				_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 4, _totalLen);
				_lenOut += _totalLen;
				buffer.Context.EventDispatcher.EndElement("outBoundLane");
			}
			// Required components are encoded without a null check, so they must be set before
			// this is called.
			buffer.Context.EventDispatcher.StartElement("inBoundLane");
			_totalLen = inBoundLane.Encode(buffer, true);
			_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 3, _totalLen);
			_lenOut += _totalLen;
			buffer.Context.EventDispatcher.EndElement("inBoundLane");
			buffer.Context.EventDispatcher.StartElement("requestType");
			_totalLen = requestType.Encode(buffer, false);
			_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2, _totalLen);
			_lenOut += _totalLen;
			buffer.Context.EventDispatcher.EndElement("requestType");
			buffer.Context.EventDispatcher.StartElement("requestID");
			_totalLen = requestID.Encode(buffer, false);
			_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 1, _totalLen);
			_lenOut += _totalLen;
			buffer.Context.EventDispatcher.EndElement("requestID");
			buffer.Context.EventDispatcher.StartElement("id");
			_totalLen = id.Encode(buffer, false);
			_lenOut += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, _totalLen);
			_lenOut += _totalLen;
			buffer.Context.EventDispatcher.EndElement("id");
			// The SEQUENCE tag wraps the summed length. If the components total 20 bytes, a
			// one-byte tag and one-byte short-form length make the return value 22.
			if (explicitTagging) {
				_lenOut += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _lenOut);
			}
			return _lenOut;
		}
		/// <summary>
		/// Reads a JSON object whose members may come in any order. _seenFlags has one slot per
		/// named member and rejects any that repeats. Names it does not know go to extElem1. After
		/// the closing brace, each required member must have been set, so an empty object fails on
		/// id.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			Init();
			bool[] _seenFlags = new bool[6];
			buffer.ReadCharacter('{');
			// An object with no members skips the loop and goes straight to the required-member
			// checks.
			if (buffer.NextCharacterIsNot('}')) {
				do {
					string _nm = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (_nm.Equals("id")) {
						if (_seenFlags[0] == true) {
							throw new Asn1SetDuplicateException("id");
						}
						_seenFlags[0] = true;
						id = new IntersectionReferenceID();
						id.Decode(buffer);
					}
					else if (_nm.Equals("requestID")) {
						if (_seenFlags[1] == true) {
							throw new Asn1SetDuplicateException("requestID");
						}
						_seenFlags[1] = true;
						requestID = new RequestID();
						requestID.Decode(buffer);
					}
					else if (_nm.Equals("requestType")) {
						if (_seenFlags[2] == true) {
							throw new Asn1SetDuplicateException("requestType");
						}
						_seenFlags[2] = true;
						// The enumeration arrives as a JSON string and is converted to its numeric
						// value before ValueOf maps it.
						requestType = PriorityRequestType.ValueOf(PriorityRequestType.ParseJSONValue(buffer.ReadString()));
					}
					else if (_nm.Equals("inBoundLane")) {
						if (_seenFlags[3] == true) {
							throw new Asn1SetDuplicateException("inBoundLane");
						}
						_seenFlags[3] = true;
						inBoundLane = new IntersectionAccessPoint();
						inBoundLane.Decode(buffer);
					}
					else if (_nm.Equals("outBoundLane")) {
						if (_seenFlags[4] == true) {
							throw new Asn1SetDuplicateException("outBoundLane");
						}
						_seenFlags[4] = true;
						// A literal null for this optional member consumes the null and leaves the
						// field null, just as if the member were absent.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							outBoundLane = new IntersectionAccessPoint();
							outBoundLane.Decode(buffer);
						}
					}
					else if (_nm.Equals("regional")) {
						if (_seenFlags[5] == true) {
							throw new Asn1SetDuplicateException("regional");
						}
						_seenFlags[5] = true;
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							regional = new SignalRequest_regional();
							regional.Decode(buffer);
						}
					}
					else {
						// Every unknown member name is collected into the same extension holder,
						// which is created on first use.
						if (extElem1 == null) {
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, _nm);
					}
					// Continues only while a comma follows; any other character ends the member
					// list.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				} while (true);
			}
			buffer.ReadCharacter('}');
			if (id == null) {
				throw new Asn1MissingRequiredException("id");
			}
			if (requestID == null) {
				throw new Asn1MissingRequiredException("requestID");
			}
			if (requestType == null) {
				throw new Asn1MissingRequiredException("requestType");
			}
			if (inBoundLane == null) {
				throw new Asn1MissingRequiredException("inBoundLane");
			}
		}
		/// <summary>
		/// Writes members in fixed order with a comma before each member after the first. A missing
		/// required member throws before its name is written, but members already written remain in
		/// outstream.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (id == null) {
				throw new Asn1MissingRequiredException("id");
			}
			outstream.Write('"');
			outstream.Write("id");
			outstream.Write('"');
			outstream.Write(':');
			id.Encode(outstream);
			if (requestID == null) {
				throw new Asn1MissingRequiredException("requestID");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("requestID");
			outstream.Write('"');
			outstream.Write(':');
			requestID.Encode(outstream);
			if (requestType == null) {
				throw new Asn1MissingRequiredException("requestType");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("requestType");
			outstream.Write('"');
			outstream.Write(':');
			requestType.Encode(outstream);
			if (inBoundLane == null) {
				throw new Asn1MissingRequiredException("inBoundLane");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("inBoundLane");
			outstream.Write('"');
			outstream.Write(':');
			inBoundLane.Encode(outstream);
			if (outBoundLane != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("outBoundLane");
				outstream.Write('"');
				outstream.Write(':');
				outBoundLane.Encode(outstream);
			}
			if (regional != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("regional");
				outstream.Write('"');
				outstream.Write(':');
				regional.Encode(outstream);
			}
			if (extElem1 != null) {
				outstream.Write(',');
				outstream.Indent();
				// The extension holder writes its own member names, so no name is written here.
				extElem1.Encode(outstream, false);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		/// <summary>
		/// Reads the preamble in the order Encode writes it: the extension bit, then one presence
		/// bit for outBoundLane and one for regional. The root components follow in sequence order,
		/// and optional ones are read only if their bit was set.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			Init();
			bool _extbit = buffer.DecodeBit("extbit");
			bool _outBoundLanePresent = buffer.DecodeBit("outBoundLanePresent");
			bool _regionalPresent = buffer.DecodeBit("regionalPresent");
			buffer.Context.EventDispatcher.StartElement("id");
			id = new IntersectionReferenceID();
			id.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("id");
			buffer.Context.EventDispatcher.StartElement("requestID");
			requestID = new RequestID();
			requestID.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("requestID");
			buffer.Context.EventDispatcher.StartElement("requestType");
			int _enumValue = PriorityRequestType.DecodeEnumValue(buffer);
			requestType = PriorityRequestType.ValueOf(_enumValue);
			buffer.Context.EventDispatcher.EndElement("requestType");
			buffer.Context.EventDispatcher.StartElement("inBoundLane");
			inBoundLane = new IntersectionAccessPoint();
			inBoundLane.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("inBoundLane");
			if (_outBoundLanePresent) {
				buffer.Context.EventDispatcher.StartElement("outBoundLane");
				outBoundLane = new IntersectionAccessPoint();
				outBoundLane.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("outBoundLane");
			}
			else {
				outBoundLane = null;
			}
			if (_regionalPresent) {
				buffer.Context.EventDispatcher.StartElement("regional");
				regional = new SignalRequest_regional();
				regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional");
			}
			else {
				regional = null;
			}
			// Extension encoding: a count, then one presence bit for each addition, then an
			// open-type value for each bit that is set.
			if (_extbit) {
				int _numExtensions = buffer.DecodeSmallLength();
				int _i0 = 0;
				int _startBitOffset = buffer.BitOffset;
				// Every presence bit is read before any extension value, since the bits come first
				// in the stream.
				bool[] _optionBm = new bool[_numExtensions];
				for (; _i0 < _numExtensions; _i0++) {
					_optionBm[_i0] = buffer.DecodeBit("unknown");
				}
				_i0 = 0;
				if (_i0 < _numExtensions) {
					extElem1 = new Asn1OpenExt();
					int _count = 0;
					// An absent addition still takes its index through SetOpenType(null) so that
					// positions match the bitmap. With three additions and bits 1, 0, 1, slots 0
					// and 2 are decoded and slot 1 is null.
					for (; _i0 < _numExtensions; _i0++) {
						if (_optionBm[_i0]) {
							buffer.Context.EventDispatcher.StartElement("...");
							extElem1.DecodeOpenType(buffer, true, _count++);
							buffer.Context.EventDispatcher.EndElement("...");
						}
						else {
							extElem1.SetOpenType(null, _count++);
						}
					}
				}
				// Realigns to a byte boundary once extension processing is finished.
				buffer.ByteAlign();
			}
		}
		/// <summary>
		/// Writes the extension bit and two presence bits, then the root components in order, then
		/// any extensions. Required components that are null throw Asn1MissingRequiredException.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// The extension bit is set only when extElem1 holds at least one entry, so an empty
			// holder is encoded as no extensions.
			bool _extbit = (extElem1 != null && extElem1.mValue.Count != 0);
			buffer.EncodeBit(_extbit, "extbit");
			// The order of these presence bits must match the order in which Decode reads them.
			buffer.EncodeBit(outBoundLane != null);
			buffer.EncodeBit(regional != null);
			if (id != null) {
				buffer.Context.EventDispatcher.StartElement("id");
				id.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("id");
			}
			else {
				throw new Asn1MissingRequiredException("id");
			}
			if (requestID != null) {
				buffer.Context.EventDispatcher.StartElement("requestID");
				requestID.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("requestID");
			}
			else {
				throw new Asn1MissingRequiredException("requestID");
			}
			if (requestType != null) {
				buffer.Context.EventDispatcher.StartElement("requestType");
				requestType.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("requestType");
			}
			else {
				throw new Asn1MissingRequiredException("requestType");
			}
			if (inBoundLane != null) {
				buffer.Context.EventDispatcher.StartElement("inBoundLane");
				inBoundLane.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("inBoundLane");
			}
			else {
				throw new Asn1MissingRequiredException("inBoundLane");
			}
			if (outBoundLane != null) {
				buffer.Context.EventDispatcher.StartElement("outBoundLane");
				outBoundLane.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("outBoundLane");
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional");
				regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional");
			}
			if (_extbit) {
				int _numExtensions = 0;
				if (extElem1 != null) {
					_numExtensions += extElem1.mValue.Count;
				}
				// Writes the addition count, then the presence bits, then the values, matching the
				// order Decode reads them.
				buffer.EncodeSmallLength(_numExtensions);
				if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
					extElem1.EncodeExtBits(buffer);
				}
				if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
					extElem1.Encode(buffer);
				}
			}
		}
		/// <summary>
		/// Moves to the first node, which must be a start element, and decodes it as the wrapping
		/// SignalRequest element.
		/// </summary>
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}
		/// <summary>
		/// With asGroup false the reader sits on the wrapping element, which this method steps into
		/// and whose end tag it consumes. With asGroup true the reader is already on the first
		/// child, and the caller owns the wrapper. Required children must appear in order with
		/// these exact local names, and any other name throws Asn1XmlUnexpElemExc.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			Init();
			// An empty wrapper cannot hold the required id, so it is reported as missing.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("id");
			}
			String _elemName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}
			if (reader.NodeType == XmlNodeType.Element) {
				_elemName = reader.LocalName;
				if (_elemName.Equals("id")) {
					id = new IntersectionReferenceID();
					id.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(_elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("id");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				_elemName = reader.LocalName;
				if (_elemName.Equals("requestID")) {
					requestID = new RequestID();
					requestID.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(_elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("requestID");
			}
			// The enumeration is written as one empty child element named after the value, as in
			// <requestType><name/></requestType>. The child's local name is taken as the value
			// text.
			if (reader.NodeType == XmlNodeType.Element) {
				_elemName = reader.LocalName;
				if (_elemName.Equals("requestType")) {
					if (reader.IsEmptyElement) {
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					if (reader.NodeType != XmlNodeType.Element) {
						throw new Asn1Exception("empty element content");
					}
					String _enumText = reader.LocalName;
					// Accepts the child as either <name/> or <name></name>, but nothing may sit
					// between the child's start and end tags.
					if (!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
						}
						if (reader.NodeType != XmlNodeType.EndElement) {
							throw new Asn1Exception("non-empty element content");
						}
					}
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					// After the child, the next node must be the requestType end tag, which is
					// then consumed.
					if (reader.NodeType != XmlNodeType.EndElement) {
						throw new Asn1Exception("end of element content expected");
					}
					reader.Read();
					int _enumValue = PriorityRequestType.ParseValue(_enumText);
					requestType = PriorityRequestType.ValueOf(_enumValue);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(_elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("requestType");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				_elemName = reader.LocalName;
				if (_elemName.Equals("inBoundLane")) {
					inBoundLane = new IntersectionAccessPoint();
					inBoundLane.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(_elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("inBoundLane");
			}
			// The optional components are examined only when another element follows inBoundLane.
			if (reader.NodeType == XmlNodeType.Element) {
				_elemName = reader.LocalName;
				if (_elemName.Equals("outBoundLane")) {
					outBoundLane = new IntersectionAccessPoint();
					outBoundLane.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				// Refreshes the current name so that regional is still recognised when
				// outBoundLane was absent.
				if (reader.NodeType == XmlNodeType.Element) {
					_elemName = reader.LocalName;
				}
				if (_elemName.Equals("regional")) {
					regional = new SignalRequest_regional();
					regional.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element) {
						_elemName = reader.LocalName;
					}
				}
			}
			int _count = 0;
			// Each remaining sibling element is stored as raw captured text in an open type,
			// indexed from 0 in document order.
			while(reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType _openType = new Asn1OpenType();
				_openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(_openType, _count++);
			}
			// When this method owns the wrapper, it must now be at the wrapper's end tag, which
			// Read consumes.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}
		/// <summary>
		/// A null elemName falls back to "SignalRequest". Required components are encoded without
		/// null checks, and optional ones only when non-null. Extensions are written last, in the
		/// position Decode expects them.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName) {
			if (elemName == null) {
				elemName = "SignalRequest";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("id");
			id.Encode(buffer, "id");
			buffer.Context.EventDispatcher.EndElement("id");
			buffer.Context.EventDispatcher.StartElement("requestID");
			requestID.Encode(buffer, "requestID");
			buffer.Context.EventDispatcher.EndElement("requestID");
			buffer.Context.EventDispatcher.StartElement("requestType");
			requestType.Encode(buffer, "requestType");
			buffer.Context.EventDispatcher.EndElement("requestType");
			buffer.Context.EventDispatcher.StartElement("inBoundLane");
			inBoundLane.Encode(buffer, "inBoundLane");
			buffer.Context.EventDispatcher.EndElement("inBoundLane");
			if (outBoundLane != null) {
				buffer.Context.EventDispatcher.StartElement("outBoundLane");
				outBoundLane.Encode(buffer, "outBoundLane");
				buffer.Context.EventDispatcher.EndElement("outBoundLane");
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional");
				regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional");
			}
			if (extElem1 != null) {
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		/// <summary>
		/// Prints the record as a nested block, indenting children one level deeper and skipping
		/// null fields.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level) {
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (id != null) {
				id.Print(_out, "id", _level + 1);
			}
			if (requestID != null) {
				requestID.Print(_out, "requestID", _level + 1);
			}
			if (requestType != null) {
				requestType.Print(_out, "requestType", _level + 1);
			}
			if (inBoundLane != null) {
				inBoundLane.Print(_out, "inBoundLane", _level + 1);
			}
			if (outBoundLane != null) {
				outBoundLane.Print(_out, "outBoundLane", _level + 1);
			}
			if (regional != null) {
				regional.Print(_out, "regional", _level + 1);
			}
			// The extension label gets its type name in parentheses when that name is non-empty;
			// for example, a name X prints "extElem1 (X)".
			if (extElem1 != null) {
				String _typeName = extElem1.AsnTypeName;
				if (_typeName != null && !_typeName.Equals("")) {
					_typeName = " (" + _typeName + ")";
				}
				else {
					_typeName = "";
				}
				extElem1.Print(_out, "extElem1" + _typeName, _level + 1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	} // end of class SignalRequest
} // end of namespace
