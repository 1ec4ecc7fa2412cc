/*
 * Serializes one signal status message to and from BER, JSON, PER and XML, and prints it as
 * indented text. Every format follows the same field order: an optional timeStamp, a required
 * second, an optional sequenceNumber, a required status, an optional regional, and then any
 * unknown extension components collected in extElem1. Each Decode method first calls Init, so
 * nothing from an earlier decode survives. During binary encoding and decoding, the buffer's event
 * dispatcher is given a start and end event around each field.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.IO;

namespace braroro.elvovia.its.etsi.ts
{
	/// <summary>
	/// A sequence type with five named fields and an open extension slot; second and status are the
	/// fields that the decoders and the JSON and PER encoders insist on.
	/// </summary>
	public class SignalStatusMessage : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Corresponding ASN.1 type: MinuteOfTheYear
		/// </summary>
		public MinuteOfTheYear timeStamp;

		/// <summary>
		/// Corresponding ASN.1 type: DSecond
		/// </summary>
		public DSecond second;

		/// <summary>
		/// Corresponding ASN.1 type: MsgCount
		/// </summary>
		public MsgCount sequenceNumber;

		/// <summary>
		/// Corresponding ASN.1 type: SignalStatusList
		/// </summary>
		public SignalStatusList status;

		/// <summary>
		/// Corresponding ASN.1 type: SignalStatusMessage_regional
		/// </summary>
		public SignalStatusMessage_regional regional;

		/// <summary>
		/// Corresponding ASN.1 type: Asn1OpenExt
		/// </summary>
		public Asn1OpenExt extElem1;

		/// <summary>
		/// Returns the fixed ASN.1 type name; Print uses the same kind of property on extElem1 to
		/// label extension output.
		/// </summary>
		public string AsnTypeName
		{
			get
			{
				return "SignalStatusMessage";
			}
		}

		/// <summary>
		/// Runs once, before the type is first used, and passes the runtime key and licence
		/// location from _DSRCValues to Asn1Type's static setters.
		/// </summary>
		static SignalStatusMessage()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		/// <summary>
		/// Starts with every field null; an instance made this way cannot be encoded until second
		/// and status are assigned.
		/// </summary>
		public SignalStatusMessage()
		{
			this.Init();
		}

		/// <summary>
		/// Stores the given references as they are, nulls included; extElem1 keeps its default
		/// null.
		/// </summary>
		public SignalStatusMessage(MinuteOfTheYear timeStamp_, DSecond second_, MsgCount sequenceNumber_, SignalStatusList status_, SignalStatusMessage_regional regional_)
		{
			this.timeStamp = timeStamp_;
			this.second = second_;
			this.sequenceNumber = sequenceNumber_;
			this.status = status_;
			this.regional = regional_;
		}

		/// <summary>
		/// Sets only the two fields every decoder requires; timeStamp, sequenceNumber, regional and
		/// extElem1 keep their default null.
		/// </summary>
		public SignalStatusMessage(DSecond second_, SignalStatusList status_)
		{
			this.second = second_;
			this.status = status_;
		}

		/// <summary>
		/// Wraps the three numeric values in their ASN.1 types, so all three fields end up non-null
		/// even when the value passed is 0.
		/// </summary>
		public SignalStatusMessage(long timeStamp_, long second_, long sequenceNumber_, SignalStatusList status_, SignalStatusMessage_regional regional_)
		{
			this.timeStamp = new MinuteOfTheYear(timeStamp_);
			this.second = new DSecond(second_);
			this.sequenceNumber = new MsgCount(sequenceNumber_);
			this.status = status_;
			this.regional = regional_;
		}

		/// <summary>
		/// Wraps the second value in a DSecond and leaves every optional field null.
		/// </summary>
		public SignalStatusMessage(long second_, SignalStatusList status_)
		{
			this.second = new DSecond(second_);
			this.status = status_;
		}

		/// <summary>
		/// Resets all six fields; each Decode overload calls this first, so a reused instance never
		/// keeps old values.
		/// </summary>
		public void Init()
		{
			this.timeStamp = null;
			this.second = null;
			this.sequenceNumber = null;
			this.status = null;
			this.regional = null;
			this.extElem1 = null;
		}

		/// <summary>
		/// Compares field by field: two null fields match, a null and a non-null field do not, and
		/// otherwise the field's own Equals decides; any object that is not a SignalStatusMessage
		/// is unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}

			if (obj is SignalStatusMessage)
			{
				SignalStatusMessage that = (SignalStatusMessage)obj;
				if (this.timeStamp == null)
				{
					if (that.timeStamp != null)
					return false;
				}
				else if (!this.timeStamp.Equals(that.timeStamp))
					return false;

				if (this.second == null)
				{
					if (that.second != null)
					return false;
				}
				else if (!this.second.Equals(that.second))
					return false;

				if (this.sequenceNumber == null)
				{
					if (that.sequenceNumber != null)
					return false;
				}
				else if (!this.sequenceNumber.Equals(that.sequenceNumber))
					return false;

				if (this.status == null)
				{
					if (that.status != null)
					return false;
				}
				else if (!this.status.Equals(that.status))
					return false;

				if (this.regional == null)
				{
					if (that.regional != null)
					return false;
				}
				else if (!this.regional.Equals(that.regional))
					return false;

				if (this.extElem1 == null)
				{
					if (that.extElem1 != null)
					return false;
				}
				else if (!this.extElem1.Equals(that.extElem1))
					return false;

				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds in each non-null field with multiplier 31 and skips null ones; for example, with
		/// only second and status set, the result is 31 * (31 * 1 + h(second)) + h(status).
		/// </summary>
		public override int GetHashCode()
		{
			int result = 1;
			if (this.timeStamp != null)
				result = 31 * result + this.timeStamp.GetHashCode();
			if (this.second != null)
				result = 31 * result + this.second.GetHashCode();
			if (this.sequenceNumber != null)
				result = 31 * result + this.sequenceNumber.GetHashCode();
			if (this.status != null)
				result = 31 * result + this.status.GetHashCode();
			if (this.regional != null)
				result = 31 * result + this.regional.GetHashCode();
			if (this.extElem1 != null)
				result = 31 * result + this.extElem1.GetHashCode();
			return result;
		}

		/// <summary>
		/// Counts all six fields, extElem1 included, and must stay in step with the indexes used by
		/// GetElementValue and GetElementName.
		/// </summary>
		public override int GetElementCount()
		{
			return 6;
		}

		/// <summary>
		/// Indexes 0 to 5 follow declaration order; any other index gives null.
		/// </summary>
		public override object GetElementValue(int index)
		{
			switch(index)
			{
				case 0: return this.timeStamp;
				case 1: return this.second;
				case 2: return this.sequenceNumber;
				case 3: return this.status;
				case 4: return this.regional;
				case 5: return this.extElem1;
			}
			return null;
		}

		/// <summary>
		/// Index 5 (extElem1) has no element name and returns null, just as an out-of-range index
		/// does.
		/// </summary>
		public override System.String GetElementName(int index)
		{
			switch(index)
			{
				case 0: return "timeStamp";
				case 1: return "second";
				case 2: return "sequenceNumber";
				case 3: return "status";
				case 4: return "regional";
				case 5: return null;
			}
			return null;
		}

		/// <summary>
		/// Reads context tags [0] to [4] in a fixed order; status and regional are in constructed
		/// form. Any bytes left in the sequence after these are kept as extensions.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the SEQUENCE header is matched here and supplies the length;
			// otherwise the caller passes the length it has already read.
			int llen = explicitTagging ?
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			// The fields are cleared before reading, so a missing optional tag leaves its field
			// null.
			Init();
			Asn1BerDecodeContext context =
				new Asn1BerDecodeContext(buffer, llen);
			IntHolder lenHolder = new IntHolder();
			// Each block notes the buffer's byte count before decoding the field, then checks that
			// the field used exactly the length the tag stated.
			if (context.MatchElemTag(0x80, 0, 0, lenHolder, true))
			{
				int lenBytesProcessed = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				this.timeStamp = new MinuteOfTheYear();
				this.timeStamp.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
				// A length of -9999 skips this byte-count check; the constructed fields below pair
				// that value with matching an EOC tag.
				if ((buffer.ByteCount - lenBytesProcessed) != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException();
			}
			// Unlike timeStamp, a missing second tag ends decoding with
			// Asn1MissingRequiredException.
			if (context.MatchElemTag(0x80, 0, 1, lenHolder, true))
			{
				int lenBytesProcessed = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("second", -1);
				this.second = new DSecond();
				this.second.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("second", -1);
				if ((buffer.ByteCount - lenBytesProcessed) != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			if (context.MatchElemTag(0x80, 0, 2, lenHolder, true))
			{
				int lenBytesProcessed = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				this.sequenceNumber = new MsgCount();
				this.sequenceNumber.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
				if ((buffer.ByteCount - lenBytesProcessed) != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException();
			}

			// For constructed fields, a -9999 length also needs a closing EOC tag, read right
			// after the contents.
			if (context.MatchElemTag(0x80, 0x20, 3, lenHolder, true))
			{
				int lenBytesProcessed = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("status", -1);
				this.status = new SignalStatusList();
				this.status.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("status", -1);
				if ((buffer.ByteCount - lenBytesProcessed) != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException();
				if (lenHolder.mValue == -9999)
					MatchTag(buffer, Asn1Tag.EOC);
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			if (context.MatchElemTag(0x80, 0x20, 4, lenHolder, true))
			{
				int lenBytesProcessed = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				this.regional = new SignalStatusMessage_regional();
				this.regional.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if ((buffer.ByteCount - lenBytesProcessed) != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException();
				if (lenHolder.mValue == -9999)
					MatchTag(buffer, Asn1Tag.EOC);
			}

			// Anything the context has not used up is read component by component into a new
			// Asn1OpenExt; when nothing is left, extElem1 stays null.
			if (!context.Expired())
			{
				this.extElem1 = new Asn1OpenExt();
				while (!context.Expired())
					this.extElem1.DecodeEventComponent(buffer);
			}
			else this.extElem1 = null;
			// When the outer length was -9999, the sequence's own EOC tag is matched last.
			if (explicitTagging)
				if (llen == -9999) MatchTag(buffer, Asn1Tag.EOC);
		}

		/// <summary>
		/// Writes the fields from last to first, and writes each tag and length after the content
		/// whose length it needs, which suits a buffer that grows toward its start. The return
		/// value is the total of content and header bytes.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int size = 0;
			int lenbytes;

			// Extension components are written as they are, with no context tag, so they come
			// after regional in the final output.
			if (this.extElem1 != null)
			{
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				lenbytes = this.extElem1.Encode(buffer, false);
				size += lenbytes;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}

			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				lenbytes = this.regional.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(0x80, 0x20,  4, lenbytes);
				size += lenbytes;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			// status and second are written without presence checks, because the other decoders
			// treat them as required.
			buffer.Context.EventDispatcher.StartElement("status", -1);
			lenbytes = this.status.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(0x80, 0x20,  3, lenbytes);
			size += lenbytes;
			buffer.Context.EventDispatcher.EndElement("status", -1);

			if (sequenceNumber != null)
			{
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				lenbytes = this.sequenceNumber.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(0x80, 0,  2, lenbytes);
				size += lenbytes;
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			}

			buffer.Context.EventDispatcher.StartElement("second", -1);
			lenbytes = this.second.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(0x80, 0,  1, lenbytes);
			size += lenbytes;
			buffer.Context.EventDispatcher.EndElement("second", -1);

			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				lenbytes = this.timeStamp.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(0x80, 0,  0, lenbytes);
				size += lenbytes;
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}

			// The SEQUENCE header wraps everything written above, so size must already hold the
			// full content length.
			if (explicitTagging)
			{
				size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);
			}

			return size;
		}

		/// <summary>
		/// Accepts members in any order, allows null for timeStamp, sequenceNumber and regional,
		/// and sends any unknown member name to extElem1.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Slots 0 to 4 mark the named members already seen; a repeated name throws
			// Asn1SetDuplicateException instead of silently overwriting the field.
			bool[] seqMap = new bool[5];

			buffer.ReadCharacter('{');
			// An empty object {} skips the loop entirely and then fails the second check below.
			if (buffer.NextCharacterIsNot('}'))
			while(true)
			{
				string name = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (name.Equals("timeStamp"))
				{
					if (seqMap[0]) throw new Asn1SetDuplicateException("timeStamp");
					seqMap[0] = true;
					// A value starting with 'n' is read as JSON null and leaves the field null;
					// second and status have no such branch.
					if (buffer.NextCharacterIs('n'))
						buffer.ReadNull();
					else
					{
						this.timeStamp = new MinuteOfTheYear();
						this.timeStamp.Decode(buffer);
					}
				}
				else
				if (name.Equals("second"))
				{
					if (seqMap[1]) throw new Asn1SetDuplicateException("second");
					seqMap[1] = true;
					this.second = new DSecond();
					this.second.Decode(buffer);
				}
				else
				if (name.Equals("sequenceNumber"))
				{
					if (seqMap[2]) throw new Asn1SetDuplicateException("sequenceNumber");
					seqMap[2] = true;
					if (buffer.NextCharacterIs('n'))
						buffer.ReadNull();
					else
					{
						this.sequenceNumber = new MsgCount();
						this.sequenceNumber.Decode(buffer);
					}
				}
				else
				if (name.Equals("status"))
				{
					if (seqMap[3]) throw new Asn1SetDuplicateException("status");
					seqMap[3] = true;
					this.status = new SignalStatusList();
					this.status.Decode(buffer);
				}
				else
				if (name.Equals("regional"))
				{
					if (seqMap[4]) throw new Asn1SetDuplicateException("regional");
					seqMap[4] = true;
					if (buffer.NextCharacterIs('n'))
						buffer.ReadNull();
					else
					{
						this.regional = new SignalStatusMessage_regional();
						this.regional.Decode(buffer);
					}
				}
				else
				{
					// The extension holder is created lazily, so extElem1 stays null unless an
					// unknown member name appears.
					if (this.extElem1 == null)
						this.extElem1 = new Asn1OpenExt();
					this.extElem1.DecodeExtension(buffer, name);
				}

				// The loop continues only while a comma follows; anything else ends the member
				// list before the closing brace is read.
				if (!buffer.NextCharacterIs(','))
					break;
				buffer.ReadCharacter(',');
			}
			buffer.ReadCharacter('}');
			// These checks run after parsing, so a missing required member is reported by name
			// even when every other member is valid.
			if (this.second == null) throw new Asn1MissingRequiredException("second");
			if (this.status == null) throw new Asn1MissingRequiredException("status");
		}

		/// <summary>
		/// Writes members in declaration order and leaves out null optional members; a null second
		/// or status throws before anything after it is written.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			// This flag only controls whether second needs a leading comma; every member after
			// second always takes one.
			bool first = false;
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			if (this.timeStamp != null)
			{
				outstream.Write('"');
				outstream.Write("timeStamp");
				outstream.Write('\"');
				outstream.Write(':');
				this.timeStamp.Encode(outstream);
				first = true;
			}

			if (this.second == null) throw new Asn1MissingRequiredException("second");
			// Example: with no timeStamp the output begins {"second":..., and with one it begins
			// {"timeStamp":...,"second":...
			if (first) { outstream.Write(','); outstream.Indent(); }
			outstream.Write('"');
			outstream.Write("second");
			outstream.Write('\"');
			outstream.Write(':');
			this.second.Encode(outstream);
			first = true;

			if (this.sequenceNumber != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("sequenceNumber");
				outstream.Write('\"');
				outstream.Write(':');
				this.sequenceNumber.Encode(outstream);
			}

			if (this.status == null) throw new Asn1MissingRequiredException("status");
			outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("status");
				outstream.Write('\"');
				outstream.Write(':');
				this.status.Encode(outstream);

			if (this.regional != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("regional");
				outstream.Write('\"');
				outstream.Write(':');
				this.regional.Encode(outstream);
			}

			// Extension members come last and are written by Asn1OpenExt after the comma.
			if (this.extElem1 != null)
			{
				outstream.Write(',');
				outstream.Indent();
				this.extElem1.Encode(outstream, false);
			}


			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// Reads the extension bit, then presence bits for timeStamp, sequenceNumber and regional
		/// in that order, then the fields in declaration order; the extension bit's additions come
		/// last.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
			bool extBit;
			bool timeStampPresent;
			bool sequenceNumberPresent;
			bool regionalPresent;

			// The bit order here must match the encoder: extension bit first, then one presence
			// bit for each optional field.
			extBit = buffer.DecodeBit("extbit");

			timeStampPresent = buffer.DecodeBit("timeStampPresent");
			sequenceNumberPresent = buffer.DecodeBit("sequenceNumberPresent");
			regionalPresent = buffer.DecodeBit("regionalPresent");

			if (timeStampPresent)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				this.timeStamp = new MinuteOfTheYear();
				this.timeStamp.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			else
				this.timeStamp = null;
			buffer.Context.EventDispatcher.StartElement("second", -1);
			this.second = new DSecond();
			this.second.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("second", -1);
			if (sequenceNumberPresent)
			{
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				this.sequenceNumber = new MsgCount();
				this.sequenceNumber.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			}
			else
				this.sequenceNumber = null;
			buffer.Context.EventDispatcher.StartElement("status", -1);
			this.status = new SignalStatusList();
			this.status.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("status", -1);
			if (regionalPresent)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				this.regional = new SignalStatusMessage_regional();
				this.regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			else
				this.regional = null;
			// The extension part is a small-length count, then one bit per extension slot, then an
			// open type for each slot whose bit is set.
			if (extBit)
			{
				int extCount = buffer.DecodeSmallLength();
				int i = 0;
				int startPos = buffer.BitOffset;
				// Example: count 3 with bits 1,0,1 decodes open types into slots 0 and 2 and puts
				// null in slot 1, so the slot numbers stay aligned with the bitmap.
				bool[] extMap = new bool[extCount];
				while (i < extCount)
					extMap[i++] = buffer.DecodeBit("unknown");
				i = 0;
				if (i < extCount)
				{
					this.extElem1 = new Asn1OpenExt();
					int j = 0;
					for(; i < extCount; i++)
					{
						if (extMap[i])
						{
							buffer.Context.EventDispatcher.StartElement("...", -1);
							this.extElem1.DecodeOpenType(buffer, true, j++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else
							this.extElem1.SetOpenType(null, j++);
					}
				}
				// The buffer is realigned to a byte boundary after the extension part.
				buffer.ByteAlign();
			}
		}

		/// <summary>
		/// Writes the same bit layout that the PER decoder reads; second and status must be
		/// non-null, or Asn1MissingRequiredException is thrown partway through.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// An extElem1 that exists but holds no components counts as no extension, so an empty
			// holder sets the bit to 0.
			bool extBit = (this.extElem1 != null && this.extElem1.mValue.Count != 0);
			buffer.EncodeBit(extBit, "extbit");

			// The three presence bits follow the fixed order timeStamp, sequenceNumber, regional;
			// changing it would misalign every decoder.
			buffer.EncodeBit(this.timeStamp != null, null);
			buffer.EncodeBit(this.sequenceNumber != null, null);
			buffer.EncodeBit(this.regional != null, null);

			if (this.timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				this.timeStamp.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			if (this.second != null)
			{
				buffer.Context.EventDispatcher.StartElement("second", -1);
				this.second.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("second", -1);
			}
			else
				throw new Asn1MissingRequiredException("second");

			if (this.sequenceNumber != null)
			{
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				this.sequenceNumber.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			}
			if (this.status != null)
			{
				buffer.Context.EventDispatcher.StartElement("status", -1);
				this.status.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("status", -1);
			}
			else
				throw new Asn1MissingRequiredException("status");
			if (this.regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				this.regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			// The count and per-slot bitmap are written before the open types themselves, matching
			// the decoder's reading order.
			if (extBit)
			{
				int extCount = 0;
				if (extElem1 != null)
				{
					extCount += this.extElem1.mValue.Count;
				}
				buffer.EncodeSmallLength(extCount);

				if (this.extElem1 != null && this.extElem1.mValue.Count > 0)
	{this.extElem1.EncodeExtBits(buffer);}
				if (this.extElem1 != null && this.extElem1.mValue.Count > 0)
					this.extElem1.Encode(buffer);
			}
		}

		/// <summary>
		/// Moves the reader onto the first node, insists that it is a start element, and then
		/// decodes it as a full element rather than as a group.
		/// </summary>
		public void DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();

			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			this.Decode(reader, false);
		}

		/// <summary>
		/// Walks the child elements in strict schema order: an optional element is taken only when
		/// the current tag name matches, and a required one throws when a different element or the
		/// end tag is found. With asGroup true, the reader is already on the first child and no
		/// outer element is consumed.
		/// </summary>
		public void Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			Init();

			// An empty outer element cannot hold the required second, so this fails early with
			// that field's name.
			if (!asGroup && reader.IsEmptyElement)
				throw new Asn1MissingRequiredException("second");


			String tagName = null;

			// Steps from the outer start tag to its first child; text or other node types at that
			// point are rejected.
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
			}
			// tagName holds the name of the current child element; when timeStamp is absent, that
			// name falls through to the second check below.
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				tagName = reader.LocalName;
				if (tagName.Equals("timeStamp"))
				{
					this.timeStamp = new MinuteOfTheYear();
					this.timeStamp.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						tagName = reader.LocalName;
				}
			}
			// At this point only an element named second is accepted; any other element, or the
			// outer end tag, throws.
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				if (tagName.Equals("second"))
				{
					this.second = new DSecond();
					this.second.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(tagName);
			}
			else throw new Asn1MissingRequiredException("second");
			// tagName is read again here because the branch for second does not update it.
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				tagName = reader.LocalName;
				if (tagName.Equals("sequenceNumber"))
				{
					this.sequenceNumber = new MsgCount();
					this.sequenceNumber.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						tagName = reader.LocalName;
				}
			}
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				if (tagName.Equals("status"))
				{
					this.status = new SignalStatusList();
					this.status.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else throw new Asn1XmlUnexpElemExc(tagName);
			}
			else throw new Asn1MissingRequiredException("status");
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				tagName = reader.LocalName;
				if (tagName.Equals("regional"))
				{
					this.regional = new SignalStatusMessage_regional();
					this.regional.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						tagName = reader.LocalName;
				}
			}
			// j numbers the unknown trailing elements from 0; each is kept as the raw captured XML
			// in an open type.
			int j = 0;

			// Any element left after regional is stored as an extension instead of being rejected.
			while (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				Asn1OpenType anyObj = new Asn1OpenType();
				anyObj.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");

				if (this.extElem1 == null)
					this.extElem1 = new Asn1OpenExt();
				this.extElem1.SetOpenType(anyObj, j++);
			}
			// When decoding as a full element, a leftover start tag is an error; otherwise the
			// reader is on the outer end tag, and Read moves past it.
			if (!asGroup)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
	{throw new Asn1XmlUnexpElemExc(reader.LocalName);}
				reader.Read();
			}

		}

		/// <summary>
		/// Writes a start tag, each present child in schema order, any extension XML and an end
		/// tag; second and status are written unconditionally.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			// A null element name falls back to the type name, so top-level output is wrapped in a
			// SignalStatusMessage tag.
			if (elemName == null)
				elemName = "SignalStatusMessage";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			if (this.timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				this.timeStamp.Encode(buffer, "timeStamp");
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			buffer.Context.EventDispatcher.StartElement("second", -1);
			this.second.Encode(buffer, "second");
			buffer.Context.EventDispatcher.EndElement("second", -1);
			if (this.sequenceNumber != null)
			{
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				this.sequenceNumber.Encode(buffer, "sequenceNumber");
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			}
			buffer.Context.EventDispatcher.StartElement("status", -1);
			this.status.Encode(buffer, "status");
			buffer.Context.EventDispatcher.EndElement("status", -1);
			if (this.regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				this.regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if (this.extElem1 != null)
			{
				this.extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);

		}

		/// <summary>
		/// Writes the variable name and an opening brace, then each non-null field one level
		/// deeper, then the closing brace at the original level.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, System.String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (this.timeStamp != null)
				this.timeStamp.Print(_out, "timeStamp", _level + 1);
			if (this.second != null)
				this.second.Print(_out, "second", _level + 1);
			if (this.sequenceNumber != null)
				this.sequenceNumber.Print(_out, "sequenceNumber", _level + 1);
			if (this.status != null)
				this.status.Print(_out, "status", _level + 1);
			if (this.regional != null)
				this.regional.Print(_out, "regional", _level + 1);
			// The extension is labelled with its type name in parentheses when that name is
			// non-empty; for example, a type name X gives the label extElem1 (X), and an empty or
			// null name gives just extElem1.
			if (this.extElem1 != null)
			{
				System.String tname =  this.extElem1.AsnTypeName;
				if (tname != null && !tname.Equals(""))
					tname = " (" + tname + ")";
				else
					tname = "";
				this.extElem1.Print(_out, "extElem1" + tname, _level + 1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
