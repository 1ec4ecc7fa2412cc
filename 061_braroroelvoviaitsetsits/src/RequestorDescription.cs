/*
 * Holds one ASN.1 sequence value, with a required id, eight optional fields and an open extension
 * holder, and converts it to and from BER, PER, JSON and XML (XER) forms, and prints it as
 * indented text. Every decoder first calls Init to clear all fields. It then fills the fields in
 * the fixed order id, type, position, name, routeName, transitStatus, transitOccupancy,
 * transitSchedule, regional. Finally it gathers anything left over into extElem1. BER encoding
 * writes the fields last to first, because each field's tag and length are added after its
 * content; the JSON, PER and XER encoders write them first to last. Equals, GetHashCode and the
 * indexed element accessors all cover the same ten fields.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
 	public class RequestorDescription : Asn1Seq, Asn1XerDecodeMethod
 	{
		/// <summary>
		/// The one required field. BER, JSON and XML decoding throw Asn1MissingRequiredException
		/// when it is absent. PER decoding reads it with no presence bit at all.
		/// </summary>
		public VehicleID id;
		/// <summary>
		/// The eight fields from here through regional are optional. Each has its own PER presence
		/// bit, every encoder skips it when null, and it stays null after decoding when the input
		/// lacks it.
		/// </summary>
		public RequestorType type;
		public RequestorPositionVector position;
		public DescriptiveName name;
		public DescriptiveName routeName;
		public TransitVehicleStatus transitStatus;
		/// <summary>
		/// Unlike its neighbours, every decoder fills this field by reading an enumerated integer
		/// or name and mapping it through TransitVehicleOccupancy.ValueOf, rather than by calling a
		/// Decode method on a new instance.
		/// </summary>
		public TransitVehicleOccupancy transitOccupancy;
		public DeltaTime transitSchedule;
		public RequestorDescription_regional regional;
		/// <summary>
		/// Collects whatever the named fields do not match: trailing BER elements, unknown JSON
		/// keys, PER extension additions and leftover XML elements. It stays null when there are
		/// none, and the encoders then write no extension part.
		/// </summary>
		public Asn1OpenExt extElem1;

		public string AsnTypeName
		{
			get { return "RequestorDescription"; }
		}

		// Static initializations
		static RequestorDescription()
		{
			// Runs once, before the first instance or static member is used, and passes the
			// _DSRCValues settings to the runtime base through _SetKey2 and _SetLicLocation.
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);
		}

		// Constructors

		public RequestorDescription() : base()
		{
			// Sets every field to null, so a new instance starts with no fields present, including
			// the required id.
			Init();
		}

		/// <summary>
		/// Sets the nine named fields directly and leaves extElem1 at its default null, so an
		/// instance built this way carries no extensions.
		/// </summary>
		public RequestorDescription(
			VehicleID id_,
			RequestorType type_,
			RequestorPositionVector position_,
			DescriptiveName name_,
			DescriptiveName routeName_,
			TransitVehicleStatus transitStatus_,
			TransitVehicleOccupancy transitOccupancy_,
			DeltaTime transitSchedule_,
			RequestorDescription_regional regional_
		) : base()
		{
			id = id_;
			type = type_;
			position = position_;
			name = name_;
			routeName = routeName_;
			transitStatus = transitStatus_;
			transitOccupancy = transitOccupancy_;
			transitSchedule = transitSchedule_;
			regional = regional_;
		}

		/// <summary>
		/// Builds an instance with only the required id; the other fields keep their default null
		/// and count as absent when encoding.
		/// </summary>
		public RequestorDescription(
			VehicleID id_
		) : base()
		{
			id = id_;
		}

		/// <summary>
		/// Same as the full constructor, except that the two names are wrapped in new
		/// DescriptiveName values and the schedule in a new DeltaTime. Those three fields are
		/// therefore never null here, even for null or zero arguments.
		/// </summary>
		public RequestorDescription(
			VehicleID id_,
			RequestorType type_,
			RequestorPositionVector position_,
			String name_,
			String routeName_,
			TransitVehicleStatus transitStatus_,
			TransitVehicleOccupancy transitOccupancy_,
			long transitSchedule_,
			RequestorDescription_regional regional_
		) : base()
		{
			id = id_;
			type = type_;
			position = position_;
			name = new DescriptiveName(name_);
			routeName = new DescriptiveName(routeName_);
			transitStatus = transitStatus_;
			transitOccupancy = transitOccupancy_;
			transitSchedule = new DeltaTime(transitSchedule_);
			regional = regional_;
		}


		/// <summary>
		/// Every Decode overload calls this first, so a reused instance never keeps values from an
		/// earlier decode when the new input leaves a field out.
		/// </summary>
		public void Init()
		{
			id = null;
			type = null;
			position = null;
			name = null;
			routeName = null;
			transitStatus = null;
			transitOccupancy = null;
			transitSchedule = null;
			regional = null;
			extElem1 = null;
		}  // Init()

		/// <summary>
		/// Compares all ten fields in turn and stops at the first difference. Two fields match when
		/// both are null or when the left one's Equals accepts the right one. For example, two
		/// instances equal in everything except that only one has a non-null routeName fail at the
		/// routeName check.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// Reference identity short cut: an instance always equals itself without any field
			// being compared.
			if (this == obj) {
				return true;
			}

			// The is test is also false for a null obj, so Equals(null) returns false here rather
			// than throwing.
			if (!(obj is RequestorDescription)) {
				return false;
			}

			RequestorDescription other = (RequestorDescription)obj;

			// Each field block follows one rule: null matches only null; otherwise the field's own
			// Equals decides, and it receives the other field even when that one is null.
			if (id == null) {
				if (other.id != null) {
					return false;
				}
			}
			else if (!id.Equals(other.id)) {
				return false;
			}
			if (type == null) {
				if (other.type != null) {
					return false;
				}
			}
			else if (!type.Equals(other.type)) {
				return false;
			}
			if (position == null) {
				if (other.position != null) {
					return false;
				}
			}
			else if (!position.Equals(other.position)) {
				return false;
			}
			if (name == null) {
				if (other.name != null) {
					return false;
				}
			}
			else if (!name.Equals(other.name)) {
				return false;
			}
			if (routeName == null) {
				if (other.routeName != null) {
					return false;
				}
			}
			else if (!routeName.Equals(other.routeName)) {
				return false;
			}
			if (transitStatus == null) {
				if (other.transitStatus != null) {
					return false;
				}
			}
			else if (!transitStatus.Equals(other.transitStatus)) {
				return false;
			}
			if (transitOccupancy == null) {
				if (other.transitOccupancy != null) {
					return false;
				}
			}
			else if (!transitOccupancy.Equals(other.transitOccupancy)) {
				return false;
			}
			if (transitSchedule == null) {
				if (other.transitSchedule != null) {
					return false;
				}
			}
			else if (!transitSchedule.Equals(other.transitSchedule)) {
				return false;
			}
			if (regional == null) {
				if (other.regional != null) {
					return false;
				}
			}
			else if (!regional.Equals(other.regional)) {
				return false;
			}
			if (extElem1 == null) {
				if (other.extElem1 != null) {
					return false;
				}
			}
			else if (!extElem1.Equals(other.extElem1)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Folds the hash of each non-null field into an accumulator that starts at 1, multiplying
		/// by 31 at each step. For example, with only id set and id hashing to 5, the result is
		/// 31*1+5 = 36. Adding a type that hashes to 2 gives 31*36+2 = 1118.
		/// </summary>
		public override int GetHashCode()
		{
			const int prime = 31;
			int result = 1;
	        // A null field is skipped instead of mixed in. Because Equals demands the same null
	        // fields on both sides, equal instances still get equal hashes.
	        if (id != null) {
	            result = prime * result + id.GetHashCode();
	        }
	        if (type != null) {
	            result = prime * result + type.GetHashCode();
	        }
	        if (position != null) {
	            result = prime * result + position.GetHashCode();
	        }
	        if (name != null) {
	            result = prime * result + name.GetHashCode();
	        }
	        if (routeName != null) {
	            result = prime * result + routeName.GetHashCode();
	        }
	        if (transitStatus != null) {
	            result = prime * result + transitStatus.GetHashCode();
	        }
	        if (transitOccupancy != null) {
	            result = prime * result + transitOccupancy.GetHashCode();
	        }
	        if (transitSchedule != null) {
	            result = prime * result + transitSchedule.GetHashCode();
	        }
	        if (regional != null) {
	            result = prime * result + regional.GetHashCode();
	        }
	        if (extElem1 != null) {
	            result = prime * result + extElem1.GetHashCode();
	        }

			return result;
		}  // GetHashCode()

		/// <summary>
		/// Ten components, matching indexes 0 to 9 in GetElementValue and GetElementName, with
		/// extElem1 counted as the last one.
		/// </summary>
		public override int GetElementCount()
		{
			return 10;
		}

		/// <summary>
		/// Maps a position in declaration order to the field's current value. Any index outside 0
		/// to 9 returns null instead of throwing.
		/// </summary>
		public override Object GetElementValue(int index)
		{
			switch (index)
			{
				case 0:
					return id;
				case 1:
					return type;
				case 2:
					return position;
				case 3:
					return name;
				case 4:
					return routeName;
				case 5:
					return transitStatus;
				case 6:
					return transitOccupancy;
				case 7:
					return transitSchedule;
				case 8:
					return regional;
				case 9:
					return extElem1;
				default:
					return null;
			}
		}

		/// <summary>
		/// Gives the name for each index of GetElementValue. Index 9, the extension holder, has no
		/// name and returns null, just like an out-of-range index.
		/// </summary>
		public override String GetElementName(int index)
		{
			switch (index)
			{
				case 0:
					return "id";
				case 1:
					return "type";
				case 2:
					return "position";
				case 3:
					return "name";
				case 4:
					return "routeName";
				case 5:
					return "transitStatus";
				case 6:
					return "transitOccupancy";
				case 7:
					return "transitSchedule";
				case 8:
					return "regional";
				case 9:
					return null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Decodes the BER sequence content field by field. MatchElemTag compares the next tag with
		/// a context-specific tag number and fills elemLen when it matches. Only id causes a
		/// failure when missing; an unmatched optional tag is simply skipped. Whatever remains
		/// before the sequence length runs out goes into extElem1.
		/// </summary>
		public override void Decode(
			Asn1BerDecodeBuffer buffer,
			Boolean explicitTagging,
			int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is read here and its length used.
			// Otherwise the caller has already read the tag and passes the content length in.
			int totalLength = explicitTagging ?
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Init runs after the outer tag has been matched, so clearing the fields comes before
			// any field content is read.
			Init();

			// The context bounds reading to totalLength bytes. Its Expired check later decides
			// whether any bytes are left over for extensions.
			Asn1BerDecodeContext context =
				new Asn1BerDecodeContext(buffer, totalLength);
			IntHolder elemLen = new IntHolder();

			// Tag number 0 is checked first and is required. Without it no later field is tried
			// and decoding fails at once.
			if (context.MatchElemTag(128, 32, 0, elemLen, true))
			{
				// The byte count before and after the field's Decode shows how many bytes were
				// actually used. For example, elemLen 12 with ByteCount going from 40 to 52
				// passes, while ending at 50 throws Asn1InvalidLengthException. The -9999 length
				// skips the check and instead reads End Of Contents.
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id = new VehicleID();
				// id alone is decoded with explicitTagging true, so its own inner tag is read as
				// well. Encode writes it the same way with id.Encode(buffer, true), and the two
				// must be changed together.
				id.Decode(buffer, true, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("id", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
				else
				{
					// If element length was indefinite read End Of Contents
					if (elemLen.mValue == -9999) {
						Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
					}
				}
			}
			else {
				// A missing or mismatched first tag stops the decode here. The fields decoded
				// before this point stay cleared by Init.
				throw new Asn1MissingRequiredException(buffer);
			}

			// From here on each optional field is tried once, in ascending tag number order. A
			// field whose tag is not next in the input stays null, and reading moves on to the
			// next candidate.
			if (context.MatchElemTag(128, 32, 1, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("type", -1);
				type = new RequestorType();
				type.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("type", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
				else
				{
					// If element length was indefinite read End Of Contents
					if (elemLen.mValue == -9999) {
						Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
					}
				}
			}

			if (context.MatchElemTag(128, 32, 2, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("position", -1);
				position = new RequestorPositionVector();
				position.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("position", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
				else
				{
					// If element length was indefinite read End Of Contents
					if (elemLen.mValue == -9999) {
						Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
					}
				}
			}

			// For name and the other tags from 3 to 7 the call passes 0 instead of 32 as the
			// second argument, the same value Encode passes in EncodeTagAndLength for these
			// fields.
			if (context.MatchElemTag(128, 0, 3, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName();
				name.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("name", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.MatchElemTag(128, 0, 4, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("routeName", -1);
				routeName = new DescriptiveName();
				routeName.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("routeName", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.MatchElemTag(128, 0, 5, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("transitStatus", -1);
				transitStatus = new TransitVehicleStatus();
				transitStatus.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("transitStatus", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.MatchElemTag(128, 0, 6, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("transitOccupancy", -1);
				// The enumerated value is read directly from the buffer under the field's implicit
				// tag and then mapped to a TransitVehicleOccupancy through ValueOf.
				int val = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, elemLen.mValue);
				transitOccupancy = TransitVehicleOccupancy.ValueOf(val);
				buffer.Context.EventDispatcher.EndElement("transitOccupancy", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.MatchElemTag(128, 0, 7, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("transitSchedule", -1);
				transitSchedule = new DeltaTime();
				transitSchedule.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("transitSchedule", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.MatchElemTag(128, 32, 8, elemLen, true))
			{
				int startByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new RequestorDescription_regional();
				regional.Decode(buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);

				// Verify element length if definite
				if ((buffer.ByteCount - startByteCount != elemLen.mValue)
				 && (elemLen.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
				else
				{
					// If element length was indefinite read End Of Contents
					if (elemLen.mValue == -9999) {
						Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
					}
				}
			}

			// Bytes still left inside the sequence after regional are read one component at a time
			// into a new extElem1 until the context expires. When nothing is left, extElem1 stays
			// null.
			if (!context.Expired())
			{
				extElem1 = new Asn1OpenExt();
				while (!context.Expired())
				{
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else {
				extElem1 = null;
			}

			// If element length is specified and indefinite read End Of Contents
			if (explicitTagging && totalLength == -9999) {
				// An outer sequence that was read with the -9999 length also ends in End Of
				// Contents, which must be consumed so the buffer is positioned after this value.
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}			// Decode

		/// <summary>
		/// Writes into the BER buffer from the end back to the start. Each field's content is
		/// encoded first and its tag and length are added after it, which is why the fields go in
		/// reverse order, extElem1 first and id last. The return value is the total number of bytes
		/// written, including the outer SEQUENCE header when explicitTagging is set.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
		{
			// Encode content
			int totalLength = 0;
			int contentLength;

    		// Extension components go last in the output, so they are written first. No tag or
    		// length is added around them here.
    		if (extElem1 != null) {
    			buffer.Context.EventDispatcher.StartElement("extElem1", -1);
    			contentLength = extElem1.Encode(buffer, false);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("extElem1", -1);
    		}

    		if (regional != null) {
    			buffer.Context.EventDispatcher.StartElement("regional", -1);
    			contentLength = regional.Encode(buffer, false);
    			// totalLength adds the tag and length bytes and then the content bytes. For
    			// example, a regional content of 10 bytes with a 2-byte header adds 12.
    			totalLength += buffer.EncodeTagAndLength(128, 32, 8, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("regional", -1);
    		}

    		if (transitSchedule != null) {
    			buffer.Context.EventDispatcher.StartElement("transitSchedule", -1);
    			contentLength = transitSchedule.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 0, 7, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("transitSchedule", -1);
    		}

    		if (transitOccupancy != null) {
    			buffer.Context.EventDispatcher.StartElement("transitOccupancy", -1);
    			contentLength = transitOccupancy.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 0, 6, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("transitOccupancy", -1);
    		}

    		if (transitStatus != null) {
    			buffer.Context.EventDispatcher.StartElement("transitStatus", -1);
    			contentLength = transitStatus.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 0, 5, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("transitStatus", -1);
    		}

    		if (routeName != null) {
    			buffer.Context.EventDispatcher.StartElement("routeName", -1);
    			contentLength = routeName.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 0, 4, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("routeName", -1);
    		}

    		if (name != null) {
    			buffer.Context.EventDispatcher.StartElement("name", -1);
    			contentLength = name.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 0, 3, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("name", -1);
    		}

    		if (position != null) {
    			buffer.Context.EventDispatcher.StartElement("position", -1);
    			contentLength = position.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 32, 2, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("position", -1);
    		}

    		if (type != null) {
    			buffer.Context.EventDispatcher.StartElement("type", -1);
    			contentLength = type.Encode(buffer, false);
    			totalLength += buffer.EncodeTagAndLength(128, 32, 1, contentLength);
    			totalLength += contentLength;
    			buffer.Context.EventDispatcher.EndElement("type", -1);
    		}
    		buffer.Context.EventDispatcher.StartElement("id", -1);
    		// id has no null check and is always written last, so it ends up first in the output.
    		// It is encoded with explicitTagging true to match the decode side.
    		contentLength = id.Encode(buffer, true);
    		totalLength += buffer.EncodeTagAndLength(128, 32, 0, contentLength);
    		totalLength += contentLength;
    		buffer.Context.EventDispatcher.EndElement("id", -1);
    
    		if (explicitTagging) {
       			// The SEQUENCE header covers all the bytes counted so far. For example, fields
       			// totalling 20 bytes with a 2-byte header return 22.
       			totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
    		}
       		return totalLength;
		}  // Encode

		/// <summary>
		/// Reads a JSON object whose keys may come in any order. Each known key can appear at most
		/// once, a JSON null for an optional key leaves that field null, and any other key is
		/// handed to extElem1. id must be present once the closing brace has been read.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();

			// One duplicate flag for each of the nine named fields. Unknown keys have no flag, so
			// they may repeat.
			bool[] flags = new bool[9];
			buffer.ReadCharacter('{');
			// For an empty object the loop is skipped entirely, and the id check after the closing
			// brace then throws.
			if (buffer.NextCharacterIsNot('}')) {
		
				while (true) {
					String name = buffer.ReadString();
					buffer.ReadCharacter(':');

					if (name.Equals("id")) {
						if (flags[0]) {
							throw new Asn1SetDuplicateException("id");
						}
						flags[0] = true;
						id = new VehicleID();
						id.Decode(buffer);
					}
					else if (name.Equals("type")) {
						if (flags[1]) {
							throw new Asn1SetDuplicateException("type");
						}
						flags[1] = true;
						// A leading 'n' is taken as the JSON null literal. It is read and the
						// field is left null, but its flag is still set, so a second occurrence of
						// the key still counts as a duplicate.
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							type = new RequestorType();
							type.Decode(buffer);
						}
					}
					else if (name.Equals("position")) {
						if (flags[2]) {
							throw new Asn1SetDuplicateException("position");
						}
						flags[2] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							position = new RequestorPositionVector();
							position.Decode(buffer);
						}
					}
					else if (name.Equals("name")) {
						if (flags[3]) {
							throw new Asn1SetDuplicateException("name");
						}
						flags[3] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							this.name = new DescriptiveName();
							this.name.Decode(buffer);
						}
					}
					else if (name.Equals("routeName")) {
						if (flags[4]) {
							throw new Asn1SetDuplicateException("routeName");
						}
						flags[4] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							routeName = new DescriptiveName();
							routeName.Decode(buffer);
						}
					}
					else if (name.Equals("transitStatus")) {
						if (flags[5]) {
							throw new Asn1SetDuplicateException("transitStatus");
						}
						flags[5] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							transitStatus = new TransitVehicleStatus();
							transitStatus.Decode(buffer);
						}
					}
					else if (name.Equals("transitOccupancy")) {
						if (flags[6]) {
							throw new Asn1SetDuplicateException("transitOccupancy");
						}
						flags[6] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							// The enumerated value arrives as a JSON string and is converted to
							// its integer with ParseJSONValue before ValueOf maps it.
							String jsonvalue_ = buffer.ReadString();
							int ival_ = TransitVehicleOccupancy.ParseJSONValue(jsonvalue_);
							transitOccupancy = TransitVehicleOccupancy.ValueOf(ival_);
						}
					}
					else if (name.Equals("transitSchedule")) {
						if (flags[7]) {
							throw new Asn1SetDuplicateException("transitSchedule");
						}
						flags[7] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							transitSchedule = new DeltaTime();
							transitSchedule.Decode(buffer);
						}
					}
					else if (name.Equals("regional")) {
						if (flags[8]) {
							throw new Asn1SetDuplicateException("regional");
						}
						flags[8] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else {
							regional = new RequestorDescription_regional();
							regional.Decode(buffer);
						}
					}
					else {
						// The extension holder is created on the first unknown key only, and each
						// unknown key with its value is decoded into it by name.
						if (extElem1 == null)
						{
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, name);
					}

					// Members are separated by commas. When no comma follows a value, the loop
					// ends and the closing brace is expected next.
					if (!buffer.NextCharacterIs(',')) {
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');

			// The required check runs only after the whole object has been read, so a missing id
			// is reported even when every other member is valid.
			if ( id == null ) {
				throw new Asn1MissingRequiredException("id");
			}
		}		// Decode

		/// <summary>
		/// Writes a JSON object with id first and then each non-null optional field in declaration
		/// order. Every member after id is preceded by a comma and a new indented line.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if ( id == null ) {
				throw new Asn1MissingRequiredException("id");
			}
			outstream.Write('\"');
			outstream.Write("id");
			outstream.Write("\":");
			// id is always written first, so it is the only member without a leading comma.
			id.Encode(outstream);
			if ( type != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("type");
				outstream.Write("\":");
				type.Encode(outstream);
			}
			if ( position != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("position");
				outstream.Write("\":");
				position.Encode(outstream);
			}
			if ( name != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("name");
				outstream.Write("\":");
				name.Encode(outstream);
			}
			if ( routeName != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("routeName");
				outstream.Write("\":");
				routeName.Encode(outstream);
			}
			if ( transitStatus != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("transitStatus");
				outstream.Write("\":");
				transitStatus.Encode(outstream);
			}
			if ( transitOccupancy != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("transitOccupancy");
				outstream.Write("\":");
				transitOccupancy.Encode(outstream);
			}
			if ( transitSchedule != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("transitSchedule");
				outstream.Write("\":");
				transitSchedule.Encode(outstream);
			}
			if ( regional != null ) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("regional");
				outstream.Write("\":");
				regional.Encode(outstream);
			}
			if (extElem1 != null)
			{
				outstream.Write(',');
				outstream.Indent();
				// No key is written here; the extension holder writes its own members after the
				// comma.
				extElem1.Encode(outstream, false);
			}
			// The nesting level drops before the final indent, so the closing brace lines up with
			// the opening one.
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}			// Encode

		/// <summary>
		/// Decodes the unaligned or aligned PER bit stream as the buffer defines it. A preamble of
		/// one extension bit and eight presence bits comes first, then the field values in
		/// declaration order, then the extension additions when the extension bit is set.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();

			bool extbit;

			// The extension bit is the first bit of the value and must be read before the presence
			// bits.
			extbit = buffer.DecodeBit("extbit");

			// One presence bit for each optional field, in declaration order. For example, the
			// bits 1,0,1,0,0,0,0,0 mean that only type and name follow id.
			bool typePresent = buffer.DecodeBit("typePresent");
			bool positionPresent = buffer.DecodeBit("positionPresent");
			bool namePresent = buffer.DecodeBit("namePresent");
			bool routeNamePresent = buffer.DecodeBit("routeNamePresent");
			bool transitStatusPresent = buffer.DecodeBit("transitStatusPresent");
			bool transitOccupancyPresent = buffer.DecodeBit("transitOccupancyPresent");
			bool transitSchedulePresent = buffer.DecodeBit("transitSchedulePresent");
			bool regionalPresent = buffer.DecodeBit("regionalPresent");

				// id has no presence bit and is always decoded.
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id = new VehicleID();
				id.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("id", -1);
			if (typePresent)
			{
				buffer.Context.EventDispatcher.StartElement("type", -1);
				type = new RequestorType();
				type.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("type", -1);
			}
			else {
				type = null;
			}

			if (positionPresent)
			{
				buffer.Context.EventDispatcher.StartElement("position", -1);
				position = new RequestorPositionVector();
				position.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("position", -1);
			}
			else {
				position = null;
			}

			if (namePresent)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName();
				name.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			else {
				name = null;
			}

			if (routeNamePresent)
			{
				buffer.Context.EventDispatcher.StartElement("routeName", -1);
				routeName = new DescriptiveName();
				routeName.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("routeName", -1);
			}
			else {
				routeName = null;
			}

			if (transitStatusPresent)
			{
				buffer.Context.EventDispatcher.StartElement("transitStatus", -1);
				transitStatus = new TransitVehicleStatus();
				transitStatus.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("transitStatus", -1);
			}
			else {
				transitStatus = null;
			}

			if (transitOccupancyPresent)
			{
				buffer.Context.EventDispatcher.StartElement("transitOccupancy", -1);
				// The enumerated value is read by TransitVehicleOccupancy's own PER routine and
				// then mapped through ValueOf.
				int ival=TransitVehicleOccupancy.DecodeEnumValue(buffer);
				transitOccupancy = TransitVehicleOccupancy.ValueOf(ival);
				buffer.Context.EventDispatcher.EndElement("transitOccupancy", -1);
			}
			else {
				transitOccupancy = null;
			}

			if (transitSchedulePresent)
			{
				buffer.Context.EventDispatcher.StartElement("transitSchedule", -1);
				transitSchedule = new DeltaTime();
				transitSchedule.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("transitSchedule", -1);
			}
			else {
				transitSchedule = null;
			}

			if (regionalPresent)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new RequestorDescription_regional();
				regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			else {
				regional = null;
			}

			// The extension part starts with a count of additions, followed by one presence bit
			// for each addition and then the open-type values of those present.
			if (extbit) {
				// numExts comes from the input. The array below is sized from it, and a count of 0
				// creates no extElem1.
				int numExts = buffer.DecodeSmallLength();

				// Decode extension presence bits
				int i=0;
				int bitOffsetExtBits = buffer.BitOffset;

				bool[] isUnknownComponent = new bool[numExts];

				// All presence bits are read before any value, because in the stream they come
				// ahead of the values.
				while (i < numExts) {
				    isUnknownComponent[i++] = buffer.DecodeBit("unknown");
				}

				i = 0;

				// Decode extensions
				if (i < numExts) {
					extElem1 = new Asn1OpenExt();
					int j = 0;

					// Slot j follows position i, so indexes stay aligned with the stream. For
					// example, bits 1,0,1 decode slots 0 and 2 and leave slot 1 null.
					while (i < numExts) {
						if (isUnknownComponent[i])
						{
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, true, j++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else {
							// An absent addition still takes a slot, as null, so later additions
							// keep their positions.
							extElem1.SetOpenType(null, j++);
						}
						i++;
					}
				}
			    // After the extension additions the buffer is moved to the next byte boundary.
			    buffer.ByteAlign();

			}

		}		// Decode

		/// <summary>
		/// Writes the PER preamble and then the fields in the same order Decode reads them. Adding,
		/// removing or reordering a bit or field on one side breaks the other.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
		    // The extension bit is set only when extElem1 exists and holds at least one entry. An
		    // empty holder is written the same way as none.
		    bool extbit = extElem1 != null && extElem1.mValue.Count != 0;

		    buffer.EncodeBit(extbit, "extbit");

		    // The presence bits are written in declaration order, type through regional, and must
		    // match the eight bits Decode reads.
		    buffer.EncodeBit(type != null, null);

		    buffer.EncodeBit(position != null, null);

		    buffer.EncodeBit(name != null, null);

		    buffer.EncodeBit(routeName != null, null);

		    buffer.EncodeBit(transitStatus != null, null);

		    buffer.EncodeBit(transitOccupancy != null, null);

		    buffer.EncodeBit(transitSchedule != null, null);

		    buffer.EncodeBit(regional != null, null);

			// id is required here: a null id throws after the preamble bits have already been
			// written.
			if (id != null)
			{
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("id", -1);
			}
			else {
				throw new Asn1MissingRequiredException("id");
			}
			if (type != null)
			{
				buffer.Context.EventDispatcher.StartElement("type", -1);
				type.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("type", -1);
			}

			if (position != null)
			{
				buffer.Context.EventDispatcher.StartElement("position", -1);
				position.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("position", -1);
			}

			if (name != null)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}

			if (routeName != null)
			{
				buffer.Context.EventDispatcher.StartElement("routeName", -1);
				routeName.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("routeName", -1);
			}

			if (transitStatus != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitStatus", -1);
				transitStatus.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("transitStatus", -1);
			}

			if (transitOccupancy != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitOccupancy", -1);
				transitOccupancy.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("transitOccupancy", -1);
			}

			if (transitSchedule != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitSchedule", -1);
				transitSchedule.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("transitSchedule", -1);
			}

			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (extbit) {
	
			    // The additions count is the number of entries in extElem1. It is written as a
			    // small length, followed by one presence bit for each addition.
			    int extensionCount = 0;
			    if (extElem1 != null) {
			        extensionCount += extElem1.mValue.Count;
			    }
	              
			    // Encode length of extensions
			    buffer.EncodeSmallLength(extensionCount);

			    // Encode extension presence bits
			    if (extElem1 != null && extElem1.mValue.Count > 0) {
			        // These presence bits match the isUnknownComponent bits that Decode reads
			        // before the values.
			        extElem1.EncodeExtBits(buffer);
			    }
				
			    // Encode extensions
			    if (extElem1 != null && extElem1.mValue.Count > 0) {
			        // The open-type values follow their presence bits, in slot order.
			        extElem1.Encode(buffer);
			    }
			    
			}

		}		// Encode

        /// <summary>
        /// Advances to the first node and requires it to be a start element. It then decodes with
        /// asGroup false, so this element is taken as the wrapper of the whole value.
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// Reads child elements in a fixed order. id is required, and each optional field is taken
        /// only when the current element has its exact name. Each step leaves the reader on the
        /// next element or on the parent's end tag. With asGroup false the wrapper element's start
        /// and end tags are consumed here; with asGroup true the reader must already be on the
        /// first child.
        /// </summary>
        public void Decode(XmlReader reader, Boolean asGroup)
		{
			Init();

			// An empty wrapper element has no children, so the required id is missing.
			if (!asGroup && reader.IsEmptyElement)
				throw new Asn1MissingRequiredException("id");

			String elemName = null;
			// Steps from the wrapper start tag to its first child, skipping whitespace and other
			// non-content nodes through MoveToContent.
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}

			// The first child must be id. Any other element name throws Asn1XmlUnexpElemExc, and
			// reaching the end tag instead throws Asn1MissingRequiredException.
			if (reader.NodeType == XmlNodeType.Element)
			{
				elemName = reader.LocalName;
				if (elemName.Equals("id"))
				{
					id = new VehicleID();
					id.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("id");
			}

			// Each optional step below checks elemName against one field name and, on a match,
			// decodes the field and updates elemName from the next element. An element that does
			// not match just falls through to the later checks.
			if (reader.NodeType == XmlNodeType.Element)
			{
				elemName = reader.LocalName;
				if (elemName.Equals("type"))
				{
					type = new RequestorType();
					type.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					// elemName changes only when the next node is an element. At the parent's end
					// tag it keeps the last matched name, which none of the later checks accept
					// again.
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("position"))
				{
					position = new RequestorPositionVector();
					position.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("name"))
				{
					name = new DescriptiveName();
					name.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("routeName"))
				{
					routeName = new DescriptiveName();
					routeName.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("transitStatus"))
				{
					transitStatus = new TransitVehicleStatus();
					transitStatus.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				// The value is expected as a single child element whose local name is the
				// enumerated identifier. A self-closing child and an empty start/end pair are both
				// accepted.
				if (elemName.Equals("transitOccupancy"))
				{
					if (reader.IsEmptyElement)
						throw new Asn1Exception("unexpected empty element");
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.Element)
						throw new Asn1Exception("empty element content");
					// This local name shadows the name field and holds the enumerated identifier
					// read from the child element's tag.
					String name = reader.LocalName;
					// For a non-self-closing child, the next content node must be its end tag, so
					// any element inside the value is rejected.
					if (!reader.IsEmptyElement)
					{
						reader.Read();
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element &&
					  		reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType != XmlNodeType.EndElement)
							throw new Asn1Exception("non-empty element content");
					}
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception("end of element content expected");
					reader.Read();
					// The identifier is parsed only after the closing tag of transitOccupancy has
					// been read, and ValueOf then maps the integer to the field's value.
					int ival=TransitVehicleOccupancy.ParseValue(name);
					transitOccupancy = TransitVehicleOccupancy.ValueOf(ival);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("transitSchedule"))
				{
					transitSchedule = new DeltaTime();
					transitSchedule.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
				if (elemName.Equals("regional"))
				{
					regional = new RequestorDescription_regional();
					regional.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
				  		reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						elemName = reader.LocalName;
				}
			}

			// Any element still current after the optional checks, whatever its name, is captured
			// whole as text into its own extElem1 slot. The slots are numbered 0, 1, 2 in document
			// order.
			int extId = 0;
			while (reader.NodeType == XmlNodeType.Element)
			{
				Asn1OpenType extOpenType = new Asn1OpenType();
				// CaptureElement takes the whole element, including its children, and leaves the
				// reader after it.
				extOpenType.SetCharData(Asn1XmlUtil.CaptureElement(reader,
				  false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
			  		reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				// The holder is created on the first leftover element, and each later one takes
				// the next index.
				extElem1.SetOpenType(extOpenType, extId);
				extId++;
			}

			// With asGroup false the reader must now be at the wrapper's end tag, which is
			// consumed so the caller continues after this value.
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}			// XMLDecode

		/// <summary>
		/// Writes a start element named elemName, or RequestorDescription when elemName is null,
		/// then the children in declaration order with their field names as tags. Null optional
		/// fields are skipped, and the extension holder comes last.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
			{
				elemName = "RequestorDescription";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("id", -1);
			// id is written without a null check, as the first child, matching the XML decoder's
			// requirement that id come first.
			id.Encode(buffer, "id");
			buffer.Context.EventDispatcher.EndElement("id", -1);
			if (type != null)
			{
				buffer.Context.EventDispatcher.StartElement("type", -1);
				type.Encode(buffer, "type");
				buffer.Context.EventDispatcher.EndElement("type", -1);
			}

			if (position != null)
			{
				buffer.Context.EventDispatcher.StartElement("position", -1);
				position.Encode(buffer, "position");
				buffer.Context.EventDispatcher.EndElement("position", -1);
			}

			if (name != null)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode(buffer, "name");
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}

			if (routeName != null)
			{
				buffer.Context.EventDispatcher.StartElement("routeName", -1);
				routeName.Encode(buffer, "routeName");
				buffer.Context.EventDispatcher.EndElement("routeName", -1);
			}

			if (transitStatus != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitStatus", -1);
				transitStatus.Encode(buffer, "transitStatus");
				buffer.Context.EventDispatcher.EndElement("transitStatus", -1);
			}

			if (transitOccupancy != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitOccupancy", -1);
				transitOccupancy.Encode(buffer, "transitOccupancy");
				buffer.Context.EventDispatcher.EndElement("transitOccupancy", -1);
			}

			if (transitSchedule != null)
			{
				buffer.Context.EventDispatcher.StartElement("transitSchedule", -1);
				transitSchedule.Encode(buffer, "transitSchedule");
				buffer.Context.EventDispatcher.EndElement("transitSchedule", -1);
			}

			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (extElem1 != null)
			{
				// The extension holder writes its own elements; no wrapper element is added for
				// it.
				extElem1.Encode( buffer );
			}

			buffer.DecrLevel();

			buffer.EncodeEndElement(elemName);
		}			// Encode


		
		/// <summary>
		/// Prints the value as a brace-delimited block at the given indent level. Each non-null
		/// field is printed by its own Print one level deeper, and null fields produce no line.
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			
			if (id != null)
			{
				id.Print(_out, "id", _level+1);
			}
			
			
			if (type != null)
			{
				type.Print(_out, "type", _level+1);
			}
			
			
			if (position != null)
			{
				position.Print(_out, "position", _level+1);
			}
			
			
			if (name != null)
			{
				name.Print(_out, "name", _level+1);
			}
			
			
			if (routeName != null)
			{
				routeName.Print(_out, "routeName", _level+1);
			}
			
			
			if (transitStatus != null)
			{
				transitStatus.Print(_out, "transitStatus", _level+1);
			}
			
			
			if (transitOccupancy != null)
			{
				transitOccupancy.Print(_out, "transitOccupancy", _level+1);
			}
			
			
			if (transitSchedule != null)
			{
				transitSchedule.Print(_out, "transitSchedule", _level+1);
			}
			
			
			if (regional != null)
			{
				regional.Print(_out, "regional", _level+1);
			}
			
		if (extElem1 != null)
		{
			 // The extension's type name, when non-empty, is added in parentheses to the label,
			 // for example "extElem1 (Foo)". Otherwise the label stays "extElem1".
			 String typeName_ = extElem1.AsnTypeName;
			 if (typeName_ != null && !typeName_.Equals("")) {
				 typeName_ = " (" + typeName_ + ")";
			} else
				typeName_ = "";
			extElem1.Print(_out, "extElem1" + typeName_, _level+1);
		}
			
			Indent(_out, _level);
			_out.WriteLine("}");
		}
 	}  // RequestorDescription
}  // Namespace braroro.elvovia.its.etsi.ts
