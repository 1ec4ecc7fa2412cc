/*
 * Models a pair of a station ID and a sequence number, both required, and moves it through BER,
 * JSON, PER and XML. Each decoder first clears both fields with Init, then fills them from the
 * input and throws Asn1MissingRequiredException if either one is absent. BER, PER and XML need
 * originatingStationID before sequenceNumber, while JSON takes the two in either order. Each BER
 * or PER child, and each XER-encoded child, is bracketed by StartElement and EndElement events on
 * the runtime's dispatcher. Equals, GetHashCode and Print all handle null fields, so a half-filled
 * instance can still be compared or printed.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
	public class ActionID : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Both fields must be non-null before encoding; null only means not yet set, or cleared by
		/// Init.
		/// </summary>
		public StationID originatingStationID = null;
		public SequenceNumber sequenceNumber = null;

		public string AsnTypeName
		{
			get
			{
				return "ActionID";
			}
		}

		static ActionID()
		{
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey); //Supplying license key.
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation); //Setting license path
		}

		public ActionID()
		{
			Init();
		}

		/// <summary>
		/// Stores the given references as they are, so the caller's objects become this sequence's
		/// components.
		/// </summary>
		public ActionID(StationID originatingStationID_, SequenceNumber sequenceNumber_)
		{
			originatingStationID = originatingStationID_;
			sequenceNumber = sequenceNumber_;
		}

		public ActionID(long originatingStationID_, long sequenceNumber_)
		{
			originatingStationID = new StationID(originatingStationID_);
			sequenceNumber = new SequenceNumber(sequenceNumber_);
		}

		public void Init ()
		{
			originatingStationID = null;
			sequenceNumber = null;
		} /* Init */

		public override bool Equals(Object obj) 
		{
			// Fields are compared in turn: two nulls match, a null against a set field does not,
			// and two set fields defer to the component's Equals.
			if(this == obj) return true;
			if((obj == null) || !(obj is ActionID))
				return false;

			ActionID objId = (ActionID)obj;
			if (originatingStationID == null) {
				if (objId.originatingStationID != null) return false;
			} else if (!originatingStationID.Equals(objId.originatingStationID))
				return false;

			if (sequenceNumber == null) {
				if (objId.sequenceNumber != null) return false;
			} else if (!sequenceNumber.Equals(objId.sequenceNumber))
				return false;

			return true;
		} /* Equals */
		
		public override int GetHashCode()
		{
			// Starts at 1 and folds each set field in as 31*result + hash, skipping nulls. With
			// field hashes 5 and 2 this gives 31*1+5 = 36, then 31*36+2 = 1118; with both fields
			// null it stays 1.
			int result = 1;
			if (originatingStationID != null)
				result = 31 * result + originatingStationID.GetHashCode();
			if (sequenceNumber != null)
				result = 31 * result + sequenceNumber.GetHashCode();
			return result;
		} /* GetHashCode */

		public override int GetElementCount ()
		{
			// Two components, indexed 0 and 1 in GetElementValue and GetElementName; any other
			// index returns null.
			return 2;
		} /* GetElementCount */

		public override Object GetElementValue(int index)
		{
			switch (index) {
				case 0: return this.originatingStationID;
				case 1: return this.sequenceNumber;
				default: return null;
			}
		} /* GetElementValue */
		public override String GetElementName(int index) 
		{
			switch (index) {
				case 0: return "originatingStationID";
				case 1: return "sequenceNumber";
				default: return null;
			}
		} /* GetElementName */

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is matched here and its length used;
			// otherwise the caller has already read the tag and passes the length in.
			int explicitLength = (explicitTagging) ? (int)MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      		Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, explicitLength);
			IntHolder len = new IntHolder();
			// Component 0 must carry context tag [0] in primitive form, and its content must use
			// exactly the declared length unless that length is indefinite. For example, a
			// declared length of 3 with 2 bytes consumed throws Asn1InvalidLengthException.
			if (context.MatchElemTag((short)Asn1Tag.CTXT, (short)Asn1Tag.PRIM, 0, len, true)) {
				int bytesDecoded = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("originatingStationID", -1);
				originatingStationID = new StationID ();
				originatingStationID.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("originatingStationID", -1);
				if ((buffer.ByteCount - bytesDecoded) != len.mValue && len.mValue != Asn1Status.INDEFLEN)
					throw new Asn1InvalidLengthException();
			} // if
			else throw new Asn1MissingRequiredException (buffer);
			// Tag [1] must come next; there is no reordering, so a swapped or missing component
			// throws.
			if (context.MatchElemTag((short)Asn1Tag.CTXT, (short)Asn1Tag.PRIM, 1, len, true)) {
				int bytesDecoded = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				sequenceNumber = new SequenceNumber ();
				sequenceNumber.Decode(buffer, false, len.mValue);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
				if ((buffer.ByteCount - bytesDecoded) != len.mValue && len.mValue != Asn1Status.INDEFLEN)
					throw new Asn1InvalidLengthException();
			} // if
			else throw new Asn1MissingRequiredException (buffer);

			// An explicit SEQUENCE of indefinite length ends with an end-of-contents tag, which is
			// consumed here.
			if (explicitTagging && explicitLength == Asn1Status.INDEFLEN)
				MatchTag (buffer, Asn1Tag.EOC);
		} /* Decode */

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalEncodedLen = 0;

			// Components are written last-first, each tag and length after its content, which fits
			// a buffer filled from the back, so the decoded order [0] then [1] results.
			// totalEncodedLen sums the tag, length and content bytes so the outer length can be
			// emitted last.
			buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
			int encodedLength = sequenceNumber.Encode (buffer, false);
			totalEncodedLen += buffer.EncodeTagAndLength ((short)Asn1Tag.CTXT, (short)Asn1Tag.PRIM, 1, encodedLength);
			totalEncodedLen += encodedLength;
			buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
    
			buffer.Context.EventDispatcher.StartElement("originatingStationID", -1);
			encodedLength = originatingStationID.Encode (buffer, false);
			totalEncodedLen += buffer.EncodeTagAndLength ((short)Asn1Tag.CTXT, (short)Asn1Tag.PRIM, 0, encodedLength);
			totalEncodedLen += encodedLength;
			buffer.Context.EventDispatcher.EndElement("originatingStationID", -1);
    
					// Only explicit tagging adds the SEQUENCE header; otherwise the caller wraps
					// the returned length with its own tag.
					if (explicitTagging)
			totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLen);

			return totalEncodedLen;

		} /* Encode */

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			
			// elemSet records which keys have been seen so that a repeated key throws; index 0 is
			// originatingStationID and index 1 is sequenceNumber.
			bool[] elemSet = new bool[2];
			buffer.ReadCharacter('{');
			// Keys may come in any order, so {"sequenceNumber":3,"originatingStationID":7} is
			// accepted, and any other key throws. An empty object skips the loop but still fails
			// the required checks below.
			if (buffer.NextCharacterIsNot('}')) {
				String elemName;
				for (; ; ) {
					elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (elemName.Equals("originatingStationID")) {
						if (elemSet[0])
							throw new Asn1SetDuplicateException("originatingStationID");
						elemSet[0] = true;
						originatingStationID = new StationID ();
						originatingStationID.Decode(buffer);
					} else if (elemName.Equals("sequenceNumber")) {
						if (elemSet[1])
							throw new Asn1SetDuplicateException("sequenceNumber");
						elemSet[1] = true;
						sequenceNumber = new SequenceNumber ();
						sequenceNumber.Decode(buffer);
					} else 
						throw new Asn1Exception("unexpected elem: " + elemName);
					// The loop ends at the first value that is not followed by a comma.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				} // for
			} // if
			buffer.ReadCharacter('}');
			// Required checks run only after the closing brace, because either key may appear
			// last.
			if (originatingStationID == null)
				throw new Asn1MissingRequiredException("originatingStationID");
			if (sequenceNumber == null)
				throw new Asn1MissingRequiredException("sequenceNumber");
		} /* Decode */
		
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			// Each check comes before its key is written, so a missing field throws after the
			// opening brace and any earlier field are already in the stream.
			if (originatingStationID == null)
				throw new Asn1MissingRequiredException("originatingStationID");
			outstream.Write('\"');
			outstream.Write("originatingStationID");
			outstream.Write("\":");
			originatingStationID.Encode(outstream);

			if (sequenceNumber == null)
				throw new Asn1MissingRequiredException("sequenceNumber");
			// The comma goes before the second key, so the first key needs none.
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("sequenceNumber");
			outstream.Write("\":");
			sequenceNumber.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		} /* Encode */

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
      		// PER carries no tags or names: the two components are read back to back in
      		// declaration order, with no presence bits because neither is optional.
      		Init();
			buffer.Context.EventDispatcher.StartElement("originatingStationID", -1);
			originatingStationID = new StationID ();
			originatingStationID.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("originatingStationID", -1);
    
			buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
			sequenceNumber = new SequenceNumber ();
			sequenceNumber.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
    
		} /* Decode */
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// The encoding order must match the decoder above; a null field throws before anything
			// is written for it.
			if (originatingStationID != null) 
			{
				buffer.Context.EventDispatcher.StartElement("originatingStationID", -1);
				originatingStationID.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("originatingStationID", -1);
			}
			else throw new Asn1MissingRequiredException("originatingStationID"); 
			if (sequenceNumber != null) 
			{
				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				sequenceNumber.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);
			}
			else throw new Asn1MissingRequiredException("sequenceNumber"); 
		} /* Encode */

		public void DecodeDocument(XmlReader reader)
		{
			// Read moves to the first node, and IsStartElement skips declarations and whitespace
			// before testing, so the document must open with an element.
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		} /* DecodeDocument */

		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			// Without asGroup, the reader sits on the ActionID start tag, and an empty element
			// reports the first required field as missing. With asGroup, the reader is expected on
			// the first child and the wrapper tag is left alone.
			if (!asGroup && reader.IsEmptyElement)
				throw new Asn1MissingRequiredException("originatingStationID");
			String elemName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			} // if
			// After each child the reader must stand on the next element or the closing tag;
			// originatingStationID must come first, and any other name throws.
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("originatingStationID")) {
					originatingStationID = new StationID ();
					originatingStationID.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} // if
				else throw new Asn1XmlUnexpElemExc(elemName);
			} // if
			else throw new Asn1MissingRequiredException("originatingStationID");
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals("sequenceNumber")) {
					sequenceNumber = new SequenceNumber ();
					sequenceNumber.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				} // if
				else throw new Asn1XmlUnexpElemExc(elemName);
			} // if
			else throw new Asn1MissingRequiredException("sequenceNumber");
			// Any extra child after sequenceNumber is rejected; otherwise Read consumes the
			// ActionID end tag so the caller continues after it.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			} // if
		} /* Decode */

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
				elemName = "ActionID";
			// The wrapper tag uses the given name, or ActionID when it is null, and the children
			// are tagged with their field names.
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

				buffer.Context.EventDispatcher.StartElement("originatingStationID", -1);
				originatingStationID.Encode(buffer, "originatingStationID");
				buffer.Context.EventDispatcher.EndElement("originatingStationID", -1);

				buffer.Context.EventDispatcher.StartElement("sequenceNumber", -1);
				sequenceNumber.Encode(buffer, "sequenceNumber");
				buffer.Context.EventDispatcher.EndElement("sequenceNumber", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		} /* Encode */

		public override void Print (TextWriter _out, string _varName, int _level)
		{
			// Prints the name followed by braces, with the children one level deeper; null fields
			// are left out rather than printed empty.
			Indent(_out, _level);
			_out.WriteLine (_varName + " {");
			if (originatingStationID != null)
				originatingStationID.Print(_out, "originatingStationID", _level+1);
			if (sequenceNumber != null)
				sequenceNumber.Print(_out, "sequenceNumber", _level+1);
			Indent(_out, _level);
			_out.WriteLine ("}");
		} /* Print */
	} /*--- end of class ---*/
} /*--- end of namespace file ---*/
