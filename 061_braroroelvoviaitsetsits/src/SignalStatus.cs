/*
 * Holds one signal-status record of three required components (sequence number, intersection
 * reference, package list), an optional regional part and any unknown extension components, and
 * converts it to and from BER, JSON, PER and XML/XER. Every decoder starts with Init, so a reused
 * instance keeps nothing from an earlier decode, then fills the fields in schema order or throws
 * when a required component is absent. Every encoder reads the same fields and checks or
 * dereferences the three required ones. Equals, GetHashCode and the element accessors give generic
 * code a field-by-field view of the same five slots.
 */
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	public class SignalStatus : Asn1Seq, Asn1XerDecodeMethod {
		/// <summary>
		/// Required in every decoder; BER carries it as a primitive context tag 0, so it is never
		/// read in indefinite-length form.
		/// </summary>
		public MsgCount sequenceNumber;
		public IntersectionReferenceID id;
		public SignalStatusPackageList sigStatus;
		/// <summary>
		/// Optional; null means absent, and the PER presence bit, the JSON key and the XML element
		/// are all driven by this null check.
		/// </summary>
		public SignalStatus_regional regional;
		/// <summary>
		/// Collects components the schema does not name: unknown JSON keys, trailing XML elements,
		/// PER extension additions and leftover BER content.
		/// </summary>
		public Asn1OpenExt extElem1;

		public string AsnTypeName {
			get {
				return "SignalStatus";
			}
		}

		/// <summary>
		/// Runs once before the first instance is created, handing two values held by _DSRCValues
		/// to Asn1Type.
		/// </summary>
		static SignalStatus() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		public SignalStatus() {
			Init();
		}

		/// <summary>
		/// Does not call Init; regional stays at whatever is passed and extElem1 keeps its default
		/// null.
		/// </summary>
		public SignalStatus(MsgCount sequenceNumber_, IntersectionReferenceID id_, SignalStatusPackageList sigStatus_, SignalStatus_regional regional_) {
			sequenceNumber = sequenceNumber_;
			id = id_;
			sigStatus = sigStatus_;
			regional = regional_;
		}

		/// <summary>
		/// Leaves regional and extElem1 null, so encoders treat both as absent.
		/// </summary>
		public SignalStatus(MsgCount sequenceNumber_, IntersectionReferenceID id_, SignalStatusPackageList sigStatus_) {
			sequenceNumber = sequenceNumber_;
			id = id_;
			sigStatus = sigStatus_;
		}

		/// <summary>
		/// Wraps the raw number in a MsgCount; any range checking is left to MsgCount.
		/// </summary>
		public SignalStatus(long sequenceNumber_, IntersectionReferenceID id_, SignalStatusPackageList sigStatus_, SignalStatus_regional regional_) {
			sequenceNumber = new MsgCount(sequenceNumber_);
			id = id_;
			sigStatus = sigStatus_;
			regional = regional_;
		}

		public SignalStatus(long sequenceNumber_, IntersectionReferenceID id_, SignalStatusPackageList sigStatus_) {
			sequenceNumber = new MsgCount(sequenceNumber_);
			id = id_;
			sigStatus = sigStatus_;
		}

		/// <summary>
		/// Resets all five fields so a decode into an existing object cannot mix old and new
		/// components.
		/// </summary>
		public void Init() {
			sequenceNumber = null;
			id = null;
			sigStatus = null;
			regional = null;
			extElem1 = null;
		}

		/// <summary>
		/// Compares all five fields in order; two nulls count as equal, while a null on only one
		/// side makes the objects unequal.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj) {
				return true;
			}
			if (!(obj is SignalStatus)) {
				return false;
			}
			SignalStatus signalStatus = (SignalStatus)obj;
			if (sequenceNumber == null) {
				if (signalStatus.sequenceNumber != null) {
					return false;
				}
			} else if (!sequenceNumber.Equals(signalStatus.sequenceNumber)) {
				return false;
			}
			if (id == null) {
				if (signalStatus.id != null) {
					return false;
				}
			} else if (!id.Equals(signalStatus.id)) {
				return false;
			}
			if (sigStatus == null) {
				if (signalStatus.sigStatus != null) {
					return false;
				}
			} else if (!sigStatus.Equals(signalStatus.sigStatus)) {
				return false;
			}
			if (regional == null) {
				if (signalStatus.regional != null) {
					return false;
				}
			} else if (!regional.Equals(signalStatus.regional)) {
				return false;
			}
			if (extElem1 == null) {
				if (signalStatus.extElem1 != null) {
					return false;
				}
			} else if (!extElem1.Equals(signalStatus.extElem1)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null field with a multiplier of 31, skipping nulls.
		/// For example, with only sequenceNumber set and its hash h, the result is 31 * 1 + h = 31
		/// + h.
		/// </summary>
		public override int GetHashCode() {
			int num = 1;
			if (sequenceNumber != null) {
				num = 31 * num + sequenceNumber.GetHashCode();
			}
			if (id != null) {
				num = 31 * num + id.GetHashCode();
			}
			if (sigStatus != null) {
				num = 31 * num + sigStatus.GetHashCode();
			}
			if (regional != null) {
				num = 31 * num + regional.GetHashCode();
			}
			if (extElem1 != null) {
				num = 31 * num + extElem1.GetHashCode();
			}
			return num;
		}

		public override int GetElementCount() {
			return 5;
		}

		/// <summary>
		/// Indexes match GetElementCount and the field order; any index outside 0 to 4 yields null
		/// instead of throwing.
		/// </summary>
		public override object GetElementValue(int index) {
			switch (index) {
			case 0:
				return sequenceNumber;
			case 1:
				return id;
			case 2:
				return sigStatus;
			case 3:
				return regional;
			case 4:
				return extElem1;
			default:
				return null;
			}
		}

		public override string GetElementName(int index) {
			switch (index) {
			case 0:
				return "sequenceNumber";
			case 1:
				return "id";
			case 2:
				return "sigStatus";
			case 3:
				return "regional";
			case 4:
				// The extension slot has no schema name, so it reports null like an out-of-range
				// index.
				return null;
			default:
				return null;
			}
		}

		/// <summary>
		/// With explicit tagging the outer SEQUENCE tag is matched here and its length bounds the
		/// context; otherwise the caller's implicitLength is used. A length of -9999 marks content
		/// closed by an end-of-contents tag rather than a count.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			int num = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			IntHolder value = new IntHolder();
			// Tag class 128 (context-specific), form 0 (primitive), number 0. After decoding, the
			// bytes consumed must equal the announced length unless the length is -9999.
			if (asn1BerDecodeContext.MatchElemTag(128, 0, 0, value, true)) {
				int byteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				sequenceNumber = new MsgCount();
				sequenceNumber.Decode(buffer, explicitTagging: false, value.mValue);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
				if (buffer.ByteCount - byteCount != value.mValue && value.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}
			// Constructed form 32 lets this element use indefinite length; in that case the byte
			// check is skipped and its own end-of-contents tag must follow.
			if (asn1BerDecodeContext.MatchElemTag(128, 32, 1, value, true)) {
				int byteCount2 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id = new IntersectionReferenceID();
				id.Decode(buffer, explicitTagging: false, value.mValue);
				buffer.Context.EventDispatcher.EndElement("id", -1);
				if (buffer.ByteCount - byteCount2 != value.mValue && value.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
				if (value.mValue == -9999) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}
			if (asn1BerDecodeContext.MatchElemTag(128, 32, 2, value, true)) {
				int byteCount3 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("sigStatus", -1);
				sigStatus = new SignalStatusPackageList();
				sigStatus.Decode(buffer, explicitTagging: false, value.mValue);
				buffer.Context.EventDispatcher.EndElement("sigStatus", -1);
				if (buffer.ByteCount - byteCount3 != value.mValue && value.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
				if (value.mValue == -9999) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}
			// The one optional component: no else branch, so a missing tag 3 leaves regional null.
			if (asn1BerDecodeContext.MatchElemTag(128, 32, 3, value, true)) {
				int byteCount4 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new SignalStatus_regional();
				regional.Decode(buffer, explicitTagging: false, value.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if (buffer.ByteCount - byteCount4 != value.mValue && value.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
				if (value.mValue == -9999) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			// Anything still left inside the sequence after tag 3 is read component by component
			// into extElem1 until the context is used up.
			if (asn1BerDecodeContext.Expired()) {
				extElem1 = null;
			} else {
				for (extElem1 = new Asn1OpenExt(); !asn1BerDecodeContext.Expired(); extElem1.DecodeEventComponent(buffer)) {
				}
			}
			// An outer sequence opened with indefinite length has to be closed by its own
			// end-of-contents tag.
			if (explicitTagging && num == -9999) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Components are written from last to first, and each one's content goes out before its
		/// tag and length are written with the measured size. This order only produces a correct
		/// stream if the buffer is filled from the end backwards. The return value is the total
		/// bytes written.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int num = 0;
			// Extension content is written as is, with no added context tag, mirroring how the
			// decoder reads leftover bytes.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				int num2 = extElem1.Encode(buffer, explicitTagging: false);
				num += num2;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				int num3 = regional.Encode(buffer, explicitTagging: false);
				num += buffer.EncodeTagAndLength(128, 32, 3, num3);
				num += num3;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			buffer.Context.EventDispatcher.StartElement("sigStatus", -1);
			int num4 = sigStatus.Encode(buffer, explicitTagging: false);
			num += buffer.EncodeTagAndLength(128, 32, 2, num4);
			num += num4;
			buffer.Context.EventDispatcher.EndElement("sigStatus", -1);
			buffer.Context.EventDispatcher.StartElement("id", -1);
			int num5 = id.Encode(buffer, explicitTagging: false);
			num += buffer.EncodeTagAndLength(128, 32, 1, num5);
			num += num5;
			buffer.Context.EventDispatcher.EndElement("id", -1);
			buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
			int num6 = sequenceNumber.Encode(buffer, explicitTagging: false);
			// Same primitive tag 0 that the BER decoder matches for sequenceNumber.
			num += buffer.EncodeTagAndLength(128, 0, 0, num6);
			num += num6;
			buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			// The SEQUENCE header is added last, around the summed length of all components.
			if (explicitTagging) {
				num += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		/// <summary>
		/// Accepts members in any order; the flags array marks which of the four known keys have
		/// appeared, so a repeated key throws instead of overwriting.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			Init();
			bool[] array = new bool[4];
			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}')) {
				while (true) {
					string text = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (text.Equals("sequenceNumber")) {
						if (array[0]) {
							throw new Asn1SetDuplicateException("sequenceNumber");
						}
						array[0] = true;
						sequenceNumber = new MsgCount();
						sequenceNumber.Decode(buffer);
					} else if (text.Equals("id")) {
						if (array[1]) {
							throw new Asn1SetDuplicateException("id");
						}
						array[1] = true;
						id = new IntersectionReferenceID();
						id.Decode(buffer);
					} else if (text.Equals("sigStatus")) {
						if (array[2]) {
							throw new Asn1SetDuplicateException("sigStatus");
						}
						array[2] = true;
						sigStatus = new SignalStatusPackageList();
						sigStatus.Decode(buffer);
					} else if (text.Equals("regional")) {
						if (array[3]) {
							throw new Asn1SetDuplicateException("regional");
						}
						array[3] = true;
						// A JSON null for regional is consumed and the field stays null, the same
						// as leaving the key out.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						} else {
							regional = new SignalStatus_regional();
							regional.Decode(buffer);
						}
					} else {
						// Unknown keys go into extElem1, which is created lazily, so an object
						// with only known keys leaves it null.
						if (extElem1 == null) {
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, text);
					}
					if (!buffer.NextCharacterIs(',')) {
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			// Required components are checked only after the closing brace, so their order in the
			// input does not matter.
			if (sequenceNumber == null) {
				throw new Asn1MissingRequiredException("sequenceNumber");
			}
			if (id == null) {
				throw new Asn1MissingRequiredException("id");
			}
			if (sigStatus == null) {
				throw new Asn1MissingRequiredException("sigStatus");
			}
		}

		/// <summary>
		/// Each required component is checked just before it is written, so a missing one throws
		/// after part of the object is already on the stream. Every member after the first is
		/// preceded by a comma and a fresh indent.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (sequenceNumber == null) {
				throw new Asn1MissingRequiredException("sequenceNumber");
			}
			outstream.Write('"');
			outstream.Write("sequenceNumber");
			outstream.Write("\":");
			sequenceNumber.Encode(outstream);
			if (id == null) {
				throw new Asn1MissingRequiredException("id");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("id");
			outstream.Write("\":");
			id.Encode(outstream);
			if (sigStatus == null) {
				throw new Asn1MissingRequiredException("sigStatus");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("sigStatus");
			outstream.Write("\":");
			sigStatus.Encode(outstream);
			if (regional != null) {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("regional");
				outstream.Write("\":");
				regional.Encode(outstream);
			}
			if (extElem1 != null) {
				outstream.Write(',');
				outstream.Indent();
				// The comma is written here, so the extension writer is told not to add its own.
				extElem1.Encode(outstream, commaBefore: false);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// Reads two preamble bits (extension present, regional present), then the root components
		/// in schema order, then any extension additions.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			Init();
			bool flag = buffer.DecodeBit("extbit");
			bool flag2 = buffer.DecodeBit("regionalPresent");
			buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
			sequenceNumber = new MsgCount();
			sequenceNumber.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			buffer.Context.EventDispatcher.StartElement("id", -1);
			id = new IntersectionReferenceID();
			id.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("id", -1);
			buffer.Context.EventDispatcher.StartElement("sigStatus", -1);
			sigStatus = new SignalStatusPackageList();
			sigStatus.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("sigStatus", -1);
			if (flag2) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new SignalStatus_regional();
				regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			} else {
				regional = null;
			}
			// The extension block has a count, one presence bit per addition, then each present
			// addition as an open type. For example, count 3 with bits 1,0,1 decodes slots 0 and 2
			// and stores null in slot 1, so positions stay aligned with the bits.
			if (flag) {
				int num = buffer.DecodeSmallLength();
				int num2 = 0;
				bool[] array = new bool[num];
				bool[] array2 = array;
				while (num2 < num) {
					array2[num2++] = buffer.DecodeBit("unknown");
				}
				num2 = 0;
				if (num2 < num) {
					extElem1 = new Asn1OpenExt();
					for (int num3 = 0; num2 < num; num2++) {
						if (array2[num2]) {
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, fragmentation: true, num3++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						} else {
							extElem1.SetOpenType(null, num3++);
						}
					}
				}
				// The extension block ends on a byte boundary, which the decoder has to skip past
				// before reading anything that follows.
				buffer.ByteAlign();
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// The extension bit is set only when extElem1 holds at least one value, so an empty
			// extElem1 encodes the same as null.
			bool flag = extElem1 != null && extElem1.mValue.Count != 0;
			buffer.EncodeBit(flag, "extbit");
			// Presence bit for the single optional component; it must come right after the
			// extension bit to match the decoder's read order.
			buffer.EncodeBit(regional != null, null);
			if (sequenceNumber != null) {
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				sequenceNumber.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			} else {
				throw new Asn1MissingRequiredException("sequenceNumber");
			}
			if (id != null) {
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("id", -1);
			} else {
				throw new Asn1MissingRequiredException("id");
			}
			if (sigStatus != null) {
				buffer.Context.EventDispatcher.StartElement("sigStatus", -1);
				sigStatus.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("sigStatus", -1);
			} else {
				throw new Asn1MissingRequiredException("sigStatus");
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			// Writes the addition count, then the presence bits, then the values, in the order the
			// PER decoder expects.
			if (flag) {
				int num = 0;
				if (extElem1 != null) {
					num += extElem1.mValue.Count;
				}
				buffer.EncodeSmallLength(num);
				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.EncodeExtBits(buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.Encode(buffer);
				}
			}
		}

		/// <summary>
		/// Moves the reader onto the document's first node and requires it to be a start element
		/// before decoding it as a whole element.
		/// </summary>
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, asGroup: false);
		}

		/// <summary>
		/// With asGroup false the reader sits on this type's own start tag, which is stepped over
		/// here and whose end tag is consumed at the end. With asGroup true the reader is already
		/// on the first child and the caller owns the enclosing tags.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) {
			Init();
			// An empty element has no children, so the first required child is reported missing.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("sequenceNumber");
			}
			string text = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1MissingRequiredException("sequenceNumber");
			}
			text = reader.LocalName;
			if (!text.Equals("sequenceNumber")) {
				throw new Asn1XmlUnexpElemExc(text);
			}
			sequenceNumber = new MsgCount();
			sequenceNumber.Decode(reader, asGroup: false);
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1MissingRequiredException("id");
			}
			text = reader.LocalName;
			if (!text.Equals("id")) {
				throw new Asn1XmlUnexpElemExc(text);
			}
			id = new IntersectionReferenceID();
			id.Decode(reader, asGroup: false);
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1MissingRequiredException("sigStatus");
			}
			text = reader.LocalName;
			if (!text.Equals("sigStatus")) {
				throw new Asn1XmlUnexpElemExc(text);
			}
			sigStatus = new SignalStatusPackageList();
			sigStatus.Decode(reader, asGroup: false);
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
			// Optional regional is accepted only when the next element is actually named regional;
			// any other element falls through to the extension loop.
			if (reader.NodeType == XmlNodeType.Element) {
				text = reader.LocalName;
				if (text.Equals("regional")) {
					regional = new SignalStatus_regional();
					regional.Decode(reader, asGroup: false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element) {
						text = reader.LocalName;
					}
				}
			}
			// Every remaining child element is captured as raw character data and stored as an
			// extension open type, numbered from 0 in document order.
			int num = 0;
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType asn1OpenType = new Asn1OpenType();
				asn1OpenType.SetCharData(Asn1XmlUtil.CaptureElement(reader, fromStart: false, markNS: false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(asn1OpenType, num);
				num++;
			}
			// After the loop the reader must be on an end tag; that closing tag is then consumed
			// so the caller resumes after this element.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}

		/// <summary>
		/// A null element name falls back to "SignalStatus". Required fields are dereferenced
		/// without a null check, and the optional ones are written only when set.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, string elemName) {
			if (elemName == null) {
				elemName = "SignalStatus";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
			sequenceNumber.Encode(buffer, "sequenceNumber");
			buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			buffer.Context.EventDispatcher.StartElement("id", -1);
			id.Encode(buffer, "id");
			buffer.Context.EventDispatcher.EndElement("id", -1);
			buffer.Context.EventDispatcher.StartElement("sigStatus", -1);
			sigStatus.Encode(buffer, "sigStatus");
			buffer.Context.EventDispatcher.EndElement("sigStatus", -1);
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if (extElem1 != null) {
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Writes an indented block with one nested line set per non-null field, each one level
		/// deeper than the braces.
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level) {
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (sequenceNumber != null) {
				sequenceNumber.Print(_out, "sequenceNumber", _level + 1);
			}
			if (id != null) {
				id.Print(_out, "id", _level + 1);
			}
			if (sigStatus != null) {
				sigStatus.Print(_out, "sigStatus", _level + 1);
			}
			if (regional != null) {
				regional.Print(_out, "regional", _level + 1);
			}
			// Adds the extension's type name in parentheses to its label only when that name is
			// non-null and non-empty.
			if (extElem1 != null) {
				string text = extElem1.AsnTypeName;
				if (text != null && !text.Equals("")) {
					text = " (" + text + ")";
				} else {
					text = "";
				}
				extElem1.Print(_out, "extElem1" + text, _level + 1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
