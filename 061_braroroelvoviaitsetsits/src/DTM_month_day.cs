/*
 * Defines the ASN.1 SEQUENCE DTM-month-day, a pair of MonthDay values smd and emd, and converts it
 * to and from BER, PER, JSON and XML, and prints it as text. Each decoder first clears both fields
 * with Init and then rebuilds them by handing the shared buffer or reader to MonthDay's own
 * decoder, smd before emd. The encoders hand each field to MonthDay's encoder and wrap the result
 * in its tag, key or element. Most codecs also report each field's start and end to the buffer's
 * event dispatcher around the nested call.
 */
#pragma warning disable 162


#pragma warning disable 219


using System;
using System.IO;
using System.Xml;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	/// <summary>
	/// 
	/// <pre>
	/// DTM-month-day ::= SEQUENCE {
	///     smd  MonthDay,
	///     emd  MonthDay
	/// }</pre>
	/// </summary>
	public  class DTM_month_day : Asn1Seq, Asn1XerDecodeMethod {

		/// <summary>
		/// Both fields are required by every encoder and decoder shown, and null only before
		/// decoding or after Init.
		/// </summary>
		public MonthDay smd;
		public MonthDay emd;

		public string AsnTypeName {
			get {
				return "SEQUENCE";
			}
		}

		/// <summary>
		/// Runs once before the type is first used and passes _IVIValues._rtkey and
		/// _IVIValues._licLocation to the Asn1Type setters.
		/// </summary>
		static DTM_month_day()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		public DTM_month_day () {
			Init();
		}

		/// <summary>
		/// Keeps the given references as they are, without copying them.
		/// </summary>
		public DTM_month_day (MonthDay smd_, MonthDay emd_) {
			smd = smd_;
			emd = emd_;
		}

		public void Init () {
			smd = null;
			emd = null;
		}

		/// <summary>
		/// Compares field by field, treating two nulls as equal and a null against a non-null as
		/// different.
		/// </summary>
		public override bool Equals (Object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is DTM_month_day))
			{
				return false;
			}

			DTM_month_day that = (DTM_month_day)obj;
			if (this.smd == null) {
				if (that.smd != null)
					return false;
			} else if (!this.smd.Equals(that.smd)) {
				return false;
			}

			if (this.emd == null) {
				if (that.emd != null)
					return false;
			} else if (!this.emd.Equals(that.emd)) {
				return false;
			}


			return true;
		}

		/// <summary>
		/// Combines the fields with factor 31 and skips nulls, so if smd hashes to 4 and emd to 7
		/// the result is (31*1+4)*31+7 = 1092.
		/// </summary>
		public override int GetHashCode() 
		{
			int result = 1;

			if (this.smd != null) {
				result = 31 * result + smd.GetHashCode();
			}

			if (this.emd != null) {
				result = 31 * result + emd.GetHashCode();
			}


			return result;
		}

		/// <summary>
		/// These three accessors index the fields as 0 for smd and 1 for emd, and give null for any
		/// other index.
		/// </summary>
		public override int GetElementCount () {
			return(2);
		}

		public override Object GetElementValue (int index) {
			switch (index) {
			case 0: return smd;
			case 1: return emd;

			default:
				return(null);
			}
		}

		public override String GetElementName (int index) {
			switch (index) {
			case 0: return "smd";
			case 1: return "emd";

			default:
				return(null);
			}
		}

		#region Public Decode/Encode Methods

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is read here and gives the length;
			// otherwise the caller's implicit length is used.
			int length = explicitTagging ?
				Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			IntHolder holder = new IntHolder();

			Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// smd must come first under context tag [0]; a missing tag throws rather than leaving
			// the field null.
			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 0, holder, true)) {
				int startByteCnt1 = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("smd", -1);
				smd = new MonthDay();
				smd.Decode(buffer, false, holder.mValue);
				buffer.Context.EventDispatcher.EndElement("smd", -1);

				// A length of -9999 skips this byte-count check and instead expects an
				// end-of-contents tag after the field.
				if ((buffer.ByteCount - startByteCnt1) != holder.mValue && holder.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
				if (holder.mValue == -9999) {
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// emd follows under context tag [1] and is handled exactly like smd.
			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 1, holder, true)) {
				int startByteCnt1 = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("emd", -1);
				emd = new MonthDay();
				emd.Decode(buffer, false, holder.mValue);
				buffer.Context.EventDispatcher.EndElement("emd", -1);

				if ((buffer.ByteCount - startByteCnt1) != holder.mValue && holder.mValue != -9999) {
					throw new Asn1InvalidLengthException();
				}
				if (holder.mValue == -9999) {
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// Only an explicitly tagged SEQUENCE read with length -9999 has its own closing
			// end-of-contents tag to consume.
			if (explicitTagging && length == -9999) {
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Fields are written last to first, emd before smd, and the SEQUENCE header comes after
		/// both, so the total counts all of them: if each field gives 3 content bytes plus a 2-byte
		/// tag and length, size is 10, and an outer 2-byte header makes 12.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int size = 0;

			buffer.Context.EventDispatcher.StartElement("emd", -1);
			int encodedLength = emd.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 1, encodedLength);
			size += encodedLength;
			buffer.Context.EventDispatcher.EndElement("emd", -1);


			buffer.Context.EventDispatcher.StartElement("smd", -1);
			encodedLength = smd.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 0, encodedLength);
			size += encodedLength;
			buffer.Context.EventDispatcher.EndElement("smd", -1);


			if (explicitTagging) {
				size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);
			}
			return size;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();

			// Marks which keys were already seen, so keys may come in any order but each only
			// once.
			bool[] elemFlags = new bool[2];

			buffer.ReadCharacter('{');

			// An empty object skips the loop and then fails the required-field checks below.
			if (buffer.NextCharacterIsNot('}')) {
				while (true) {
					String keyword = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (keyword.Equals("smd")) {
						if (elemFlags[0])
							throw new Asn1SetDuplicateException("smd");
						elemFlags[0] = true;
						smd = new MonthDay();
						smd.Decode(buffer);
					} else if (keyword.Equals("emd")) {
						if (elemFlags[1])
							throw new Asn1SetDuplicateException("emd");
						elemFlags[1] = true;
						emd = new MonthDay();
						emd.Decode(buffer);
					} else {
						throw new Asn1Exception("unexpected elem: " + keyword);
					}
	
					// A comma means another key follows; anything else ends the loop, and the
					// closing brace is then required.
					if (buffer.NextCharacterIs(','))
						buffer.ReadCharacter(',');
					else
						break;
				}
			}

			buffer.ReadCharacter('}');

			if (smd == null)
				throw new Asn1MissingRequiredException("smd");
			if (emd == null)
				throw new Asn1MissingRequiredException("emd");
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();

			outstream.Indent();

			// Writes smd first and emd after a comma; a null field throws once the opening brace
			// has already been written.
			if (smd == null) {
				throw new Asn1MissingRequiredException("smd");
			} else {
				outstream.Write('"');
				outstream.Write("smd");
				outstream.Write("\":");
				smd.Encode(outstream); 
			}


			if (emd == null) {
				throw new Asn1MissingRequiredException("emd");
			} else {
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('"');
				outstream.Write("emd");
				outstream.Write("\":");
				emd.Encode(outstream); 
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// PER carries no tags or keys, so the two fields are read back in the fixed order in which
		/// Encode wrote them.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();

			buffer.Context.EventDispatcher.StartElement("smd", -1);
			smd = new MonthDay();
			smd.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("smd", -1);

			buffer.Context.EventDispatcher.StartElement("emd", -1);
			emd = new MonthDay();
			emd.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("emd", -1);
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			if (smd != null) {
				buffer.Context.EventDispatcher.StartElement("smd", -1);
				smd.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("smd", -1);
			}
			else {
				throw new Asn1MissingRequiredException("smd");
			}

			if (emd != null) {
				buffer.Context.EventDispatcher.StartElement("emd", -1);
				emd.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("emd", -1);
			}
			else {
				throw new Asn1MissingRequiredException("emd");
			}

		}
		#endregion

		#region Public XML Coding Methods

		/// <summary>
		/// Moves to the document's first node and requires it to be a start tag before decoding it
		/// as this type.
		/// </summary>
		public void DecodeDocument (XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}

		/// <summary>
		/// When asGroup is true the reader is already on the first child, and the enclosing end tag
		/// is left for the caller; otherwise this method steps into the element and consumes its
		/// end tag.
		/// </summary>
		public void Decode (XmlReader reader, bool asGroup)
		{
			Init();
			// An empty element that is not read as a group cannot hold smd, so it throws below.
			if (asGroup || !reader.IsEmptyElement) {
				String elemName = null;
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
					}
				}
				// Children must appear in schema order, smd then emd; any other element name
				// throws.
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
					if (elemName.Equals("smd")) {
						smd = new MonthDay();
						smd.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement) {
								throw new XmlException("tag expected");
						}
					} else {
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}else {
					throw new Asn1MissingRequiredException("smd");
				}
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
					if (elemName.Equals("emd")) {
						emd = new MonthDay();
						emd.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement) {
								throw new XmlException("tag expected");
						}
					} else {
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}else {
					throw new Asn1MissingRequiredException("emd");
				}
				// After emd only the end tag may follow; a third child element throws.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					} else {
						reader.Read();
					}
				}
			} else {
				throw new Asn1MissingRequiredException("smd");
			}
		}

		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// A null element name falls back to "SEQUENCE" for the wrapping tag.
			if (elemName == null)
				elemName = "SEQUENCE";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			buffer.Context.EventDispatcher.StartElement("smd", -1);
			smd.Encode(buffer, "smd");
			buffer.Context.EventDispatcher.EndElement("smd", -1);


			buffer.Context.EventDispatcher.StartElement("emd", -1);
			emd.Encode(buffer, "emd");
			buffer.Context.EventDispatcher.EndElement("emd", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		#endregion


		/// <summary>
		/// Prints the fields one level deeper inside braces and leaves out any null field.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine(_varName + " {");

			if (smd != null) {
				smd.Print (_out, "smd", _level+1);
			}
			if (emd != null) {
				emd.Print (_out, "emd", _level+1);
			}
			Indent (_out, _level);
			_out.WriteLine("}");
		}
	}
} // braroro.elvovia.its.etsi.ts

#pragma warning restore 219

#pragma warning restore 162
