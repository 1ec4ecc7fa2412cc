/*
 * Holds one vehicle classification code as a six-field ASN.1 SEQUENCE and converts it to and from
 * BER, JSON, PER and XML, plus a plain text dump. roadSignClass, roadSignCode and vcOption are
 * required; validity, value_ and unit may be null, which means absent. Every codec enforces the
 * same ranges, roadSignCode 1 to 64 and value_ 0 to 65535, and throws Asn1ConsVioException outside
 * them. Each decoder first calls Init to null all fields, then fills them from the input, so no
 * field from an earlier decode survives. Equals, GetHashCode and the element accessors walk the
 * fields in the same order as the encodings.
 */
namespace braroro.elvovia.its.etsi.ts {
	// The complete coding of a vehicle classification as a Road Sign Code. The Road Sign represented by
	// RSCClass.roadSignClass and RSCClass.roadSignCode is the principal vehicle classification. The other
	// parameters can make additional qualifications like validity, if applicable, value and unit where
	// applicable by the very nature of the vehicle class.
	using Com.Garlabex.Asn1.Runtime;
	using System;
	using System.IO;
	using System.Xml;

	public class VcCode : Asn1Seq, Asn1XerDecodeMethod {
		/// <summary>
		/// BER tag-class byte for context-specific tags; every element here is tagged [0] to [5] in
		/// this class.
		/// </summary>
		private const short ContextClass = 0x80;
		/// <summary>
		/// Value the BER decode code finds in len.mValue for an indefinite-length element;
		/// comparisons against it skip the byte-count check, which cannot apply without a stated
		/// length.
		/// </summary>
		private const int IndefiniteLength = -9999;

		public VcClass roadSignClass;

		/// <summary>
		/// Must lie in 1..64 whenever it is encoded or decoded; each codec checks this and throws
		/// Asn1ConsVioException otherwise.
		/// </summary>
		public Asn1Integer roadSignCode;

		public VcOption vcOption;

		public VcCode_validity validity;

		/// <summary>
		/// Optional; when set it must lie in 0..65535. Its external element name is "value", while
		/// Print and the event dispatcher use "value_".
		/// </summary>
		public Asn1Integer value_;

		public RSCUnit unit;

		public string AsnTypeName {
			get {
				return "VcCode";
			}
		}

		/// <summary>
		/// Runs once before the type is first used, passing two values from _IVIValues to Asn1Type
		/// through _SetKey2 and _SetLicLocation.
		/// </summary>
		static VcCode() {
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		public VcCode() {
			Init();
		}

		/// <summary>
		/// Stores the given objects as they are; any of them may be null, and the three required
		/// ones are only checked when encoded.
		/// </summary>
		public VcCode(VcClass roadSignClass_,
		              Asn1Integer roadSignCode_,
		              VcOption vcOption_,
		              VcCode_validity validity_,
		              Asn1Integer value__,
		              RSCUnit unit_) {
			roadSignClass = roadSignClass_;
			roadSignCode = roadSignCode_;
			vcOption = vcOption_;
			validity = validity_;
			value_ = value__;
			unit = unit_;
		}

		/// <summary>
		/// Sets only the three required fields; validity, value_ and unit stay null and are
		/// therefore left out of every encoding.
		/// </summary>
		public VcCode(VcClass roadSignClass_,
		              Asn1Integer roadSignCode_,
		              VcOption vcOption_) {
			roadSignClass = roadSignClass_;
			roadSignCode = roadSignCode_;
			vcOption = vcOption_;
		}

		/// <summary>
		/// Wraps each number in its ASN.1 type; range checks on roadSignCode and value__ happen
		/// only at encode time, not here.
		/// </summary>
		public VcCode(long roadSignClass_,
		              long roadSignCode_,
		              long vcOption_,
		              VcCode_validity validity_,
		              long value__,
		              long unit_) {
			roadSignClass = new VcClass(roadSignClass_);
			roadSignCode = new Asn1Integer(roadSignCode_);
			vcOption = new VcOption(vcOption_);
			validity = validity_;
			value_ = new Asn1Integer(value__);
			unit = new RSCUnit(unit_);
		}

		public VcCode(long roadSignClass_,
		              long roadSignCode_,
		              long vcOption_) {
			roadSignClass = new VcClass(roadSignClass_);
			roadSignCode = new Asn1Integer(roadSignCode_);
			vcOption = new VcOption(vcOption_);
		}

		/// <summary>
		/// Nulls all six fields; every decoder calls this first so that optional fields missing
		/// from the input end up null.
		/// </summary>
		public void Init() {
			roadSignClass = null;
			roadSignCode = null;
			vcOption = null;
			validity = null;
			value_ = null;
			unit = null;
		}

		/// <summary>
		/// Compares field by field in declaration order; two null fields count as equal, while null
		/// against non-null is a mismatch, so an object with no validity never equals one that has
		/// it.
		/// </summary>
		public override bool Equals(object obj) {
			if(this == obj) {
				return true;
			}

			if(!(obj is VcCode)) {
				return false;
			}
			VcCode other = (VcCode) obj;
			if(roadSignClass == null)
			{
				if(other.roadSignClass != null)
					return false;
			} else if(!roadSignClass.Equals((Asn1Type) other.roadSignClass)) {
				return false;
			}
			if(roadSignCode == null)
			{
				if(other.roadSignCode != null)
					return false;
			} else if(!roadSignCode.Equals((Asn1Type) other.roadSignCode)) {
				return false;
			}
			if(vcOption == null)
			{
				if(other.vcOption != null)
					return false;
			} else if(!vcOption.Equals((Asn1Type) other.vcOption)) {
				return false;
			}
			if(validity == null)
			{
				if(other.validity != null)
					return false;
			} else if(!validity.Equals((Asn1Type) other.validity)) {
				return false;
			}
			if(value_ == null)
			{
				if(other.value_ != null)
					return false;
			} else if(!value_.Equals((Asn1Type) other.value_)) {
				return false;
			}
			if(unit == null)
			{
				if(other.unit != null)
					return false;
			} else if(!unit.Equals((Asn1Type) other.unit)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Folds each non-null field into the result with the factor 31, skipping null ones.
		/// Example: with roadSignClass hashing to 5, roadSignCode to 7 and the rest null, 31*1+5 =
		/// 36, then 31*36+7 = 1123.
		/// </summary>
		public override int GetHashCode() {
			int result = 1;
			if(roadSignClass != null) {
				result = 31 * result + roadSignClass.GetHashCode();
			}
			if(roadSignCode != null) {
				result = 31 * result + roadSignCode.GetHashCode();
			}
			if(vcOption != null) {
				result = 31 * result + vcOption.GetHashCode();
			}
			if(validity != null) {
				result = 31 * result + validity.GetHashCode();
			}
			if(value_ != null) {
				result = 31 * result + value_.GetHashCode();
			}
			if(unit != null) {
				result = 31 * result + unit.GetHashCode();
			}
			return result;
		}

		/// <summary>
		/// Counts all six fields, optional ones included; indices 0 to 5 in GetElementValue and
		/// GetElementName match this count and the tag numbers.
		/// </summary>
		public override int GetElementCount() {
			return 6;
		}

		/// <summary>
		/// Returns the field for an index 0 to 5 in tag order; other indices give null, as do
		/// absent optional fields.
		/// </summary>
		public override object GetElementValue(int index) {
			switch(index) {
			case 0:
				return roadSignClass;

			case 1:
				return roadSignCode;

			case 2:
				return vcOption;

			case 3:
				return validity;

			case 4:
				return value_;

			case 5:
				return unit;

			default:
				return null;
			}
		}

		/// <summary>
		/// Index 4 gives "value", the name used in JSON and XML, not the field name value_.
		/// </summary>
		public override string GetElementName(int index) {
			switch(index) {
			case 0:
				return "roadSignClass";

			case 1:
				return "roadSignCode";

			case 2:
				return "vcOption";

			case 3:
				return "validity";

			case 4:
				return "value";

			case 5:
				return "unit";

			default:
				return null;
			}
		}

		/// <summary>
		/// Reads tags [0] to [5] in ascending order. Required tags 0 to 2 throw
		/// Asn1MissingRequiredException when absent, while optional tags 3 to 5 are simply skipped
		/// when the next tag does not match.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer,
		                            bool explicitTagging,
		                            int implicitLength) {
			int seqTaglen;
			int elemBytecnt;
			// With explicit tagging the outer SEQUENCE tag is read here and gives the content
			// length; otherwise the caller has already read it and passes the length in.
			seqTaglen = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Called after the SEQUENCE tag is matched but before any element, so a failed decode
			// leaves fields from the earlier part of this decode only.
			Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqTaglen);
			IntHolder len = new IntHolder();

			// Primitive context tag [0]. The final true argument lets the match fail quietly,
			// which this code turns into a missing-required error for the mandatory elements.
			if(context.MatchElemTag(ContextClass, 0, 0,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("roadSignClass", -1);
				roadSignClass = new VcClass();
				roadSignClass.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("roadSignClass", -1);
				// Checks that the child used exactly the length its tag stated. For example, a
				// length of 1 means ByteCount must rise by 1; an indefinite length skips the
				// check.
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			if(context.MatchElemTag(ContextClass, 0, 1,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("roadSignCode", -1);
				roadSignCode = new Asn1Integer();
				roadSignCode.Decode(buffer, false, len.mValue);
				// Range check made after decoding, since BER carries the integer unconstrained; 0
				// or 65 would throw here.
				if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
					throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
				}
				buffer.Context.EventDispatcher.EndElement("roadSignCode", -1);
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			if(context.MatchElemTag(ContextClass, 0, 2,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("vcOption", -1);
				vcOption = new VcOption();
				vcOption.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("vcOption", -1);
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// Tag [3] is matched with the constructed bit 0x20 because validity is itself a
			// structured type; it is the only element whose indefinite form is closed by an EOC
			// read here.
			if(context.MatchElemTag(ContextClass, 0x20, 3,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("validity", -1);
				validity = new VcCode_validity();
				validity.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("validity", -1);
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				} else if(len.mValue == IndefiniteLength) {
					MatchTag(buffer, Asn1Tag.EOC); // EOC
				}
			}

			// Optional tags [4] and [5] are only tried after [3]; input with them in another order
			// leaves them unmatched.
			if(context.MatchElemTag(ContextClass, 0, 4,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				value_ = new Asn1Integer();
				value_.Decode(buffer, false, len.mValue);
				if(value_.mValue < 0L || value_.mValue > 65535L) {
					throw new Asn1ConsVioException("value_.mValue", value_.mValue);
				}
				buffer.Context.EventDispatcher.EndElement("value_", -1);
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			}

			if(context.MatchElemTag(ContextClass, 0, 5,
						len, true)) {
				elemBytecnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				unit = new RSCUnit();
				unit.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("unit", -1);
				if(buffer.ByteCount - elemBytecnt !=
						len.mValue && len.mValue != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			}

			// An explicit outer SEQUENCE of indefinite length is closed by its own EOC, which must
			// be consumed so the caller's buffer position is correct.
			if(explicitTagging && seqTaglen == IndefiniteLength) {
				MatchTag(buffer, Asn1Tag.EOC); // EOC
			}
		}

		/// <summary>
		/// Elements go in from last to first, unit through roadSignClass, while the decoder expects
		/// tags 0 to 5 in ascending order, so the buffer prepends each write. Returns the total
		/// bytes written.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int encodedLength = 0;
			int size;

			// Each element adds its content size plus the bytes of its tag and length. Example:
			// roadSignCode 5 has 1 content byte and tag [1] with length 1 takes 2 bytes, adding 3.
			if(unit != null) {
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				size = unit.Encode(buffer, false);
				encodedLength += buffer.EncodeTagAndLength(ContextClass, 0, 5, size);
				encodedLength += size;
				buffer.Context.EventDispatcher.EndElement("unit", -1);
			}

			if(value_ != null) {
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				// The range check runs before anything of the element is written, so a bad value
				// throws without adding its bytes.
				if(value_.mValue < 0L || value_.mValue > 65535L) {
					throw new Asn1ConsVioException("value_.mValue", value_.mValue);
				}
				size = value_.Encode(buffer, false);
				encodedLength += buffer.EncodeTagAndLength(ContextClass, 0, 4, size);
				encodedLength += size;
				buffer.Context.EventDispatcher.EndElement("value_", -1);
			}

			if(validity != null) {
				buffer.Context.EventDispatcher.StartElement("validity", -1);
				size = validity.Encode(buffer, false);
				encodedLength += buffer.EncodeTagAndLength(ContextClass, 0x20, 3, size);
				encodedLength += size;
				buffer.Context.EventDispatcher.EndElement("validity", -1);
			}

			// Required fields are encoded without a null check; optional fields above are skipped
			// when null.
			buffer.Context.EventDispatcher.StartElement("vcOption", -1);
			size = vcOption.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(ContextClass, 0, 2, size);
			encodedLength += size;
			buffer.Context.EventDispatcher.EndElement("vcOption", -1);

			buffer.Context.EventDispatcher.StartElement("roadSignCode", -1);
			if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
				throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
			}
			size = roadSignCode.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(ContextClass, 0, 1, size);
			encodedLength += size;
			buffer.Context.EventDispatcher.EndElement("roadSignCode", -1);

			buffer.Context.EventDispatcher.StartElement("roadSignClass", -1);
			size = roadSignClass.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(ContextClass, 0, 0, size);
			encodedLength += size;
			buffer.Context.EventDispatcher.EndElement("roadSignClass", -1);

			// The SEQUENCE tag and length are prepended last, covering every element byte counted
			// so far.
			if(explicitTagging) {
				encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			}

			return encodedLength;
		}

		/// <summary>
		/// Accepts members in any order and any number of them, then requires the three mandatory
		/// fields at the end; an empty object {} fails on roadSignClass.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			String elemName;
			// One flag per field in tag order; a second occurrence of the same member name throws
			// Asn1SetDuplicateException instead of overwriting.
			bool[] seen = new bool[6];

			Init();

			buffer.ReadCharacter('{');
			// The loop reads one "name": value pair per pass and leaves when the next character is
			// not a comma.
			if(buffer.NextCharacterIsNot('}')) {
				while(true) {
					elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if(elemName.Equals("roadSignClass")) {
						if(seen[0]) {
							throw new Asn1SetDuplicateException("roadSignClass");
						}
						seen[0] = true;
						roadSignClass = new VcClass();
						roadSignClass.Decode(buffer);
					} else if(elemName.Equals("roadSignCode")) {
						if(seen[1]) {
							throw new Asn1SetDuplicateException("roadSignCode");
						}
						seen[1] = true;
						roadSignCode = new Asn1Integer();
						roadSignCode.Decode(buffer);
						if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
							throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
						}
					} else if(elemName.Equals("vcOption")) {
						if(seen[2]) {
							throw new Asn1SetDuplicateException("vcOption");
						}
						seen[2] = true;
						vcOption = new VcOption();
						vcOption.Decode(buffer);
					} else if(elemName.Equals("validity")) {
						if(seen[3]) {
							throw new Asn1SetDuplicateException("validity");
						}
						seen[3] = true;
						// A JSON null for an optional member is read and discarded, leaving the
						// field null from Init, so "validity": null equals omitting it, while
						// still marking it as seen.
						if(buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						} else {
							validity = new VcCode_validity();
							validity.Decode(buffer);
						}
					} else if(elemName.Equals("value")) {
						if(seen[4]) {
							throw new Asn1SetDuplicateException("value");
						}
						seen[4] = true;
						if(buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						} else {
							value_ = new Asn1Integer();
							value_.Decode(buffer);
							if(value_.mValue < 0L || value_.mValue > 65535L) {
								throw new Asn1ConsVioException("value_.mValue", value_.mValue);
							}
						}
					} else if(elemName.Equals("unit")) {
						if(seen[5]) {
							throw new Asn1SetDuplicateException("unit");
						}
						seen[5] = true;
						if(buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						} else {
							unit = new RSCUnit();
							unit.Decode(buffer);
						}
					} else {
						throw new Asn1Exception("unexpected elem: " + elemName);
					}
					// Anything but a comma ends the member list; the closing brace is then
					// required by the next ReadCharacter call.
					if(!buffer.NextCharacterIs(','))
						break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');

			// Mandatory checks run only after the whole object has been read, so a missing member
			// is reported only after all present members decoded.
			if(roadSignClass == null) {
				throw new Asn1MissingRequiredException("roadSignClass");
			}

			if(roadSignCode == null) {
				throw new Asn1MissingRequiredException("roadSignCode");
			}

			if(vcOption == null) {
				throw new Asn1MissingRequiredException("vcOption");
			}
		}

		/// <summary>
		/// Required members are written first and in fixed order, so roadSignClass never needs a
		/// leading comma and every later member writes one. A missing required field throws after
		/// the opening brace is already written.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			// Write child elements of this SEQUENCE

			if(roadSignClass == null) {
				throw new Asn1MissingRequiredException("roadSignClass");
			} else {
				outstream.Write('\"');
				outstream.Write("roadSignClass");
				outstream.Write("\":");
				roadSignClass.Encode(outstream);
			}

			if(roadSignCode == null) {
				throw new Asn1MissingRequiredException("roadSignCode");
			} else {
				// Each member after the first starts with a comma and a new indented line.
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("roadSignCode");
				outstream.Write("\":");
				if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
					throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
				}
				roadSignCode.Encode(outstream);
			}

			if(vcOption == null) {
				throw new Asn1MissingRequiredException("vcOption");
			} else {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("vcOption");
				outstream.Write("\":");
				vcOption.Encode(outstream);
			}

			// Absent optional members are left out entirely rather than written as null; the JSON
			// decoder accepts both forms.
			if(validity != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("validity");
				outstream.Write("\":");
				validity.Encode(outstream);
			}

			if(value_ != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("value");
				outstream.Write("\":");
				if(value_.mValue < 0L || value_.mValue > 65535L) {
					throw new Asn1ConsVioException("value_.mValue", value_.mValue);
				}
				value_.Encode(outstream);
			}

			if(unit != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("unit");
				outstream.Write("\":");
				unit.Encode(outstream);
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// Reads three presence bits in the order validity, value_, unit, then the required fields,
		/// then the optional ones whose bit was set. This order must match the PER encoder exactly.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			bool validityPresent;
			bool value_Present;
			bool unitPresent;
			Init();

			// These bits precede all field data; a mismatch here shifts every later read.
			validityPresent = buffer.DecodeBit("validityPresent"); // Read a bit
			value_Present = buffer.DecodeBit("value_Present"); // Read a bit
			unitPresent = buffer.DecodeBit("unitPresent"); // Read a bit

			buffer.Context.EventDispatcher.StartElement("roadSignClass", -1);
			roadSignClass = new VcClass();
			roadSignClass.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("roadSignClass", -1);

			buffer.Context.EventDispatcher.StartElement("roadSignCode", -1);
			roadSignCode = new Asn1Integer();
			// PER encodes the constrained integer as an offset from 1 in 6 bits, since 1..64 spans
			// 64 values. Example: 5 travels as 4, which is 000100.
			roadSignCode.Decode(buffer, (long) 1, (long) 64);
			buffer.Context.EventDispatcher.EndElement("roadSignCode", -1);

			buffer.Context.EventDispatcher.StartElement("vcOption", -1);
			vcOption = new VcOption();
			vcOption.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("vcOption", -1);

			if(validityPresent) {
				buffer.Context.EventDispatcher.StartElement("validity", -1);
				validity = new VcCode_validity();
				validity.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("validity", -1);
			} else {
				validity = null;
			}

			if(value_Present) {
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				value_ = new Asn1Integer();
				// Range 0..65535 spans 65536 values, so the value takes 16 bits.
				value_.Decode(buffer, (long) 0, (long) 65535);
				buffer.Context.EventDispatcher.EndElement("value_", -1);
			} else {
				value_ = null;
			}

			if(unitPresent) {
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				unit = new RSCUnit();
				unit.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("unit", -1);
			} else {
				unit = null;
			}
		}

		/// <summary>
		/// Writes the three presence bits from null checks first, then each field in the order the
		/// PER decoder reads them; required fields that are null throw
		/// Asn1MissingRequiredException.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			buffer.EncodeBit((validity != null) ? true : false, null); // validity
			buffer.EncodeBit((value_ != null) ? true : false, null); // value_
			buffer.EncodeBit((unit != null) ? true : false, null); // unit

			if(roadSignClass != null) {
				buffer.Context.EventDispatcher.StartElement("roadSignClass", -1);
				roadSignClass.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("roadSignClass", -1);
			} else {
				throw new Asn1MissingRequiredException("roadSignClass");
			}

			if(roadSignCode != null) {
				buffer.Context.EventDispatcher.StartElement("roadSignCode", -1);
				roadSignCode.Encode(buffer, (long) 1, (long) 64);
				buffer.Context.EventDispatcher.EndElement("roadSignCode", -1);
			} else {
				throw new Asn1MissingRequiredException("roadSignCode");
			}

			if(vcOption != null) {
				buffer.Context.EventDispatcher.StartElement("vcOption", -1);
				vcOption.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("vcOption", -1);
			} else {
				throw new Asn1MissingRequiredException("vcOption");
			}

			if(validity != null) {
				buffer.Context.EventDispatcher.StartElement("validity", -1);
				validity.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("validity", -1);
			}

			if(value_ != null) {
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				value_.Encode(buffer, (long) 0, (long) 65535);
				buffer.Context.EventDispatcher.EndElement("value_", -1);
			}

			if(unit != null) {
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				unit.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("unit", -1);
			}
		}

		/// <summary>
		/// Advances to the first node and requires it to be the start tag of this value, then
		/// decodes its content as a non-group element.
		/// </summary>
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if(!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// Requires child elements in fixed order: roadSignClass, roadSignCode, vcOption, then
		/// optionally validity, value, unit. With asGroup the reader already sits on the first
		/// child and the closing tag is left for the caller.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			String elemName;
			Init();
			// An empty element has no children, so its first required child is reported missing.
			if(!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("roadSignClass");
			}
			// Steps past the enclosing start tag and any whitespace to the first child or the
			// closing tag.
			if(!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}

			// Process child element roadSignClass
			if(reader.NodeType == XmlNodeType.Element) {
				// MoveToContent and the check below leave the reader on the next element or end
				// tag before each child is handled.
				elemName = reader.LocalName;
				if(elemName.Equals("roadSignClass")) {
					roadSignClass = new VcClass();
					roadSignClass.Decode(reader, false);
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			} else {
				throw new Asn1MissingRequiredException("roadSignClass");
			}

			// Process child element roadSignCode
			if(reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if(elemName.Equals("roadSignCode")) {
					roadSignCode = new Asn1Integer();
					// Integer children are read as text content and parsed by DecodeXER;
					// ReadElementContentAsString also moves past the end tag.
					String str = reader.ReadElementContentAsString();
					roadSignCode.DecodeXER(str, null);
					if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
						throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
					}
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			} else {
				throw new Asn1MissingRequiredException("roadSignCode");
			}

			// Process child element vcOption
			if(reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if(elemName.Equals("vcOption")) {
					vcOption = new VcOption();
					vcOption.Decode(reader, false);
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} else {
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			} else {
				throw new Asn1MissingRequiredException("vcOption");
			}

			// elemName carries the current child name through the optional checks. Example: with
			// no validity and next element "unit", the validity and value tests fail and unit is
			// decoded.
			if(reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if(elemName.Equals("validity")) {
					validity = new VcCode_validity();
					validity.Decode(reader, false);
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					// The name is refreshed only when another element follows; at the closing tag
					// elemName keeps the old name, so the later tests do not match again.
					if(reader.NodeType == XmlNodeType.Element) {
						elemName = reader.LocalName;
					}
				}
				// Runs whether or not validity was present, so value can follow vcOption directly.
				if(elemName.Equals("value")) {
					value_ = new Asn1Integer();
					String str = reader.ReadElementContentAsString();
					value_.DecodeXER(str, null);
					if(value_.mValue < 0L || value_.mValue > 65535L) {
						throw new Asn1ConsVioException("value_.mValue", value_.mValue);
					}
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if(reader.NodeType == XmlNodeType.Element) {
						elemName = reader.LocalName;
					}
				}
				// Last optional child; any element still pending after it is rejected below.
				if(elemName.Equals("unit")) {
					unit = new RSCUnit();
					unit.Decode(reader, false);
					// Read Whitespace between elements!
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
					if(reader.NodeType == XmlNodeType.Element) {
						elemName = reader.LocalName;
					}
				}
			}

			// An element left here is out of order or unknown and throws; otherwise the closing
			// tag of this value is consumed.
			if(!asGroup) {
				if(reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}

		/// <summary>
		/// Writes children in the same fixed order the XML decoder requires, using "value" as the
		/// element name for value_. A null elemName gives the outer element the name "VcCode".
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, string elemName) {
			if(elemName == null)
				elemName = "VcCode";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			// Encode child element roadSignClass
			buffer.Context.EventDispatcher.StartElement("roadSignClass", -1);
			roadSignClass.Encode(buffer, "roadSignClass");
			buffer.Context.EventDispatcher.EndElement("roadSignClass", -1);

			// Encode child element roadSignCode
			buffer.Context.EventDispatcher.StartElement("roadSignCode", -1);
			if(roadSignCode.mValue < 1L || roadSignCode.mValue > 64L) {
				throw new Asn1ConsVioException("roadSignCode.mValue", roadSignCode.mValue);
			}
			roadSignCode.Encode(buffer, "roadSignCode");
			buffer.Context.EventDispatcher.EndElement("roadSignCode", -1);

			// Encode child element vcOption
			buffer.Context.EventDispatcher.StartElement("vcOption", -1);
			vcOption.Encode(buffer, "vcOption");
			buffer.Context.EventDispatcher.EndElement("vcOption", -1);

			if(validity != null) {
				buffer.Context.EventDispatcher.StartElement("validity", -1);
				validity.Encode(buffer, "validity");
				buffer.Context.EventDispatcher.EndElement("validity", -1);
			}

			if(value_ != null) {
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				if(value_.mValue < 0L || value_.mValue > 65535L) {
					throw new Asn1ConsVioException("value_.mValue", value_.mValue);
				}
				value_.Encode(buffer, "value");
				buffer.Context.EventDispatcher.EndElement("value_", -1);
			}

			if(unit != null) {
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				unit.Encode(buffer, "unit");
				buffer.Context.EventDispatcher.EndElement("unit", -1);
			}

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Writes a nested text dump at the given indent level, with each present field one level
		/// deeper and absent optional fields omitted.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level) {
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if(roadSignClass != null) {
				roadSignClass.Print(_out, "roadSignClass", _level +1);
			}

			if(roadSignCode != null) {
				roadSignCode.Print(_out, "roadSignCode", _level +1);
			}

			if(vcOption != null) {
				vcOption.Print(_out, "vcOption", _level +1);
			}

			if(validity != null) {
				validity.Print(_out, "validity", _level +1);
			}

			if(value_ != null) {
				value_.Print(_out, "value_", _level +1);
			}

			if(unit != null) {
				unit.Print(_out, "unit", _level +1);
			}

			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
