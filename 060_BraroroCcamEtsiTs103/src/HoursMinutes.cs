/*
 * Holds a time of day as two required integers, hours 0..23 and mins 0..59, and reads and writes
 * it as PER, JSON and XER. Every codec sets or checks both fields, throwing
 * Asn1MissingRequiredException when one is absent and Asn1ConsVioException when one is out of
 * range. Decoding starts with Init, so a failed decode leaves the fields null or newly filled,
 * never mixed with older values. PER and XER keep the order hours then mins, while JSON accepts
 * either order. GetElementCount, GetElementValue and GetElementName expose the same two fields as
 * indexes 0 and 1.
 */
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class HoursMinutes : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Null means unset. The constructors do not check ranges, so a bad value surfaces only
		/// when encoding.
		/// </summary>
		public Asn1Integer hours;
		public Asn1Integer mins;

		public string AsnTypeName
		{
			get { return "HoursMinutes"; }
		}

		static HoursMinutes()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		public HoursMinutes()
		{
			Init();
		}

		public HoursMinutes(Asn1Integer hours_, Asn1Integer mins_)
		{
			hours = hours_;
			mins = mins_;
		}

		/// <summary>
		/// Builds new Asn1Integer wrappers, for example (9, 30); the ranges are not checked here.
		/// </summary>
		public HoursMinutes(long hours_, long mins_)
		{
			hours = new Asn1Integer(hours_);
			mins = new Asn1Integer(mins_);
		}

		public void Init()
		{
			hours = null;
			mins = null;
		}

		public override int GetElementCount()
		{
			return 2;
		}

		/// <summary>
		/// Index 0 is hours and index 1 is mins. Any other index returns null rather than throwing.
		/// </summary>
		public override System.Object GetElementValue(int index)
		{
			switch (index)
			{
				case 0:
					return hours;
				case 1:
					return mins;
			}
			return null;
		}

		public override string GetElementName(int index)
		{
			switch (index)
			{
				case 0:
					return "hours";
				case 1:
					return "mins";
			}
			return null;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// fsign[0] and fsign[1] record whether hours and mins have been seen, so a repeated
			// key throws Asn1SetDuplicateException instead of overwriting the first value.
			bool[] fsign = new bool[2];
			buffer.ReadCharacter('{');
			// An empty object {} skips the loop and then fails the required-field check below.
			if (buffer.NextCharacterIsNot('}'))
			{
				for (; ; )
				{
					string field = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (field.Equals("hours"))
					{
						if (fsign[0])
						{
							throw new Asn1SetDuplicateException("hours");
						}//end if
						fsign[0] = true;
						hours = new Asn1Integer();
						hours.Decode(buffer);
						// The range is checked after the integer is parsed, so the out-of-range
						// value is already assigned when the exception is thrown.
						if (hours.mValue < 0L || hours.mValue > 23L)
						{
							throw new Asn1ConsVioException("hours.mValue", hours.mValue);
						}//end if
					}
					else if (field.Equals("mins"))
					{
						if (fsign[1])
						{
							throw new Asn1SetDuplicateException("mins");
						}//end if
						fsign[1] = true;
						mins = new Asn1Integer();
						mins.Decode(buffer);
						if (mins.mValue < 0L || mins.mValue > 59L)
						{
							throw new Asn1ConsVioException("mins.mValue", mins.mValue);
						}//end if
					}
					else
					{
						// Unknown keys are rejected, not skipped.
						throw new Asn1Exception("unexpected elem: " + field);
					}//end if
					// Members are separated by commas. When no comma follows a value, the loop
					// ends and the closing brace must come next.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			// The required fields are checked only after the closing brace. For example,
			// {"mins":5} parses fully and then throws for hours.
			if (hours == null)
			{
				throw new Asn1MissingRequiredException("hours");
			}
			//end if
			if (mins == null)
			{
				throw new Asn1MissingRequiredException("mins");
			}
			//end if
		}//end function

		/// <summary>
		/// Always writes hours first, then mins. Each is checked for null and range just before it
		/// is written, so a failure throws after the opening brace and any earlier output are
		/// already in the stream.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (hours == null)
			{
				throw new Asn1MissingRequiredException("hours");
			}
			//end if
			outstream.Write('\"');
			outstream.Write("hours");
			outstream.Write("\":");
			if (hours.mValue < 0L || hours.mValue > 23L)
			{
				throw new Asn1ConsVioException("hours.mValue", hours.mValue);
			}//end if
			hours.Encode(outstream);
			if (mins == null)
			{
				throw new Asn1MissingRequiredException("mins");
			}
			//end if
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("mins");
			outstream.Write("\":");
			if (mins.mValue < 0L || mins.mValue > 59L)
			{
				throw new Asn1ConsVioException("mins.mValue", mins.mValue);
			}//end if
			mins.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}//end function

		/// <summary>
		/// There are no presence bits and no length: the two constrained integers follow each
		/// other, hours in 0..23 then mins in 0..59. The event dispatcher calls bracket each field.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
			buffer.Context.EventDispatcher.StartElement("hours", -1);
			hours = new Asn1Integer();
			hours.Decode(buffer, 0, 23);
			buffer.Context.EventDispatcher.EndElement("hours", -1);
			buffer.Context.EventDispatcher.StartElement("mins", -1);
			mins = new Asn1Integer();
			mins.Decode(buffer, 0, 59);
			buffer.Context.EventDispatcher.EndElement("mins", -1);
		}//end function

		/// <summary>
		/// Uses the same order as decoding. A null field throws, and hours is written before mins
		/// is checked.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			if (hours != null)
			{
				buffer.Context.EventDispatcher.StartElement("hours", -1);
				hours.Encode(buffer, 0, 23);
				buffer.Context.EventDispatcher.EndElement("hours", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("hours");
			}//end if
			if (mins != null)
			{
				buffer.Context.EventDispatcher.StartElement("mins", -1);
				mins.Encode(buffer, 0, 59);
				buffer.Context.EventDispatcher.EndElement("mins", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("mins");
			}//end if
		}//end function

		public void DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}

			Decode(reader, false);
		}//end function

		/// <summary>
		/// The order is strict: the first child must be hours and the second mins. A swapped or
		/// unknown child throws Asn1XmlUnexpElemExc.
		/// </summary>
		public void Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			Init();
			// An empty wrapper such as <HoursMinutes/> has no hours child.
			if (!asGroup && reader.IsEmptyElement)
			{
				throw new Asn1MissingRequiredException("hours");
			}//end if
			string fname = null;
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new System.Xml.XmlException("tag expected");
				}
			}
			if (reader.NodeType == XmlNodeType.Element)
			{
				fname = reader.LocalName;
				if (fname.Equals("hours"))
				{
					hours = new Asn1Integer();
					// Reads the text and moves past the end tag; MoveToContent then skips
					// whitespace to the next tag.
					string str0 = reader.ReadElementContentAsString();
					hours.DecodeXER(str0, null);
					if (hours.mValue < 0L || hours.mValue > 23L)
					{
						throw new Asn1ConsVioException("hours.mValue", hours.mValue);
					}//end if
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(fname);
				}
			}
			else
			{
				// Reaching the wrapper's end tag here means hours is missing.
				throw new Asn1MissingRequiredException("hours");
			}//end if
			if (reader.NodeType == XmlNodeType.Element)
			{
				fname = reader.LocalName;
				if (fname.Equals("mins"))
				{
					mins = new Asn1Integer();
					string str1 = reader.ReadElementContentAsString();
					mins.DecodeXER(str1, null);
					if (mins.mValue < 0L || mins.mValue > 59L)
					{
						throw new Asn1ConsVioException("mins.mValue", mins.mValue);
					}//end if
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(fname);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("mins");
			}//end if
			// After mins, only the wrapper's end tag may follow, and Read consumes it. In group
			// mode, the reader stays on the node after mins for the caller.
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}//end function

		/// <summary>
		/// Wraps both fields in an element named elemName, or HoursMinutes when that is null. The
		/// casts require the buffer to be an Asn1XmlXerEncoder; otherwise an InvalidCastException
		/// is thrown.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
			{
				elemName = "HoursMinutes";
			}
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("hours", -1);
			if (hours.mValue < 0L || hours.mValue > 23L)
			{
				throw new Asn1ConsVioException("hours.mValue", hours.mValue);
			}//end if
			hours.Encode(buffer, "hours");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("hours", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("mins", -1);
			if (mins.mValue < 0L || mins.mValue > 59L)
			{
				throw new Asn1ConsVioException("mins.mValue", mins.mValue);
			}//end if
			mins.Encode(buffer, "mins");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("mins", -1);
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}//end function

		/// <summary>
		/// Unset fields are left out of the printout rather than shown as null.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, string _varName, int _level)
		{
			this.Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (hours != null)
			{
				hours.Print(_out, "hours", _level + 1);
			}//end if
			if (mins != null)
			{
				mins.Print(_out, "mins", _level + 1);
			}//end if
			this.Indent(_out, _level);
			_out.WriteLine("}");
		}//end function
	}
}
