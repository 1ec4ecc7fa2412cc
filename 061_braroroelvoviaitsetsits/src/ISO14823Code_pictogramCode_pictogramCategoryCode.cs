/*
 * Holds an ASN.1 SEQUENCE of two integers, nature in 1..9 and serialNumber in 0..99, and converts
 * it to and from BER, PER, JSON and XML (XER), and prints it as text. Each decoder first calls
 * Init to clear both fields and then fills them. Only the JSON reader accepts the fields in either
 * order; every other format uses nature then serialNumber. Every codec checks both ranges and
 * throws Asn1ConsVioException on a value outside them. The BER and PER codecs and the XER encoder
 * also report each field to the buffer's event dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
	public class ISO14823Code_pictogramCode_pictogramCategoryCode : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Runs once, before the type is first used, and passes two values held by _IVIValues to
		/// Asn1Type's static setters.
		/// </summary>
		static ISO14823Code_pictogramCode_pictogramCategoryCode() {
			Asn1Type._SetKey2 (_IVIValues._rtkey);
			Asn1Type._SetLicLocation (_IVIValues._licLocation);
		}
		public Asn1Integer nature;
		public Asn1Integer serialNumber;

		public string AsnTypeName { get {  return "SEQUENCE"; } }

		public ISO14823Code_pictogramCode_pictogramCategoryCode () {
			// Leaves both fields null, so a decoder can fill the instance. Encoding it before then
			// fails, because the encoders need both fields set.
			Init ();
		}

		public ISO14823Code_pictogramCode_pictogramCategoryCode (Asn1Integer nature_, Asn1Integer serialNumber_) {
			nature = nature_;
			serialNumber = serialNumber_;
		}

		public ISO14823Code_pictogramCode_pictogramCategoryCode (long nature_, long serialNumber_) {
			nature = new Asn1Integer (nature_);
			serialNumber = new Asn1Integer (serialNumber_);
		}

		/// <summary>
		/// Clears both fields so that leftover values from an earlier decode cannot hide a missing
		/// field.
		/// </summary>
		public void Init ()
		{
			nature = null;
			serialNumber = null;
		}

		/// <summary>
		/// Compares the two fields with null-safe checks: two nulls match, and a null never matches
		/// a value. Instances of derived types also pass the type check.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if (!(obj is ISO14823Code_pictogramCode_pictogramCategoryCode)) return false;
			ISO14823Code_pictogramCode_pictogramCategoryCode other__ = (ISO14823Code_pictogramCode_pictogramCategoryCode)obj;

			if (nature == null) {
				if (other__.nature != null) return false;
			} else {
				if (!nature.Equals(other__.nature)) return false;
			}
			if (serialNumber == null) {
				if (other__.serialNumber != null) return false;
			} else {
				if (!serialNumber.Equals(other__.serialNumber)) return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Starts at 1 and folds in each non-null field times 31. A null field is skipped
			// rather than counted as zero, so two all-null instances both hash to 1, which agrees
			// with Equals.
			int result__ = 1;

			if (nature != null) {
				result__ = 31 * result__ + nature.GetHashCode();
			}
			if (serialNumber != null) {
				result__ = 31 * result__ + serialNumber.GetHashCode();
			}

			return result__;
		}

		public override int GetElementCount() {
			return 2;
		}

		/// <summary>
		/// Index 0 is nature and index 1 is serialNumber, matching GetElementName and
		/// GetElementCount; any other index yields null.
		/// </summary>
		public override Object GetElementValue(int index) {
			switch(index) {
			case 0: return nature;
			case 1: return serialNumber;
			default: return null;
			}
		}

		public override string GetElementName(int index) {
			switch(index) {
			case 0: /* nature */ return "nature";
			case 1: /* serialNumber */ return "serialNumber";
			default: return null;
			}
		}

		/// <summary>
		/// Decodes Value of type SEQUENCE from the specified buffer.
		/// </summary>
		/// <param name ="buffer"> - buffer to decode value from</param>
		/// <param name ="explicitTagging"> - whether explicit tagging is assumed</param>
		/// <param name ="implicitLength"> - implicit length of encodeable.  Ignored if
		/// explicitTagging is true.</param>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is read here and its length is used;
			// otherwise the caller has already read the tag and passes the length in.
			int seqLen = (explicitTagging) ?
				MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

			Init ();

			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqLen); IntHolder lenHolder = new IntHolder ();
			// Expects context-specific tag [0] (class 0x80, primitive, number 0). If it is
			// missing, the input is rejected, because nature is required.
			if (context.MatchElemTag (0x80, 0, 0, lenHolder, true)) {
				int lenStart = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("nature", -1); // ASN1->XER
				nature = new Asn1Integer ();
				// The integer is read with implicit tagging, since its context tag was already
				// matched. lenHolder supplies the content length, for example 1 byte for value 5.
				nature.Decode (buffer, false, lenHolder.mValue);
				if (nature.mValue < 1 || nature.mValue > 9)
				{
					throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
				}
				buffer.Context.EventDispatcher.EndElement ("nature", -1); // ASN1 -> XER
				// The bytes actually consumed must equal the declared length, unless the length is
				// the indefinite marker -9999, where no count is known.
				if (buffer.ByteCount - lenStart != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// serialNumber must follow as tag [1]; a reordered or absent element ends the decode
			// with an exception.
			if (context.MatchElemTag (0x80, 0, 1, lenHolder, true)) {
				int lenStart = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("serialNumber", -1); // ASN1->XER
				serialNumber = new Asn1Integer ();
				serialNumber.Decode (buffer, false, lenHolder.mValue);
				if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
				{
					throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
				}
				buffer.Context.EventDispatcher.EndElement ("serialNumber", -1); // ASN1 -> XER
				if (buffer.ByteCount - lenStart != lenHolder.mValue && lenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			} else {
				throw new Asn1MissingRequiredException(buffer);
			}
		 
			/* Match EOC if length is indefinite (explicit tagging only) */
			if (explicitTagging && seqLen == -9999) 
			{
				MatchTag (buffer, Asn1Tag.EOC);
			}
		}

		/// <summary>
		/// Writes serialNumber before nature, and each tag and length after its content, so the
		/// buffer is filled from its end toward its start. The resulting bytes read nature, then
		/// serialNumber. Swapping the two blocks would reverse the field order in the output.
		/// </summary>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int totalLen = 0;
			int _rc;

			buffer.Context.EventDispatcher.StartElement ("serialNumber", -1); // ASN1->XER
			if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
			{
				throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
			}
			_rc = serialNumber.Encode (buffer, false);
			// _rc is the content length just written, for example 1 for serialNumber 42. The tag
			// and length go in front of it, and both counts are added to the running total.
			totalLen += buffer.EncodeTagAndLength (0x80, (int)0, (int)1, _rc); totalLen += _rc;
			buffer.Context.EventDispatcher.EndElement ("serialNumber", -1); // ASN1 -> XER

			buffer.Context.EventDispatcher.StartElement ("nature", -1); // ASN1->XER
			if (nature.mValue < 1 || nature.mValue > 9)
			{
				throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
			}
			_rc = nature.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength (0x80, (int)0, (int)0, _rc); totalLen += _rc;
			buffer.Context.EventDispatcher.EndElement ("nature", -1); // ASN1 -> XER

			// The outer SEQUENCE tag wraps the summed length of both fields. Without explicit
			// tagging, the caller adds its own tag.
			if (explicitTagging)
				totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);

			return totalLen;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Records which fields were read, so that a repeated key is rejected instead of
			// silently overwriting the first value.
			bool[] seen__ = new bool[2];

			buffer.ReadCharacter ('{');
			// An empty object {} skips the loop and then fails the missing-field checks below.
			if (buffer.NextCharacterIsNot ('}')) {
				for(;;) {
					String fieldName__ = buffer.ReadString();
					buffer.ReadCharacter(':');
					// Keys may come in either order; for example {"serialNumber":7,"nature":3}
					// decodes. Any key other than the two names throws.
					if (fieldName__.Equals("nature")) {
						if (seen__[0]) throw new Asn1SetDuplicateException(@"nature");
						seen__[0] = true;
						nature = new Asn1Integer();
						nature.Decode(buffer);
						if (nature.mValue < 1 || nature.mValue > 9)
						{
							throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
						}
					}
					else if (fieldName__.Equals("serialNumber")) {
						if (seen__[1]) throw new Asn1SetDuplicateException(@"serialNumber");
						seen__[1] = true;
						serialNumber = new Asn1Integer();
						serialNumber.Decode(buffer);
						if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
						{
							throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
						}
					}
					else {
						throw new Asn1Exception("unexpected elem: " + fieldName__);
					}
					// After each value, a comma means another key follows; anything else ends the
					// loop, and a closing brace is then required.
					if (!buffer.NextCharacterIs(',')) break;
						buffer.ReadCharacter(',');
				}
			}

			buffer.ReadCharacter ('}');

			if (nature == null) throw new Asn1MissingRequiredException(@"nature");
			if (serialNumber == null) throw new Asn1MissingRequiredException(@"serialNumber");
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write ('{');
			outstream.IncrLevel();
			outstream.Indent();

			// Both fields are required; they are written in the fixed order nature then
			// serialNumber, with a comma and indent between them.
			if (nature == null) throw new Asn1MissingRequiredException(@"nature");

			outstream.Write('"');
			outstream.Write("nature");
			outstream.Write("\":");
			if (nature.mValue < 1 || nature.mValue > 9)
			{
				throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
			}
			nature.Encode(outstream);
		
			if (serialNumber == null) throw new Asn1MissingRequiredException(@"serialNumber");
			outstream.Write(',');
			outstream.Indent();

			outstream.Write('"');
			outstream.Write("serialNumber");
			outstream.Write("\":");
			if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
			{
				throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
			}
			serialNumber.Encode(outstream);
		
		 
			// Restores the indent level raised after the opening brace, so that nested output
			// lines up.
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();

			buffer.Context.EventDispatcher.StartElement ("nature", -1); // ASN1->XER
			nature = new Asn1Integer();
			// The bounds 1..9 are passed to the integer decoder as the PER value constraint. There
			// are no presence bits, because both fields are required, so the order here must match
			// Encode.
			nature.Decode(buffer,1,9);
			buffer.Context.EventDispatcher.EndElement ("nature", -1); // ASN1 -> XER

			buffer.Context.EventDispatcher.StartElement ("serialNumber", -1); // ASN1->XER
			serialNumber = new Asn1Integer();
			serialNumber.Decode(buffer,0,99);
			buffer.Context.EventDispatcher.EndElement ("serialNumber", -1); // ASN1 -> XER
		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// Writes nature then serialNumber with the same bounds that Decode uses, so the bit
			// layout matches the decoder's.
			if(nature != null) {
				buffer.Context.EventDispatcher.StartElement ("nature", -1); // ASN1->XER
				nature.Encode(buffer,1,9);
				buffer.Context.EventDispatcher.EndElement ("nature", -1); // ASN1 -> XER
			}
			else {
				throw new Asn1MissingRequiredException(@"nature");
			}
			if(serialNumber != null) {
				buffer.Context.EventDispatcher.StartElement ("serialNumber", -1); // ASN1->XER
				serialNumber.Encode(buffer,0,99);
				buffer.Context.EventDispatcher.EndElement ("serialNumber", -1); // ASN1 -> XER
			}
			else {
				throw new Asn1MissingRequiredException(@"serialNumber");
			}
		}

		/// <summary>
		/// Decodes Value (XER encodable) from the specified XmlReader.
		/// </summary>
		/// <param name ="reader"> - XmlReader to decode from</param>

		public void DecodeDocument(XmlReader reader) {

			// Moves to the first node, which must be the start tag of the enclosing element; that
			// element is then decoded with asGroup false.
			reader.Read ();

			if (!reader.IsStartElement ())
				throw new Asn1Exception ("start tag expected");

			Decode (reader, false);
		}

		/// <summary>
		/// Decodes Value (XER encodable) from the specified XmlReader.
		/// </summary>
		/// <param name ="reader"> - XmlReader to decode from</param>
		/// <param name ="asGroup"> - whether type is being decoded as a group</param>

		public void Decode(XmlReader reader, bool asGroup) {
			string elemName__ = null;
			Init();

			// Unless decoding as a group, the reader sits on the enclosing element. An empty
			// element has no children, so nature is reported missing.
			if (!asGroup && reader.IsEmptyElement)
				throw new Asn1MissingRequiredException("nature");

			if (!asGroup) {
				reader.Read ();reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}

			// Child elements must appear as nature then serialNumber; any other element name or
			// order is rejected.
			if (reader.NodeType == XmlNodeType.Element) {
				elemName__ = reader.LocalName;
				if (elemName__.Equals(@"nature")) {
					nature = new Asn1Integer();
					// Reading the element content moves the reader past the end tag of nature.
					// MoveToContent then skips whitespace, so the next node must be a tag.
					String _s = reader.ReadElementContentAsString();
					nature.DecodeXER(_s,null);
					if (nature.mValue < 1 || nature.mValue > 9)
					{
						throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
					}
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc(elemName__);
				}
			}
			else {
				throw new Asn1MissingRequiredException(@"nature");
			}

			if (reader.NodeType == XmlNodeType.Element) {
				elemName__ = reader.LocalName;
				if (elemName__.Equals(@"serialNumber")) {
					serialNumber = new Asn1Integer();
					String _s = reader.ReadElementContentAsString();
					serialNumber.DecodeXER(_s,null);
					if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
					{
						throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
					}
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc(elemName__);
				}
			}
			else {
				throw new Asn1MissingRequiredException(@"serialNumber");
			}

			// After both fields, an extra child element is rejected. Otherwise the reader is on
			// the closing tag, and Read steps past it for the caller.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				else
					reader.Read ();
			}
		}

		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			// A null element name falls back to "SEQUENCE" for the wrapper tag.
			if( elemName == null )
			    elemName = @"SEQUENCE";
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();

			buffer.Context.EventDispatcher.StartElement ("nature", -1); // ASN1->XER
			if (nature.mValue < 1 || nature.mValue > 9)
			{
				throw new Asn1ConsVioException (@"nature.mValue",nature.mValue);
			}
			nature.Encode(buffer, @"nature");
			buffer.Context.EventDispatcher.EndElement ("nature", -1); // ASN1 -> XER
		
			buffer.Context.EventDispatcher.StartElement ("serialNumber", -1); // ASN1->XER
			if (serialNumber.mValue < 0 || serialNumber.mValue > 99)
			{
				throw new Asn1ConsVioException (@"serialNumber.mValue",serialNumber.mValue);
			}
			serialNumber.Encode(buffer, @"serialNumber");
			buffer.Context.EventDispatcher.EndElement ("serialNumber", -1); // ASN1 -> XER
		
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Prints an indented block with one nested line per non-null field. Null fields are left
		/// out rather than printed as empty.
		/// </summary>
		public override void Print (TextWriter _out, String _varName, int _level) {
			Indent (_out, _level);
			_out.WriteLine(_varName + " {");
		
			if (nature != null) {
				nature.Print (_out, @"nature", _level + 1);
			}
		
			if (serialNumber != null) {
				serialNumber.Print (_out, @"serialNumber", _level + 1);
			}
		
			Indent (_out, _level); _out.WriteLine("}");
		}
	};
}
