/*
 * Holds one parking-slot entry of six fields and converts it to and from JSON, PER and XML, and
 * also prints it as indented text. The first four fields are required and the last two are
 * optional: null means absent. Every decoder first calls Init, so an instance can be reused. The
 * JSON decoder accepts members in any order. The PER and XML code read and write them in the fixed
 * declaration order that GetElementValue and GetElementName also index. Nested and enumerated
 * values are handled by their own types' Decode, Encode, ParseValue or ValueOf, while this class
 * handles only the framing, presence and required-field checks around them.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using Braroro.Ccam.Etsi.Ts103;
namespace Braroro.Ccam.Etsi.Ts103 {
	
	/// <summary>
	/// A sequence of six fields in fixed order, where chargingAvailability and bookingInformation
	/// may stay null while the other four must be set before a JSON or PER encode.
	/// </summary>
	public  class ParkingSlotsElements : Asn1Seq, Asn1XerDecodeMethod {
		
		/// <summary>
		/// Required field; it is index 0 for GetElementValue and the first member that every
		/// encoder writes.
		/// </summary>
		public ParkingSlotID parkingSlot;
		
		public ReservedParkingType reservedParkingType;
		
		public OrientationParkingType orientationParkingType;
		
		public ParkingSlotLocation parkingSlotLocation;
		
		/// <summary>
		/// Optional field where null means absent: the JSON and XML encoders omit the member, and
		/// PER writes a zero presence bit.
		/// </summary>
		public ChargingSlotType chargingAvailability;
		
		/// <summary>
		/// Optional like chargingAvailability; its PER presence bit is the second one, after
		/// chargingAvailability's.
		/// </summary>
		public BookingInformation bookingInformation;
		
		/// <summary>
		/// Constant type name that does not depend on any field value.
		/// </summary>
		public string AsnTypeName {
			get {
				return "ParkingSlotsElements";
			}
		}
		
		/// <summary>
		/// Runs once for the type before first use, passing the values held by
		/// _PAM_PDU_DescriptionsValues to the base-class setup calls.
		/// </summary>
		static ParkingSlotsElements() {
			_SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
			_SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
		}
		
		/// <summary>
		/// Leaves every field null, so the instance cannot be encoded as JSON or PER until the four
		/// required fields are set or a decoder fills them.
		/// </summary>
		public ParkingSlotsElements() {
			Init();
		}
		
		
		public ParkingSlotsElements(ParkingSlotID parkingSlot_, ReservedParkingType reservedParkingType_, OrientationParkingType orientationParkingType_, ParkingSlotLocation parkingSlotLocation_, ChargingSlotType chargingAvailability_, BookingInformation bookingInformation_) {
			this.parkingSlot = parkingSlot_;
			this.reservedParkingType = reservedParkingType_;
			this.orientationParkingType = orientationParkingType_;
			this.parkingSlotLocation = parkingSlotLocation_;
			this.chargingAvailability = chargingAvailability_;
			this.bookingInformation = bookingInformation_;
		}
		
		
		/// <summary>
		/// Omits the two optional fields, which keep their default null and are treated as absent
		/// by every encoder.
		/// </summary>
		public ParkingSlotsElements(ParkingSlotID parkingSlot_, ReservedParkingType reservedParkingType_, OrientationParkingType orientationParkingType_, ParkingSlotLocation parkingSlotLocation_) {
			this.parkingSlot = parkingSlot_;
			this.reservedParkingType = reservedParkingType_;
			this.orientationParkingType = orientationParkingType_;
			this.parkingSlotLocation = parkingSlotLocation_;
		}
		
		
		/// <summary>
		/// Same as the six-field form, but wraps the raw number in a new ParkingSlotID so callers
		/// need not build that object themselves.
		/// </summary>
		public ParkingSlotsElements(long parkingSlot_, ReservedParkingType reservedParkingType_, OrientationParkingType orientationParkingType_, ParkingSlotLocation parkingSlotLocation_, ChargingSlotType chargingAvailability_, BookingInformation bookingInformation_) {
			this.parkingSlot = new ParkingSlotID(parkingSlot_);
			this.reservedParkingType = reservedParkingType_;
			this.orientationParkingType = orientationParkingType_;
			this.parkingSlotLocation = parkingSlotLocation_;
			this.chargingAvailability = chargingAvailability_;
			this.bookingInformation = bookingInformation_;
		}
		
		
		public ParkingSlotsElements(long parkingSlot_, ReservedParkingType reservedParkingType_, OrientationParkingType orientationParkingType_, ParkingSlotLocation parkingSlotLocation_) {
			this.parkingSlot = new ParkingSlotID(parkingSlot_);
			this.reservedParkingType = reservedParkingType_;
			this.orientationParkingType = orientationParkingType_;
			this.parkingSlotLocation = parkingSlotLocation_;
		}
		
		
		/// <summary>
		/// Called at the start of every decoder so that values from an earlier decode cannot carry
		/// over: a reused instance that had bookingInformation set reads back null if the new input
		/// omits it.
		/// </summary>
		public void Init() {
			parkingSlot = null;
			reservedParkingType = null;
			orientationParkingType = null;
			parkingSlotLocation = null;
			chargingAvailability = null;
			bookingInformation = null;
		}
		
		/// <summary>
		/// Must match the number of cases in GetElementValue and GetElementName, which index the
		/// fields 0 to 5 in declaration order.
		/// </summary>
		public override int GetElementCount() {
			return 6;
		}
		
		/// <summary>
		/// Any index outside 0 to 5, including a negative one, falls through to null, which is the
		/// same result as an unset optional field at index 4 or 5.
		/// </summary>
		public override Object GetElementValue(int index) {
			switch (index) {
				case 0:  return parkingSlot;
				case 1:  return reservedParkingType;
				case 2:  return orientationParkingType;
				case 3:  return parkingSlotLocation;
				case 4:  return chargingAvailability;
				case 5:  return bookingInformation;
			}
			return null;
		}
		
		public override String GetElementName(int index) {
			switch (index) {
				case 0:  return "parkingSlot";
				case 1:  return "reservedParkingType";
				case 2:  return "orientationParkingType";
				case 3:  return "parkingSlotLocation";
				case 4:  return "chargingAvailability";
				case 5:  return "bookingInformation";
			}
			return null;
		}
		
		
		/// <summary>
		/// Reads one JSON object whose members may come in any order. Each name is matched, checked
		/// against seen_ for repeats and decoded into its field. The required fields are checked
		/// only after the closing brace.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			Init();
			// Holds one flag per element, indexed as in GetElementValue, so a second occurrence of
			// any name throws Asn1SetDuplicateException instead of overwriting the first.
			bool[] seen_ = new bool[6];
			
			buffer.ReadCharacter('{');
			// An empty object skips the loop entirely, after which the required-field checks below
			// throw for parkingSlot.
			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
					String elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					
					
					if (elemName.Equals("parkingSlot")) {
						if (seen_[0]) {
							throw new Asn1SetDuplicateException("parkingSlot");
						}
						seen_[0] = true;
						
						// Each nested value is created empty and then reads its own JSON value
						// from the same buffer.
						parkingSlot = new ParkingSlotID();
						(parkingSlot as Asn1Type).Decode(buffer);

					}
					else if (elemName.Equals("reservedParkingType")) {
						if (seen_[1]) {
							throw new Asn1SetDuplicateException("reservedParkingType");
						}
						seen_[1] = true;
						
						// An enumerated value arrives as a JSON string; ParseJSONValue turns it
						// into a number, and ValueOf maps that number to the enum instance.
						reservedParkingType = ReservedParkingType.ValueOf(ReservedParkingType.ParseJSONValue(buffer.ReadString()));

					}
					else if (elemName.Equals("orientationParkingType")) {
						if (seen_[2]) {
							throw new Asn1SetDuplicateException("orientationParkingType");
						}
						seen_[2] = true;
						
						orientationParkingType = OrientationParkingType.ValueOf(OrientationParkingType.ParseJSONValue(buffer.ReadString()));

					}
					else if (elemName.Equals("parkingSlotLocation")) {
						if (seen_[3]) {
							throw new Asn1SetDuplicateException("parkingSlotLocation");
						}
						seen_[3] = true;
						
						parkingSlotLocation = new ParkingSlotLocation();
						(parkingSlotLocation as Asn1Type).Decode(buffer);

					}
					else if (elemName.Equals("chargingAvailability")) {
						if (seen_[4]) {
							throw new Asn1SetDuplicateException("chargingAvailability");
						}
						seen_[4] = true;
						
						// Only the optional members accept a JSON null, found by peeking for 'n'.
						// The null is consumed and the field stays null as Init left it, but the
						// name still counts in seen_, so a later duplicate is still rejected.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							chargingAvailability = new ChargingSlotType();
							(chargingAvailability as Asn1Type).Decode(buffer);
						}

					}
					else if (elemName.Equals("bookingInformation")) {
						if (seen_[5]) {
							throw new Asn1SetDuplicateException("bookingInformation");
						}
						seen_[5] = true;
						
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							bookingInformation = new BookingInformation();
							(bookingInformation as Asn1Type).Decode(buffer);
						}

					}
					else {
						// Unknown member names are rejected, not skipped.
						throw new Asn1Exception("unexpected elem: " + elemName);
					}
					
					// The loop continues only when a comma follows the member just read; any other
					// character ends the member list and must then be the closing brace.
					if (!buffer.NextCharacterIs(',')) {
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			
			// The order of these checks decides which name the exception reports when several
			// required members are missing; the two optional members need no check.
			if (parkingSlot == null) {
				throw new Asn1MissingRequiredException("parkingSlot");
			}
			if (reservedParkingType == null) {
				throw new Asn1MissingRequiredException("reservedParkingType");
			}
			if (orientationParkingType == null) {
				throw new Asn1MissingRequiredException("orientationParkingType");
			}
			if (parkingSlotLocation == null) {
				throw new Asn1MissingRequiredException("parkingSlotLocation");
			}

		}
		/// <summary>
		/// Writes the members in declaration order with a comma before each one after the first;
		/// parkingSlot is always first and required, so no leading comma is ever written.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			outstream.IncrLevel();
			
			outstream.Indent();
			// Each required field is checked just before it is written, so when one is missing the
			// exception comes after the earlier members are already in outstream.
			if (parkingSlot == null) {
				throw new Asn1MissingRequiredException("parkingSlot");
			}
			outstream.Write('\"');
			outstream.Write("parkingSlot");
			outstream.Write("\":");
			(parkingSlot as Asn1Type).Encode(outstream);
			if (reservedParkingType == null) {
				throw new Asn1MissingRequiredException("reservedParkingType");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("reservedParkingType");
			outstream.Write("\":");
			(reservedParkingType as Asn1Type).Encode(outstream);
			if (orientationParkingType == null) {
				throw new Asn1MissingRequiredException("orientationParkingType");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("orientationParkingType");
			outstream.Write("\":");
			(orientationParkingType as Asn1Type).Encode(outstream);
			if (parkingSlotLocation == null) {
				throw new Asn1MissingRequiredException("parkingSlotLocation");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("parkingSlotLocation");
			outstream.Write("\":");
			(parkingSlotLocation as Asn1Type).Encode(outstream);
			// A null optional member is left out entirely rather than written as a JSON null,
			// although the decoder would accept either form.
			if (chargingAvailability != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("chargingAvailability");
				outstream.Write("\":");
				(chargingAvailability as Asn1Type).Encode(outstream);
			}
			if (bookingInformation != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("bookingInformation");
				outstream.Write("\":");
				(bookingInformation as Asn1Type).Encode(outstream);
			}
			
			// The level change brackets the members, so Indent puts the closing brace at the same
			// level as the opening one.
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');

		}
		
		
		
		
		/// <summary>
		/// Reads the two presence bits first, then the four required fields, then whichever
		/// optional fields the bits mark present, all in declaration order. Each field is wrapped
		/// in StartElement and EndElement events on the buffer's dispatcher.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			Init();
			
			// The bit order must match Encode: chargingAvailability's bit comes first and
			// bookingInformation's second. Swapping them would read each optional field's presence
			// from the other field's bit.
			bool chargingAvailabilityPresent = buffer.DecodeBit("chargingAvailabilityPresent");
		
			bool bookingInformationPresent = buffer.DecodeBit("bookingInformationPresent");

			buffer.Context.EventDispatcher.StartElement("parkingSlot", -1);
			parkingSlot = new ParkingSlotID();
			(parkingSlot as Asn1Type).Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("parkingSlot", -1);

			buffer.Context.EventDispatcher.StartElement("reservedParkingType", -1);
			// An enumerated value is read as a number and turned into the enum instance by
			// ValueOf; the cast gives it the field's static type.
			int reservedParkingType_val = ReservedParkingType.DecodeEnumValue(buffer);
			reservedParkingType = (ReservedParkingType)ReservedParkingType.ValueOf(reservedParkingType_val);
			buffer.Context.EventDispatcher.EndElement("reservedParkingType", -1);

			buffer.Context.EventDispatcher.StartElement("orientationParkingType", -1);
			int orientationParkingType_val = OrientationParkingType.DecodeEnumValue(buffer);
			orientationParkingType = (OrientationParkingType)OrientationParkingType.ValueOf(orientationParkingType_val);
			buffer.Context.EventDispatcher.EndElement("orientationParkingType", -1);

			buffer.Context.EventDispatcher.StartElement("parkingSlotLocation", -1);
			parkingSlotLocation = new ParkingSlotLocation();
			(parkingSlotLocation as Asn1Type).Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("parkingSlotLocation", -1);

			// When a bit is zero nothing is read for that field. For example, bits 1 then 0 decode
			// a ChargingSlotType right after parkingSlotLocation and leave bookingInformation
			// null.
			if (chargingAvailabilityPresent) {
				buffer.Context.EventDispatcher.StartElement("chargingAvailability", -1);
				chargingAvailability = new ChargingSlotType();
				(chargingAvailability as Asn1Type).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("chargingAvailability", -1);
			}
			else {
				chargingAvailability = null;
			}
			if (bookingInformationPresent) {
				buffer.Context.EventDispatcher.StartElement("bookingInformation", -1);
				bookingInformation = new BookingInformation();
				(bookingInformation as Asn1Type).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("bookingInformation", -1);
			}
			else {
				bookingInformation = null;
			}

		}
		
		/// <summary>
		/// Writes the presence bits before any field, in the order the decoder reads them.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// These bits are written before the required-field checks below, so a missing required
			// field throws after the buffer already holds both bits.
			buffer.EncodeBit(chargingAvailability != null, null);
			buffer.EncodeBit(bookingInformation != null, null);
			
			// A null required field throws Asn1MissingRequiredException in the else branch and
			// writes nothing for that field.
			if (parkingSlot != null) {
				buffer.Context.EventDispatcher.StartElement("parkingSlot", -1);
				(parkingSlot as Asn1Type).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("parkingSlot", -1);
				
			}
			else {
				throw new Asn1MissingRequiredException("parkingSlot");
			}

			if (reservedParkingType != null) {
				buffer.Context.EventDispatcher.StartElement("reservedParkingType", -1);
				(reservedParkingType as Asn1Type).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("reservedParkingType", -1);
				
			}
			else {
				throw new Asn1MissingRequiredException("reservedParkingType");
			}

			if (orientationParkingType != null) {
				buffer.Context.EventDispatcher.StartElement("orientationParkingType", -1);
				(orientationParkingType as Asn1Type).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("orientationParkingType", -1);
				
			}
			else {
				throw new Asn1MissingRequiredException("orientationParkingType");
			}

			if (parkingSlotLocation != null) {
				buffer.Context.EventDispatcher.StartElement("parkingSlotLocation", -1);
				(parkingSlotLocation as Asn1Type).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("parkingSlotLocation", -1);
				
			}
			else {
				throw new Asn1MissingRequiredException("parkingSlotLocation");
			}

			// Optional fields are written only when non-null, which matches the presence bits
			// written above.
			if (chargingAvailability != null) {
					buffer.Context.EventDispatcher.StartElement("chargingAvailability", -1);
					(chargingAvailability as Asn1Type).Encode(buffer);
					buffer.Context.EventDispatcher.EndElement("chargingAvailability", -1);
				
			}
			if (bookingInformation != null) {
					buffer.Context.EventDispatcher.StartElement("bookingInformation", -1);
					(bookingInformation as Asn1Type).Encode(buffer);
					buffer.Context.EventDispatcher.EndElement("bookingInformation", -1);
				
			}

		}

		/// <summary>
		/// Advances to the first node, which must be a start tag, then decodes the whole element
		/// from there as a non-group.
		/// </summary>
		public void DecodeDocument(System.Xml.XmlReader reader) {
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			
			Decode(reader, false);
			
		}
		
		/// <summary>
		/// Reads the child elements strictly in declaration order, unlike the JSON decoder. With
		/// asGroup false, the reader starts on this type's own start tag, steps into it here and
		/// consumes its end tag at the end.
		/// </summary>
		public void Decode(System.Xml.XmlReader reader, bool asGroup) {
			Init();
			if (!asGroup) {
				// A self-closing wrapper has no children, so it is reported as the first required
				// field missing.
				if (reader.IsEmptyElement) {
					throw new Asn1MissingRequiredException("parkingSlot");
				}
				// start tag has been read; read attributes and move to content

				reader.Read(); reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
			}

			// Each required field must be the current element and carry exactly its own name: a
			// different name throws Asn1XmlUnexpElemExc, and an end tag in its place throws
			// Asn1MissingRequiredException.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				System.String elemName_ = reader.LocalName;
				
				if (elemName_.Equals("parkingSlot")) {
					parkingSlot = new ParkingSlotID();
					// After the nested decode, MoveToContent skips whitespace and comments so that
					// the next check sees a tag.
					parkingSlot.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(elemName_);
			} else throw new Asn1MissingRequiredException("parkingSlot");
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				System.String elemName_ = reader.LocalName;
				
				if (elemName_.Equals("reservedParkingType")) {
					// An enumerated value is written as a child element whose name is the value,
					// so the outer element must not be empty.
					if (reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
					
					reader.Read(); reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					// Text content in place of a child element is rejected, because only an
					// element name can carry the value.
					if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Asn1Exception("empty element content");
					
					// The value is taken from the child's local name before moving on; its
					// attributes and namespace prefix play no part.
					String value_ = reader.LocalName;
					// The child may be self-closing or a start and end tag pair with nothing
					// between them. For a pair, the reader moves onto the child's end tag so that
					// the Read below steps past the child in either case.
					if (!reader.IsEmptyElement) {
						reader.Read(); reader.MoveToContent();
						if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Asn1Exception("non-empty element content");
						
					}
					// Steps past the child and requires the outer element's end tag next, so a
					// second child is rejected.
					reader.Read(); reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Asn1Exception("end of element content expected");
					reader.Read();

					// The name is mapped to a number by ParseValue and then to the enum instance;
					// by this point the reader has already left the element.
					int reservedParkingType_val = ReservedParkingType.ParseValue(value_);
					reservedParkingType = (ReservedParkingType)ReservedParkingType.ValueOf(reservedParkingType_val);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");

				}
				else throw new Asn1XmlUnexpElemExc(elemName_); 
				} else throw new Asn1MissingRequiredException("reservedParkingType"); 
					// Follows the same pattern as reservedParkingType: a single empty child whose
					// name is the enumerated value.
					if (reader.NodeType == System.Xml.XmlNodeType.Element) {
						System.String elemName_ = reader.LocalName;
					
					if (elemName_.Equals("orientationParkingType")) {
						if (reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
						
						reader.Read(); reader.MoveToContent();
						if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
						if (reader.NodeType != System.Xml.XmlNodeType.Element) throw new Asn1Exception("empty element content");
						
						String value_ = reader.LocalName;
						if (!reader.IsEmptyElement) {
							reader.Read(); reader.MoveToContent();
							if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new System.Xml.XmlException("tag expected");
							if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Asn1Exception("non-empty element content");
							
						}
						reader.Read(); reader.MoveToContent();
						if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement) throw new Asn1Exception("end of element content expected");
						reader.Read();

						int orientationParkingType_val = OrientationParkingType.ParseValue(value_);
						orientationParkingType = (OrientationParkingType)OrientationParkingType.ValueOf(orientationParkingType_val);
						reader.MoveToContent();
						if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");

					}
					else throw new Asn1XmlUnexpElemExc(elemName_); 
					} else throw new Asn1MissingRequiredException("orientationParkingType"); 
						// Required and nested, so it is handled like parkingSlot.
						if (reader.NodeType == System.Xml.XmlNodeType.Element) {
							System.String elemName_ = reader.LocalName;
						
						if (elemName_.Equals("parkingSlotLocation")) {
							parkingSlotLocation = new ParkingSlotLocation();
							parkingSlotLocation.Decode(reader, false);
							reader.MoveToContent();
							if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new System.Xml.XmlException("tag expected");
						}
						else throw new Asn1XmlUnexpElemExc(elemName_);
					} else throw new Asn1MissingRequiredException("parkingSlotLocation");
					// Both optional elements may be absent: if the next node is the wrapper's end
					// tag, this block is skipped and both fields stay null.
					if (reader.NodeType == System.Xml.XmlNodeType.Element) {
						System.String elemName_ = reader.LocalName;
					
					// If chargingAvailability is absent, elemName_ still holds the current
					// element's name, so the bookingInformation test below checks that same
					// element.
					if (elemName_.Equals("chargingAvailability")) {
						chargingAvailability = new ChargingSlotType();
						chargingAvailability.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
						// elemName_ is refreshed only when another element follows; at an end tag
						// it keeps the value chargingAvailability, so the bookingInformation test
						// fails and nothing more is read.
						if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName_ = reader.LocalName;
						}
						if (elemName_.Equals("bookingInformation")) {
							bookingInformation = new BookingInformation();
							bookingInformation.Decode(reader, false);
							reader.MoveToContent();
							if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new System.Xml.XmlException("tag expected");
							if (reader.NodeType == System.Xml.XmlNodeType.Element) elemName_ = reader.LocalName;
						}
					}
			// An element still current here was not accepted in its position, for example
			// chargingAvailability appearing after bookingInformation, and it throws. Otherwise
			// Read consumes the wrapper's end tag. With asGroup, the reader is left on whatever
			// follows for the caller.
			if (!asGroup) {
				if (reader.NodeType == System.Xml.XmlNodeType.Element)	// extraneous data
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
			
		}
		/// <summary>
		/// Writes the fields in declaration order inside a start and end element named elemName,
		/// using the type name when elemName is null; each field is passed its own element name.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, System.String elemName) {
			if (elemName == null) elemName = "ParkingSlotsElements";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			
			// parkingSlot
			buffer.Context.EventDispatcher.StartElement("parkingSlot", -1);
			(parkingSlot as Asn1Type).Encode(buffer, "parkingSlot");
			buffer.Context.EventDispatcher.EndElement("parkingSlot", -1);
							
			// reservedParkingType
			buffer.Context.EventDispatcher.StartElement("reservedParkingType", -1);
			(reservedParkingType as Asn1Type).Encode(buffer, "reservedParkingType");
			buffer.Context.EventDispatcher.EndElement("reservedParkingType", -1);
							
			// orientationParkingType
			buffer.Context.EventDispatcher.StartElement("orientationParkingType", -1);
			(orientationParkingType as Asn1Type).Encode(buffer, "orientationParkingType");
			buffer.Context.EventDispatcher.EndElement("orientationParkingType", -1);
							
			// parkingSlotLocation
			buffer.Context.EventDispatcher.StartElement("parkingSlotLocation", -1);
			(parkingSlotLocation as Asn1Type).Encode(buffer, "parkingSlotLocation");
			buffer.Context.EventDispatcher.EndElement("parkingSlotLocation", -1);
							
			// Optional fields are omitted when null, so the XML decoder finds either the next
			// element or the wrapper's end tag in their place.
			if (chargingAvailability != null) {
			// chargingAvailability
			buffer.Context.EventDispatcher.StartElement("chargingAvailability", -1);
			(chargingAvailability as Asn1Type).Encode(buffer, "chargingAvailability");
			buffer.Context.EventDispatcher.EndElement("chargingAvailability", -1);
							
			}
			
			if (bookingInformation != null) {
			// bookingInformation
			buffer.Context.EventDispatcher.StartElement("bookingInformation", -1);
			(bookingInformation as Asn1Type).Encode(buffer, "bookingInformation");
			buffer.Context.EventDispatcher.EndElement("bookingInformation", -1);
							
			}
			

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		
		/// <summary>
		/// Prints a brace-delimited block named _varName at _level, with each non-null field
		/// printed one level deeper by its own Print; null fields, required or not, are skipped
		/// without any note.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
			base.Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if( parkingSlot != null ) {
			((Asn1Type)parkingSlot).Print(_out, "parkingSlot", _level + 1);
			}
			if( reservedParkingType != null ) {
			((Asn1Type)reservedParkingType).Print(_out, "reservedParkingType", _level + 1);
			}
			if( orientationParkingType != null ) {
			((Asn1Type)orientationParkingType).Print(_out, "orientationParkingType", _level + 1);
			}
			if( parkingSlotLocation != null ) {
			((Asn1Type)parkingSlotLocation).Print(_out, "parkingSlotLocation", _level + 1);
			}
			if( chargingAvailability != null ) {
			((Asn1Type)chargingAvailability).Print(_out, "chargingAvailability", _level + 1);
			}
			if( bookingInformation != null ) {
			((Asn1Type)bookingInformation).Print(_out, "bookingInformation", _level + 1);
			}
			
			base.Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
