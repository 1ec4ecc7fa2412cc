/*
 * Holds one ASN.1 SEQUENCE value describing a lane, with four required components (laneNumber,
 * direction, laneType, laneStatus), three optional ones (validity, laneTypeQualifier, laneWidth)
 * and a holder for unknown extension components. It encodes and decodes that value in BER, JSON,
 * PER and XER, and also supports equality, hashing and indented printing. Each codec hands the
 * component values to their own types' codecs in a fixed component order, and most of them report
 * StartElement/EndElement events to the buffer's event dispatcher around each component. Every
 * decoder calls Init first, so a reused instance keeps nothing from an earlier decode. Null means
 * absent, and the required components must be set before encoding.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;




namespace  braroro.elvovia.its.etsi.ts{

	/// <summary>
	/// Implements Asn1XerDecodeMethod through DecodeDocument and Decode(XmlReader, bool). All
	/// fields are public and may be null, so each codec checks or assumes presence on its own
	/// terms.
	/// </summary>
	public class LaneInformation : Asn1Seq , Asn1XerDecodeMethod
	{
		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, and passes
		/// the two values held by _IVIValues to the runtime's Asn1Type setters.
		/// </summary>
		static LaneInformation(){
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2( _IVIValues._rtkey );
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation( _IVIValues._licLocation );
		}
		/// <summary>
		/// Required in every codec; decoders throw Asn1MissingRequiredException when it is absent.
		/// </summary>
		public LanePosition laneNumber;
		public Direction direction;
		/// <summary>
		/// Optional: a null value means the component is absent, and the encoders then write
		/// nothing for it.
		/// </summary>
		public DTM validity;
		public LaneType laneType;
		public CompleteVehicleCharacteristics laneTypeQualifier;
		public LaneStatus laneStatus;
		public IVILaneWidth laneWidth;
		/// <summary>
		/// Collects extension components this type does not know about, so they can be written back
		/// out unchanged; null when the input had none.
		/// </summary>
		public Asn1OpenExt extElem1;

		/// <summary>
		/// Fixed name returned for every instance; Print does not use it for this type's own header
		/// line.
		/// </summary>
		public String AsnTypeName {
			get { return "LaneInformation"; }
		}
		
		/// <summary>
		/// Leaves every field null through Init, so the object cannot be encoded until the required
		/// components are assigned.
		/// </summary>
		public LaneInformation () {
			Init ();
		}

		/// <summary>
		/// Sets every known component but leaves extElem1 at its default null, so no extensions are
		/// written.
		/// </summary>
		public LaneInformation (LanePosition laneNumber_, Direction direction_, DTM validity_, LaneType laneType_, CompleteVehicleCharacteristics laneTypeQualifier_, LaneStatus laneStatus_, IVILaneWidth laneWidth_) {
			laneNumber = laneNumber_;
			direction = direction_;
			validity = validity_;
			laneType = laneType_;
			laneTypeQualifier = laneTypeQualifier_;
			laneStatus = laneStatus_;
			laneWidth = laneWidth_;
		}
		/// <summary>
		/// Sets only the required components; the optional ones and extElem1 stay null.
		/// </summary>
		public LaneInformation (LanePosition laneNumber_, Direction direction_, LaneType laneType_, LaneStatus laneStatus_) {
			laneNumber = laneNumber_;
			direction = direction_;
			laneType = laneType_;
			laneStatus = laneStatus_;
		}
		/// <summary>
		/// Wraps each integer argument in its component type, while validity and laneTypeQualifier
		/// are passed in as ready-made objects.
		/// </summary>
		public LaneInformation (long laneNumber_, long direction_, DTM validity_, long laneType_, CompleteVehicleCharacteristics laneTypeQualifier_, long laneStatus_, long laneWidth_) {
			laneNumber = new LanePosition(laneNumber_);
			direction = new Direction(direction_);
			validity = validity_;
			laneType = new LaneType(laneType_);
			laneTypeQualifier = laneTypeQualifier_;
			laneStatus = new LaneStatus(laneStatus_);
			laneWidth = new IVILaneWidth(laneWidth_);
		}
		/// <summary>
		/// Integer form of the required-only constructor; the optional components stay null.
		/// </summary>
		public LaneInformation (long laneNumber_, long direction_, long laneType_, long laneStatus_) {
			laneNumber = new LanePosition(laneNumber_);
			direction = new Direction(direction_);
			laneType = new LaneType(laneType_);
			laneStatus = new LaneStatus(laneStatus_);
		}

		/// <summary>
		/// Resets all eight fields to null, including extElem1. Each decoder calls this first so
		/// that components missing from the new input do not keep values from an earlier decode.
		/// </summary>
		public void Init () {
			laneNumber = null;
			direction = null;
			validity = null;
			laneType = null;
			laneTypeQualifier = null;
			laneStatus = null;
			laneWidth = null;
			extElem1 = null;
		}

		/// <summary>
		/// Compares the fields in declaration order and stops at the first difference. A null field
		/// is equal only to a null field, and extElem1 takes part in the comparison, so values that
		/// differ only in their extensions are unequal.
		/// </summary>
		public override bool Equals ( Object obj) {
		   // Same reference: equal without comparing any fields.
		   if ( this == obj ) return true;

		   // The is test also accepts instances of subclasses.
		   if ( !(obj is LaneInformation) ) return false;
		   LaneInformation lhs = (LaneInformation) obj;

			if (laneNumber == null) {
			   if (lhs.laneNumber != null) return false;
			}
			else if (!laneNumber.Equals(lhs.laneNumber))
			   return false;
			if (direction == null) {
			   if (lhs.direction != null) return false;
			}
			else if (!direction.Equals(lhs.direction))
			   return false;
			if (validity == null) {
			   if (lhs.validity != null) return false;
			}
			else if (!validity.Equals(lhs.validity))
			   return false;
			if (laneType == null) {
			   if (lhs.laneType != null) return false;
			}
			else if (!laneType.Equals(lhs.laneType))
			   return false;
			if (laneTypeQualifier == null) {
			   if (lhs.laneTypeQualifier != null) return false;
			}
			else if (!laneTypeQualifier.Equals(lhs.laneTypeQualifier))
			   return false;
			if (laneStatus == null) {
			   if (lhs.laneStatus != null) return false;
			}
			else if (!laneStatus.Equals(lhs.laneStatus))
			   return false;
			if (laneWidth == null) {
			   if (lhs.laneWidth != null) return false;
			}
			else if (!laneWidth.Equals(lhs.laneWidth))
			   return false;
			if (extElem1 == null) {
			   if (lhs.extElem1 != null) return false;
			}
			else if (!extElem1.Equals(lhs.extElem1))
			   return false;

			return true;
		}

		/// <summary>
		/// Folds the hash of each non-null field into a running value with multiplier 31, in the
		/// same field order as Equals. Null fields are skipped rather than counted as 0. Example:
		/// with only laneNumber hashing to 5 and laneStatus to 7, the result is 31*1+5 = 36, then
		/// 31*36+7 = 1123.
		/// </summary>
		public override int GetHashCode () {
		   int result = 1;
			if (laneNumber != null)
			   result = 31 * result + laneNumber.GetHashCode();
			if (direction != null)
			   result = 31 * result + direction.GetHashCode();
			if (validity != null)
			   result = 31 * result + validity.GetHashCode();
			if (laneType != null)
			   result = 31 * result + laneType.GetHashCode();
			if (laneTypeQualifier != null)
			   result = 31 * result + laneTypeQualifier.GetHashCode();
			if (laneStatus != null)
			   result = 31 * result + laneStatus.GetHashCode();
			if (laneWidth != null)
			   result = 31 * result + laneWidth.GetHashCode();
			if (extElem1 != null)
			   result = 31 * result + extElem1.GetHashCode();
		   return result;
		}

		/// <summary>
		/// Counts extElem1 as the eighth element, so the indexes run from 0 to 7.
		/// </summary>
		public  override int GetElementCount () {
			return 8;
		}

		/// <summary>
		/// Index order matches field declaration order. An index outside 0..7 returns null, which
		/// looks the same as an unset component.
		/// </summary>
		public override Object GetElementValue (int index) {
			switch (index) {
				case 0 : return laneNumber;
				case 1 : return direction;
				case 2 : return validity;
				case 3 : return laneType;
				case 4 : return laneTypeQualifier;
				case 5 : return laneStatus;
				case 6 : return laneWidth;
				case 7 : return extElem1;
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// Index 7, the extension holder, has no component name and returns null, as does any index
		/// outside 0..7.
		/// </summary>
		public override String GetElementName (int index) {
			switch (index) {
				case 0 : return "laneNumber";
				case 1 : return "direction";
				case 2 : return "validity";
				case 3 : return "laneType";
				case 4 : return "laneTypeQualifier";
				case 5 : return "laneStatus";
				case 6 : return "laneWidth";
				case 7 : return null;
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// When explicitTagging is true, MatchTag reads the SEQUENCE tag and returns its length;
		/// otherwise the caller's implicitLength is used. The decode context limits tag matching to
		/// that many bytes, and cdc0 receives the length of each matched component.
		/// </summary>
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			int totalLength = (explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength);
			Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totalLength);
			IntHolder cdc0 = new IntHolder ();


			// Context-specific primitive tag 0 (class 0x80, form 0x0). A required component whose
			// tag is not found next ends the decode with Asn1MissingRequiredException.
			if (context.MatchElemTag (0x80, 0x0, 0x0, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
				laneNumber = new LanePosition ();
				laneNumber.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
				// The component's decoder must consume exactly the declared number of bytes,
				// unless the length was indefinite, in which case there is nothing to compare.
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
			}
			else throw new Asn1MissingRequiredException (buffer);



			// Context-specific primitive tag 1; required.
			if (context.MatchElemTag (0x80, 0x0, 0x1, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("direction", -1);
				direction = new Direction ();
				direction.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("direction", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
			}
			else throw new Asn1MissingRequiredException (buffer);



			// Constructed form (0x20) with tag 2. Optional, so no exception is thrown when the tag
			// is absent and validity stays null.
			if (context.MatchElemTag (0x80, 0x20, 0x2, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("validity", -1);
				validity = new DTM ();
				validity.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("validity", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
				// Only the constructed components (validity and laneTypeQualifier) can carry an
				// indefinite length here, which is closed by an end-of-contents marker that must
				// be consumed.
				if (cdc0.mValue == Asn1Const.Asn1IndefLen) MatchTag (buffer, Asn1Tag.EOC);
			}



			// Required tag 3. It is matched after the optional validity, so decoding works with
			// validity either present or absent.
			if (context.MatchElemTag (0x80, 0x0, 0x3, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("laneType", -1);
				laneType = new LaneType ();
				laneType.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("laneType", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
			}
			else throw new Asn1MissingRequiredException (buffer);



			// Optional constructed component, tag 4.
			if (context.MatchElemTag (0x80, 0x20, 0x4, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("laneTypeQualifier", -1);
				laneTypeQualifier = new CompleteVehicleCharacteristics ();
				laneTypeQualifier.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("laneTypeQualifier", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
				if (cdc0.mValue == Asn1Const.Asn1IndefLen) MatchTag (buffer, Asn1Tag.EOC);
			}



			// Required primitive tag 5.
			if (context.MatchElemTag (0x80, 0x0, 0x5, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("laneStatus", -1);
				laneStatus = new LaneStatus ();
				laneStatus.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("laneStatus", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
			}
			else throw new Asn1MissingRequiredException (buffer);



			// Optional primitive tag 6. It has no end-of-contents step because the form is
			// primitive.
			if (context.MatchElemTag (0x80, 0x0, 0x6, cdc0, true)) {
				int len = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
				laneWidth = new IVILaneWidth ();
				laneWidth.Decode (buffer, false, cdc0.mValue);
				buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
				if ((buffer.ByteCount - len != cdc0.mValue) && (cdc0.mValue != Asn1Const.Asn1IndefLen))
					throw new Asn1InvalidLengthException ();
			}


			// Any bytes left inside the sequence after the known components are read one component
			// at a time into a new extension holder until the context runs out.
			if (!context.Expired ()) {
				extElem1 = new Asn1OpenExt ();
				while (!context.Expired ())
					extElem1.DecodeEventComponent (buffer);
			}
			else extElem1 = null;
			// An explicit SEQUENCE with indefinite length ends with its own end-of-contents
			// marker, read after all components.
			if (explicitTagging && (totalLength == Asn1Const.Asn1IndefLen)) MatchTag (buffer, Asn1Tag.EOC);
		}

		/// <summary>
		/// Encodes the components in reverse order and writes each tag and length after its
		/// content, which suits a buffer that grows toward the front. The return value is the total
		/// number of bytes written, including the outer SEQUENCE tag and length when
		/// explicitTagging is true.
		/// </summary>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int totalLength = 0;
			int encodedBytes;


			// Extension components are written as they are, with no tag or length added around
			// them here. Because they are encoded first in this backward order, they end up last
			// in the output.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
				encodedBytes = extElem1.Encode (buffer, false);
				totalLength += encodedBytes;
				buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
			}



			if (laneWidth != null) {
				buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
				encodedBytes = laneWidth.Encode (buffer, false);
				// Adds the size of the tag and length to the total. Example: a one-byte laneWidth
				// gets tag 0x86 and a one-byte length, so the total grows by 2 + 1 = 3.
				totalLength += buffer.EncodeTagAndLength (0x80, 0x0, 0x6, encodedBytes);
				totalLength += encodedBytes;
				buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
			}



			// Has no null check, unlike the PER and JSON encoders, so laneStatus must be set
			// before calling.
			buffer.Context.EventDispatcher.StartElement ("laneStatus", -1);
			encodedBytes = laneStatus.Encode (buffer, false);
			totalLength += buffer.EncodeTagAndLength (0x80, 0x0, 0x5, encodedBytes);
			totalLength += encodedBytes;
			buffer.Context.EventDispatcher.EndElement ("laneStatus", -1);



			if (laneTypeQualifier != null) {
				buffer.Context.EventDispatcher.StartElement ("laneTypeQualifier", -1);
				encodedBytes = laneTypeQualifier.Encode (buffer, false);
				totalLength += buffer.EncodeTagAndLength (0x80, 0x20, 0x4, encodedBytes);
				totalLength += encodedBytes;
				buffer.Context.EventDispatcher.EndElement ("laneTypeQualifier", -1);
			}



			// Required and not null-checked; laneType must be set before calling.
			buffer.Context.EventDispatcher.StartElement ("laneType", -1);
			encodedBytes = laneType.Encode (buffer, false);
			totalLength += buffer.EncodeTagAndLength (0x80, 0x0, 0x3, encodedBytes);
			totalLength += encodedBytes;
			buffer.Context.EventDispatcher.EndElement ("laneType", -1);



			if (validity != null) {
				buffer.Context.EventDispatcher.StartElement ("validity", -1);
				encodedBytes = validity.Encode (buffer, false);
				totalLength += buffer.EncodeTagAndLength (0x80, 0x20, 0x2, encodedBytes);
				totalLength += encodedBytes;
				buffer.Context.EventDispatcher.EndElement ("validity", -1);
			}



			// Required and not null-checked, like laneNumber below.
			buffer.Context.EventDispatcher.StartElement ("direction", -1);
			encodedBytes = direction.Encode (buffer, false);
			totalLength += buffer.EncodeTagAndLength (0x80, 0x0, 0x1, encodedBytes);
			totalLength += encodedBytes;
			buffer.Context.EventDispatcher.EndElement ("direction", -1);



			buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
			encodedBytes = laneNumber.Encode (buffer, false);
			totalLength += buffer.EncodeTagAndLength (0x80, 0x0, 0x0, encodedBytes);
			totalLength += encodedBytes;
			buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);

			// The SEQUENCE tag and length wrap everything written so far, and are added only when
			// this value is explicitly tagged.
			if (explicitTagging) {
				 totalLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}

		/// <summary>
		/// Accepts the members in any order. cdcset records which of the seven known names have
		/// been seen, and a repeated name throws Asn1SetDuplicateException. Unknown names go to the
		/// extension holder, and the required components are checked only after the closing brace.
		/// </summary>
		public override void Decode (Asn1JsonDecodeBuffer buffer) {
			Init();
			bool[] cdcset = new bool[7];

			buffer.ReadCharacter ('{');
			// For an empty object the loop is skipped, and the required checks below then throw
			// for laneNumber.
			if (buffer.NextCharacterIsNot ('}')) {
				for (;;) {
					String name = buffer.ReadString();

					buffer.ReadCharacter (':');

					if (name.Equals("laneNumber")) {
						if (cdcset[0])
							throw new Asn1SetDuplicateException("laneNumber");
						cdcset[0] = true;
						laneNumber = new LanePosition ();
						laneNumber.Decode (buffer);
					}
					else if (name.Equals("direction")) {
						if (cdcset[1])
							throw new Asn1SetDuplicateException("direction");
						cdcset[1] = true;
						direction = new Direction ();
						direction.Decode (buffer);
					}
					else if (name.Equals("validity")) {
						if (cdcset[2])
							throw new Asn1SetDuplicateException("validity");
						cdcset[2] = true;
						// An optional member given as JSON null is consumed and leaves the field
						// null, but still counts as seen for the duplicate check.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							validity = new DTM ();
							validity.Decode (buffer);
						}
					}
					else if (name.Equals("laneType")) {
						if (cdcset[3])
							throw new Asn1SetDuplicateException("laneType");
						cdcset[3] = true;
						laneType = new LaneType ();
						laneType.Decode (buffer);
					}
					else if (name.Equals("laneTypeQualifier")) {
						if (cdcset[4])
							throw new Asn1SetDuplicateException("laneTypeQualifier");
						cdcset[4] = true;
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							laneTypeQualifier = new CompleteVehicleCharacteristics ();
							laneTypeQualifier.Decode (buffer);
						}
					}
					else if (name.Equals("laneStatus")) {
						if (cdcset[5])
							throw new Asn1SetDuplicateException("laneStatus");
						cdcset[5] = true;
						laneStatus = new LaneStatus ();
						laneStatus.Decode (buffer);
					}
					else if (name.Equals("laneWidth")) {
						if (cdcset[6])
							throw new Asn1SetDuplicateException("laneWidth");
						cdcset[6] = true;
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							laneWidth = new IVILaneWidth ();
							laneWidth.Decode (buffer);
						}
					}
 					else {
						// Created on first use, so extElem1 stays null when every name is known.
						if (extElem1 == null) {
							extElem1 = new Asn1OpenExt ();
						}
						extElem1.DecodeExtension (buffer, name);
					}

					// The member loop ends as soon as no comma follows; the next character must
					// then be the closing brace.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter (',');
				}
			}
			buffer.ReadCharacter ('}');

			// Checked after parsing, so a required member placed anywhere in the object is
			// accepted.
			if (laneNumber == null) {
				throw new Asn1MissingRequiredException("laneNumber");
			}
			if (direction == null) {
				throw new Asn1MissingRequiredException("direction");
			}
			if (laneType == null) {
				throw new Asn1MissingRequiredException("laneType");
			}
			if (laneStatus == null) {
				throw new Asn1MissingRequiredException("laneStatus");
			}
		}

		/// <summary>
		/// Writes the members in schema order, each on its own indented line. Because laneNumber is
		/// always first, every later member is preceded by a comma. A missing required member
		/// throws partway through, leaving the output already written in the stream.
		/// </summary>
		public override void Encode (Asn1JsonOutputStream outstream) {
			outstream.Write ('{');
			outstream.IncrLevel ();
			outstream.Indent ();

			if (laneNumber == null) {
				throw new Asn1MissingRequiredException("laneNumber");
			}
			outstream.Write ('\"');
			outstream.Write ("laneNumber");
			outstream.Write ("\":");
			laneNumber.Encode (outstream);

			if (direction == null) {
				throw new Asn1MissingRequiredException("direction");
			}
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write ("direction");
			outstream.Write ("\":");
			direction.Encode (outstream);

			// An absent optional member is left out entirely rather than written as null.
			if (validity != null) {
				outstream.Write (',');
				outstream.Indent ();
				outstream.Write ('\"');
				outstream.Write ("validity");
				outstream.Write ("\":");
				validity.Encode (outstream);
			}

			if (laneType == null) {
				throw new Asn1MissingRequiredException("laneType");
			}
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write ("laneType");
			outstream.Write ("\":");
			laneType.Encode (outstream);

			if (laneTypeQualifier != null) {
				outstream.Write (',');
				outstream.Indent ();
				outstream.Write ('\"');
				outstream.Write ("laneTypeQualifier");
				outstream.Write ("\":");
				laneTypeQualifier.Encode (outstream);
			}

			if (laneStatus == null) {
				throw new Asn1MissingRequiredException("laneStatus");
			}
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write ("laneStatus");
			outstream.Write ("\":");
			laneStatus.Encode (outstream);

			if (laneWidth != null) {
				outstream.Write (',');
				outstream.Indent ();
				outstream.Write ('\"');
				outstream.Write ("laneWidth");
				outstream.Write ("\":");
				laneWidth.Encode (outstream);
			}

			// The extension holder writes its own member names and values after the comma and
			// indent supplied here.
			if (extElem1 != null) {
				outstream.Write (',');
				outstream.Indent ();
				extElem1.Encode(outstream, false);
			}
			// Restores the indent level raised at the opening brace before writing the closing
			// brace.
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write ('}');
		}

		/// <summary>
		/// Reads the preamble first: the extension bit, then one presence bit each for validity,
		/// laneTypeQualifier and laneWidth. Then come the root components in schema order, and the
		/// extension additions last. The bit order must match Encode(Asn1PerEncodeBuffer) exactly,
		/// or every later field is misread.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			Init ();
			bool extbit;
			bool validityPresent;
			bool laneTypeQualifierPresent;
			bool laneWidthPresent;

			extbit = buffer.DecodeBit("extbit");
			validityPresent = buffer.DecodeBit("validityPresent");
			laneTypeQualifierPresent = buffer.DecodeBit("laneTypeQualifierPresent");
			laneWidthPresent = buffer.DecodeBit("laneWidthPresent");


			// Required root components carry no presence bit and are always decoded.
			buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
			laneNumber = new LanePosition ();
			laneNumber.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);


			buffer.Context.EventDispatcher.StartElement ("direction", -1);
			direction = new Direction ();
			direction.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("direction", -1);

			if (validityPresent) {
				buffer.Context.EventDispatcher.StartElement ("validity", -1);
				validity = new DTM ();
				validity.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("validity", -1);
			}
			else
			 validity = null;


			buffer.Context.EventDispatcher.StartElement ("laneType", -1);
			laneType = new LaneType ();
			laneType.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("laneType", -1);

			if (laneTypeQualifierPresent) {
				buffer.Context.EventDispatcher.StartElement ("laneTypeQualifier", -1);
				laneTypeQualifier = new CompleteVehicleCharacteristics ();
				laneTypeQualifier.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneTypeQualifier", -1);
			}
			else
			 laneTypeQualifier = null;


			buffer.Context.EventDispatcher.StartElement ("laneStatus", -1);
			laneStatus = new LaneStatus ();
			laneStatus.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement ("laneStatus", -1);

			if (laneWidthPresent) {
				buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
				laneWidth = new IVILaneWidth ();
				laneWidth.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
			}
			else
			 laneWidth = null;

			// The extension block holds a count, one presence bit per addition, and then each
			// present addition as an open type. Example: a count of 3 with bits 1,0,1 decodes
			// slots 0 and 2 and stores null in slot 1, so indexes keep their positions.
			if (extbit) {
				int cdcext = buffer.DecodeSmallLength();
				int cdctr = 0;
				int cdci;
				bool[] cdcpres = new bool[cdcext];
				int startpos;
				startpos = buffer.BitOffset;

				for (cdctr = 0; cdctr < cdcext; cdctr++) {
					cdcpres[cdctr] = buffer.DecodeBit("unknown");
				}
				cdctr = 0;
				// True only when the count is above zero, so a zero count leaves extElem1 null.
				if (cdctr < cdcext) {
					extElem1 = new Asn1OpenExt ();
					cdci = 0;
					while (cdctr < cdcext) {
						if (cdcpres[cdctr]) {
							buffer.Context.EventDispatcher.StartElement ("...", -1);
							extElem1.DecodeOpenType(buffer, true, cdci);
							buffer.Context.EventDispatcher.EndElement ("...", -1);
							cdci++;
						}
						else {
							extElem1.SetOpenType (null, cdci++);
						}
						cdctr++;
					}
				}
				// Aligns the read position to a byte boundary after the extension additions.
				buffer.ByteAlign();
			} // extension bit
			else extElem1 = null;
		}

		/// <summary>
		/// Writes the same preamble the PER decoder reads. The extension bit is set only when
		/// extElem1 holds at least one element, so an empty holder is encoded as if there were no
		/// extensions.
		/// </summary>
		public override void Encode (Asn1PerEncodeBuffer buffer) {
			bool cdcextbit = (extElem1 != null) ? (extElem1.mValue.Count != 0) : false;
			buffer.EncodeBit (cdcextbit, "extbit");


			// encode bit for open validity
			buffer.EncodeBit ((validity != null), null);


			// encode bit for open laneTypeQualifier
			buffer.EncodeBit ((laneTypeQualifier != null), null);


			// encode bit for open laneWidth
			buffer.EncodeBit ((laneWidth != null), null);
			// Required components are checked here, after the preamble bits have already been
			// written, so a missing one throws with the buffer partly filled.
			if (laneNumber != null) {
				buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
				laneNumber.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
			} else throw new Asn1MissingRequiredException ("laneNumber");
			
			if (direction != null) {
				buffer.Context.EventDispatcher.StartElement ("direction", -1);
				direction.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("direction", -1);
			} else throw new Asn1MissingRequiredException ("direction");
			
			if (validity != null) {
				buffer.Context.EventDispatcher.StartElement ("validity", -1);
				validity.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("validity", -1);
			}
			
			if (laneType != null) {
				buffer.Context.EventDispatcher.StartElement ("laneType", -1);
				laneType.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneType", -1);
			} else throw new Asn1MissingRequiredException ("laneType");
			
			if (laneTypeQualifier != null) {
				buffer.Context.EventDispatcher.StartElement ("laneTypeQualifier", -1);
				laneTypeQualifier.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneTypeQualifier", -1);
			}
			
			if (laneStatus != null) {
				buffer.Context.EventDispatcher.StartElement ("laneStatus", -1);
				laneStatus.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneStatus", -1);
			} else throw new Asn1MissingRequiredException ("laneStatus");
			
			if (laneWidth != null) {
				buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
				laneWidth.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
			}
			
			// Writes the addition count, then the per-addition presence bits, then the values, in
			// the order the decoder expects.
			if (cdcextbit) {
				int cdctotal = 0;
				if (extElem1 != null) {
					cdctotal += extElem1.mValue.Count;
				}

				buffer.EncodeSmallLength(cdctotal);

				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.EncodeExtBits (buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.Encode (buffer);
				}
			}
		}

		/// <summary>
		/// Reads the first node, requires it to be a start element, and decodes it as a complete
		/// LaneInformation element rather than as a group.
		/// </summary>
		public void DecodeDocument (XmlReader reader) {
			reader.Read ();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode (reader, false);
		}

		/// <summary>
		/// With asGroup false, the reader starts on the LaneInformation element and moves inside
		/// it; with true, it is already at the first child. Children must appear in schema order.
		/// Each child decoder leaves the reader after its element, and MoveToContent skips
		/// whitespace and comments before the next check.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			Init();
			// An empty element has no children, so it is reported as missing the first required
			// component.
			if (!asGroup && reader.IsEmptyElement) 
				throw new Asn1MissingRequiredException("laneNumber");

			String cdcelemname = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
			}

			if (reader.NodeType == XmlNodeType.Element) {
				cdcelemname = reader.LocalName;
				if (cdcelemname.Equals("laneNumber")) {
					laneNumber = new LanePosition ();
					laneNumber.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(cdcelemname);
			} else throw new Asn1MissingRequiredException("laneNumber");


			if (reader.NodeType == XmlNodeType.Element) {
				cdcelemname = reader.LocalName;
				if (cdcelemname.Equals("direction")) {
					direction = new Direction ();
					direction.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(cdcelemname);
			} else throw new Asn1MissingRequiredException("direction");


			// When the current element is not validity, the block is skipped and cdcelemname keeps
			// that element's name. This is why the laneType check below does not read LocalName
			// again.
			if (reader.NodeType == XmlNodeType.Element) {
				cdcelemname = reader.LocalName;
				if (cdcelemname.Equals("validity")) {
					validity = new DTM ();
					validity.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					// After a present optional component, the name of the next element is taken so
					// the following check can use it.
					if (reader.NodeType == XmlNodeType.Element)
						cdcelemname = reader.LocalName;
				}
			}


			// Uses the name left by the validity step: a wrong name throws Asn1XmlUnexpElemExc,
			// and an end tag here means laneType is missing.
			if (reader.NodeType == XmlNodeType.Element) {
				if (cdcelemname.Equals("laneType")) {
					laneType = new LaneType ();
					laneType.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(cdcelemname);
			} else throw new Asn1MissingRequiredException("laneType");


			// Optional like validity: a name other than laneTypeQualifier is passed on to the
			// laneStatus check.
			if (reader.NodeType == XmlNodeType.Element) {
				cdcelemname = reader.LocalName;
				if (cdcelemname.Equals("laneTypeQualifier")) {
					laneTypeQualifier = new CompleteVehicleCharacteristics ();
					laneTypeQualifier.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						cdcelemname = reader.LocalName;
				}
			}


			if (reader.NodeType == XmlNodeType.Element) {
				if (cdcelemname.Equals("laneStatus")) {
					laneStatus = new LaneStatus ();
					laneStatus.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(cdcelemname);
			} else throw new Asn1MissingRequiredException("laneStatus");


			// Optional; any element with another name falls through to the extension loop below.
			if (reader.NodeType == XmlNodeType.Element) {
				cdcelemname = reader.LocalName;
				if (cdcelemname.Equals("laneWidth")) {
					laneWidth = new IVILaneWidth ();
					laneWidth.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element)
						cdcelemname = reader.LocalName;
				}
			}
			int cdci = 0;
			// Every element left before the end tag is captured whole as an open type and stored
			// at consecutive extension indexes, starting at 0.
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType open = new Asn1OpenType();
				open.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt ();
				}
				extElem1.SetOpenType (open, cdci);
				cdci++;
			}
			// As a standalone element, the reader must now be on the closing tag, which Read then
			// consumes; any other element at this point is unexpected.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}

		/// <summary>
		/// Writes the start tag under elemName, or under the type name when elemName is null, then
		/// each component in schema order one level deeper. Required components are not
		/// null-checked here, so they must be set before calling.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)	{
			if (elemName == null)
				elemName = "LaneInformation";
			buffer.EncodeStartElement (elemName);
				buffer.IncrLevel();
				buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
				laneNumber.Encode (buffer, "laneNumber");
				buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
				buffer.Context.EventDispatcher.StartElement ("direction", -1);
				direction.Encode (buffer, "direction");
				buffer.Context.EventDispatcher.EndElement ("direction", -1);
				if (validity != null) {
				buffer.Context.EventDispatcher.StartElement ("validity", -1);
				validity.Encode (buffer, "validity");
				buffer.Context.EventDispatcher.EndElement ("validity", -1);
			}
				buffer.Context.EventDispatcher.StartElement ("laneType", -1);
				laneType.Encode (buffer, "laneType");
				buffer.Context.EventDispatcher.EndElement ("laneType", -1);
				if (laneTypeQualifier != null) {
				buffer.Context.EventDispatcher.StartElement ("laneTypeQualifier", -1);
				laneTypeQualifier.Encode (buffer, "laneTypeQualifier");
				buffer.Context.EventDispatcher.EndElement ("laneTypeQualifier", -1);
			}
				buffer.Context.EventDispatcher.StartElement ("laneStatus", -1);
				laneStatus.Encode (buffer, "laneStatus");
				buffer.Context.EventDispatcher.EndElement ("laneStatus", -1);
				if (laneWidth != null) {
				buffer.Context.EventDispatcher.StartElement ("laneWidth", -1);
				laneWidth.Encode (buffer, "laneWidth");
				buffer.Context.EventDispatcher.EndElement ("laneWidth", -1);
			}
				// The extension holder writes its own elements, after all the known components.
				if (extElem1 != null) 
					extElem1.Encode(buffer);
				buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Prints the value as a brace-delimited block with each present component one level
		/// deeper. Null components are skipped without any marker.
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level) {
			Indent(_out, _level); _out.WriteLine(_varName + " {");

			if (laneNumber != null) {
				laneNumber.Print (_out, "laneNumber", _level+1);
			}
			if (direction != null) {
				direction.Print (_out, "direction", _level+1);
			}
			if (validity != null) {
				validity.Print (_out, "validity", _level+1);
			}
			if (laneType != null) {
				laneType.Print (_out, "laneType", _level+1);
			}
			if (laneTypeQualifier != null) {
				laneTypeQualifier.Print (_out, "laneTypeQualifier", _level+1);
			}
			if (laneStatus != null) {
				laneStatus.Print (_out, "laneStatus", _level+1);
			}
			if (laneWidth != null) {
				laneWidth.Print (_out, "laneWidth", _level+1);
			}
			// The extension holder's label gets " (typename)" appended when its type name is
			// non-empty, and no suffix otherwise.
			if (extElem1 != null) {
				String typename = extElem1.AsnTypeName;
				if (typename != null && !typename.Equals("")) {
					typename = " (" + typename + ")";
				}
				else typename = "";
				extElem1.Print (_out, "extElem1" + typename, _level+1);
			}
	Indent(_out, _level); _out.WriteLine("}");
		}
	} // LaneInformation
}
