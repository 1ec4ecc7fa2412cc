/*
 * Holds one optional signalHeadLocations list plus any extension content this type does not know,
 * and converts it to and from BER, JSON, PER and XER/XML, or prints it as text. Each decoder calls
 * Init first, so values from an earlier use are cleared, then fills signalHeadLocations when
 * present and gathers whatever else follows into extElem1. The BER encoder emits the two parts in
 * reverse order and writes each tag and length after the content it measures. The other encoders
 * write the list first. Each field is bracketed by StartElement and EndElement calls on the
 * buffer's event dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {
	using System;
	using System.Xml;
	using System.IO;
	using Com.Garlabex.Asn1.Runtime;

	/// <summary>
	/// Equals, GetHashCode and the element accessors treat the two fields in the same order: index
	/// 0 is the list and index 1 is the extension.
	/// </summary>
	public class MapData_addGrpC : Asn1Seq, Asn1XerDecodeMethod {

		/// <summary>
		/// Optional, and null means absent. Every encoder then omits it.
		/// </summary>
		public SignalHeadLocationList signalHeadLocations;

		/// <summary>
		/// Collects extension content unknown to this type and is null when none was decoded. The
		/// PER encoder treats an empty instance the same as null.
		/// </summary>
		public Asn1OpenExt extElem1;


		public string AsnTypeName { 
			get {
				return "MapData-addGrpC"; 
			}
		}



	/**
	* Class constructor initializes the internal ASN.1 identifier and
	* license information for the {@link MapData_addGrpC}
	* class.
	*/
		static MapData_addGrpC () {
			Asn1Type._SetKey2(_AddGrpCValues._rtkey);
			Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
		}


		public  MapData_addGrpC () {
			Init();
		}

		/// <summary>
		/// Leaves extElem1 at its default of null without calling Init.
		/// </summary>
		public MapData_addGrpC(SignalHeadLocationList signalHeadLocations_
		) 
		{
			signalHeadLocations = signalHeadLocations_;
		}

		public void Init() {

			signalHeadLocations = null;
			extElem1 = null;
		}

		/// <summary>
		/// A field matches when both sides are null, or when Equals on this side's value returns
		/// true.
		/// </summary>
		public override bool Equals(Object obj) {
			if (this == obj) return true;

			if (!(obj is MapData_addGrpC)) return false;


			MapData_addGrpC lhs = (MapData_addGrpC)obj;

			if (signalHeadLocations == null) {
				if (lhs.signalHeadLocations != null) return false;
			} else {
				if (!signalHeadLocations.Equals(lhs.signalHeadLocations)) return false;
			}
			if (extElem1 == null) {
				if (lhs.extElem1 != null) return false;
			} else {
				if (!extElem1.Equals(lhs.extElem1)) return false;
			}


			return true;
		}
			
		public override int GetHashCode() {
			int result = 1;

			// A null field is skipped rather than mixed in, so with both fields null the result
			// stays 1, and with only the list set (hash h) it is 31 + h.
			if (signalHeadLocations != null) result = 31*result + signalHeadLocations.GetHashCode();
			if (extElem1 != null) result = 31*result + extElem1.GetHashCode();


			return result;
		}

		public override int GetElementCount() {
			return 2;
		}

		public override Object GetElementValue(int index)   {
			switch (index) {
			case (0) : return signalHeadLocations;
			case (1) : return extElem1;
			default : return null;
			}
		}

		public override String GetElementName(int index) {
			switch (index) {
			case (0) : return "signalHeadLocations";
			// The extension slot has no component name.
			case (1) : return null;
			default : return null;
			}
		}


		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
			  
		{
			int elemLen;
			// With explicit tagging, the outer SEQUENCE tag is read and its length is used.
			// Otherwise the caller supplies the length.
			elemLen = explicitTagging? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();
			Asn1BerDecodeContext context =
				new Asn1BerDecodeContext (buffer, elemLen);
			IntHolder elemLenRef = new IntHolder();

			// Matches context-specific constructed tag [0] (class 0x80, form 0x20, number 0). If
			// the next tag differs, the list stays null and decoding moves on to extensions.
			if (context.MatchElemTag ((short)0x80, (short)0x20, 0, elemLenRef, true)) {
				int elemLen1;
				// The byte count is recorded before the content, so the bytes consumed can be
				// checked against the declared length.
				elemLen1 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("signalHeadLocations", -1);

				signalHeadLocations = new SignalHeadLocationList();
				signalHeadLocations.Decode (buffer, false,elemLenRef.mValue); 
				buffer.Context.EventDispatcher.EndElement ("signalHeadLocations", -1);
				// Bytes consumed must equal the declared length, unless the length is -9999, in
				// which case an EOC tag must close the field instead.
				if (((buffer.ByteCount - elemLen1) != elemLenRef.mValue) &&
					(elemLenRef.mValue != -9999))
					throw new Asn1InvalidLengthException();
				if (elemLenRef.mValue == -9999)
					MatchTag (buffer, Asn1Tag.EOC);
			}

			// Any bytes left inside the sequence after the list are decoded, component by
			// component, into extElem1.
			if (!context.Expired ()) {
				extElem1 = new Asn1OpenExt();

				while (!context.Expired ()) {
					extElem1.DecodeEventComponent (buffer);
				}
			} else {
				extElem1 = null;
			}

			if (explicitTagging && (elemLen == -9999))
				MatchTag (buffer, Asn1Tag.EOC);
		}

		public override int  Encode (Asn1BerEncodeBuffer buffer,bool explicitTagging)

		{
			int totalCount=0;
			int encodeLength;

			// Extensions are written first because the parts go out in reverse. The returned
			// counts are summed so the enclosing SEQUENCE length can be computed.
			if (extElem1 != null) {		/* optional field */

				buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
	totalCount += extElem1.Encode(buffer,false);
	
				buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
			}

			if (signalHeadLocations != null) {		/* optional field */

				buffer.Context.EventDispatcher.StartElement ("signalHeadLocations", -1);

	encodeLength = signalHeadLocations.Encode (buffer,false); 
				totalCount += encodeLength;
	// Tag [0] and its length are added after the content, with the length taken from encodeLength
	// of the list alone.
	totalCount += buffer.EncodeTagAndLength ((short)0x80, (short)0x20, 0, encodeLength);
				buffer.Context.EventDispatcher.EndElement ("signalHeadLocations", -1);
			}

			if (explicitTagging)
				totalCount += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalCount);
			return totalCount;
		}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// SeqFlags[0] records that signalHeadLocations was seen, so a second occurrence of
			// that key throws.
			bool [] SeqFlags = new bool [1];

			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
					String fieldName = buffer.ReadString();
					buffer.ReadCharacter(':');

					if (fieldName.Equals("signalHeadLocations")) {
						if (SeqFlags [0])
							throw new Asn1SetDuplicateException ("signalHeadLocations");
						
						SeqFlags [0] = true;
						// A JSON null is consumed and leaves the field null, yet it still counts
						// as seen for the duplicate check.
						if (buffer.NextCharacterIs('n')) { /* null */
							buffer.ReadNull ();
						}
						else {
							signalHeadLocations = new SignalHeadLocationList ();
							signalHeadLocations.Decode (buffer);
						}
					}
					else { /* must be in extension! */
						// Any other key is passed by name to extElem1, which is created on first
						// use.
						if (extElem1 == null)
							extElem1 = new Asn1OpenExt();
						extElem1.DecodeExtension(buffer, fieldName);
					}

					if (buffer.NextCharacterIs(',')) {
						buffer.ReadCharacter(',');
						continue;
					}
					break;
				}
			}
			buffer.ReadCharacter('}');
		}

		public override void Encode (Asn1JsonOutputStream outstream)
		{
			// Despite its name, this flag turns true once any field is written, and it decides
			// whether a comma goes before the next field.
			bool firstField = false;

			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			if (signalHeadLocations != null) {
				outstream.Write('"');
				outstream.Write("signalHeadLocations");
				outstream.Write("\":");
				signalHeadLocations.Encode (outstream);
				firstField = true;
			}
			if (extElem1 != null) {
				if (firstField) {
					outstream.Write(',');
					outstream.Indent();
				}
				extElem1.Encode (outstream,false);
				firstField = true;
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			Init();
			// The first bit tells whether extension additions follow the root part.
			bool extbit = buffer.DecodeBit("extbit");

			if (buffer.DecodeBit ("signalHeadLocationsPresent")) {
				buffer.Context.EventDispatcher.StartElement ("signalHeadLocations", -1);

				signalHeadLocations = new SignalHeadLocationList ();
				signalHeadLocations.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("signalHeadLocations", -1);
			} else {
				signalHeadLocations = (SignalHeadLocationList) null;
			}

			if (extbit) {
				// Reads the addition count, then one presence bit per addition. For example, a
				// count of 3 with bits 1,0,1 decodes open types into slots 0 and 2 and stores null
				// in slot 1.
				int extSeqLen = buffer.DecodeSmallLength();
				int j = 0;
				int savePos = buffer.BitOffset;

				bool[] extBits = new bool[extSeqLen];
				while (j < extSeqLen) {
					extBits[j++] = buffer.DecodeBit("unknown");
				}

				j = 0;
				if (j < extSeqLen) {

					extElem1 = new Asn1OpenExt ();
					int k = 0;
					for (; j<extSeqLen; j++) {
						if (extBits [j]) {
							buffer.Context.EventDispatcher.StartElement ("...", -1);
							extElem1.DecodeOpenType(buffer, true, k++);
							buffer.Context.EventDispatcher.EndElement ("...", -1);
						} else
							extElem1.SetOpenType((Asn1OpenType) null, k++);
					}
				}
				// Realigns to a byte boundary after the extension content.
				buffer.ByteAlign();
			}
		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// The extension bit is set only when extElem1 holds at least one value, so an empty
			// extElem1 encodes like a null one.
			bool extbit =
				(extElem1 != null) && (extElem1.mValue.Count != 0) ;

			buffer.EncodeBit(extbit, "extbit");

			// Presence bit for the optional list, matching the bit the PER decoder reads after the
			// extension bit.
			buffer.EncodeBit (signalHeadLocations != null , null);

			if (signalHeadLocations != null) {
				buffer.Context.EventDispatcher.StartElement ("signalHeadLocations", -1);

					signalHeadLocations.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("signalHeadLocations", -1);
			}
			if (extbit) {
				int extSeqLen = 0;

				if (extElem1 != null)
					extSeqLen += extElem1.mValue.Count;

				// Writes the count first, then the presence bits, then the content, which is the
				// order the decoder reads them.
				buffer.EncodeSmallLength(extSeqLen);

				if ((extElem1 != null) && (extElem1.mValue.Count > 0))
					extElem1.EncodeExtBits(buffer);

				if ((extElem1 != null) && (extElem1.mValue.Count > 0))
					extElem1.Encode(buffer);
			}
		}

		public void DecodeDocument (XmlReader reader)
		{
			// Advances to the first node, which must be a start tag. That element is then decoded
			// as a wrapper, not as a group.
			reader.Read();
			if (!reader.IsStartElement()) 
				throw new Asn1Exception("start tag expected");

			Decode (reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup)
		
		{
			Init();
			// In group mode, no wrapper element is entered. An empty wrapper such as <X/> is
			// simply consumed, leaving both fields null.
			if (asGroup || !reader.IsEmptyElement) {
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}

				// The list is read only when the first child is named signalHeadLocations.
				// Otherwise that child falls through to the extension loop.
				if (reader.NodeType == XmlNodeType.Element && reader.LocalName.Equals ("signalHeadLocations")) {
					signalHeadLocations = new SignalHeadLocationList();
					signalHeadLocations.Decode (reader, false); 
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");

					if (reader.NodeType == XmlNodeType.Element) {
						String name = reader.LocalName;
					}
				}

				int wcCount=0;

				// Each remaining child element is captured whole as character data and stored as
				// the next numbered open type in extElem1.
				for (; ;) {
					if (reader.NodeType != XmlNodeType.Element)
						break;

					Asn1OpenType openType;
					openType= new Asn1OpenType();
					openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
					
					reader.MoveToContent ();

					if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");

					if (extElem1 == null)
						extElem1 = new Asn1OpenExt();

					extElem1.SetOpenType(openType, wcCount++);
				}

				// Outside group mode, the loop must stop at the wrapper's end tag, which is then
				// consumed.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);

					reader.Read();
				}
			}
			else 
				reader.Read();
		}

		public override void Encode (Asn1XerEncoder buffer, String elemName)

		{
			if (elemName == null)		// no name specified with element
				elemName = "MapData-addGrpC";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();


			if (signalHeadLocations != null) {
				buffer.Context.EventDispatcher.StartElement ("signalHeadLocations", -1);

					signalHeadLocations.Encode(buffer, "signalHeadLocations");
				buffer.Context.EventDispatcher.EndElement ("signalHeadLocations", -1);
			}
			if (extElem1 != null) {
				extElem1.Encode (buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
}

		public override void Print (System.IO.TextWriter _out, String _varName, int _level)
		{
			// Writes the name and braces at _level and the fields one level deeper. The
			// extension's type name is appended in parentheses only when it is non-empty.
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");


			if (signalHeadLocations != null) {
				signalHeadLocations.Print(_out,"signalHeadLocations",_level+1);
			}
			if(extElem1 != null) {
				String elemTypeName = extElem1.AsnTypeName;

				if(elemTypeName != null && !elemTypeName.Equals(""))
					elemTypeName = " (" + elemTypeName + ")";
				else
					elemTypeName = "";
				extElem1.Print(_out, "extElem1" + elemTypeName, _level+1);
			}
			Indent(_out, _level); _out.WriteLine("}");
		}
	} //End: class MapData_addGrpC
} //End: namespace braroro.elvovia.its.etsi.ts
