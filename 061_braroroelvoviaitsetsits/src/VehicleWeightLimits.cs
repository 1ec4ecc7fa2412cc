/*
 * Holds three required Int2 weight values as an ASN.1 SEQUENCE and converts it to and from BER,
 * PER, JSON and XML (XER), with value equality, hashing and a text dump. Every decoder first calls
 * Init to clear all three fields, then fills them. The BER, PER and XML decoders demand the fields
 * in a fixed order, while JSON accepts its keys in any order. The PER, JSON and XML encoders write
 * vehicleMaxLadenWeight, vehicleTrainMaximumWeight, vehicleWeightUnladen in that order, whereas
 * the BER encoder writes them last to first. The BER and PER paths and the XER encoder report each
 * field to the buffer context's event dispatcher through StartElement/EndElement pairs.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class VehicleWeightLimits : Asn1Seq, Asn1XerDecodeMethod
	{
		public string AsnTypeName
		{
			get
			{
				return "VehicleWeightLimits";
			}
		}

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, and hands
		/// Asn1Type the two values held by _EfcDsrcApplicationValues.
		/// </summary>
		static VehicleWeightLimits()
		{
			Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
			Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
		}

		public VehicleWeightLimits()
		{
			this.Init();
		}

		/// <summary>
		/// Stores the three references as given, with no null checks and no call to Init.
		/// </summary>
		public VehicleWeightLimits(Int2 vehicleMaxLadenWeight_, Int2 vehicleTrainMaximumWeight_, Int2 vehicleWeightUnladen_)
		{
			this.vehicleMaxLadenWeight = vehicleMaxLadenWeight_;
			this.vehicleTrainMaximumWeight = vehicleTrainMaximumWeight_;
			this.vehicleWeightUnladen = vehicleWeightUnladen_;
		}

		/// <summary>
		/// Wraps each long in a new Int2, so all three fields are non-null afterwards.
		/// </summary>
		public VehicleWeightLimits(long vehicleMaxLadenWeight_, long vehicleTrainMaximumWeight_, long vehicleWeightUnladen_)
		{
			this.vehicleMaxLadenWeight = new Int2(vehicleMaxLadenWeight_);
			this.vehicleTrainMaximumWeight = new Int2(vehicleTrainMaximumWeight_);
			this.vehicleWeightUnladen = new Int2(vehicleWeightUnladen_);
		}

		/// <summary>
		/// Each Decode overload calls this first. If decoding fails partway, the fields already
		/// decoded stay set and the rest stay null.
		/// </summary>
		public void Init()
		{
			this.vehicleMaxLadenWeight = null;
			this.vehicleTrainMaximumWeight = null;
			this.vehicleWeightUnladen = null;
		}

		/// <summary>
		/// Compares field by field. A null field matches only null, and non-null fields are
		/// compared through Int2.Equals. Reference identity short-circuits to true, and any
		/// non-VehicleWeightLimits object, including null, gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is VehicleWeightLimits))
			{
				return false;
			}
			VehicleWeightLimits vehicleWeightLimits = (VehicleWeightLimits)obj;
			if (this.vehicleMaxLadenWeight == null)
			{
				if (vehicleWeightLimits.vehicleMaxLadenWeight != null)
				{
					return false;
				}
			}
			else if (!this.vehicleMaxLadenWeight.Equals(vehicleWeightLimits.vehicleMaxLadenWeight))
			{
				return false;
			}
			if (this.vehicleTrainMaximumWeight == null)
			{
				if (vehicleWeightLimits.vehicleTrainMaximumWeight != null)
				{
					return false;
				}
			}
			else if (!this.vehicleTrainMaximumWeight.Equals(vehicleWeightLimits.vehicleTrainMaximumWeight))
			{
				return false;
			}
			if (this.vehicleWeightUnladen == null)
			{
				if (vehicleWeightLimits.vehicleWeightUnladen != null)
				{
					return false;
				}
			}
			else if (!this.vehicleWeightUnladen.Equals(vehicleWeightLimits.vehicleWeightUnladen))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null fields are skipped rather than mixed in. For example, all null gives 1, and a
		/// single non-null first field with hash 5 gives 31*1+5 = 36. Two objects that are equal
		/// under Equals therefore hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int num = 1;
			if (this.vehicleMaxLadenWeight != null)
			{
				num = 31 * num + this.vehicleMaxLadenWeight.GetHashCode();
			}
			if (this.vehicleTrainMaximumWeight != null)
			{
				num = 31 * num + this.vehicleTrainMaximumWeight.GetHashCode();
			}
			if (this.vehicleWeightUnladen != null)
			{
				num = 31 * num + this.vehicleWeightUnladen.GetHashCode();
			}
			return num;
		}

		public override int GetElementCount()
		{
			return 3;
		}

		/// <summary>
		/// Indices 0..2 follow the declaration and wire order. Any other index yields null, and
		/// GetElementName uses the same numbering.
		/// </summary>
		public override object GetElementValue(int index)
		{
			switch (index)
			{
			case 0:
				return this.vehicleMaxLadenWeight;
			case 1:
				return this.vehicleTrainMaximumWeight;
			case 2:
				return this.vehicleWeightUnladen;
			default:
				return null;
			}
		}

		public override string GetElementName(int index)
		{
			switch (index)
			{
			case 0:
				return "vehicleMaxLadenWeight";
			case 1:
				return "vehicleTrainMaximumWeight";
			case 2:
				return "vehicleWeightUnladen";
			default:
				return null;
			}
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is read here and its length is used.
			// Otherwise the caller has already consumed the tag and passes the content length in.
			int total_length = (!explicitTagging) ? implicitLength : Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE);

			this.Init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, total_length);
			IntHolder intHolder = new IntHolder();
			// Matches tag number 0 in class 128 and puts the element's length in intHolder. Tags 1
			// and 2 follow, so fields out of order or absent throw Asn1MissingRequiredException.
			if (asn1BerDecodeContext.MatchElemTag(128, 0, 0, intHolder, true))
			{
				int byteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("vehicleMaxLadenWeight", -1);
				this.vehicleMaxLadenWeight = new Int2();
				this.vehicleMaxLadenWeight.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("vehicleMaxLadenWeight", -1);
				// Compares the bytes Int2 actually consumed with the declared length. For example,
				// a declared length of 2 with 1 byte consumed throws Asn1InvalidLengthException.
				// The check is skipped when the length is -9999.
				if (buffer.ByteCount - byteCount != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			if (asn1BerDecodeContext.MatchElemTag(128, 0, 1, intHolder, true))
			{
				int byteCount2 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("vehicleTrainMaximumWeight", -1);
				this.vehicleTrainMaximumWeight = new Int2();
				this.vehicleTrainMaximumWeight.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("vehicleTrainMaximumWeight", -1);
				if (buffer.ByteCount - byteCount2 != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			if (asn1BerDecodeContext.MatchElemTag(128, 0, 2, intHolder, true))
			{
				int byteCount3 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("vehicleWeightUnladen", -1);
				this.vehicleWeightUnladen = new Int2();
				this.vehicleWeightUnladen.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("vehicleWeightUnladen", -1);
				if (buffer.ByteCount - byteCount3 != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// When the outer length came back as -9999 under explicit tagging, a trailing
			// Asn1Tag.EOC tag is read to close the sequence.
			if (explicitTagging && total_length == -9999)
			{
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Fields are written in the reverse of Decode's order, and each value comes before its own
		/// tag and length. The result sums every reported byte count. For example, three 2-byte
		/// values each with a 2-byte tag/length give 12, plus the SEQUENCE header when tagging is
		/// explicit.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int result = 0;
			buffer.Context.EventDispatcher.StartElement("vehicleWeightUnladen", -1);
			int i = this.vehicleWeightUnladen.Encode(buffer, false);
			result += buffer.EncodeTagAndLength(128, 0, 2, i);
			result += i;
			buffer.Context.EventDispatcher.EndElement("vehicleWeightUnladen", -1);
			buffer.Context.EventDispatcher.StartElement("vehicleTrainMaximumWeight", -1);
			i = this.vehicleTrainMaximumWeight.Encode(buffer, false);
			result += buffer.EncodeTagAndLength(128, 0, 1, i);
			result += i;
			buffer.Context.EventDispatcher.EndElement("vehicleTrainMaximumWeight", -1);
			buffer.Context.EventDispatcher.StartElement("vehicleMaxLadenWeight", -1);
			i = this.vehicleMaxLadenWeight.Encode(buffer, false);
			result += buffer.EncodeTagAndLength(128, 0, 0, i);
			result += i;
			buffer.Context.EventDispatcher.EndElement("vehicleMaxLadenWeight", -1);
			if (explicitTagging)
			{
				result += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, result);
			}
			return result;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			this.Init();
			// Marks which keys have been seen, using the same index order as GetElementValue, so
			// that a repeated key throws Asn1SetDuplicateException.
			bool[] array = new bool[3];
			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}'))
			{
				// Reads "key": value pairs and stops as soon as the next character is not a comma.
				// The closing brace is then required below.
				for (;;)
				{
					string text = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (text.Equals("vehicleMaxLadenWeight"))
					{
						if (array[0])
						{
							throw new Asn1SetDuplicateException("vehicleMaxLadenWeight");
						}
						array[0] = true;
						this.vehicleMaxLadenWeight = new Int2();
						this.vehicleMaxLadenWeight.Decode(buffer);
					}
					else if (text.Equals("vehicleTrainMaximumWeight"))
					{
						if (array[1])
						{
							throw new Asn1SetDuplicateException("vehicleTrainMaximumWeight");
						}
						array[1] = true;
						this.vehicleTrainMaximumWeight = new Int2();
						this.vehicleTrainMaximumWeight.Decode(buffer);
					}
					else if (text.Equals("vehicleWeightUnladen"))
					{
						if (array[2])
						{
							throw new Asn1SetDuplicateException("vehicleWeightUnladen");
						}
						array[2] = true;
						this.vehicleWeightUnladen = new Int2();
						this.vehicleWeightUnladen.Decode(buffer);
					}
					else
					{
						// Any key other than the three field names aborts decoding, so extra
						// members are not tolerated.
						throw new Asn1Exception("unexpected elem: " + text);
					}
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			// Presence is checked only after the closing brace, in declaration order. For example,
			// "{}" fails on vehicleMaxLadenWeight, and an object holding only that key fails on
			// vehicleTrainMaximumWeight.
			if (this.vehicleMaxLadenWeight == null)
			{
				throw new Asn1MissingRequiredException("vehicleMaxLadenWeight");
			}
			if (this.vehicleTrainMaximumWeight == null)
			{
				throw new Asn1MissingRequiredException("vehicleTrainMaximumWeight");
			}
			if (this.vehicleWeightUnladen == null)
			{
				throw new Asn1MissingRequiredException("vehicleWeightUnladen");
			}
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			// Each null check runs just before its key is written. A missing later field therefore
			// throws after the earlier members have already gone to outstream.
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (this.vehicleMaxLadenWeight == null)
			{
				throw new Asn1MissingRequiredException("vehicleMaxLadenWeight");
			}
			outstream.Write('"');
			outstream.Write("vehicleMaxLadenWeight");
			outstream.Write("\":");
			this.vehicleMaxLadenWeight.Encode(outstream);
			if (this.vehicleTrainMaximumWeight == null)
			{
				throw new Asn1MissingRequiredException("vehicleTrainMaximumWeight");
			}
			// Only the second and third members are preceded by a comma, which keeps the object
			// valid JSON.
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("vehicleTrainMaximumWeight");
			outstream.Write("\":");
			this.vehicleTrainMaximumWeight.Encode(outstream);
			if (this.vehicleWeightUnladen == null)
			{
				throw new Asn1MissingRequiredException("vehicleWeightUnladen");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("vehicleWeightUnladen");
			outstream.Write("\":");
			this.vehicleWeightUnladen.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// PER carries no tags or names here, so the three values are read back-to-back in
		/// declaration order. The order must match the PER encoder below.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			this.Init();
			buffer.Context.EventDispatcher.StartElement("vehicleMaxLadenWeight", -1);
			this.vehicleMaxLadenWeight = new Int2();
			this.vehicleMaxLadenWeight.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("vehicleMaxLadenWeight", -1);
			buffer.Context.EventDispatcher.StartElement("vehicleTrainMaximumWeight", -1);
			this.vehicleTrainMaximumWeight = new Int2();
			this.vehicleTrainMaximumWeight.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("vehicleTrainMaximumWeight", -1);
			buffer.Context.EventDispatcher.StartElement("vehicleWeightUnladen", -1);
			this.vehicleWeightUnladen = new Int2();
			this.vehicleWeightUnladen.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("vehicleWeightUnladen", -1);
		}

		/// <summary>
		/// Writes the values in the same order the PER decoder reads them. A null field throws
		/// before anything is written for that field.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			if (this.vehicleMaxLadenWeight != null)
			{
				buffer.Context.EventDispatcher.StartElement("vehicleMaxLadenWeight", -1);
				this.vehicleMaxLadenWeight.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("vehicleMaxLadenWeight", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("vehicleMaxLadenWeight");
			}
			if (this.vehicleTrainMaximumWeight != null)
			{
				buffer.Context.EventDispatcher.StartElement("vehicleTrainMaximumWeight", -1);
				this.vehicleTrainMaximumWeight.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("vehicleTrainMaximumWeight", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("vehicleTrainMaximumWeight");
			}
			if (this.vehicleWeightUnladen == null)
			{
				throw new Asn1MissingRequiredException("vehicleWeightUnladen");
			}
			buffer.Context.EventDispatcher.StartElement("vehicleWeightUnladen", -1);
			this.vehicleWeightUnladen.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("vehicleWeightUnladen", -1);
		}

		/// <summary>
		/// Advances to the first node, requires it to be a start tag, and decodes it as a
		/// standalone element rather than as a group.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			this.Decode(reader, false);
		}

		/// <summary>
		/// If asGroup is false, the reader sits on this type's own start tag, which is consumed
		/// here together with its end tag. If asGroup is true, the reader already sits on the first
		/// child and the enclosing tags are left to the caller.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			this.Init();
			// An empty element has no children, so the first required field is reported missing.
			if (!asGroup && reader.IsEmptyElement)
			{
				throw new Asn1MissingRequiredException("vehicleMaxLadenWeight");
			}
			else
			{
				string text = null;
				if (!asGroup)
				{
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				// Each child must be an element with exactly the expected local name, in
				// declaration order. A different name throws Asn1XmlUnexpElemExc, and a missing
				// one throws Asn1MissingRequiredException.
				if (reader.NodeType == XmlNodeType.Element)
				{
					text = reader.LocalName;
					if (text.Equals("vehicleMaxLadenWeight"))
					{
						this.vehicleMaxLadenWeight = new Int2();
						this.vehicleMaxLadenWeight.Decode(reader, false);
						reader.MoveToContent();
						// After each child, MoveToContent must land on the next element or the
						// closing tag. Anything else, such as stray text, throws XmlException.
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(text);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("vehicleMaxLadenWeight");
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					text = reader.LocalName;
					if (text.Equals("vehicleTrainMaximumWeight"))
					{
						this.vehicleTrainMaximumWeight = new Int2();
						this.vehicleTrainMaximumWeight.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(text);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("vehicleTrainMaximumWeight");
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					text = reader.LocalName;
					if (text.Equals("vehicleWeightUnladen"))
					{
						this.vehicleWeightUnladen = new Int2();
						this.vehicleWeightUnladen.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(text);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("vehicleWeightUnladen");
				}
				// For a standalone element, a fourth child element is rejected, and Read then
				// consumes the closing tag so the reader is left past this element.
				if (!asGroup)
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
					return;
				}
			}
		}

		/// <summary>
		/// When elemName is null, the type name is used as the outer tag. The three children are
		/// written in declaration order, each named after its field.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
			{
				elemName = "VehicleWeightLimits";
			}
			// The casts below require buffer to be an Asn1XmlXerEncoder; any other encoder type
			// fails with InvalidCastException.
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("vehicleMaxLadenWeight", -1);
			this.vehicleMaxLadenWeight.Encode(buffer, "vehicleMaxLadenWeight");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("vehicleMaxLadenWeight", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("vehicleTrainMaximumWeight", -1);
			this.vehicleTrainMaximumWeight.Encode(buffer, "vehicleTrainMaximumWeight");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("vehicleTrainMaximumWeight", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("vehicleWeightUnladen", -1);
			this.vehicleWeightUnladen.Encode(buffer, "vehicleWeightUnladen");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("vehicleWeightUnladen", -1);
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Writes the name and an opening brace at _level, nests each non-null field at _level + 1,
		/// and skips null fields silently.
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level)
		{
			this.Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (this.vehicleMaxLadenWeight != null)
			{
				this.vehicleMaxLadenWeight.Print(_out, "vehicleMaxLadenWeight", _level + 1);
			}
			if (this.vehicleTrainMaximumWeight != null)
			{
				this.vehicleTrainMaximumWeight.Print(_out, "vehicleTrainMaximumWeight", _level + 1);
			}
			if (this.vehicleWeightUnladen != null)
			{
				this.vehicleWeightUnladen.Print(_out, "vehicleWeightUnladen", _level + 1);
			}
			this.Indent(_out, _level);
			_out.WriteLine("}");
		}

		/// <summary>
		/// All three fields are required by every encoding. Null marks an unset value, which
		/// Equals, GetHashCode and Print accept but the JSON and PER encoders reject.
		/// </summary>
		public Int2 vehicleMaxLadenWeight;

		public Int2 vehicleTrainMaximumWeight;

		public Int2 vehicleWeightUnladen;
	}
}
