/*
 * Maps the SPAT message, an ASN.1 SEQUENCE with optional timeStamp, name and regional members, a
 * required intersections list and an open extension holder, to and from BER, JSON, PER and XML,
 * and prints it as indented text. Each decoder first calls Init so that no field from an earlier
 * decode survives, then fills the fields in declaration order. Each encoder skips the optional
 * fields that are null. The BER, PER and JSON paths, and the XML decoder, raise a missing-required
 * error when intersections is absent.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace braroro.elvovia.its.etsi.ts
{
	public class SPAT : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Optional; stays null when the encoded message omits it, and the encoders then skip it.
		/// </summary>
		public MinuteOfTheYear timeStamp;
		public DescriptiveName name;
		/// <summary>
		/// The only required member; the BER, PER, JSON and XML decoders throw when it is missing.
		/// </summary>
		public IntersectionStateList intersections;
		public SPAT_regional regional;
		/// <summary>
		/// Collects extension elements that the decoders do not recognise, so they can be written
		/// back out on encode; null when there are none.
		/// </summary>
		public Asn1OpenExt extElem1;

		public String AsnTypeName {
			get {
				return "SPAT";
			}
		}

		/// <summary>
		/// Runs once before the type is first used and passes the runtime key and licence location
		/// from _DSRCValues to Asn1Type.
		/// </summary>
		static SPAT()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		public SPAT()
		{
			Init();
		}

		public SPAT(MinuteOfTheYear timeStamp_, DescriptiveName name_, IntersectionStateList intersections_, SPAT_regional regional_)
		{
			timeStamp = timeStamp_;
			name = name_;
			intersections = intersections_;
			regional = regional_;
		}

		/// <summary>
		/// Sets only the required member and leaves every optional field and the extension holder
		/// null.
		/// </summary>
		public SPAT(IntersectionStateList intersections_)
		{
			intersections = intersections_;
		}

		/// <summary>
		/// Wraps the raw minute count and text in their ASN.1 wrapper types before storing them.
		/// </summary>
		public SPAT(long timeStamp_, String name_, IntersectionStateList intersections_, SPAT_regional regional_)
		{
			timeStamp = new MinuteOfTheYear (timeStamp_);
			name = new DescriptiveName (name_);
			intersections = intersections_;
			regional = regional_;
		}

		/// <summary>
		/// Clears all five fields; every Decode overload calls this first, so a reused instance
		/// cannot keep values from an earlier message.
		/// </summary>
		public void Init()
		{
			this.timeStamp = null;
			this.name = null;
			this.intersections = null;
			this.regional = null;
			this.extElem1 = null;
		}

		/// <summary>
		/// Compares all five fields in order; a field counts as equal when both sides are null or
		/// when Equals on this side's value returns true.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is SPAT))
			{
				return false;
			}
			SPAT val = (SPAT)obj;
			if (this.timeStamp == null)
			{
				if (val.timeStamp != null)
				{
					return false;
				}
			}
			else if (!this.timeStamp.Equals(val.timeStamp))
			{
				return false;
			}
			if (this.name == null)
			{
				if (val.name != null)
				{
					return false;
				}
			}
			else if (!this.name.Equals(val.name))
			{
				return false;
			}
			if (this.intersections == null)
			{
				if (val.intersections != null)
				{
					return false;
				}
			}
			else if (!this.intersections.Equals(val.intersections))
			{
				return false;
			}
			if (this.regional == null)
			{
				if (val.regional != null)
				{
					return false;
				}
			}
			else if (!this.regional.Equals(val.regional))
			{
				return false;
			}
			if (this.extElem1 == null)
			{
				if (val.extElem1 != null)
				{
					return false;
				}
			}
			else if (!this.extElem1.Equals(val.extElem1))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Folds the non-null fields with multiplier 31 and starts from 1, so an instance with
		/// every field null hashes to 1, and one holding only intersections with hash h hashes to
		/// 31 + h.
		/// </summary>
		public override int GetHashCode()
		{
			int num = 1;
			if (timeStamp != null)
			{
				num = 31 * num + timeStamp.GetHashCode();
			}
			if (name != null)
			{
				num = 31 * num + name.GetHashCode();
			}
			if (intersections != null)
			{
				num = 31 * num + intersections.GetHashCode();
			}
			if (regional != null)
			{
				num = 31 * num + regional.GetHashCode();
			}
			if (extElem1 != null)
			{
				num = 31 * num + extElem1.GetHashCode();
			}
			return num;
		}

		/// <summary>
		/// The count includes the extension holder, so indexes 0 to 4 are valid in GetElementValue
		/// and GetElementName.
		/// </summary>
		public override int GetElementCount()
		{
			return 5;
		}

		public override Object GetElementValue(int index)
		{
			switch (index)
			{
				case 0:
					return timeStamp;
				case 1:
					return name;
				case 2:
					return intersections;
				case 3:
					return regional;
				case 4:
					return extElem1;
				default:
					return null;
			}
		}

		/// <summary>
		/// Index 4 is the extension holder, which has no element name, so it maps to null just like
		/// an out-of-range index.
		/// </summary>
		public override String GetElementName(int index)
		{
			switch (index)
			{
				case 0:
					return "timeStamp";
				case 1:
					return "name";
				case 2:
					return "intersections";
				case 3:
					return "regional";
				case 4:
					return null;
				default:
					return null;
			}
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is matched here and its length read.
			// Otherwise the caller has already consumed the tag and passes the length in.
			int num = ((!explicitTagging) ? implicitLength : Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE));
			Init();
			// The context bounds every member match and the extension loop below to the content
			// length found above.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			IntHolder intHolder = new IntHolder();
			// Tag class 128 is context-specific and 0 is primitive, so this matches [0] for
			// timeStamp; when it does not match, the member stays null.
			if (asn1BerDecodeContext.MatchElemTag((short)128, 0, 0, intHolder, true))
			{
				int byteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new MinuteOfTheYear();
				timeStamp.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
				// The bytes consumed must equal the declared length. The value -9999 marks a
				// length with no byte count, and the check is skipped in that case.
				if (buffer.ByteCount - byteCount != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.MatchElemTag((short)128, 0, 1, intHolder, true))
			{
				int byteCount2 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName();
				name.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("name", -1);
				if (buffer.ByteCount - byteCount2 != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// The form bit 32 means constructed, so intersections is expected as [2] constructed.
			// Unlike the members before it, it is required, so a mismatch throws below.
			if (asn1BerDecodeContext.MatchElemTag((short)128, 32, 2, intHolder, true))
			{
				int byteCount3 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("intersections", -1);
				intersections = new IntersectionStateList();
				intersections.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("intersections", -1);
				if (buffer.ByteCount - byteCount3 != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				// A constructed member whose length was -9999 is closed by an end-of-contents tag,
				// which must be consumed before the next member is matched.
				if (intHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			if (asn1BerDecodeContext.MatchElemTag((short)128, 32, 3, intHolder, true))
			{
				int byteCount4 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new SPAT_regional();
				regional.Decode(buffer, false, intHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if (buffer.ByteCount - byteCount4 != intHolder.mValue && intHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (intHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			// Any bytes left in the context after the known members are read as extension
			// components into a fresh holder until the context is used up.
			if (!asn1BerDecodeContext.Expired())
			{
				extElem1 = new Asn1OpenExt();
				while (!asn1BerDecodeContext.Expired())
				{
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else
			{
				extElem1 = null;
			}
			// An outer SEQUENCE with length -9999 ends with its own end-of-contents tag, matched
			// only after every member has been read.
			if (explicitTagging && num == -9999)
			{
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Writes the members last to first and writes each tag and length after its content,
		/// because the content length is needed first. This only gives the decoder's order if the
		/// buffer fills from the end. The returned total covers every byte written, including the
		/// SEQUENCE header when explicitTagging is set.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int num = 0;
			int num2;
			if (extElem1 != null)
			{
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				// Extension elements carry their own tags, so no tag and length are added around
				// them here.
				num2 = extElem1.Encode(buffer, false);
				num += num2;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}
			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				num2 = regional.Encode(buffer, false);
				// The content length num2 from the call above becomes the length in the [3]
				// constructed header.
				num += buffer.EncodeTagAndLength((short)128, 32, 3, num2);
				num += num2;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			buffer.Context.EventDispatcher.StartElement("intersections", -1);
			// No null check comes first, so intersections must be set before this encoder runs.
			num2 = intersections.Encode(buffer, false);
			num += buffer.EncodeTagAndLength((short)128, 32, 2, num2);
			num += num2;
			buffer.Context.EventDispatcher.EndElement("intersections", -1);
			if (name != null)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				num2 = name.Encode(buffer, false);
				num += buffer.EncodeTagAndLength((short)128, 0, 1, num2);
				num += num2;
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				num2 = timeStamp.Encode(buffer, false);
				num += buffer.EncodeTagAndLength((short)128, 0, 0, num2);
				num += num2;
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			if (explicitTagging)
			{
				// The outer SEQUENCE header wraps the sum of all member bytes gathered in num.
				num += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// One flag per known key (timeStamp, name, intersections, regional). A key seen a
			// second time throws a duplicate error instead of overwriting the value.
			bool[] array = new bool[4];
			buffer.ReadCharacter('{');
			// An empty object skips the loop and then fails the required-intersections check after
			// the closing brace.
			if (buffer.NextCharacterIsNot('}'))
			{
				while (true)
				{
					String text = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (text.Equals("timeStamp"))
					{
						if (array[0])
						{
							throw new Asn1SetDuplicateException("timeStamp");
						}
						array[0] = true;
						// A value beginning with 'n' is read as the JSON literal null, so the
						// optional member stays null but its key still counts as seen.
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							timeStamp = new MinuteOfTheYear();
							timeStamp.Decode(buffer);
						}
					}
					else if (text.Equals("name"))
					{
						if (array[1])
						{
							throw new Asn1SetDuplicateException("name");
						}
						array[1] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							name = new DescriptiveName();
							name.Decode(buffer);
						}
					}
					else if (text.Equals("intersections"))
					{
						if (array[2])
						{
							throw new Asn1SetDuplicateException("intersections");
						}
						array[2] = true;
						intersections = new IntersectionStateList();
						intersections.Decode(buffer);
					}
					else if (text.Equals("regional"))
					{
						if (array[3])
						{
							throw new Asn1SetDuplicateException("regional");
						}
						array[3] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							regional = new SPAT_regional();
							regional.Decode(buffer);
						}
					}
					else
					{
						if (extElem1 == null)
						{
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, text);
					}
					// The loop ends at the first member that is not followed by a comma; the
					// closing brace must come next.
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			if (intersections == null)
			{
				throw new Asn1MissingRequiredException("intersections");
			}
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			// Tracks whether a member has already been written, so that only later members get a
			// leading comma.
			bool flag = false;
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (timeStamp != null)
			{
				outstream.Write('"');
				outstream.Write("timeStamp");
				outstream.Write("\":");
				timeStamp.Encode(outstream);
				flag = true;
			}
			if (name != null)
			{
				if (flag)
				{
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("name");
				outstream.Write("\":");
				name.Encode(outstream);
				flag = true;
			}
			// Required-member check made after the optional leading members have been written.
			if (intersections == null)
			{
				throw new Asn1MissingRequiredException("intersections");
			}
			if (flag)
			{
				outstream.Write(',');
				outstream.Indent();
			}
			outstream.Write('"');
			outstream.Write("intersections");
			outstream.Write("\":");
			intersections.Encode(outstream);
			// Once intersections has been written, any later member always needs a comma, so
			// regional and the extensions write one unconditionally.
			flag = true;
			if (regional != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("regional");
				outstream.Write("\":");
				regional.Encode(outstream);
			}
			if (extElem1 != null)
			{
				outstream.Write(',');
				outstream.Indent();
				extElem1.Encode(outstream, false);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
			// The preamble is one extension bit followed by presence bits for timeStamp, name and
			// regional. Its order must match the bits written by the PER Encode below.
			bool flag = buffer.DecodeBit("extbit");
			bool decodeBit = buffer.DecodeBit("timeStampPresent");
			bool decodeBit2 = buffer.DecodeBit("namePresent");
			bool decodeBit3 = buffer.DecodeBit("regionalPresent");
			if (decodeBit)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new MinuteOfTheYear();
				timeStamp.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			else
			{
				timeStamp = null;
			}
			if (decodeBit2)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName();
				name.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			else
			{
				name = null;
			}
			buffer.Context.EventDispatcher.StartElement("intersections", -1);
			intersections = new IntersectionStateList();
			intersections.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("intersections", -1);
			if (decodeBit3)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new SPAT_regional();
				regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			else
			{
				regional = null;
			}
			if (flag)
			{
				// When the extension bit is set, a small length gives the number of additions,
				// followed by one presence bit per addition.
				int num = buffer.DecodeSmallLength();
				int num2 = 0;
				bool[] array = new bool[num];
				while (num2 < num)
				{
					array[num2++] = buffer.DecodeBit("unknown");
				}
				num2 = 0;
				// Always true when at least one addition was counted. Absent additions are stored
				// as null, so every index still lines up with its bit; for example, bits 1,0,1
				// fill slots 0 and 2 and leave slot 1 null.
				if (num2 < num)
				{
					extElem1 = new Asn1OpenExt();
					int num3 = 0;
					for (; num2 < num; num2++)
					{
						if (array[num2])
						{
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, true, num3++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else
						{
							extElem1.SetOpenType(null, num3++);
						}
					}
				}
				// The extension part is padded to a byte boundary after all open types have been
				// read.
				buffer.ByteAlign();
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// The extension bit is set only when the holder exists and has at least one element,
			// so an empty holder is encoded as if there were no extensions.
			bool flag = extElem1 != null && extElem1.mValue.Count != 0;
			buffer.EncodeBit(flag, "extbit");
			buffer.EncodeBit(timeStamp != null, null);
			buffer.EncodeBit(name != null, null);
			buffer.EncodeBit(regional != null, null);
			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			if (name != null)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			if (intersections != null)
			{
				buffer.Context.EventDispatcher.StartElement("intersections", -1);
				intersections.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("intersections", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("intersections");
			}
			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if (flag)
			{
				int num = 0;
				if (extElem1 != null)
				{
					num += extElem1.mValue.Count;
				}
				// Writes the count of additions, then one presence bit each, then the open-type
				// contents, which is the layout the PER decoder reads back.
				buffer.EncodeSmallLength(num);
				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					extElem1.EncodeExtBits(buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					extElem1.Encode(buffer);
				}
			}
		}

		/// <summary>
		/// Moves to the first node and requires it to be a start element before decoding the SPAT
		/// content.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, asGroup: false);
		}

		/// <summary>
		/// With asGroup set, the reader is already on the member elements and no enclosing start or
		/// end tag is consumed. Otherwise the reader sits on the SPAT element, and an empty element
		/// is rejected below because intersections is required.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			if (asGroup || !reader.IsEmptyElement)
			{
				String s = null;
				if (!asGroup)
				{
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				// Members must appear in schema order. For example, name followed by timeStamp
				// parses name, then finds timeStamp where intersections must be and throws an
				// unexpected-element error.
				if (reader.NodeType == XmlNodeType.Element)
				{
					s = reader.LocalName;
					if (s.Equals("timeStamp"))
					{
						timeStamp = new MinuteOfTheYear();
						timeStamp.Decode(reader, asGroup: false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if (reader.NodeType == XmlNodeType.Element)
						{
							s = reader.LocalName;
						}
					}
					if (s.Equals("name"))
					{
						name = new DescriptiveName();
						name.Decode(reader, asGroup: false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if (reader.NodeType == XmlNodeType.Element)
						{
							s = reader.LocalName;
						}
					}
				}
				// Reaching an end tag here, or any element other than intersections, is an error,
				// since intersections is required at this position.
				if (reader.NodeType == XmlNodeType.Element)
				{
					if (s.Equals("intersections"))
					{
						intersections = new IntersectionStateList();
						intersections.Decode(reader, asGroup: false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(s);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("intersections");
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					s = reader.LocalName;
					if (s.Equals("regional"))
					{
						regional = new SPAT_regional();
						regional.Decode(reader, asGroup: false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if (reader.NodeType == XmlNodeType.Element)
						{
							s = reader.LocalName;
						}
					}
				}
				// Every remaining element is stored verbatim as text in an open type, at
				// consecutive indexes starting from 0 in the extension holder.
				int num = 0;
				while (reader.NodeType == XmlNodeType.Element)
				{
					Asn1OpenType asn1OpenType = new Asn1OpenType();
					asn1OpenType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (extElem1 == null)
					{
						extElem1 = new Asn1OpenExt();
					}
					extElem1.SetOpenType(asn1OpenType, num);
					num++;
				}
				// Outside group mode only the SPAT end tag may follow; it is consumed so the
				// reader moves past this element.
				if (!asGroup)
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
				return;
			}
			throw new Asn1MissingRequiredException("intersections");
		}

		/// <summary>
		/// When the caller gives no element name, the element is named SPAT. Members are written as
		/// child elements in schema order.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
			{
				elemName = "SPAT";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode(buffer, "timeStamp");
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			if (name != null)
			{
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode(buffer, "name");
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			buffer.Context.EventDispatcher.StartElement("intersections", -1);
			intersections.Encode(buffer, "intersections");
			buffer.Context.EventDispatcher.EndElement("intersections", -1);
			if (regional != null)
			{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if (extElem1 != null)
			{
				// Extension open types are written after the known members, at the same nesting
				// level.
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Prints each non-null member one level deeper inside braces. The extension line shows its
		/// type name in parentheses only when that name is non-empty.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (timeStamp != null)
			{
				timeStamp.Print(_out, "timeStamp", _level + 1);
			}
			if (name != null)
			{
				name.Print(_out, "name", _level + 1);
			}
			if (intersections != null)
			{
				intersections.Print(_out, "intersections", _level + 1);
			}
			if (regional != null)
			{
				regional.Print(_out, "regional", _level + 1);
			}
			if (extElem1 != null)
			{
				String text = extElem1.AsnTypeName;
				if (text != null && !text.Equals(""))
				{
					text = " (" + text + ")";
				}
				else
				{
					text = "";
				}
				extElem1.Print(_out, "extElem1" + text, _level + 1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
