/*
 * Models a sequence of three optional integers, each limited to 1 through 128, followed by a
 * required ioList, and converts it to and from BER, JSON, PER and XML text. Each decoder first
 * clears every field through Init, then fills only the members found in the input. Each encoder
 * writes the members present, throws Asn1ConsVioException when an integer falls outside its range,
 * and requires ioList; the XML encoder is the one path without an explicit ioList check. The field
 * order dcj, dcr, tpl, ioList is shared by every format and by the index-based accessors.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

public class DDD : Asn1Seq,
	Asn1XerDecodeMethod
{
	/// <summary>
	/// Optional; null means absent. When set, every encoder and decoder requires its value to lie
	/// in 1..128. The same rule holds for dcr and tpl.
	/// </summary>
	public Asn1Integer dcj;
	public Asn1Integer dcr;
	public Asn1Integer tpl;
	/// <summary>
	/// Required element. Encoders other than XER throw Asn1MissingRequiredException when it is
	/// null, and every decoder throws the same exception when the input lacks it.
	/// </summary>
	public DDD_ioList ioList;

	public string AsnTypeName { get { return "DDD"; } }

	/// <summary>
	/// Runs once before the type is first used and passes two values from _IVIValues to the
	/// runtime's static setup calls.
	/// </summary>
	static DDD() {
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

	/// <summary>
	/// Default constructor - creates an uninitialized DDD.
	/// </summary>
	public DDD () 
		: base()
	{
		Init();
	}

	/// <summary>
	/// Full constructor.
	/// </summary>
	public DDD (Asn1Integer dcj_, Asn1Integer dcr_, Asn1Integer tpl_, DDD_ioList ioList_) 
		: base()
	{
		dcj = dcj_;
		dcr = dcr_;
		tpl = tpl_;
		ioList = ioList_;
	}

	/// <summary>
	/// Sets only the required element and leaves the three optional integers null, so the encoders
	/// omit them.
	/// </summary>
	public DDD (DDD_ioList ioList_) 
		: base()
	{
		ioList = ioList_;
	}

	/// <summary>
	/// Constructor which uses primitive types for every element.
	/// </summary>
	public DDD (long dcj_, long dcr_, long tpl_, DDD_ioList ioList_) 
		: base()
	{
		// Wraps each long without checking its range. A value outside 1..128 is only rejected
		// later by an encoder.
		dcj = new Asn1Integer(dcj_);
		dcr = new Asn1Integer(dcr_);
		tpl = new Asn1Integer(tpl_);
		ioList = ioList_;
	}

	/// <summary>
	/// Initialize every element in this sequence to null.
	/// </summary>
	public void Init ()
	{
		dcj = null;
		dcr = null;
		tpl = null;
		ioList = null;
	}

	/// <summary>
	/// Equals method for this DDD.
	/// </summary>
	public override bool Equals(object obj)
	{
		// Treats two instances as equal when each field is null in both or equal by its own
		// Equals. For example, two objects that hold only equal ioList values compare equal,
		// whatever their dcj, dcr or tpl would have been.
		if (this == obj) 
			return true;

		if (!(obj is DDD))
			return false;

		DDD val = (DDD)obj;
	    if (dcj == null) {
	      if (val.dcj != null) return false;
	    }
	    else {
	      if (! dcj.Equals ((Asn1Type)val.dcj)) return false;
	    }
	    if (dcr == null) {
	      if (val.dcr != null) return false;
	    }
	    else {
	      if (! dcr.Equals ((Asn1Type)val.dcr)) return false;
	    }
	    if (tpl == null) {
	      if (val.tpl != null) return false;
	    }
	    else {
	      if (! tpl.Equals ((Asn1Type)val.tpl)) return false;
	    }
	    if (ioList == null) {
	      if (val.ioList != null) return false;
	    }
	    else {
	      if (! ioList.Equals ((Asn1Type)val.ioList)) return false;
	    }
	    return true;
	}

	/// <summary>
	/// HashCode method for this DDD.
	/// </summary>
	public override int GetHashCode()
	{
		// Starts at 1 and folds in each non-null field as 31 * total + fieldHash, in declaration
		// order. With only ioList set to hash h, the result is 31 + h. Null fields are skipped
		// entirely rather than counted as zero.
		int _total = 1;
	    if (dcj != null) {
	      _total = 31 * _total + dcj.GetHashCode ();
	    }
	    if (dcr != null) {
	      _total = 31 * _total + dcr.GetHashCode ();
	    }
	    if (tpl != null) {
	      _total = 31 * _total + tpl.GetHashCode ();
	    }
	    if (ioList != null) {
	      _total = 31 * _total + ioList.GetHashCode ();
	    }
		return _total;
	}

	/// <summary>
	/// Return the number of elements contained in this sequence.
	/// </summary>
	public override int GetElementCount ()
	{
		return 4;
	}

	/// <summary>
	/// Return the value for an element specified by index.
	/// </summary>
	public override object GetElementValue (int index)
	{
	  // Indexes follow declaration order. Any index outside 0..3 falls through to null, the same
	  // result as an absent optional field.
	  switch (index) {
	  case 0: return dcj;
	  case 1: return dcr;
	  case 2: return tpl;
	  case 3: return ioList;
	  }
	  return null;
	}

	/// <summary>
	/// Return the name specified by index.
	/// </summary>
	public override string GetElementName (int index)
	{
	  switch (index) {
	  case 0: return "dcj";
	  case 1: return "dcr";
	  case 2: return "tpl";
	  case 3: return "ioList";
	  }
	  return null;
	}

	/// <summary>
	/// Decode data into this DDD as defined by ITU-T Rec. X.690 (BER
	/// Encoding Rules) specification.
	/// </summary>
	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
	{
		// With explicit tagging the outer SEQUENCE tag is consumed here and its length becomes the
		// context bound. Otherwise the caller has already read the tag and passes the length
		// directly.
		int implTag = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init ();

		Asn1BerDecodeContext context = new Asn1BerDecodeContext
			(buffer, implTag);

		IntHolder lenHolder = new IntHolder();
		// Matches context-specific primitive tag [0]. Each optional integer is tried in turn and
		// skipped when the next tag differs, so absent members leave their fields null.
		if (context.MatchElemTag ((short)0x80, (short)0, 0, lenHolder, true)) {
			int _startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("dcj", -1);
			dcj = new Asn1Integer();
			dcj.Decode (buffer, false, lenHolder.mValue);
			// The range check runs after the integer is decoded but before the length check, so an
			// out-of-range value fails with Asn1ConsVioException even when its length is correct.
			if (dcj.mValue < 1L || dcj.mValue > 128L) 			throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
			buffer.Context.EventDispatcher.EndElement ("dcj", -1);
			// The bytes consumed must equal the declared length. The check is skipped for the
			// -9999 marker, which this code treats as an indefinite length.
			if (buffer.ByteCount - _startCount != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}

		if (context.MatchElemTag ((short)0x80, (short)0, 1, lenHolder, true)) {
			int _startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("dcr", -1);
			dcr = new Asn1Integer();
			dcr.Decode (buffer, false, lenHolder.mValue);
			if (dcr.mValue < 1L || dcr.mValue > 128L) 			throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
			buffer.Context.EventDispatcher.EndElement ("dcr", -1);
			if (buffer.ByteCount - _startCount != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}

		if (context.MatchElemTag ((short)0x80, (short)0, 2, lenHolder, true)) {
			int _startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("tpl", -1);
			tpl = new Asn1Integer();
			tpl.Decode (buffer, false, lenHolder.mValue);
			if (tpl.mValue < 1L || tpl.mValue > 128L) 			throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
			buffer.Context.EventDispatcher.EndElement ("tpl", -1);
			if (buffer.ByteCount - _startCount != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}

		// ioList uses constructed tag [3] (0x20 bit set). If the tag is not found, the
		// required-element exception is thrown.
		if (context.MatchElemTag ((short)0x80, (short)0x20, 3, lenHolder, true)) {
			int _startCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("ioList", -1);
			ioList = new DDD_ioList();
			ioList.Decode (buffer, false, lenHolder.mValue);
			buffer.Context.EventDispatcher.EndElement ("ioList", -1);
			if (buffer.ByteCount - _startCount != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
		// For an indefinite-length ioList the closing end-of-contents tag still has to be consumed
		// here, or the next read would start on it.
		if (lenHolder.mValue == -9999)
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);

		}
		else {
		  throw new Asn1MissingRequiredException (buffer);
		}

		// Closes an indefinite-length outer SEQUENCE opened by the MatchTag call above.
		if (explicitTagging && implTag == -9999)
			Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
	}

	/// <summary>
	/// Encode this DDD using the ITU-T X.690 BER Encoding Rules.
	/// </summary>
	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// The tag and length of each element are written after its content, so the buffer is
		// filled from the end. Elements are therefore encoded last to first: ioList, then tpl, dcr
		// and dcj.
		int totalBytes = 0;

		buffer.Context.EventDispatcher.StartElement ("ioList", -1);
		// ioList is dereferenced without a null check, so calling this with ioList unset fails
		// here.
		int _len = ioList.Encode (buffer, false);
		totalBytes += buffer.EncodeTagAndLength ((short)0x80,
			(short)0x20, 3, _len);
		totalBytes += _len;
		buffer.Context.EventDispatcher.EndElement ("ioList", -1);

		if (tpl != null) {
 			buffer.Context.EventDispatcher.StartElement ("tpl", -1);
			if (tpl.mValue < 1L || tpl.mValue > 128L) 			throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
			_len = tpl.Encode (buffer, false);
		totalBytes += buffer.EncodeTagAndLength ((short)0x80,
			(short)0, 2, _len);
			totalBytes += _len;
 			buffer.Context.EventDispatcher.EndElement ("tpl", -1);
		}

		if (dcr != null) {
 			buffer.Context.EventDispatcher.StartElement ("dcr", -1);
			if (dcr.mValue < 1L || dcr.mValue > 128L) 			throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
			_len = dcr.Encode (buffer, false);
		totalBytes += buffer.EncodeTagAndLength ((short)0x80,
			(short)0, 1, _len);
			totalBytes += _len;
 			buffer.Context.EventDispatcher.EndElement ("dcr", -1);
		}

		if (dcj != null) {
 			buffer.Context.EventDispatcher.StartElement ("dcj", -1);
			if (dcj.mValue < 1L || dcj.mValue > 128L) 			throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
			_len = dcj.Encode (buffer, false);
		totalBytes += buffer.EncodeTagAndLength ((short)0x80,
			(short)0, 0, _len);
			totalBytes += _len;
 			buffer.Context.EventDispatcher.EndElement ("dcj", -1);
		}

		// The SEQUENCE header wraps the total of all element bytes and is added only when explicit
		// tagging is requested.
		if (explicitTagging)
			totalBytes += buffer.EncodeTagAndLength
				(Asn1Tag.SEQUENCE, totalBytes);

		return totalBytes;
	}

	/// <summary>
	/// Decode data into this DDD as defined by ITU-T Rec. X.697 (JSON
	/// Encoding Rules) specification.
	/// </summary>
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		Init();

		// Tracks which of the four members have been seen, so a repeated key is rejected even when
		// its first value was JSON null.
		bool[] _opt = new bool[4];

		buffer.ReadCharacter('{');

		// An empty object skips the member loop and then fails the ioList check below.
		if (buffer.NextCharacterIsNot('}')) {
		for (;;) {
			string _m = buffer.ReadString();
			buffer.ReadCharacter(':');
			if (_m.Equals("dcj")) {
				if (_opt[0]) throw new Asn1SetDuplicateException ("dcj");
				_opt[0] = true;
				// A JSON null for an optional integer marks the member as seen but leaves the
				// field null, which matches an omitted member.
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				} else {
					dcj = new Asn1Integer();
				dcj.Decode(buffer);
			if (dcj.mValue < 1L || dcj.mValue > 128L) 				throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
				}
			}
			else if (_m.Equals("dcr")) {
				if (_opt[1]) throw new Asn1SetDuplicateException ("dcr");
				_opt[1] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				} else {
					dcr = new Asn1Integer();
				dcr.Decode(buffer);
			if (dcr.mValue < 1L || dcr.mValue > 128L) 				throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
				}
			}
			else if (_m.Equals("tpl")) {
				if (_opt[2]) throw new Asn1SetDuplicateException ("tpl");
				_opt[2] = true;
				if (buffer.NextCharacterIs('n')) {
					buffer.ReadNull();
				} else {
					tpl = new Asn1Integer();
				tpl.Decode(buffer);
			if (tpl.mValue < 1L || tpl.mValue > 128L) 				throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
				}
			}
			else if (_m.Equals("ioList")) {
				if (_opt[3]) throw new Asn1SetDuplicateException ("ioList");
				_opt[3] = true;
				ioList = new DDD_ioList();
				ioList.Decode(buffer);
			}
		else {
			// Keys are matched exactly and in any order. Any name other than the four members
			// aborts decoding.
			throw new Asn1Exception ("unexpected elem: " + _m);
		}
		// The loop continues only while a comma follows. A trailing comma makes the next
		// ReadString fail.
		if (!buffer.NextCharacterIs(',')) break;
		else buffer.ReadCharacter(',');
		}
		}

		buffer.ReadCharacter('}');
		// The required check runs only after the closing brace is read, so members may appear in
		// any order, including ioList first.
		if (ioList == null) {
			throw new Asn1MissingRequiredException ("ioList");
		}
	}


	/// <summary>
	/// JER Encode method for this DDD.
	/// </summary>
	public override void Encode (Asn1JsonOutputStream outstream)
	{
		// needsComma becomes true after the first member written, so separators appear only
		// between members. With only ioList set, the output is a single "ioList" entry with no
		// leading comma.
		bool needsComma = false;
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

		if (dcj != null) {
			outstream.Write('"');
			outstream.Write ("dcj");
			outstream.Write('"');
			outstream.Write (':');
			if (dcj.mValue < 1L || dcj.mValue > 128L) 			throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
			dcj.Encode (outstream);
			needsComma = true;
		}

		if (dcr != null) {
			if (needsComma) {
				outstream.Write(',');
				outstream.Indent();
			}
			outstream.Write('"');
			outstream.Write ("dcr");
			outstream.Write('"');
			outstream.Write (':');
			if (dcr.mValue < 1L || dcr.mValue > 128L) 			throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
			dcr.Encode (outstream);
			needsComma = true;
		}

		if (tpl != null) {
			if (needsComma) {
				outstream.Write(',');
				outstream.Indent();
			}
			outstream.Write('"');
			outstream.Write ("tpl");
			outstream.Write('"');
			outstream.Write (':');
			if (tpl.mValue < 1L || tpl.mValue > 128L) 			throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
			tpl.Encode (outstream);
			needsComma = true;
		}

		// The optional members are written before this check, so output may already be partly
		// written when a missing ioList throws.
		if (ioList == null) {
			throw new Asn1MissingRequiredException ("ioList");
		}
		if (needsComma) {
			outstream.Write(',');
			outstream.Indent();
		}
		outstream.Write('"');
		outstream.Write ("ioList");
		outstream.Write('"');
		outstream.Write (':');
		ioList.Encode (outstream);
		needsComma = true;

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/// <summary>
	/// Decode data into this DDD as defined by ITU-T Recommendation
	/// X.691 (Packed Encoding Rules) specification.
	/// </summary>
	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		Init();

		// The preamble holds one presence bit per optional member, in declaration order, and is
		// read before any values. ioList has no bit because it is always present.
		bool _dcjPresent = buffer.DecodeBit("dcjPresent");
		bool _dcrPresent = buffer.DecodeBit("dcrPresent");
		bool _tplPresent = buffer.DecodeBit("tplPresent");

		if (_dcjPresent) {
			buffer.Context.EventDispatcher.StartElement ("dcj", -1);
			dcj = new Asn1Integer();
			// The bounds 1 and 128 are passed to the decoder, which reads the value as an offset
			// from the lower bound: 1 is encoded as 0 and 128 as 127. No separate range check
			// follows.
			dcj.Decode(buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("dcj", -1);
		}
		else {
			dcj = null;
		}

		if (_dcrPresent) {
			buffer.Context.EventDispatcher.StartElement ("dcr", -1);
			dcr = new Asn1Integer();
			dcr.Decode(buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("dcr", -1);
		}
		else {
			dcr = null;
		}

		if (_tplPresent) {
			buffer.Context.EventDispatcher.StartElement ("tpl", -1);
			tpl = new Asn1Integer();
			tpl.Decode(buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("tpl", -1);
		}
		else {
			tpl = null;
		}

		buffer.Context.EventDispatcher.StartElement ("ioList", -1);
		ioList = new DDD_ioList();
		ioList.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement ("ioList", -1);

	}

	/// <summary>
	/// Encode this DDD using the ITU-T X.691 PER Encoding Rules.
	/// </summary>
	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		// The presence bits must be written in the same order the decoder reads them. Changing the
		// order would shift every later field.
		buffer.EncodeBit (dcj != null, null);
		buffer.EncodeBit (dcr != null, null);
		buffer.EncodeBit (tpl != null, null);

		if (dcj != null) {
			buffer.Context.EventDispatcher.StartElement ("dcj", -1);
			// The encoder is given the same 1..128 bounds. A value outside them is handled by the
			// integer encoder, not by a check in this method.
			dcj.Encode (buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("dcj", -1);
		}
		if (dcr != null) {
			buffer.Context.EventDispatcher.StartElement ("dcr", -1);
			dcr.Encode (buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("dcr", -1);
		}
		if (tpl != null) {
			buffer.Context.EventDispatcher.StartElement ("tpl", -1);
			tpl.Encode (buffer, 1L, 128L);
			buffer.Context.EventDispatcher.EndElement ("tpl", -1);
		}
			if (ioList != null) {
				buffer.Context.EventDispatcher.StartElement ("ioList", -1);
				ioList.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("ioList", -1);
			}
		else {
			throw new Asn1MissingRequiredException ("ioList");
		}

	}

	/// <summary>
	/// Decode information pointed to by namespace qualified reader.
	/// </summary>
	public void DecodeDocument (System.Xml.XmlReader reader)
	{
		// Advances the reader onto the document's root element and decodes it as a full element,
		// not a group.
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception ("start tag expected");
		Decode (reader, false);
	}

	/// <summary>
	/// Decode information into this DDD using an XML reader.
	/// If asGroup is true, decoding treats this as group as opposed
	/// to element.
	/// </summary>
	public void Decode (System.Xml.XmlReader reader, bool asGroup)
	{
		Init();

		// An empty DDD element cannot contain ioList, so it is rejected before any reading.
		if (!asGroup && reader.IsEmptyElement) throw new Asn1MissingRequiredException ("ioList");

		string tagName = null;

		// As an element, the reader steps inside the wrapper tag. As a group, it is expected to be
		// positioned on the first child already.
		if (!asGroup) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
				throw new System.Xml.XmlException ("tag expected");
		}

		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			tagName = reader.LocalName;
		// Children must appear in the order dcj, dcr, tpl, ioList. Each optional element is
		// consumed only if the current tag matches its name; otherwise the next name is tried.
		if (tagName.Equals ("dcj")) {
			dcj = new Asn1Integer();
	            string _tval = reader.ReadElementContentAsString();
			dcj.DecodeXER(_tval, null);
			// After reading text content, the reader is moved to the next element or end tag, and
			// tagName is refreshed for the next check.
			if (dcj.mValue < 1L || dcj.mValue > 128L) 				throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
				throw new System.Xml.XmlException ("tag expected");
			if (reader.NodeType == System.Xml.XmlNodeType.Element) tagName = reader.LocalName;
		}
		if (reader.NodeType == System.Xml.XmlNodeType.Element && tagName.Equals ("dcr")) {
			dcr = new Asn1Integer();
	            string _tval = reader.ReadElementContentAsString();
			dcr.DecodeXER(_tval, null);
			if (dcr.mValue < 1L || dcr.mValue > 128L) 				throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
				throw new System.Xml.XmlException ("tag expected");
			if (reader.NodeType == System.Xml.XmlNodeType.Element) tagName = reader.LocalName;
		}
		if (reader.NodeType == System.Xml.XmlNodeType.Element && tagName.Equals ("tpl")) {
			tpl = new Asn1Integer();
	            string _tval = reader.ReadElementContentAsString();
			tpl.DecodeXER(_tval, null);
			if (tpl.mValue < 1L || tpl.mValue > 128L) 				throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
				throw new System.Xml.XmlException ("tag expected");
			if (reader.NodeType == System.Xml.XmlNodeType.Element) tagName = reader.LocalName;
		}
		}

		// An element that is still unconsumed here must be ioList. An out-of-order optional
		// element such as dcr after tpl reaches this point and is reported as unexpected.
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			if (tagName.Equals ("ioList")) {
				ioList = new DDD_ioList();
				ioList.Decode (reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException ("tag expected");
			} else {
				throw new Asn1XmlUnexpElemExc (tagName);
			}
		}
		else throw new Asn1MissingRequiredException ("ioList");

		// Any further child after ioList is unexpected. Otherwise the wrapper's end tag is
		// consumed, but only in element mode, because a group has no wrapper of its own.
		if (!asGroup) {
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				throw new Asn1XmlUnexpElemExc (reader.LocalName);
			}
			reader.Read();
		}
	}

	/// <summary>
	/// XER Encode method for this DDD.
	/// </summary>
	public override void Encode (Asn1XerEncoder buffer, string elemName)
	{
		// A null name falls back to the type name, so a top-level call gets a DDD root element.
		if (elemName == null) elemName = "DDD";
		buffer.EncodeStartElement (elemName);

		// The level is raised so child elements are nested one step deeper than the wrapper and
		// restored before the end tag is written.
		buffer.IncrLevel();
		if (dcj != null) {
			buffer.Context.EventDispatcher.StartElement ("dcj", -1);
			if (dcj.mValue < 1L || dcj.mValue > 128L) 			throw new Asn1ConsVioException ("dcj.mValue", dcj.mValue);
			dcj.Encode (buffer, "dcj");
			buffer.Context.EventDispatcher.EndElement ("dcj", -1);
		}
		if (dcr != null) {
			buffer.Context.EventDispatcher.StartElement ("dcr", -1);
			if (dcr.mValue < 1L || dcr.mValue > 128L) 			throw new Asn1ConsVioException ("dcr.mValue", dcr.mValue);
			dcr.Encode (buffer, "dcr");
			buffer.Context.EventDispatcher.EndElement ("dcr", -1);
		}
		if (tpl != null) {
			buffer.Context.EventDispatcher.StartElement ("tpl", -1);
			if (tpl.mValue < 1L || tpl.mValue > 128L) 			throw new Asn1ConsVioException ("tpl.mValue", tpl.mValue);
			tpl.Encode (buffer, "tpl");
			buffer.Context.EventDispatcher.EndElement ("tpl", -1);
		}
			// Unlike the optional members, ioList is written without a presence check.
			buffer.Context.EventDispatcher.StartElement ("ioList", -1);
			ioList.Encode (buffer, "ioList");
			buffer.Context.EventDispatcher.EndElement ("ioList", -1);
		buffer.DecrLevel();

		buffer.EncodeEndElement (elemName);
	}

	/// <summary>
	/// Print the value of this DDD.
	/// </summary>
	public override void Print (System.IO.TextWriter _out, string _varName, int _level)
	{
		// Writes the name and opening brace at the given level and prints present members one
		// level deeper. Null members, including a null ioList, are silently omitted.
		Indent(_out, _level); _out.WriteLine (_varName + " {");
		if (dcj != null)
			dcj.Print (_out, "dcj", _level + 1);
		if (dcr != null)
			dcr.Print (_out, "dcr", _level + 1);
		if (tpl != null)
			tpl.Print (_out, "tpl", _level + 1);
		if (ioList != null)
			ioList.Print (_out, "ioList", _level + 1);
		Indent(_out, _level); _out.WriteLine ("}");
	}
}

}
