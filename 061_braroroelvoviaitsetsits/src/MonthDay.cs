using System;
using System.IO;

using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Xml.Schema;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Holds a calendar month (1..12) and day (1..31) as a two-field ASN.1 SEQUENCE. Every encoder and
/// decoder checks those ranges and throws Asn1ConsVioException when a value falls outside them. Day
/// is never checked against the month, so a value such as 2/31 is accepted.
/// </summary>
public class MonthDay : Asn1Seq, Asn1XerDecodeMethod {

	public Asn1Integer month;
	public Asn1Integer day;

    public string AsnTypeName {
        get { return "MonthDay";}
    }

    /// <summary>
    /// Registers the runtime key and licence location once per type, before any instance exists.
    /// </summary>
    static MonthDay() {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    /**
     * Constructor
     */
	public MonthDay() {
		// Both fields begin as null, which the encoders treat as a missing required element.
		Init();
	}

	/// <summary>
	/// The supplied objects are stored by reference without a range check; ranges are only checked
	/// when encoding.
	/// </summary>
	public MonthDay(Asn1Integer month_, Asn1Integer day_) {
		month = month_;
		day = day_;
	}
	
	public MonthDay(long month_, long day_) {
		month = new Asn1Integer(month_);
		day = new Asn1Integer(day_);
	}

	// Initialize class
	public void Init() {
		month = null;
		day = null;
	}
	
	/////////////////////////////////////////////////////////////////
	// PUBLIC methods
	
	

	public override bool Equals(object obj) {
		if ( obj == this ) return true;
		if ( !(obj is MonthDay) ) return false;

		MonthDay that = (MonthDay)obj;
		if (month == null) {
			if (that.month != null) return false;
		} else if (!month.Equals(that.month)) return false; 
		if (day == null) {
			if (that.day != null) return false;
		} else if (!day.Equals(that.day)) return false; 
		return true;
	}

	public override int GetHashCode() {
		// Example: month 3 and day 14 give 31*(31*1 + h(month)) + h(day). A null field is skipped
		// rather than hashed as zero, so for instance month null with day d hashes like month d
		// with day null.
		int h = 1;
		if (month != null) h = 31*h + month.GetHashCode(); 
		if (day != null) h = 31*h + day.GetHashCode(); 
		return h;
	}
	/**
	 * Returns the number of elements defined in the sequence.
	 * 
	 * @return        always returns number of values that can be 
	 *                referenced via <code>GetElementValue</code>.
	 */
	public override int GetElementCount() {
		return 2;
	}

	/**
	 * Returns the value associated with a particular element.
	 * 
	 * @param index   The element number relative to the sequence.
	 *                The first element has an index of 0. 
	 * 
	 * @return        The element referenced by <code>index</code> or 
	 *                <code>null</code> if the specified element is not 
	 *                currently selected or is itself <code>null</code>.
	 */
	public override object GetElementValue(int index) {
		switch (index) {
			case 0: return month;
			case 1: return day;
			default: return null;
		} // switch
	}

	/**
	 * Returns the name of a particular element.
	 * 
	 * @param index   The element number relative to the sequence.
	 *                The first element has an index of 0. 
	 * 
	 * @return        The element name referenced by <code>index</code>,
	 *                or <code>null</code> for an unknown index.
	 */
	public override string GetElementName(int index) {
		switch (index) {
			case 0: return "month";
			case 1: return "day";
			default: return null;
		} // switch
	}

	/////////////////////////////////////////////////////////////////////
	// BER methods

	/*
	 * Decode data according to BER Rules. This method parses out the
	 * data fields from the encoded BER input stream. 
	 */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		int totalLength = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init();
		Asn1BerDecodeContext lcxt = new Asn1BerDecodeContext(buffer, totalLength);
		IntHolder llen = new IntHolder();

		// Month is required and must come first as context tag 0; any other leading tag fails as
		// missing rather than being skipped.
		if (lcxt.MatchElemTag (Asn1Type.CTXT, 0, 0, llen, true)) {
			int elemLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("month", -1);
			month = new Asn1Integer();
			month.Decode(buffer, false, llen.mValue);
			if (month.mValue < 1 || month.mValue > 12)
				throw new Asn1ConsVioException("month.mValue", month.mValue);
			buffer.Context.EventDispatcher.EndElement("month", -1);
			// A mismatch between consumed bytes and the declared element length fails, except for
			// indefinite length, where the declared length carries no byte count.
			if (((buffer.ByteCount - elemLength) != llen.mValue) &&
					(llen.mValue != Asn1Type.INDEFINITE_LENGTH))
					throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}

		if (lcxt.MatchElemTag (Asn1Type.CTXT, 0, 1, llen, true)) {
			int elemLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("day", -1);
			day = new Asn1Integer();
			day.Decode(buffer, false, llen.mValue);
			if (day.mValue < 1 || day.mValue > 31)
				throw new Asn1ConsVioException("day.mValue", day.mValue);
			buffer.Context.EventDispatcher.EndElement("day", -1);
			if (((buffer.ByteCount - elemLength) != llen.mValue) &&
					(llen.mValue != Asn1Type.INDEFINITE_LENGTH))
					throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}

		// An indefinite-length outer SEQUENCE ends with an end-of-contents marker, which has to be
		// consumed here so the caller's buffer position is right.
		if ((explicitTagging) && (totalLength == Asn1Type.INDEFINITE_LENGTH))
			MatchTag (buffer, Asn1Tag.EOC);
	}
	/*
	 * This method encodes the sequence according to BER rules into the
	 * given encode buffer.
	 */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		// BER encoding writes backwards from the end of the buffer, so day is encoded before
		// month; this leaves month first on the wire, matching the tag order the decoder expects
		// (context 0 then context 1).
		int totalLength = 0;
		
		buffer.Context.EventDispatcher.StartElement("day", -1);
		// The BER and XER encoders dereference the fields without a null check, so an unset field
		// ends in NullReferenceException rather than Asn1MissingRequiredException.
		if (day.mValue < 1 || day.mValue > 31)
			throw new Asn1ConsVioException("day.mValue", day.mValue);
		int len = day.Encode (buffer, false);
		totalLength += buffer.EncodeTagAndLength (Asn1Type.CTXT, 0, 1, len);
		totalLength += len;
		buffer.Context.EventDispatcher.EndElement("day", -1);

		buffer.Context.EventDispatcher.StartElement("month", -1);
		if (month.mValue < 1 || month.mValue > 12)
			throw new Asn1ConsVioException("month.mValue", month.mValue);
		len = month.Encode (buffer, false);
		totalLength += buffer.EncodeTagAndLength (Asn1Type.CTXT, 0, 0, len);
		totalLength += len;
		buffer.Context.EventDispatcher.EndElement("month", -1);

		// The SEQUENCE tag and length go on last because, with the buffer filled backwards, they
		// must follow the already known content length. When explicitTagging is false, the caller
		// writes its own implicit tag.
		if (explicitTagging)
			totalLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLength);
		return totalLength;
	} // BEREncode

	/////////////////////////////////////////////////////////////////////
	// JER methods

	/*
	 * Decode data according to JER Rules.
	 */
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
		Init();
		
		// Tracks which members were seen, so a repeated key is rejected instead of the later value
		// silently replacing the earlier one.
		bool[] elemFlags = new bool[2];

		buffer.ReadCharacter('{');
		
		// An empty object {} is accepted syntactically and then fails the required-member checks
		// below.
		if (buffer.NextCharacterIsNot ('}')) {
			for (;;) {
				
				String elemName = buffer.ReadString ();
				buffer.ReadCharacter (':');
				
				if (elemName.Equals ("month")) {
					if (elemFlags[0]) throw new Asn1SetDuplicateException ("month");
					elemFlags[0] = true;
					month = new Asn1Integer();
					month.Decode (buffer);
					if (month.mValue < 1 || month.mValue > 12)
						throw new Asn1ConsVioException("month.mValue", month.mValue);
					
				}
				else if (elemName.Equals ("day")) {
					if (elemFlags[1]) throw new Asn1SetDuplicateException ("day");
					elemFlags[1] = true;
					day = new Asn1Integer();
					day.Decode (buffer);
					if (day.mValue < 1 || day.mValue > 31)
						throw new Asn1ConsVioException("day.mValue", day.mValue);
					
				}
				else {
					throw new Asn1Exception("unexpected elem: " + elemName);
				}
				
				// JSON members may arrive in any order; a comma means another member follows,
				// anything else ends the loop.
				if (buffer.NextCharacterIs (',')) {
				    buffer.ReadCharacter (',');
					continue;
				}
				break;
				
			} // end for
		}
		
		buffer.ReadCharacter('}');
		
		// Presence is checked only after the closing brace, because either member may have been
		// the last one read.
		if (month == null) throw new Asn1MissingRequiredException ("month");
		if (day == null) throw new Asn1MissingRequiredException ("day");
	}

	// Encode JSON data to the given stream buffer.
	public override void Encode(Asn1JsonOutputStream outstream) {

		outstream.Write('{');
		outstream.IncrLevel();

		outstream.Indent ();
		// The null check comes after the opening brace and indent have been written, so a failure
		// leaves partial output in the stream.
		if (month == null) throw new Asn1MissingRequiredException ("month");
		outstream.Write('\"');
		outstream.Write("month");
		outstream.Write("\":");
		if (month.mValue < 1 || month.mValue > 12)
			throw new Asn1ConsVioException("month.mValue", month.mValue);
		month.Encode (outstream);
		
		if (day == null) throw new Asn1MissingRequiredException ("day");
		// The comma is written only before day because exactly two required members always follow
		// in this fixed order.
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('\"');
		outstream.Write("day");
		outstream.Write("\":");
		if (day.mValue < 1 || day.mValue > 31)
			throw new Asn1ConsVioException("day.mValue", day.mValue);
		day.Encode (outstream);
		

		outstream.DecrLevel();
		outstream.Indent ();
		outstream.Write('}');
	}

	/////////////////////////////////////////////////////////////////////
	// PER methods
	
	/**
	 * Decode data according to PER rules
	 */
    public override void Decode(Asn1PerDecodeBuffer buffer) {		
		// PER has no tags, so fields are read strictly in declaration order, month then day.
		Init();
		
		buffer.Context.EventDispatcher.StartElement("month", -1);
		month = new Asn1Integer();
		// PER packs month as a constrained whole number in the range 1..12, so the range also
		// fixes the bit width. Both sides must use the same bounds or every later field shifts.
		month.Decode (buffer, (long)1, (long)12);
		buffer.Context.EventDispatcher.EndElement("month", -1);

		buffer.Context.EventDispatcher.StartElement("day", -1);
		day = new Asn1Integer();
		// Day uses the range 1..31; changing either bound changes the wire layout.
		day.Decode (buffer, (long)1, (long)31);
		buffer.Context.EventDispatcher.EndElement("day", -1);
	}
	
	/**
	 * Encode data according to PER rules
	 */
    public override void Encode(Asn1PerEncodeBuffer buffer) {		
		
		if (month != null) {
			buffer.Context.EventDispatcher.StartElement("month", -1);
			month.Encode (buffer, (long)1, (long)12);
			buffer.Context.EventDispatcher.EndElement("month", -1);
		}
		else {
			throw new Asn1MissingRequiredException("month");
		}
		
		if (day != null) {
			buffer.Context.EventDispatcher.StartElement("day", -1);
			day.Encode (buffer, (long)1, (long)31);
			buffer.Context.EventDispatcher.EndElement("day", -1);
		}
		else {
			throw new Asn1MissingRequiredException("day");
		}
	}

	/////////////////////////////////////////////////////////////////////
	// XER methods
	
	/**
	 * Read/decode XML encoded data to create a value object.
	 */
    public void DecodeDocument(XmlReader reader) {
		// The first Read moves past the XML declaration; IsStartElement then positions the reader
		// on the root element.
		reader.Read (); // skip <?xml ... ?>
		if (!reader.IsStartElement ())
			throw new Asn1Exception("start tag expected");
		Decode (reader, false);
	}

    /**
     * Read/decode XER encoded data to create a value object.
 */
    public void Decode(XmlReader reader, bool asGroup) {
		Init();

		// A self-closing outer element cannot hold the required month, so it is reported as
		// missing month.
		if (!asGroup && reader.IsEmptyElement)
			throw new Asn1MissingRequiredException("month");

		String elemTagName = null;
		
		// When asGroup is true, the caller already stands on the first child element, so the outer
		// start tag is not consumed here.
		if (!asGroup) {
			reader.Read ();
			reader.MoveToContent ();
			if (reader.NodeType != XmlNodeType.Element && 
				reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException ("tag expected");
			}
		}
		
			// Process first sequence or set element
		if (reader.NodeType == XmlNodeType.Element) {
			elemTagName = reader.LocalName;
				
			if (elemTagName.Equals ("month")) {
				
				// Create new value
				month = new Asn1Integer();
				// Decode next element
    			String content = reader.ReadElementContentAsString();
   				month.DecodeXER(content, null);
				if (month.mValue < 1 || month.mValue > 12)
					throw new Asn1ConsVioException("month.mValue", month.mValue);
				// After the element content is read, the reader must sit on the next tag; stray
				// text between elements is rejected.
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && 
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			else {
				throw new Asn1XmlUnexpElemExc (elemTagName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("month");
		}

			// Process next sequence or set element
		if (reader.NodeType == XmlNodeType.Element) {
			elemTagName = reader.LocalName;
				
			if (elemTagName.Equals ("day")) {
				
				// Create new value
				day = new Asn1Integer();
				// Decode next element
    			String content = reader.ReadElementContentAsString();
   				day.DecodeXER(content, null);
				if (day.mValue < 1 || day.mValue > 31)
					throw new Asn1ConsVioException("day.mValue", day.mValue);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element && 
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			else {
				throw new Asn1XmlUnexpElemExc (elemTagName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("day");
		}

		if (!asGroup) {
			// Any further child element after day is rejected, and then the outer end tag is
			// consumed.
			if (reader.NodeType == XmlNodeType.Element) {
				throw new Asn1XmlUnexpElemExc (reader.LocalName);
			}
			reader.Read ();
		}
	}
		
	/**
	 * Encode data in XER format using given encoder.
	 */
	public override void Encode(Asn1XerEncoder buffer, String elemName) {

		// With no element name given, the type name MonthDay is used as the XML tag.
		if (elemName == null) elemName = "MonthDay";

		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();

		buffer.Context.EventDispatcher.StartElement("month", -1);
		if (month.mValue < 1 || month.mValue > 12)
			throw new Asn1ConsVioException("month.mValue", month.mValue);
		month.Encode (buffer, "month");
		buffer.Context.EventDispatcher.EndElement("month", -1);
		
		buffer.Context.EventDispatcher.StartElement("day", -1);
		if (day.mValue < 1 || day.mValue > 31)
			throw new Asn1ConsVioException("day.mValue", day.mValue);
		day.Encode (buffer, "day");
		buffer.Context.EventDispatcher.EndElement("day", -1);
		
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/////////////////////////////////////////////////////////////////////
	// TEXT methods
	
	/**
	 * Prints the value of the sequence.
	 * @param out   The <code>TextWriter</code> used for printing.
	 * @param varName The variable name used when printing.
	 * @param level Indent level to use when printing.
	 */
	public override void Print (TextWriter _out, String _varName, int _level) {
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");
		// Null fields are skipped when printing instead of causing an error, so a partly filled
		// value can still be printed.
		if (month != null)
			month.Print (_out, "month", _level + 1);
		if (day != null)
			day.Print (_out, "day", _level + 1);
		Indent (_out, _level); _out.WriteLine ("}");
	}
}
}
