/*
 * Holds a pair of latitude and longitude offsets as a two-field ASN.1 SEQUENCE and converts it to
 * and from BER, JSON (JER), PER, XML (XER) and indented text. Every decoder calls Init first, then
 * fills the fields in place and throws when either field is absent. Every encoder except Print
 * requires both fields to be set. The Asn1Seq base uses GetElementCount, GetElementValue and
 * GetElementName to walk the two fields by index, and the event dispatcher gets a start/end pair
 * around each field during BER, PER and XER processing.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class DeltaPosition : Asn1Seq, Asn1XerDecodeMethod {
		/// <summary>
		/// Both fields are required by every codec and stay null until a constructor or decoder
		/// assigns them.
		/// </summary>
		public DeltaLatitude deltaLatitude;
		public DeltaLongitude deltaLongitude;

		/// <summary>
		/// Runs once before the type is first used and hands the runtime values taken from
		/// _IVIValues.
		/// </summary>
		static DeltaPosition()
		{
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}

		// <summary>
		// Default constructor.
		/// </summary>
		public DeltaPosition()
		{
			// Leaves both fields null, so the object cannot be encoded until they are assigned.
			Init();
		}

		// <summary>
		// Constructor from field values.
		/// </summary>
		public DeltaPosition
		(
			DeltaLatitude deltaLatitude_, 
			DeltaLongitude deltaLongitude_
		)
		{
			deltaLatitude = deltaLatitude_;
			deltaLongitude = deltaLongitude_;
		}

		// <summary>
		// Constructor from field raw values.
		/// </summary>
		public DeltaPosition
		(
			long deltaLatitude_, 
			long deltaLongitude_
		)
		{
			// Wraps each raw number in its field type; a value such as (5, -7) becomes
			// DeltaLatitude(5) and DeltaLongitude(-7).
			deltaLatitude = new DeltaLatitude(deltaLatitude_);
			deltaLongitude = new DeltaLongitude(deltaLongitude_);
		}

		// <summary>
		// Initialize this object to zero or idle state.
		/// </summary>
		public void Init()
		{
			// Decoders rely on this reset so their missing-field checks see null rather than
			// values left over from an earlier decode.
			deltaLatitude = null;
			deltaLongitude = null;
		}


		/// <summary>
		/// Compares field by field, and a null field only matches a null field in the other object.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj) return true;
			if (!(obj is DeltaPosition)) return false;
			else {
				DeltaPosition other = (DeltaPosition)obj;
				if (deltaLatitude == null) {
					if (other.deltaLatitude != null) return false;
				}
				else if (!deltaLatitude.Equals(other.deltaLatitude)) return false;
				if (deltaLongitude == null) {
					if (other.deltaLongitude != null) return false;
				}
				else if (!deltaLongitude.Equals(other.deltaLongitude)) return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			// For field hashes a and b the result is 31*(31+a)+b, which is 961+31a+b; a null field
			// is skipped, so both fields null gives 1.
			int result = 1;
			if (deltaLatitude != null)
				result = 31 * result + deltaLatitude.GetHashCode();
			if (deltaLongitude != null)
				result = 31 * result + deltaLongitude.GetHashCode();
			return result;
		}

		/// <summary>
		/// The count must match the indices handled by GetElementValue and GetElementName (0 and
		/// 1).
		/// </summary>
		public override int GetElementCount()
		{
			return 2;
		}

		public override Object GetElementValue(int index)
		{
			// Any index other than 0 or 1 yields null rather than an exception.
			switch (index) {
				case 0:
					return deltaLatitude;
				case 1:
					return deltaLongitude;
				default:
					return null;
			}
		}

		public override String GetElementName(int index)
		{
			switch (index) {
				case 0:
					return "deltaLatitude";
				case 1:
					return "deltaLongitude";
				default:
					return null;
			}
		}


		// <summary>
		// BER Decode the value of this ASN1 type.
		/// </summary>
		/// <param name="buffer">A BER encoded data buffer.</param>
		/// <param name="explicitTagging">Whether tag and length are expected.</param>
		/// <param name="implicitLength">Implicit length (if tag not present).</param>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the SEQUENCE tag is read from the buffer and its length used;
			// otherwise the caller supplies the length.
			int len = explicitTagging ? 
				(int) MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();

			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
			IntHolder lenHolder = new IntHolder();
			// Latitude must come first with context tag number 0; if that tag is not next,
			// decoding fails as a missing required field.
			if (context.MatchElemTag(0x80, 0, 0, lenHolder, true))
			{
				int openLen = ((Asn1DecodeBuffer) buffer).ByteCount;
				buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);

				deltaLatitude = new DeltaLatitude();
				deltaLatitude.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
				// The number of bytes consumed must equal the element's declared length unless
				// that length is -9999, in which case the check is skipped.
				if ((((Asn1DecodeBuffer)buffer).ByteCount - openLen != lenHolder.mValue) &&
						(lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			// Longitude must follow with tag number 1; a reversed order fails here.
			if (context.MatchElemTag(0x80, 0, 1, lenHolder, true))
			{
				int openLen = ((Asn1DecodeBuffer) buffer).ByteCount;
				buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);

				deltaLongitude = new DeltaLongitude();
				deltaLongitude.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
				if ((((Asn1DecodeBuffer)buffer).ByteCount - openLen != lenHolder.mValue) &&
						(lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);
			// When an explicitly tagged outer length came back as -9999, an end-of-contents marker
			// must still be consumed after the fields.
			if ((explicitTagging) && (len == -9999))
				MatchTag(buffer, Asn1Tag.EOC);

		}

		// <summary>
		// BER Encode the value of this ASN1 type.
		/// </summary>
		/// <param name="buffer">A BER encoded data buffer.</param>
		/// <param name="explicitTagging">Whether to explicitly include tag and length.</param>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int encodedLength = 0;
			// Encode components in reverse order
			buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
			// Both fields must be set; each payload is encoded before its tag and length, so the
			// length written is the payload size just produced.
			int _enclen = deltaLongitude.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(0x80, 0, 1, _enclen);
			encodedLength += _enclen;
			buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
			buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
			_enclen = deltaLatitude.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(0x80, 0, 0, _enclen);
			encodedLength += _enclen;
			buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);

			if (explicitTagging) {
				// The SEQUENCE header wraps the summed length of both tagged fields, so it is
				// added last.
				encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			}
			return encodedLength;
		}

		// <summary>
		// JER Decode the value of this ASN1 type.
		/// </summary>
		/// <param name="buffer">A JER encoded data buffer.</param>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Tracks which keys were already seen, so a repeated key is rejected while keys may
			// arrive in either order.
			bool[] elemFlags = new bool[2];

			buffer.ReadCharacter('{');
			// An empty object "{}" skips the loop and then fails on the missing-field checks
			// below.
			if (buffer.NextCharacterIsNot('}'))
			{
				while (true) {
					String elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (elemName.Equals("deltaLatitude")) 
					{
						if (elemFlags[0])
							throw new Asn1SetDuplicateException("deltaLatitude");
						elemFlags[0] = true;

						deltaLatitude = new DeltaLatitude();
						deltaLatitude.Decode(buffer);
					}
					else if (elemName.Equals("deltaLongitude")) 
					{
						if (elemFlags[1])
							throw new Asn1SetDuplicateException("deltaLongitude");
						elemFlags[1] = true;

						deltaLongitude = new DeltaLongitude();
						deltaLongitude.Decode(buffer);
					}
					else
						throw new Asn1Exception("unexpected elem: " + elemName);

					// The loop ends at the first key not followed by a comma, so a trailing comma
					// leads to another ReadString.
					if (buffer.NextCharacterIs(','))
						buffer.ReadCharacter(',');
					else
						break;
				}
			}

			buffer.ReadCharacter('}');

			// Run after the closing brace so that a missing field is reported regardless of key
			// order.
			if (deltaLatitude == null) { throw new Asn1MissingRequiredException("deltaLatitude"); }
			if (deltaLongitude == null) { throw new Asn1MissingRequiredException("deltaLongitude"); }
		}

		// <summary>
		// JER Encode the value of this ASN1 type.
		/// </summary>
		/// <param name="outstream">A JER encoded output stream.</param>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			// A missing longitude is detected only after the latitude has already been written to
			// the stream.
			if (deltaLatitude == null) { throw new Asn1MissingRequiredException("deltaLatitude");}
			outstream.Write('"');
			outstream.Write("deltaLatitude");
			outstream.Write("\":");
			deltaLatitude.Encode(outstream);
			if (deltaLongitude == null) { throw new Asn1MissingRequiredException("deltaLongitude");}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("deltaLongitude");
			outstream.Write("\":");
			deltaLongitude.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}


		// <summary>
		// PER Decode the value of this ASN1 Sequence type.
		/// </summary>
		/// <param name="buffer">A PER encoded input buffer.</param>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// No tags, lengths or presence bits are read; the two fields are decoded back to back
			// in declaration order, so encoder and decoder must keep that order.
			Init();

			buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);

			deltaLatitude = new DeltaLatitude();
			deltaLatitude.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
			buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);

			deltaLongitude = new DeltaLongitude();
			deltaLongitude.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);

		}

		// <summary>
		// PER Encode the value of this ASN1 Sequence type.
		/// </summary>
		/// <param name="buffer">a PER encoded output buffer.</param>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// Encode fields
			if (deltaLatitude != null) {
				// Fields are written in the same fixed order the PER decoder reads them, and a
				// null field throws instead of being skipped.
				buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
				deltaLatitude.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
			}
			else
			{ throw new Asn1MissingRequiredException("deltaLatitude");}

			if (deltaLongitude != null) {
				buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
				deltaLongitude.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);
			}
			else
			{ throw new Asn1MissingRequiredException("deltaLongitude");}
		}


		public void DecodeDocument(System.Xml.XmlReader reader) {
			// Advances to the first node, which must be a start tag for the wrapper element.
			reader.Read();
			if(!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		public void Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			Init();
			// When not decoding as a group the reader sits on the wrapper element, and an empty
			// wrapper cannot contain the required latitude.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("deltaLatitude");
			}

			String innerName = null;
			if (!asGroup) {
				// Steps past the wrapper's start tag to its first child, skipping whitespace and
				// comments.
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}

			// Elements must appear as latitude then longitude; another name in either position
			// throws, and an end tag in place of a field means it is missing.
			if (reader.NodeType == XmlNodeType.Element) {
				innerName = reader.LocalName;
				if (innerName.Equals("deltaLatitude")) {
					deltaLatitude = new DeltaLatitude();
					deltaLatitude.Decode(reader, false);
					// After each child decode the reader must be on the next start tag or the
					// wrapper's end tag.
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(innerName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("deltaLatitude");
			}

			if (reader.NodeType == XmlNodeType.Element) {
				innerName = reader.LocalName;
				if (innerName.Equals("deltaLongitude")) {
					deltaLongitude = new DeltaLongitude();
					deltaLongitude.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(innerName);
				}
			}
			else {
				throw new Asn1MissingRequiredException("deltaLongitude");
			}


			// An extra child element after longitude is rejected, and the final Read consumes the
			// wrapper's end tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}


		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// With no element name given, the wrapper element is named after the type.
			if (elemName == null) {elemName = "DeltaPosition";}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			buffer.Context.EventDispatcher.StartElement("deltaLatitude", -1);
			// Both fields must be set; they are written as child elements in the same order the
			// XML decoder requires.
			deltaLatitude.Encode(buffer, "deltaLatitude");
			buffer.Context.EventDispatcher.EndElement("deltaLatitude", -1);
			buffer.Context.EventDispatcher.StartElement("deltaLongitude", -1);
			deltaLongitude.Encode(buffer, "deltaLongitude");
			buffer.Context.EventDispatcher.EndElement("deltaLongitude", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}


		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			// Null fields are left out of the printed text instead of causing an error.
			if (deltaLatitude != null) {
				deltaLatitude.Print(_out, "deltaLatitude", _level+1);
			}

			if (deltaLongitude != null) {
				deltaLongitude.Print(_out, "deltaLongitude", _level+1);
			}

			Indent(_out, _level); 
			_out.WriteLine("}"); 
		}

		public String AsnTypeName
		{
			get
			{
				// Returns a fixed name that matches the default XER wrapper element name.
				return "DeltaPosition";
			}
		}
	}
}
