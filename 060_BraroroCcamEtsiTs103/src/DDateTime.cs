/*
 * Holds a date-time record of seven optional components, year through offset, and converts it to
 * and from JSON, PER and XER, and also prints it as indented text. Every codec walks the
 * components in the same fixed order, and a null field means that component is absent. Encoders
 * skip absent components, and every decoder first calls Init so that components missing from the
 * input end up null rather than keeping values from an earlier decode. The JSON and XER encoders
 * write only the present components, while the PER encoder first writes seven presence bits that
 * the PER decoder reads back before any value. Each component's own value is encoded by its own
 * type, such as DDay.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
public class DDateTime : Asn1Seq, Asn1XerDecodeMethod {
	public string AsnTypeName { get { return "DDateTime"; } }
	/// <summary>
	/// Each component field is null when absent; GetElementValue and GetElementName index the seven
	/// fields 0 to 6 in this order, and every encoder writes them in this order.
	/// </summary>
	public DYear year;
	public DMonth month;
	public DDay day;
	public DHour hour;
	public DMinute minute;
	public DSecond second;
	public DOffset offset;

	/// <summary>
	/// Runs once before DDateTime is first used and passes two values held by _DSRCValues to static
	/// setters on Asn1Type; DDay's static constructor makes the same pair of calls.
	/// </summary>
	static DDateTime() {
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_DSRCValues._rtkey);
		Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}

	/// <summary>
	/// Leaves every component null, giving an empty record that encodes with no components present.
	/// </summary>
	public DDateTime() {
		Init();
	}

	/// <summary>
	/// Stores the given component objects as they are; any of them may be null to mark that
	/// component absent.
	/// </summary>
	public DDateTime(DYear year_, DMonth month_, DDay day_, DHour hour_, DMinute minute_, DSecond second_, DOffset offset_) {
		year = year_;
		month = month_;
		day = day_;
		hour = hour_;
		minute = minute_;
		second = second_;
		offset = offset_;
	}

	/// <summary>
	/// Wraps each number in its component type, so every component is present; DDay's shown range
	/// checks run only in its encode and decode methods, not here.
	/// </summary>
	public DDateTime(long year_, long month_, long day_, long hour_, long minute_, long second_, long offset_) {
		year = new DYear(year_);
		month = new DMonth(month_);
		day = new DDay(day_);
		hour = new DHour(hour_);
		minute = new DMinute(minute_);
		second = new DSecond(second_);
		offset = new DOffset(offset_);
	}

	/// <summary>
	/// Resets all components to absent; each decoder calls this first, so a reused instance never
	/// keeps a component that the new input leaves out.
	/// </summary>
	public void Init() {
		year = null;
		month = null;
		day = null;
		hour = null;
		minute = null;
		second = null;
		offset = null;
	}
	/// <summary>
	/// Seven components, matching the fields and the indices 0 to 6 accepted by the two lookups
	/// below.
	/// </summary>
	public override int GetElementCount() { return 7; }
	/// <summary>
	/// Returns the component at an index in declaration order, or null for any index outside 0 to
	/// 6; a null result for a valid index means that component is absent.
	/// </summary>
	public override Object GetElementValue(int index) {
		switch (index) {
			case 0: return year;
			case 1: return month;
			case 2: return day;
			case 3: return hour;
			case 4: return minute;
			case 5: return second;
			case 6: return offset;
			default: return null;
		}
	}

	/// <summary>
	/// Gives the member name for each index, which is the same string used as the JSON key and the
	/// XER tag; out-of-range indices give null.
	/// </summary>
	public override String GetElementName(int index) {
		switch (index) {
			case 0: return "year";
			case 1: return "month";
			case 2: return "day";
			case 3: return "hour";
			case 4: return "minute";
			case 5: return "second";
			case 6: return "offset";
			default: return null;
		}

	}

	/**
	 * JSON Decode method for the DDateTime type.
	 **/
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			// Clears previous values so that members missing from the input stay null.
			Init();
			// One flag per component, indexed like GetElementValue, used to reject a member name
			// that appears twice; members may arrive in any order.
			bool[] elemFlags = new bool[7];

			buffer.ReadCharacter('{');
			// An empty object {} skips the loop and leaves all components absent.
			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
			String elemName = buffer.ReadString();
			buffer.ReadCharacter(':');
			
			// Each branch sets its flag before reading the value, so a null value still counts
			// toward the duplicate check; for example {"day":null,"day":5} throws on the second
			// key.
			if (elemName.Equals("year")) {
				if (elemFlags[0])
					throw new Asn1SetDuplicateException("year");
						elemFlags[0] = true;
				// A JSON null, detected by its leading n, is consumed and leaves year absent, the
				// same result as omitting the key.
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					year = new DYear();
							((Asn1Type)year).Decode(buffer);
				}
			}
			else if (elemName.Equals("month")) {
				if (elemFlags[1])
					throw new Asn1SetDuplicateException("month");
						elemFlags[1] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					month = new DMonth();
							((Asn1Type)month).Decode(buffer);
				}
			}
			else if (elemName.Equals("day")) {
				if (elemFlags[2])
					throw new Asn1SetDuplicateException("day");
						elemFlags[2] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					day = new DDay();
							((Asn1Type)day).Decode(buffer);
				}
			}
			else if (elemName.Equals("hour")) {
				if (elemFlags[3])
					throw new Asn1SetDuplicateException("hour");
						elemFlags[3] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					hour = new DHour();
							((Asn1Type)hour).Decode(buffer);
				}
			}
			else if (elemName.Equals("minute")) {
				if (elemFlags[4])
					throw new Asn1SetDuplicateException("minute");
						elemFlags[4] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					minute = new DMinute();
							((Asn1Type)minute).Decode(buffer);
				}
			}
			else if (elemName.Equals("second")) {
				if (elemFlags[5])
					throw new Asn1SetDuplicateException("second");
						elemFlags[5] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					second = new DSecond();
							((Asn1Type)second).Decode(buffer);
				}
			}
			else if (elemName.Equals("offset")) {
				if (elemFlags[6])
					throw new Asn1SetDuplicateException("offset");
						elemFlags[6] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				}
				else {
					offset = new DOffset();
							((Asn1Type)offset).Decode(buffer);
				}
			}
			else throw new Asn1Exception("unexpected elem: " + elemName);

					// A comma means another member follows; anything else ends the loop, and the
					// closing brace must come next.
					if (!buffer.NextCharacterIs(','))
						break;
					buffer.ReadCharacter(',');
				} // for(;;)
			}

			buffer.ReadCharacter('}');
		} // Decode(Asn1JsonDecodeBuffer)

	/**
	 * JSON Encode method
	 **/
		public override void Encode(Asn1JsonOutputStream outstream) {
			// Despite its name, first becomes true once any member has been written, and it
			// decides whether the next member needs a leading comma; with only month and offset
			// set, the output is {"month":…,"offset":…} with one comma and none before month.
			bool first = false;

			outstream.Write('{');
			outstream.IncrLevel();
			// Indenting after raising the level places the first member at the deeper level; each
			// later member gets its own Indent after its comma.
			outstream.Indent();
			

			// Year is the first possible member, so it never needs a comma.
			if (year != null) {
				outstream.Write('"');
				outstream.Write("year");
				outstream.Write("\":");
				((Asn1Type)year).Encode(outstream);
				first = true;
			}

			if (month != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("month");
				outstream.Write("\":");
				((Asn1Type)month).Encode(outstream);
				first = true;
			}

			if (day != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("day");
				outstream.Write("\":");
				((Asn1Type)day).Encode(outstream);
				first = true;
			}

			if (hour != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("hour");
				outstream.Write("\":");
				((Asn1Type)hour).Encode(outstream);
				first = true;
			}

			if (minute != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("minute");
				outstream.Write("\":");
				((Asn1Type)minute).Encode(outstream);
				first = true;
			}

			if (second != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("second");
				outstream.Write("\":");
				((Asn1Type)second).Encode(outstream);
				first = true;
			}

			if (offset != null) {
				if (first) {
					outstream.Write(',');
					outstream.Indent();
				}
				outstream.Write('"');
				outstream.Write("offset");
				outstream.Write("\":");
				((Asn1Type)offset).Encode(outstream);
				first = true;
			}
			// Lowering the level before the final Indent puts the closing brace back at the
			// object's own level; both Indent calls still run even when no member was written.
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

	/**
	 * PER Decode method for the DDateTime type.
	 **/
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			Init();

			// All seven presence bits precede any component value, in the same order the PER
			// encoder writes them; for example, a record with only hour and offset present starts
			// with the bits 0001001.
			bool yearPresent = buffer.DecodeBit("yearPresent");
			bool monthPresent = buffer.DecodeBit("monthPresent");
			bool dayPresent = buffer.DecodeBit("dayPresent");
			bool hourPresent = buffer.DecodeBit("hourPresent");
			bool minutePresent = buffer.DecodeBit("minutePresent");
			bool secondPresent = buffer.DecodeBit("secondPresent");
			bool offsetPresent = buffer.DecodeBit("offsetPresent");
			// Each present component is read in the same order as its presence bit, and the
			// context's event dispatcher is told its name before and after the decode.
			if (yearPresent) {
				buffer.Context.EventDispatcher.StartElement("year", -1);
				year = new DYear();
				((Asn1Type)year).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("year", -1);
			}
			else
					year = null;

			if (monthPresent) {
				buffer.Context.EventDispatcher.StartElement("month", -1);
				month = new DMonth();
				((Asn1Type)month).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("month", -1);
			}
			else
					month = null;

			if (dayPresent) {
				buffer.Context.EventDispatcher.StartElement("day", -1);
				day = new DDay();
				((Asn1Type)day).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("day", -1);
			}
			else
					day = null;

			if (hourPresent) {
				buffer.Context.EventDispatcher.StartElement("hour", -1);
				hour = new DHour();
				((Asn1Type)hour).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("hour", -1);
			}
			else
					hour = null;

			if (minutePresent) {
				buffer.Context.EventDispatcher.StartElement("minute", -1);
				minute = new DMinute();
				((Asn1Type)minute).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("minute", -1);
			}
			else
					minute = null;

			if (secondPresent) {
				buffer.Context.EventDispatcher.StartElement("second", -1);
				second = new DSecond();
				((Asn1Type)second).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("second", -1);
			}
			else
					second = null;

			if (offsetPresent) {
				buffer.Context.EventDispatcher.StartElement("offset", -1);
				offset = new DOffset();
				((Asn1Type)offset).Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("offset", -1);
			}
			else
					offset = null;
		}

	/**
	 * PER Encode method
	 **/
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// A presence bit is written for every component before any value is written; a null
			// component gets a 0 bit and no value, so the decoder needs no other marker.
			buffer.EncodeBit(year != null, null);
			buffer.EncodeBit(month != null, null);
			buffer.EncodeBit(day != null, null);
			buffer.EncodeBit(hour != null, null);
			buffer.EncodeBit(minute != null, null);
			buffer.EncodeBit(second != null, null);
			buffer.EncodeBit(offset != null, null);
			

			// Values follow in the same order as their bits; changing either order alone would
			// make the decoder read bits and values against the wrong components.
			if (year != null) {
				buffer.Context.EventDispatcher.StartElement("year", -1);
				((Asn1Type)year).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("year", -1);
			}			

			if (month != null) {
				buffer.Context.EventDispatcher.StartElement("month", -1);
				((Asn1Type)month).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("month", -1);
			}			

			if (day != null) {
				buffer.Context.EventDispatcher.StartElement("day", -1);
				((Asn1Type)day).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("day", -1);
			}			

			if (hour != null) {
				buffer.Context.EventDispatcher.StartElement("hour", -1);
				((Asn1Type)hour).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("hour", -1);
			}			

			if (minute != null) {
				buffer.Context.EventDispatcher.StartElement("minute", -1);
				((Asn1Type)minute).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("minute", -1);
			}			

			if (second != null) {
				buffer.Context.EventDispatcher.StartElement("second", -1);
				((Asn1Type)second).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("second", -1);
			}			

			if (offset != null) {
				buffer.Context.EventDispatcher.StartElement("offset", -1);
				((Asn1Type)offset).Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("offset", -1);
			}			
		}

	/// <summary>
	/// Moves the reader onto the first node and requires an element start (IsStartElement skips
	/// whitespace and other non-content nodes first), then decodes that element as the whole
	/// record.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/**
	* XER Decode method for the DDateTime type.
	*/
	/**
	* XER Decode of a SEQUENCE type from its components.
	*/
	public void Decode(XmlReader reader, bool asGroup) {
		// Clears components so that any the XML omits stay null.
		Init();
		// An empty element such as <DDateTime/> has no content, so the else branch just reads past
		// it and all components stay absent; in group mode there is no enclosing element of this
		// record's own to step into.
		if (asGroup || !reader.IsEmptyElement) {
			String tagName = null;
			// Steps from the record's own start tag to its first child or to its end tag; text
			// content here is rejected.
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}
			// Components are matched in fixed declaration order, and each test sees the tag left
			// by the previous one, so any component may be skipped but none may come after a later
			// one. For example, a month element followed by a year element reads month, then
			// leaves tagName as year, which no later test matches, so the check after the chain
			// throws.
			if (reader.NodeType == XmlNodeType.Element) {
				tagName = reader.LocalName;
				if (tagName.Equals("year")) {
					{
						year = new DYear();
						// The child decoder consumes the year element; MoveToContent then lands on
						// the next sibling or on the parent's end tag.
						year.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						// tagName changes only when another element follows; at the end tag it
						// keeps the name just decoded, which no later test matches, so the
						// remaining branches are skipped.
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("month")) {
					{
						month = new DMonth();
						month.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("day")) {
					{
						day = new DDay();
						day.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("hour")) {
					{
						hour = new DHour();
						hour.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("minute")) {
					{
						minute = new DMinute();
						minute.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("second")) {
					{
						second = new DSecond();
						second.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
				if (tagName.Equals("offset")) {
					{
						offset = new DOffset();
						offset.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
						if (reader.NodeType == XmlNodeType.Element)
							tagName = reader.LocalName;
					}
				}
			}
			// Outside group mode, any element still pending here is out of order, repeated or
			// unknown and is rejected; otherwise the record's end tag is consumed. In group mode
			// the caller owns the surrounding element, and the reader stays where the last
			// component ended.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}
		else
			reader.Read();
	}

	/// <summary>
	/// A null elemName falls back to the type name as the tag. Only present components are written,
	/// in the order the XER decoder expects, each wrapped in dispatcher start and end events; the
	/// casts require the encoder passed in to be an Asn1XmlXerEncoder.
	/// </summary>
	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		if (elemName == null)
			elemName = "DDateTime";

			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();

		if (year != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("year", -1);
			((Asn1Type)year).Encode(buffer, "year");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("year", -1);
		}

		if (month != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("month", -1);
			((Asn1Type)month).Encode(buffer, "month");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("month", -1);
		}

		if (day != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("day", -1);
			((Asn1Type)day).Encode(buffer, "day");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("day", -1);
		}

		if (hour != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("hour", -1);
			((Asn1Type)hour).Encode(buffer, "hour");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("hour", -1);
		}

		if (minute != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("minute", -1);
			((Asn1Type)minute).Encode(buffer, "minute");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("minute", -1);
		}

		if (second != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("second", -1);
			((Asn1Type)second).Encode(buffer, "second");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("second", -1);
		}

		if (offset != null) {
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("offset", -1);
			((Asn1Type)offset).Encode(buffer, "offset");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("offset", -1);
		}
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Writes the variable name and an opening brace at _level, then each present component one
	/// level deeper under its member name, then the closing brace at _level; absent components are
	/// left out.
	/// </summary>
	public override void Print(TextWriter _out, String _varName, int _level) {
		Indent(_out, _level); _out.WriteLine(_varName + " {");

		if (year != null)
			year.Print(_out, "year", _level+1);

		if (month != null)
			month.Print(_out, "month", _level+1);

		if (day != null)
			day.Print(_out, "day", _level+1);

		if (hour != null)
			hour.Print(_out, "hour", _level+1);

		if (minute != null)
			minute.Print(_out, "minute", _level+1);

		if (second != null)
			second.Print(_out, "second", _level+1);

		if (offset != null)
			offset.Print(_out, "offset", _level+1);
		Indent(_out, _level); _out.WriteLine("}");
	}
} // DDateTime
} // Braroro.Ccam.Etsi.Ts103
