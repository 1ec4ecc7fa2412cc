namespace braroro.elvovia.its.etsi.ts {
	using Com.Garlabex.Asn1.Runtime;
	using System.IO;

	/// <summary>
	/// Holds 1 to 32 SignalStatusPackage values; every encoder and decoder below enforces that size
	/// range, so an empty or null list cannot be encoded.
	/// </summary>
	public class SignalStatusPackageList : Asn1SeqOf, Asn1XerDecodeMethod {
		public  SignalStatusPackage[] elements;

		public  new string AsnTypeName {
			get { return "SignalStatusPackageList"; }
		}


		/// <summary>
		/// Registers the runtime key and licence location once, before any instance is created;
		/// encoding and decoding go through the ASN1C runtime that reads them.
		/// </summary>
		static SignalStatusPackageList() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		public  SignalStatusPackageList() {
			elements = null;
		}

	 	/// <summary>
	 	/// Creates numRecords null slots; each one must be filled before encoding, because the
	 	/// encoders call Encode on every element without a null check.
	 	/// </summary>
	 	public  SignalStatusPackageList(int numRecords) {
	 		elements = new SignalStatusPackage[numRecords];
	 	}

		public  SignalStatusPackageList( SignalStatusPackage[] elements_) {
			elements = elements_;
		}

		/// <summary>
		/// Throws if elements is null, which is the state left by the parameterless constructor.
		/// </summary>
		public  int getLength() {
			return elements.Length;
		}

		/* Compare 2 instances of this class. */
		public  override bool Equals(object obj) {
			// Null entries are equal only to null entries at the same index, and a null list
			// equals only another null list.
			if (this == obj) {
				return true;
			}
			if (!(obj is SignalStatusPackageList)) {
				return false;
			}
			SignalStatusPackage[] oList = ((SignalStatusPackageList)obj).elements;
			if (elements == null && oList != null) {
				return false;
			}
			if (elements != null && oList == null) {
				return false;
			}
			if (elements == null && oList == null) {
				return true;
			}
			if (elements.Length != oList.Length) {
				return false;
			}
			for ( int i = 0; i < elements.Length; i++) {
				if (elements[i] == null && oList[i] != null) {
					return false;
				}
				if (oList[i] == null && elements[i] != null) {
					return false;
				}
				if (oList[i] != null || elements[i] != null) {
					if (!elements[i].Equals(oList[i])) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Null entries are skipped rather than mixed in, so lists that differ only in where their
		/// null entries sit can hash the same; Equals still tells them apart.
		/// </summary>
		public  override int GetHashCode() {
			int result = 1;
			if (elements != null) {
				for ( int i = 0; i < elements.Length; i++) {
					if (elements[i] != null) {
						result = 31 * result + elements[i].GetHashCode();
					}
				}
			}
			return result;
		}

		public  override Asn1Type[] GetElementValues() {
			Asn1Type[] result = elements;
			return result;
		}

/// <summary>
		/// Decodes a <em> SignalStatusPackageList </em> value.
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
			// With explicit tagging the SEQUENCE tag is read here and its length drives the loop;
			// otherwise the caller passes the length. The value -9999 marks indefinite length,
			// which is closed by the EOC check at the end.
			int expLen = explicitTagging ?
				Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			System.Collections.ArrayList vList = new System.Collections.ArrayList();

			Asn1BerDecodeContext context =
										new Asn1BerDecodeContext(buffer, expLen);

			SignalStatusPackage elem;
			int i = 0;
			// Elements are read until the byte length is used up, so the count is known only
			// afterwards and the 1 to 32 check has to come after the loop.
			while (!context.Expired()) {
				// i is incremented inside the StartElement call, so EndElement receives a value
				// one higher than the matching StartElement.
				buffer.Context.EventDispatcher.StartElement("elements", i++);
				elem = new SignalStatusPackage();
				elem.Decode(buffer, true, 0);
				buffer.Context.EventDispatcher.EndElement("elements", i);
				vList.Add(elem);
			}

			elements = new SignalStatusPackage[vList.Count];
			Asn1Util.ToArray(vList, elements);

			// Validate decoded values
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException(
					"elements.Length", elements.Length);
			}

			if (explicitTagging && expLen == -9999) {
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}


		/// <summary>
		/// Encodes a <em>SignalStatusPackageList </em> value.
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

			int totalBytes = 0;

			// Validate object before encoding
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException(
					"elements.Length", elements.Length);
			}

			// The BER encode buffer is filled from the back, so elements are written last to first
			// and the SEQUENCE header is added after its content length is known.
			for ( int i = elements.Length - 1; i >= 0; i--) {
				buffer.Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
				int codedLength = elements[i].Encode(buffer, true);
				totalBytes += codedLength;
				buffer.Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
			}

			if (explicitTagging) {
				totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE,
					totalBytes);
			}

			return totalBytes;
		}

/// <summary>
		/// Decode a <em> SignalStatusPackageList </em> value from
		/// the buffer as a JER style value.
		/// </summary>
		/// <param name="buffer">
		/// object containing encoded data.
		/// </param>
		public  override void Decode(Asn1JsonDecodeBuffer buffer)  {
			System.Collections.Generic.List<SignalStatusPackage> vList =
			  new System.Collections.Generic.List<SignalStatusPackage>();

			// An empty array "[]" is parsed without error and then rejected by the size check
			// below.
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']')) {
				while (true) {
					SignalStatusPackage elem = new SignalStatusPackage();
					elem.Decode(buffer);
					vList.Add(elem);
					if (!buffer.NextCharacterIs(','))
						break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');

			elements = new SignalStatusPackage[vList.Count];
			vList.CopyTo(elements);

			// Validate decoded values
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException(
					"elements.Length", elements.Length);
			}
		}

		/// <summary>
		/// Encodes a <em> SignalStatusPackageList </em> value.
		/// </summary>
		/// <param name="outstream">
		/// object where encoded data is written to.
		/// </param>
		public  override void Encode(Asn1JsonOutputStream outstream)  {

			// Validate object before encoding
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException(
					"elements.Length", elements.Length);
			}

			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for ( int i = 0; i < elements.Length; i++) {
				if (i > 0) {
					outstream.Write(',');
					outstream.Indent();
				}

				elements[i].Encode(outstream);
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}

		/// <summary>
		/// Decodes a <em> SignalStatusPackageList </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object containing encoded data.
		/// </param>
		public  override void Decode(Asn1PerDecodeBuffer buffer) {

			// The 1 to 32 constraint is set before the length is read so that the length is
			// decoded as a constrained value; it must match the encoder's constraint exactly, or
			// the bit stream gets out of step.
			buffer.SetSizeConstraint(1,32);
			long sizeConstraint = buffer.DecodeLength();
			// The constraint limits the count, so the cast to int cannot overflow.
			int arrayItemCount = (int)sizeConstraint;

			elements = new SignalStatusPackage[arrayItemCount];

			for ( int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements", i);
				elements[i] = new SignalStatusPackage();
				elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		}

		/// <summary>
		/// Encodes a <em> SignalStatusPackageList </em> value.
		/// </summary>
		/// <param name="buffer">
		/// object where encoded data is written to.
		/// </param>
		public  override void Encode(Asn1PerEncodeBuffer buffer) {

			// Must use the same 1 to 32 constraint as the PER decoder. Elements are not
			// null-checked here.
			buffer.SetSizeConstraint(1,32);
			buffer.EncodeLength(elements.Length);
			for ( int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("element", i);
				elements[i].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		}

/// <summary>
		/// Decodes a <em> SignalStatusPackageList </em> value.
		/// </summary>
		/// <param name="reader">
		/// XmlTextReader object containing incoming XER encoded data.
		/// </param>
		public  void DecodeDocument(System.Xml.XmlReader reader) {
			// Moves the reader onto the first node; the document must start with an element, or
			// decoding stops here.
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// Decode a <em> SignalStatusPackageList </em> value from XML.
		/// </summary>
		/// <param name="reader">
		/// XmlTextReader object containing incoming XER encoded data.
		/// </param>
		/// <param name="asGroup">
		/// <em>true</em> if element is INTEGER or enumerated or
		/// <em>false</em> otherwise.
		/// </param>
		public  void Decode(System.Xml.XmlReader reader, bool asGroup) {

			// An empty element such as <SignalStatusPackageList/> gives an empty array, which the
			// size check at the end then rejects.
			if (!asGroup && reader.IsEmptyElement) {
				elements = new SignalStatusPackage[0];
				reader.Read();
			}
			else {
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType !=
							System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
				}

				System.Collections.Generic.List<SignalStatusPackage> vList =
				  new System.Collections.Generic.List<SignalStatusPackage>();

				while (reader.NodeType == System.Xml.XmlNodeType.Element) {
					string elemName = reader.LocalName;
					if (elemName.Equals("SignalStatusPackage")) {
						SignalStatusPackage elem = new SignalStatusPackage();
						elem.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType
							!= System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new System.Xml.XmlException("tag expected");
						}
						vList.Add(elem);
					}
					else {
						// When decoding as a group, an unknown element ends the list and is left
						// for the enclosing decoder; otherwise it is an error.
						if (asGroup) break;
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}

				elements = new SignalStatusPackage[vList.Count];
				vList.CopyTo(elements);

				// After the items, only the closing tag may follow; it is consumed so that the
				// reader sits past this value.
				if (!asGroup) {
					if (reader.NodeType == System.Xml.XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}

			// Validate decoded values
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}
		}
		/// <summary>
		/// Encode a <em>SignalStatusPackageList</em> value into XML.
		/// </summary>
		/// <param name="buffer">
		/// object where encoded data is written to.
		/// </param>
		/// <param name="elemName">
		/// element type name.
		/// </param>
		public  override void Encode(Asn1XerEncoder buffer, string elemName) {

			if (elemName == null)
				elemName = "SignalStatusPackageList";
			buffer.EncodeStartElement(elemName);

			buffer.IncrLevel();

			// Validate object before encoding
			if (elements.Length < 1 || elements.Length > 32) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}

			for ( int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);

				elements[i].Encode(buffer, "SignalStatusPackage");
				buffer.Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
			}

			buffer.DecrLevel();

			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Print a <em>SignalStatusPackageList</em> value.  Primarily useful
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

			// Prints nothing for a null list and gives no header line; a null entry would throw.
			if (elements != null) {
				for ( int i = 0; i < elements.Length; i++) {
					string __name = _varName + " [" + i + "]";
					elements[i].Print(
						_out, __name, _level);
				}
			}
		}
	}
}
