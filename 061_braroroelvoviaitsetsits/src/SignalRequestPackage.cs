using System;
using System.Text;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {

public class SignalRequestPackage : Asn1Seq, Asn1XerDecodeMethod {
	public SignalRequest request;
	public MinuteOfTheYear minute;
	public DSecond second;
	public DSecond duration;
	public SignalRequestPackage_regional regional;
	public Asn1OpenExt extElem1 = null;

	static SignalRequestPackage() {
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation(_DSRCValues._licLocation);
	}

	public SignalRequestPackage() {
		Init();
	}

	public SignalRequestPackage(SignalRequest request_, MinuteOfTheYear minute_, DSecond second_, DSecond duration_, SignalRequestPackage_regional regional_) {
		this.request = request_;
		this.minute = minute_;
		this.second = second_;
		this.duration = duration_;
		this.regional = regional_;
	}

	/// <summary>
	/// Sets only the required field. The optional fields stay null and are left out of every
	/// encoding.
	/// </summary>
	public SignalRequestPackage(SignalRequest request_) {
		this.request = request_;
	}

	/// <summary>
	/// Wraps the raw numbers without checking them. The minute, second and duration values are
	/// always created here, so this overload cannot leave those fields absent.
	/// </summary>
	public SignalRequestPackage(SignalRequest request_, long minute_, long second_, long duration_, SignalRequestPackage_regional regional_) {
		this.request = request_;
		this.minute = new MinuteOfTheYear(minute_);
		this.second = new DSecond(second_);
		this.duration = new DSecond(duration_);
		this.regional = regional_;
	}

	public void Init() {
		request = null;
		minute = null;
		second = null;
		duration = null;
		regional = null;
		extElem1 = null;
	}

	/// <summary>
	/// Equality compares all six fields, extensions included. Two fields that are both null count
	/// as equal.
	/// </summary>
	public override bool Equals(Object obj) {
		if (this == obj) {
			return true;
		}

		if (!(obj is SignalRequestPackage)) {
			return false;
		}

		SignalRequestPackage other = (SignalRequestPackage) obj;

		if (this.request == null) {
			if (other.request != null)
				return false;
		} else if (!this.request.Equals(other.request))
			return false;

		if (this.minute == null) {
			if (other.minute != null)
				return false;
		} else if (!this.minute.Equals(other.minute))
			return false;

		if (this.second == null) {
			if (other.second != null)
				return false;
		} else if (!this.second.Equals(other.second))
			return false;

		if (this.duration == null) {
			if (other.duration != null)
				return false;
		} else if (!this.duration.Equals(other.duration))
			return false;

		if (this.regional == null) {
			if (other.regional != null)
				return false;
		} else if (!this.regional.Equals(other.regional))
			return false;

		if (this.extElem1 == null) {
			if (other.extElem1 != null)
				return false;
		} else if (!this.extElem1.Equals(other.extElem1))
			return false;

		return true;
	}

	/// <summary>
	/// Combines the hashes of non-null fields with the 31-multiplier scheme, so objects that Equals
	/// treats as equal get the same hash. A null field is skipped instead of adding zero, so a
	/// package with every field null hashes to 1.
	/// </summary>
	public override int GetHashCode() {
		int result = 1;

		if (this.request != null)
			result = 31 * result + this.request.GetHashCode();

		if (this.minute != null)
			result = 31 * result + this.minute.GetHashCode();

		if (this.second != null)
			result = 31 * result + this.second.GetHashCode();

		if (this.duration != null)
			result = 31 * result + this.duration.GetHashCode();

		if (this.regional != null)
			result = 31 * result + this.regional.GetHashCode();

		if (this.extElem1 != null)
			result = 31 * result + this.extElem1.GetHashCode();

		return result;
	}

	///	<summary>
	/// Return complete name for this class.
	///	</summary>
	/// <returns>Returns complete class name identifier.</returns>

	public String AsnTypeName {
		get { return "SignalRequestPackage"; }
	}

	///	<summary>
	/// Return number of elements within this sequence type.
	///	</summary>
	/// <returns>Returns number of elements defined for sequence.</returns>
	///	<seealso cref="Asn1Seq.GetElementCount"/>

	public override int GetElementCount() {
		// The count includes the extension holder, which is index 5 below. That is why
		// GetElementName has no name for that index.
		return 6;
	}

	/// <summary>
	/// Gets the value of an element in the sequence by index.
	///	<seealso cref="Asn1Seq.GetElementValue"/>
	/// </summary>
	/// <param name="index">index of element, where 0 is the first element</param>
	/// <returns> element of sequence by index </returns>
	public override Object GetElementValue(int index) {
		switch (index) {
			case 0:
				return request;
			case 1:
				return minute;
			case 2:
				return second;
			case 3:
				return duration;
			case 4:
				return regional;
			case 5:
				return extElem1;
		}

		return null;
	}

	/// <summary>
	/// Gets the XER field name of an element in the sequence by index.
	///	<seealso cref="Asn1Seq.GetElementName"/>
	/// </summary>
	/// <param name="index">index of element, where 0 is the first element</param>
	/// <returns> element name of sequence by index </returns>
	public override String GetElementName(int index) {
		switch (index) {
			case 0:
				return "request";
			case 1:
				return "minute";
			case 2:
				return "second";
			case 3:
				return "duration";
			case 4:
				return "regional";
			// The extension slot has no XER field name.
			case 5:
				return null;
		}

		return null;
	}


	/// <summary>
	/// Decode from BER encoding.
	/// </summary>
	/// <param name="buffer">decode buffer.</param>
	///	<param name="explicitTagging">true if tag and length expected.</param>
	/// <param name="implicitLength">Contains length if ImplicitTagging used.</param>

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

		// With implicit tagging the caller has already read the tag and passes the length;
		// otherwise the SEQUENCE tag is matched here.
		int berLength = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

		// Clears every field first, so fields absent from this encoding do not keep values from an
		// earlier decode into the same object.
		Init();

		Asn1BerDecodeContext seqContext = new Asn1BerDecodeContext(buffer, berLength);
		IntHolder elemLen = new IntHolder();

		// decode field request (Used tags: TagClass = CONTEXT, TagForm = CONSTRUCTED, TagNum = 0) 

		if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 0, elemLen, true)) {
			int savelen = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("request", -1);

			request = new SignalRequest();
				request.Decode(buffer, false, elemLen.mValue);

			buffer.Context.EventDispatcher.EndElement("request", -1);

			// Check length for fixed or eoc terminated encoding

			if ((buffer.ByteCount - savelen) != elemLen.mValue && elemLen.mValue != Asn1Status.INDEFLEN) {
				throw new Asn1InvalidLengthException();
			}

			// Read end tag if we just decoded indefinite length item.

			if (elemLen.mValue == Asn1Status.INDEFLEN) {
				MatchTag(buffer, Asn1Tag.EOC);
			}

		} else {
			// request is the only mandatory field. A first element with any other tag means the
			// message is rejected.
			throw new Asn1MissingRequiredException(buffer);
		}

		// decode field minute [OPTIONAL] (Used tags: TagClass = CONTEXT, TagForm = PRIMITIVE, TagNum = 1) 

		if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 1, elemLen, true)) {
			int savelen = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("minute", -1);

			minute = new MinuteOfTheYear();
				minute.Decode(buffer, false, elemLen.mValue);

			buffer.Context.EventDispatcher.EndElement("minute", -1);

			// Check length for fixed or eoc terminated encoding

			if ((buffer.ByteCount - savelen) != elemLen.mValue && elemLen.mValue != Asn1Status.INDEFLEN) {
				throw new Asn1InvalidLengthException();
			}
		}

		// decode field second [OPTIONAL] (Used tags: TagClass = CONTEXT, TagForm = PRIMITIVE, TagNum = 2) 

		if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 2, elemLen, true)) {
			int savelen = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("second", -1);

			second = new DSecond();
				second.Decode(buffer, false, elemLen.mValue);

			buffer.Context.EventDispatcher.EndElement("second", -1);

			// Check length for fixed or eoc terminated encoding

			if ((buffer.ByteCount - savelen) != elemLen.mValue && elemLen.mValue != Asn1Status.INDEFLEN) {
				throw new Asn1InvalidLengthException();
			}
		}

		// decode field duration [OPTIONAL] (Used tags: TagClass = CONTEXT, TagForm = PRIMITIVE, TagNum = 3) 

		if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 3, elemLen, true)) {
			int savelen = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("duration", -1);

			duration = new DSecond();
				duration.Decode(buffer, false, elemLen.mValue);

			buffer.Context.EventDispatcher.EndElement("duration", -1);

			// Check length for fixed or eoc terminated encoding

			if ((buffer.ByteCount - savelen) != elemLen.mValue && elemLen.mValue != Asn1Status.INDEFLEN) {
				throw new Asn1InvalidLengthException();
			}
		}

		// decode field regional [OPTIONAL] (Used tags: TagClass = CONTEXT, TagForm = CONSTRUCTED, TagNum = 4) 

		if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 4, elemLen, true)) {
			int savelen = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("regional", -1);

			regional = new SignalRequestPackage_regional();
				regional.Decode(buffer, false, elemLen.mValue);

			buffer.Context.EventDispatcher.EndElement("regional", -1);

			// Check length for fixed or eoc terminated encoding

			if ((buffer.ByteCount - savelen) != elemLen.mValue && elemLen.mValue != Asn1Status.INDEFLEN) {
				throw new Asn1InvalidLengthException();
			}

			// Read end tag if we just decoded indefinite length item.

			if (elemLen.mValue == Asn1Status.INDEFLEN) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		// Bytes still left inside the sequence after the last known field are kept as unrecognized
		// extensions rather than rejected, so a newer sender's message still decodes. An empty
		// remainder leaves extElem1 null.
		if (! seqContext.Expired()) {
			extElem1 = new Asn1OpenExt();

			// skip unrecognized extensions

			while (! seqContext.Expired())
				extElem1.DecodeEventComponent(buffer);

		} else {
			extElem1 = null;
		}

		// With explicit tagging and an indefinite outer length, the sequence ends with its own
		// end-of-contents marker, which is read only after any extension elements have been
		// consumed.
		if (explicitTagging && berLength == Asn1Status.INDEFLEN) {
			MatchTag(buffer, Asn1Tag.EOC);
		}

	}
	///	<summary>
	/// Encodes into BER encoding.
	///	</summary>
	/// <param name="buffer">encode buffer.</param>
	///	<param name="explicitTagging">encode tag and length.</param>
	///	<returns>returns length of bytes encoded.</returns>

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int totalSize = 0;

		int curSize;

		// BER encoding writes backwards into the buffer, so fields go in reverse order: extensions
		// first and request last. Each field's tag and length are prepended after its content,
		// because the content size must be known first.
		if (extElem1 != null) {
			buffer.Context.EventDispatcher.StartElement("extElem1", -1);
			curSize = extElem1.Encode(buffer, false);
			totalSize += curSize;
			buffer.Context.EventDispatcher.EndElement("extElem1", -1);
		}

		if (regional != null) {
			buffer.Context.EventDispatcher.StartElement("regional", -1);
			curSize = regional.Encode(buffer, false);
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 4, curSize);
			totalSize += curSize;
			buffer.Context.EventDispatcher.EndElement("regional", -1);
		}

		if (duration != null) {
			buffer.Context.EventDispatcher.StartElement("duration", -1);
			curSize = duration.Encode(buffer, false);
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 3, curSize);
			totalSize += curSize;
			buffer.Context.EventDispatcher.EndElement("duration", -1);
		}

		if (second != null) {
			buffer.Context.EventDispatcher.StartElement("second", -1);
			curSize = second.Encode(buffer, false);
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 2, curSize);
			totalSize += curSize;
			buffer.Context.EventDispatcher.EndElement("second", -1);
		}

		if (minute != null) {
			buffer.Context.EventDispatcher.StartElement("minute", -1);
			curSize = minute.Encode(buffer, false);
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 1, curSize);
			totalSize += curSize;
			buffer.Context.EventDispatcher.EndElement("minute", -1);
		}

		buffer.Context.EventDispatcher.StartElement("request", -1);
		// request is encoded without a null check. A package without a request fails here with a
		// null reference rather than a missing-required error.
		curSize = request.Encode(buffer, false);
		totalSize += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 0, curSize);
		totalSize += curSize;
		buffer.Context.EventDispatcher.EndElement("request", -1);

		// The SEQUENCE tag and length wrap the total of all field sizes and are written last
		// because the buffer fills from the end. A caller that uses implicit tagging supplies the
		// outer tag itself.
		if (explicitTagging) {
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalSize);
		}

		return totalSize;
	}

	/// <summary>
	/// Decode from JSON encoding.
	/// </summary>
	/// <param name="buffer">Buffer to decode from.</param>

	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		Init();

		// Tracks which of the five known fields have been seen, in order request, minute, second,
		// duration, regional. A name repeated in the input is rejected instead of overwriting the
		// earlier value.
		bool[] fieldPresent = new bool[5];

		buffer.ReadCharacter('{');

		if (buffer.NextCharacterIsNot('}')) {
			while (true) {
				String fieldName = buffer.ReadString();

				buffer.ReadCharacter(':');

				if (fieldName.Equals("request")) {
					if (fieldPresent[0]) {
						throw new Asn1SetDuplicateException("request");
					}

					fieldPresent[0] = true;

					request = new SignalRequest();
						request.Decode(buffer);

				} else if (fieldName.Equals("minute")) {
					if (fieldPresent[1]) {
						throw new Asn1SetDuplicateException("minute");
					}

					fieldPresent[1] = true;

					// A JSON null for an optional field still counts as seen for duplicate
					// detection, but it leaves the field null, the same as omitting it.
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						minute = new MinuteOfTheYear();
							minute.Decode(buffer);
					}

				} else if (fieldName.Equals("second")) {
					if (fieldPresent[2]) {
						throw new Asn1SetDuplicateException("second");
					}

					fieldPresent[2] = true;

					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						second = new DSecond();
							second.Decode(buffer);
					}

				} else if (fieldName.Equals("duration")) {
					if (fieldPresent[3]) {
						throw new Asn1SetDuplicateException("duration");
					}

					fieldPresent[3] = true;

					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						duration = new DSecond();
							duration.Decode(buffer);
					}

				} else if (fieldName.Equals("regional")) {
					if (fieldPresent[4]) {
						throw new Asn1SetDuplicateException("regional");
					}

					fieldPresent[4] = true;

					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						regional = new SignalRequestPackage_regional();
							regional.Decode(buffer);
					}

				} else {
					// Unknown member names are collected as extensions rather than rejected. All
					// of them share the one extElem1 holder, which is created on first use.
					if (extElem1 == null) {
						extElem1 = new Asn1OpenExt();
					}

					extElem1.DecodeExtension(buffer, fieldName);
				}

				if (! buffer.NextCharacterIs(',')) {
					break;
				}

				buffer.ReadCharacter(',');
			}

		}

		buffer.ReadCharacter('}');

		// request is checked only after the closing brace. A document that omits it is rejected
		// even when every other member is valid, and an empty object {} fails here.
		if (request == null) {
			throw new Asn1MissingRequiredException("request");
		}
	}

	///	<summary>
	/// Encodes into JSON encoding.
	///	</summary>
	/// <param name="outstream">Output stream to write encoded data.</param>

	public override void Encode(Asn1JsonOutputStream outstream) {
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

		// The opening brace is written before this check, so a missing request throws after
		// partial output is already in the stream.
		if (request == null) {
			throw new Asn1MissingRequiredException("request");
		}

		outstream.Write('"');
		outstream.Write("request");
		outstream.Write("\":");
		request.Encode(outstream);

		if (minute != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("minute");
			outstream.Write("\":");
			minute.Encode(outstream);
		}

		if (second != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("second");
			outstream.Write("\":");
			second.Encode(outstream);
		}

		if (duration != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("duration");
			outstream.Write("\":");
			duration.Encode(outstream);
		}

		if (regional != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("regional");
			outstream.Write("\":");
			regional.Encode(outstream);
		}

		// Extension members follow the known fields, and each is preceded by a comma. This works
		// because request is always written first and needs no comma of its own.
		if (extElem1 != null) {
			outstream.Write(',');
			outstream.Indent();
			extElem1.Encode(outstream,false);
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}
	///	<summary>
	/// Decode from PER encoding.
	///	</summary>
	/// <param name="buffer">PER decode buffer.</param>

	public override void Decode(Asn1PerDecodeBuffer buffer) {
		Init();

		// The extension bit and the four presence bits come before any field content. They must be
		// read in exactly the order the encoder writes them.
		bool extbit = buffer.DecodeBit("extbit");

		// read preamble bits

		bool minutePresent = buffer.DecodeBit("minutePresent");

		bool secondPresent = buffer.DecodeBit("secondPresent");

		bool durationPresent = buffer.DecodeBit("durationPresent");

		bool regionalPresent = buffer.DecodeBit("regionalPresent");

		// decode field request

		buffer.Context.EventDispatcher.StartElement("request", -1);
			request = new SignalRequest();
			request.Decode(buffer);

		buffer.Context.EventDispatcher.EndElement("request", -1);

		// decode field minute

		if (minutePresent) {
			buffer.Context.EventDispatcher.StartElement("minute", -1);
				minute = new MinuteOfTheYear();
				minute.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("minute", -1);
		} else {
			minute = null;
		}

		// decode field second

		if (secondPresent) {
			buffer.Context.EventDispatcher.StartElement("second", -1);
				second = new DSecond();
				second.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("second", -1);
		} else {
			second = null;
		}

		// decode field duration

		if (durationPresent) {
			buffer.Context.EventDispatcher.StartElement("duration", -1);
				duration = new DSecond();
				duration.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("duration", -1);
		} else {
			duration = null;
		}

		// decode field regional

		if (regionalPresent) {
			buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new SignalRequestPackage_regional();
				regional.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("regional", -1);
		} else {
			regional = null;
		}

		// if we have extension bit set, decode extension fields
		if (extbit) {
			// read in fragment count

			int numBits = buffer.DecodeSmallLength();

			int extbits = buffer.BitOffset;

			// One flag per extension. Absent extensions still take a slot in extElem1 so that
			// positions line up with the bit list. For example, bits 1,0,1 give slots 0 and 2
			// filled and slot 1 null.
			bool[] bitPresent = new bool[numBits];

			for (int i = 0; i < numBits; i++) {
				bitPresent[i] = buffer.DecodeBit("unknown");
			}

			extbits = 0;

			if (extbits < numBits) {
				extElem1 = new Asn1OpenExt();

				int fIdx = 0;

				for (; extbits < numBits; extbits++) {
					if (bitPresent[extbits]) {
					  buffer.Context.EventDispatcher.StartElement("...", -1);
					  extElem1.DecodeOpenType(buffer, true, fIdx++);
					  buffer.Context.EventDispatcher.EndElement("...", -1);
					} else {
					  extElem1.SetOpenType(null, fIdx++);
					}
				}
			}
			// Decoding realigns to the next byte after the extensions, so the caller continues on
			// a byte boundary.
			buffer.ByteAlign();
		}
	}

	///	<summary>
	/// Encodes into PER encoding.
	///	</summary>
	/// <param name="buffer">PER encode buffer.</param>

	public override void Encode(Asn1PerEncodeBuffer buffer) {
		// The extension bit is set only when the extension holder has at least one entry. An
		// allocated but empty holder encodes the same as no extensions at all.
		bool extbit = (extElem1 != null && extElem1.mValue.Count != 0);

		// The preamble order must match the decoder: the extension bit first, then one presence
		// bit for each optional field in declaration order (minute, second, duration, regional).
		buffer.EncodeBit(extbit, "extbit");

		// encode bit mask for OPTIONAL fields.
		buffer.EncodeBit(minute != null, null);

		// encode bit mask for OPTIONAL fields.
		buffer.EncodeBit(second != null, null);

		// encode bit mask for OPTIONAL fields.
		buffer.EncodeBit(duration != null, null);

		// encode bit mask for OPTIONAL fields.
		buffer.EncodeBit(regional != null, null);

		// encode request

		if (request != null) {
			buffer.Context.EventDispatcher.StartElement("request", -1);
			request.Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("request", -1);
		} else {
			throw new Asn1MissingRequiredException("request");
		}

		// encode minute
		if (minute != null) {
			buffer.Context.EventDispatcher.StartElement("minute", -1);
			minute.Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("minute", -1);
		}

		// encode second
		if (second != null) {
			buffer.Context.EventDispatcher.StartElement("second", -1);
			second.Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("second", -1);
		}

		// encode duration
		if (duration != null) {
			buffer.Context.EventDispatcher.StartElement("duration", -1);
			duration.Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("duration", -1);
		}

		// encode regional
		if (regional != null) {
			buffer.Context.EventDispatcher.StartElement("regional", -1);
			regional.Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("regional", -1);
		}

		// The extension part is written as a count, then one presence bit per extension, then the
		// open-type contents, in that order. The decoder reads the same three parts in the same
		// order.
		if (extbit) {
			int fragmentSize = 0;

				if (extElem1 != null)
					fragmentSize += extElem1.mValue.Count;

				// encode number of extension fragments
				buffer.EncodeSmallLength(fragmentSize);

				// encode bits indicating presence/absence of extension
				// fragments
				if (extElem1 != null && extElem1.mValue.Count > 0) extElem1.EncodeExtBits(buffer);

				// encode extension fragments
				if (extElem1 != null && extElem1.mValue.Count > 0) extElem1.Encode(buffer);
		}
	}


	/* Decoder methods added for XERDecode*/

	public void DecodeDocument(XmlReader reader) {
		reader.Read();

		// Throw an exception if it's not an element correspond to this type
		if (! reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}

		Decode(reader, false);
	}



	///	<summary>
	/// Decode from XML encoding.
	///	</summary>
	/// <param name="reader">XmlReader to parse.</param>
	///	<param name="asGroup">true to decode as a group (without XML element tags).</param>

	public void Decode(XmlReader reader, bool asGroup) {
		Init();

		// An empty element such as <SignalRequestPackage/> cannot hold the required request, so it
		// goes to the missing-required error below.
		if (asGroup || ! reader.IsEmptyElement) {
			String elemName = null;

			// If the group is being decoded as a group the client must
			// have already positioned the reader at the start of the group.

			if (! asGroup) {
				// read over current element tag

				reader.Read();
				reader.MoveToContent();

				// throw exception if not an element (*tag expected)

				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}

			// Parse elements of sequence

			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;

				// if element is "request"

				if (elemName.Equals("request")) {
					request = new SignalRequest();

						request.Decode(reader, false);

					reader.MoveToContent();

					// throw exception if not an element (*tag expected)

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				} else {
					// tag does not match sequence element type

					throw new Asn1XmlUnexpElemExc(elemName);
				}
			} else {
				throw new Asn1MissingRequiredException("request");
			}

			// if anything left in reader, look for next element

			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;

				bool more = true;

				// if element is "minute" // Optional, optional

				if (elemName.Equals("minute")) {
					minute = new MinuteOfTheYear();
						minute.Decode(reader, false);

					reader.MoveToContent();

					// throw exception if not an element (*tag expected)

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}

					// if anything left in reader, look for next element

					more = reader.NodeType == XmlNodeType.Element;

					// more turns false at the parent's end tag. This stops later optional checks
					// from reading a stale elemName.
					if (more) {
						elemName = reader.LocalName;
					}
				}

				// if element is "second" // Optional, optional

				if (more && elemName.Equals("second")) {
					second = new DSecond();
						second.Decode(reader, false);

					reader.MoveToContent();

					// throw exception if not an element (*tag expected)

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}

					// if anything left in reader, look for next element

					more = reader.NodeType == XmlNodeType.Element;

					if (more) {
						elemName = reader.LocalName;
					}
				}

				// if element is "duration" // Optional, optional

				if (more && elemName.Equals("duration")) {
					duration = new DSecond();
						duration.Decode(reader, false);

					reader.MoveToContent();

					// throw exception if not an element (*tag expected)

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}

					// if anything left in reader, look for next element

					more = reader.NodeType == XmlNodeType.Element;

					if (more) {
						elemName = reader.LocalName;
					}
				}

				// if element is "regional" // Optional, optional

				if (more && elemName.Equals("regional")) {
					regional = new SignalRequestPackage_regional();
						regional.Decode(reader, false);

					reader.MoveToContent();

					// throw exception if not an element (*tag expected)

					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}

					// if anything left in reader, look for next element

					if (reader.NodeType == XmlNodeType.Element) {
						elemName = reader.LocalName;
					}
				}
			}

		// Any elements left over are treated as extension fields

			int cnt = 0;

			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType extElem = new Asn1OpenType();
				extElem.SetCharData(
					Asn1XmlUtil.CaptureElement(reader, false, false),
					3
				);

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}

				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}

				extElem1.SetOpenType(extElem, cnt);

				cnt++;
			}

			// Outside group mode, the reader must now be at this element's end tag, which is
			// consumed. In group mode the caller owns the surrounding tags.
			if (! asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}

				reader.Read();
			}
		} else {
			throw new Asn1MissingRequiredException("request");
		}
	}

	///	<summary>
	/// Encodes into XER encoding.
	///	</summary>
	/// <param name="buffer">XerEncoder encode buffer.</param>
	/// <param name="elemName">element name.</param>

	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		// A null name falls back to the type name, so a top-level encode still gets a root
		// element.
		if (elemName == null) {
			elemName = "SignalRequestPackage";
		}

		buffer.EncodeStartElement(elemName);

		buffer.IncrLevel();

		// encode request

		buffer.Context.EventDispatcher.StartElement("request", -1);	
		// request is encoded without a null check; a null request fails with a null reference
		// here.
		request.Encode(buffer, "request");

		buffer.Context.EventDispatcher.EndElement("request", -1);

		// encode minute
		if (minute != null) {
			buffer.Context.EventDispatcher.StartElement("minute", -1);
			minute.Encode(buffer, "minute");

			buffer.Context.EventDispatcher.EndElement("minute", -1);
		}

		// encode second
		if (second != null) {
			buffer.Context.EventDispatcher.StartElement("second", -1);
			second.Encode(buffer, "second");

			buffer.Context.EventDispatcher.EndElement("second", -1);
		}

		// encode duration
		if (duration != null) {
			buffer.Context.EventDispatcher.StartElement("duration", -1);
			duration.Encode(buffer, "duration");

			buffer.Context.EventDispatcher.EndElement("duration", -1);
		}

		// encode regional
		if (regional != null) {
			buffer.Context.EventDispatcher.StartElement("regional", -1);
			regional.Encode(buffer, "regional");

			buffer.Context.EventDispatcher.EndElement("regional", -1);
		}

		// encode extension fields
		if (extElem1 != null) {extElem1.Encode(buffer);}

		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	} // encode


	/// <summary>
	/// Print a value of SignalRequestPackage type in ASN.1 notation.
	///	</summary>
	/// <param name="_out">where the value will be appended</param>
	/// <param name="_varName">the variable name, or null to omit</param>
	/// <param name="_level">number of indentation levels</param>

	public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
		Indent(_out, _level); _out.WriteLine(_varName + " {");

		// print component request		

		if (request != null)
			request.Print(_out, "request", _level + 1);

		// print component minute		
	
		if (minute != null)
			minute.Print(_out, "minute", _level + 1);

		// print component second		
	
		if (second != null)
			second.Print(_out, "second", _level + 1);

		// print component duration		
	
		if (duration != null)
			duration.Print(_out, "duration", _level + 1);

		// print component regional		
	
		if (regional != null)
			regional.Print(_out, "regional", _level + 1);

		// print component extElem1		
	
		if (extElem1 != null)
		{
			// Adds the extension's type name in parentheses to the printed label only when it is
			// non-empty.
			String objName = extElem1.AsnTypeName;
			if (objName != null && !objName.Equals("")) {
			  objName = " (" + objName + ")";
			} else {
			  objName = "";
			}
			extElem1.Print(_out, "extElem1" + objName, _level + 1);
		}

		Indent(_out, _level); _out.WriteLine("}");
	}

};


}
