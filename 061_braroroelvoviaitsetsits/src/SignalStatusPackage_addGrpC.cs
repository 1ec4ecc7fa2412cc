namespace braroro.elvovia.its.etsi.ts {
	using Com.Garlabex.Asn1.Runtime;
	using System.IO;

	/// <summary>
	/// Extension group holding an optional synchToSchedule (DeltaTime) and extElem1, which keeps
	/// any unknown extension content so that it survives a decode followed by an encode.
	/// </summary>
	public class SignalStatusPackage_addGrpC : Asn1Seq, Asn1XerDecodeMethod {
		public  DeltaTime synchToSchedule;
		public  Asn1OpenExt extElem1;

		public  new string AsnTypeName {
			get { return "SignalStatusPackage-addGrpC"; }
		}


		/// <summary>
		/// Uses the _AddGrpCValues key and licence, unlike the list type, which uses the
		/// _DSRCValues ones.
		/// </summary>
		static SignalStatusPackage_addGrpC() {
			Asn1Type._SetKey2(_AddGrpCValues._rtkey);
			Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
		}

		public  SignalStatusPackage_addGrpC() {
			Init();
		}

		/// <summary>
		/// These constructors do not call Init, so extElem1 keeps its default null.
		/// </summary>
		public  SignalStatusPackage_addGrpC( DeltaTime synchToSchedule_) {
			synchToSchedule = synchToSchedule_;
		}

		public  SignalStatusPackage_addGrpC( long synchToSchedule_) {
			synchToSchedule = new DeltaTime(synchToSchedule_);
		}

		public  void Init() {
			synchToSchedule = null;
			extElem1 = null;
		}

		/* Compare 2 instances of this class. */
		public  override bool Equals(object obj) {
			if (this == obj) {
				return true;
			}
			if (!(obj is SignalStatusPackage_addGrpC)) {
				return false;
			}
			SignalStatusPackage_addGrpC other = (SignalStatusPackage_addGrpC)obj;
			if (synchToSchedule == null) {
				if (other.synchToSchedule != null) {
					return false;
				}
			} else if (!synchToSchedule.Equals(other.synchToSchedule)) {
				return false;
			}
			if (extElem1 == null) {
				if (other.extElem1 != null) {
					return false;
				}
			} else if (!extElem1.Equals(other.extElem1)) {
				return false;
			}
			return true;
		}

		public  override int GetHashCode() {
			int result = 1;
			if (synchToSchedule != null) {
				result = 31 * result + synchToSchedule.GetHashCode();
			}
			if (extElem1 != null) {
				result = 31 * result + extElem1.GetHashCode();
			}
			return result;
		}


		/// <summary>
		/// Counts extElem1 as a slot even though it has no name; GetElementName returns null for
		/// index 1.
		/// </summary>
		public  override int GetElementCount() {
			return 2;
		}

		public  override object GetElementValue(int index) {
			switch(index) {
				case 0: return synchToSchedule;
				case 1: return extElem1;
				default : return null;
			}
		}
  		public  override string GetElementName(int index) {
	  		switch(index) {
				case 0: return "synchToSchedule";
				case 1: return null;
				default : return null;

  			}
  		}

/// <summary>
		/// Decodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object containing encoded data.
		/// </param>
		/// <param name="explicitTagging">
		/// <em> true </em> if expicit tagging or a different
		/// <em> Length </em> is expected in the message or
		/// <em> false </em> otherwise.
		/// </param>
		/// <param name="implicitLength">
		/// number of encoded bytes expected in the message.
		/// </param>
		public  override void Decode(Asn1BerDecodeBuffer buffer,
						bool explicitTagging, int implicitLength) {
			int expLen = explicitTagging ?
				Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			// Clears any earlier content so that fields missing from the input end up null.
			Init();

			Asn1BerDecodeContext context =
										new Asn1BerDecodeContext(buffer, expLen);

			IntHolder _len = new IntHolder();
			int savedStartLen;
			// synchToSchedule is carried under context tag [0] with implicit tagging; 0x80 is the
			// class and form byte for context-specific primitive.
			if (context.MatchElemTag(0x80, 0, 0, _len, true)) {
				savedStartLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("synchToSchedule", -1);
				synchToSchedule = new DeltaTime();
				synchToSchedule.Decode(buffer, false, _len.mValue);
				buffer.Context.EventDispatcher.EndElement("synchToSchedule", -1);
				// The value must use exactly the length given in its tag, unless that length is
				// indefinite (-9999).
				if (((buffer.ByteCount - savedStartLen) != _len.mValue)
					&& (_len.mValue != -9999)) {
					throw new Asn1InvalidLengthException();
				}
			}

			// Any bytes left after the known field belong to unknown extensions and are kept in
			// extElem1.
			if (!context.Expired()) {
				extElem1 = new Asn1OpenExt();
				while(!context.Expired()) {
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else {
				extElem1 = null;
			}
			if (explicitTagging && expLen == -9999) {
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}


		/// <summary>
		/// Encodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object where encoded data is written to.
		/// </param>
		/// <param name="explicitTagging">
		/// <em>true</em> if explicit tagging or a different
		/// <em>length</em> is desired in the message or
		/// <em> false </em> otherwise.
		/// </param>
		/// <returns>
		/// number of bytes encoded.
		/// </returns>
		public  override int Encode(Asn1BerEncodeBuffer buffer,
												bool explicitTagging) {

			int codedLength;
			int totalBytes = 0;

			// BER is written from the back, so the extension comes first here in order to end up
			// after synchToSchedule in the output.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				codedLength = extElem1.Encode(buffer, false);
				totalBytes += codedLength;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}

			if (synchToSchedule != null) {
				buffer.Context.EventDispatcher.StartElement("synchToSchedule", -1);
				codedLength = synchToSchedule.Encode(buffer, false);
				// Because this is a reverse buffer, the [0] tag and length are written after the
				// content and end up in front of it.
				totalBytes += buffer.EncodeTagAndLength((short)0x80, 0, 0, codedLength);
				totalBytes += codedLength;
				buffer.Context.EventDispatcher.EndElement("synchToSchedule", -1);
			}

			if (explicitTagging) {
				totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,
					totalBytes);
			}

			return totalBytes;
		}

/// <summary>
		/// Decode a <em> SignalStatusPackage-addGrpC </em> value from
		/// the buffer as a JER style value.
		/// </summary>
		/// <param name="buffer">
		/// object containing encoded data.
		/// </param>
		public  override void Decode(Asn1JsonDecodeBuffer buffer) {

			Init();
			bool[] _seen = new bool[1];

			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}')) {
				while(true) {
					string _fieldName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (_fieldName.Equals("synchToSchedule")) {
						if (_seen[0]) {
							throw new Asn1SetDuplicateException("synchToSchedule");
						}
						_seen[0] = true;
						// A JSON null sets the seen flag but leaves the field null, so it cannot
						// be followed by a second entry for the same name.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							synchToSchedule = new DeltaTime();
							synchToSchedule.Decode(buffer);
						}
					}
					else	{
						if (extElem1 == null) {
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, _fieldName);
					}
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
		}

		/// <summary>
		/// Encodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="outstream">
		/// object where encoded data is written to.
		/// </param>
		public  override void Encode(Asn1JsonOutputStream outstream)  {
			bool wasEncoded = false;

			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			if (synchToSchedule != null) {
				outstream.Write('\"');
				outstream.Write("synchToSchedule");
				outstream.Write("\":");
				synchToSchedule.Encode(outstream);
				wasEncoded = true;
			}

			if (extElem1 != null) {
				if (wasEncoded) {
					outstream.Write(',');
					outstream.Indent();
				}

				extElem1.Encode(outstream,false);
				wasEncoded = true;
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// Decodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object containing encoded data.
		/// </param>
		public  override void Decode(Asn1PerDecodeBuffer buffer) {

			Init();

			// The extension bit comes first in PER, before the bitmap that marks optional fields
			// as present; the order must match the encoder.
			bool extbit = buffer.DecodeBit("extbit");

			bool seqOptional_synchToSchedulePresent = buffer.DecodeBit("synchToSchedulePresent");
			if (seqOptional_synchToSchedulePresent) {

				buffer.Context.EventDispatcher.StartElement("synchToSchedule", -1);
				synchToSchedule = new DeltaTime();
				synchToSchedule.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("synchToSchedule", -1);
			}
			else {
				synchToSchedule = null;
			}

			if (extbit) {
				 /* Get length of extended bit map */
				int extmapBits = buffer.DecodeSmallLength();
				int i = 0;

				bool[] extBitMap = new bool[extmapBits];
				while (i < extmapBits) {
					extBitMap[i++] = buffer.DecodeBit("unknown");
				}

				i = 0;
				if (i < extmapBits) {
					extElem1 = new Asn1OpenExt();
					int extIndex = 0;
					while (i < extmapBits) {
						if (extBitMap[i]) {

							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, true, extIndex);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else	{
							// Absent additions still take an index, so that extIndex stays in line
							// with the positions in the bitmap.
							extElem1.SetOpenType(null, extIndex);
						}
						extIndex++;
						i++;
					}
				}
				// Realigns to a byte boundary after the open-type extensions have been read.
				buffer.ByteAlign();
			}
		}

		/// <summary>
		/// Encodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object where encoded data is written to.
		/// </param>
		public  override void Encode(Asn1PerEncodeBuffer buffer) {

			// The extension bit is set only when there are extension values; an empty extElem1 is
			// encoded the same way as a null one.
			bool extbit = extElem1 != null && extElem1.mValue.Count > 0;
			buffer.EncodeBit(extbit, "extbit");

			buffer.EncodeBit(synchToSchedule != null, null);

			if (synchToSchedule != null) {
				buffer.Context.EventDispatcher.StartElement("synchToSchedule", -1);
				synchToSchedule.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("synchToSchedule", -1);
			}

			if (extbit) {
				int extBitMapCount = 0;
				if (extElem1 != null) {
					extBitMapCount += extElem1.mValue.Count;
				}
				// The bitmap size here equals the number of extension values, and it must match
				// the extmapBits the decoder reads.
				buffer.EncodeSmallLength(extBitMapCount);

				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.EncodeExtBits(buffer);
				}

				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.Encode(buffer);
				}
			}
		}
  
/// <summary>
		/// Decodes a <em> SignalStatusPackage-addGrpC </em> value.
		/// </summary>
		/// <param name="reader">
		/// XmlTextReader object containing incoming XER encoded data.
		/// </param>
		public  void DecodeDocument(System.Xml.XmlReader reader) {
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// Decode a <em> SignalStatusPackage-addGrpC </em> value from XML.
		/// </summary>
		/// <param name="reader">
		/// XmlTextReader object containing incoming XER encoded data.
		/// </param>
		/// <param name="asGroup">
		/// <em>true</em> if element is INTEGER or enumerated or
		/// <em>false</em> otherwise.
		/// </param>
		public  void Decode(System.Xml.XmlReader reader, bool asGroup) {

			Init();

			if (!asGroup && reader.IsEmptyElement) {
				reader.Read();
				return;
			}

			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType !=
						System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}

			// synchToSchedule is recognised only as the first child element; any element after it
			// is kept as a raw extension.
			if (reader.NodeType == System.Xml.XmlNodeType.Element &&
					reader.LocalName.Equals("synchToSchedule"))  {

				synchToSchedule = new DeltaTime();
				synchToSchedule.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}

			int extIndex = 0;
			while (reader.NodeType == System.Xml.XmlNodeType.Element) {
				Asn1OpenType openType = new Asn1OpenType();
				// Each unknown element is stored as captured XML text, so its content is kept
				// without being interpreted.
				string captured = Asn1XmlUtil.CaptureElement(reader, false, false);
				openType.SetCharData(captured, 3);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType !=
						System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}

				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(openType, extIndex);
				extIndex++;
			}

			if (!asGroup) {
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}
		/// <summary>
		/// Encode a <em>SignalStatusPackage-addGrpC</em> value into XML.
		/// </summary>
		/// <param name="buffer">
		/// object where encoded data is written to.
		/// </param>
		/// <param name="elemName">
		/// element type name.
		/// </param>
		public  override void Encode(Asn1XerEncoder buffer, string elemName) {

			if (elemName == null)
				elemName = "SignalStatusPackage-addGrpC";
			buffer.EncodeStartElement(elemName);

			buffer.IncrLevel();

			if (synchToSchedule != null) {
				buffer.Context.EventDispatcher.StartElement("synchToSchedule", -1);
				synchToSchedule.Encode(buffer, "synchToSchedule");
				buffer.Context.EventDispatcher.EndElement("synchToSchedule", -1);
			}

			if (extElem1 != null) {
				extElem1.Encode(buffer);
			}

			buffer.DecrLevel();

			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Print a <em>SignalStatusPackage-addGrpC</em> value.  Primarily useful
		/// for debugging.
		/// </summary>
		/// <param name="_out">
		/// PrintWriter to print to.
		/// </param>
		/// <param name="_varName">
		/// name to use for the instance of the class being printed.
		/// </param>
		/// <param name="_level">
		/// the indentation level to use.
		/// </param>
		public  override void Print(TextWriter _out, string _varName, int _level) {

			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if (synchToSchedule != null) {
				synchToSchedule.Print(_out, "synchToSchedule", _level+1);
			}

			if (extElem1 != null) {
				// Adds the type name in parentheses only when there is a non-empty one.
				string typeId = extElem1.AsnTypeName;
				if (typeId != null && !typeId.Equals("")) {
					typeId = " (" + typeId + ")";
				}
				else {
					typeId = "";
				}
				extElem1.Print(_out, "extElem1" + typeId, _level+1);
			}

			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
