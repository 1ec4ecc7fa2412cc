/*
 * Models a two-field ASN.1 SEQUENCE, PtActivation, and converts it to and from BER, JSON, PER and
 * XML. Its first field is a PtActivationType integer limited to 0..255, and its second is a
 * PtActivationData octet string of 1 to 20 bytes. Every codec on the sequence hands each field to
 * that field's own codec method, and most of them raise StartElement/EndElement events through the
 * buffer context's dispatcher around each field. Decoders call Init to clear both fields, then
 * fill them or throw Asn1MissingRequiredException. The field types repeat their range check around
 * each base-class codec call.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts {







//**************************************************************
//
//    Definitions for sequence PtActivation
//
//**************************************************************
public  class PtActivation  :  Asn1Seq, Asn1XerDecodeMethod {
	/// <summary>
	/// Required first element, context tag [0]; the BER decoder rejects input where it is absent.
	/// </summary>
	public PtActivationType  ptActivationType; 	//has tag (1:0) : [ 128 0 0 ]
	/// <summary>
	/// Required second element, context tag [1].
	/// </summary>
	public PtActivationData  ptActivationData; 	//has tag (1:0) : [ 128 0 1 ]
        public String AsnTypeName
        {
            get { return "PtActivation"; }
        }

	/// <summary>
	/// Runs once before the type is first used, passing values from _ITS_ContainerValues to
	/// Asn1Type; the two field types do the same in their own static constructors.
	/// </summary>
	static PtActivation()
	{
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	/**
	 * Default constructor
	 */
	public PtActivation()
	{
		Init();
	}

	/**
	 * Constructor taking all elements
	 */
	public PtActivation(
		  PtActivationType ptActivationType_
		, PtActivationData ptActivationData_
	)
	{
		ptActivationType = ptActivationType_;
		ptActivationData = ptActivationData_;
	}

	/**
	 * Constructor taking simple and string elements
	 */
	public PtActivation(
		  long ptActivationType_
		, byte [] ptActivationData_
	)
	{
		// Wraps raw values in the field types; no range check runs here, so an out-of-range value
		// only fails later, when it is encoded.
		this.ptActivationType = new PtActivationType(ptActivationType_);
		this.ptActivationData = new PtActivationData(ptActivationData_);
	}

	/// <summary>
	/// Decoders call this first so that fields left over from an earlier decode cannot survive into
	/// a new result.
	/// </summary>
	public void Init() 
	{
		ptActivationType = null;
		ptActivationData = null;
	}

	public override bool Equals(Object obj)
	{
		if (this == obj)
			return true;
		if (!(obj is PtActivation))
			return false;
		
		PtActivation other = (PtActivation)obj;

		// A null field equals only a null field, so two freshly constructed instances compare
		// equal.
		if (ptActivationType == null) {
			if (other.ptActivationType != null)
				return false;
		}
		else if(!ptActivationType.Equals(other.ptActivationType))
			return false;

		if (ptActivationData == null) {
			if (other.ptActivationData != null)
				return false;
		}
		else if(!ptActivationData.Equals(other.ptActivationData))
			return false;

		return true;
	}

	public override int GetHashCode()
	{
		// Combines field hashes with multiplier 31, skipping null fields; for example, hashes 2
		// and 5 give 31*1+2 = 33, then 31*33+5 = 1028.
		int result = 1;

		if (ptActivationType != null)
			result = 31 * result + ptActivationType.GetHashCode();

		if (ptActivationData != null)
			result = 31 * result + ptActivationData.GetHashCode();

		return result;
	}

	public override int GetElementCount() 
	{
		return 2;
	}

	/// <summary>
	/// Indices 0 and 1 match the declared field order; any other index yields null rather than
	/// throwing.
	/// </summary>
	public override Object GetElementValue(int index) 
	{
		switch (index) {
			case 0: return ptActivationType;
			case 1: return ptActivationData;
		}
		
		return null;
	}

	public override String GetElementName(int index) 
	{
		switch (index) {
			case 0: return "ptActivationType";
			case 1: return "ptActivationData";
		}
		
		return null;
	}

	public override void Decode
	(
		Asn1BerDecodeBuffer buffer
		,bool explicitTagging
		, int implicitLength
	)
	{
		IntHolder elemLen = new IntHolder();

		// With explicit tagging the outer SEQUENCE tag is read and its length bounds the context;
		// otherwise the caller supplies the length.
		int totalLen = (explicitTagging)
			?	MatchTag (buffer, Asn1Tag.SEQUENCE)
			: implicitLength;

		Init();
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totalLen);

		// Elements must arrive in tag order [0] then [1]; a missing or misordered element raises
		// Asn1MissingRequiredException.
		if (context.MatchElemTag(128, 0, 0, elemLen, true)) {
			int bytecnt = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("ptActivationType", -1);
			ptActivationType = new PtActivationType ();
			((PtActivationType)ptActivationType).Decode (buffer , false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("ptActivationType", -1);
	
			// Compares the bytes the child consumed with the length in its tag header; the check
			// is skipped when elemLen holds -9999.
			if (buffer.ByteCount - bytecnt != elemLen.mValue && elemLen.mValue != -9999)
				throw new Asn1InvalidLengthException ();
		}
		else 
			throw new Asn1MissingRequiredException (buffer);

		if (context.MatchElemTag(128, 0, 1, elemLen, true)) {
			int bytecnt = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("ptActivationData", -1);
			ptActivationData = new PtActivationData ();
			((PtActivationData)ptActivationData).Decode (buffer , false, elemLen.mValue);
			buffer.Context.EventDispatcher.EndElement("ptActivationData", -1);
	
			if (buffer.ByteCount - bytecnt != elemLen.mValue && elemLen.mValue != -9999)
				throw new Asn1InvalidLengthException ();
		}
		else 
			throw new Asn1MissingRequiredException (buffer);

		// With explicit tagging and totalLen equal to -9999, an EOC tag must follow the two
		// elements.
		if (explicitTagging && totalLen == -9999)
			MatchTag (buffer, Asn1Tag.EOC);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int encodedLength = 0;

		// Fields are written in the reverse of the order Decode reads them (tag [1] before tag
		// [0]), and each adds its content length plus its tag-and-length header to encodedLength.
		buffer.Context.EventDispatcher.StartElement("ptActivationData", -1);
		int len = ptActivationData.Encode(buffer, false);
		encodedLength += buffer.EncodeTagAndLength(128, 0, 1, len);
		encodedLength += len;
		buffer.Context.EventDispatcher.EndElement("ptActivationData", -1);

		buffer.Context.EventDispatcher.StartElement("ptActivationType", -1);
		len = ptActivationType.Encode(buffer, false);
		encodedLength += buffer.EncodeTagAndLength(128, 0, 0, len);
		encodedLength += len;
		buffer.Context.EventDispatcher.EndElement("ptActivationType", -1);
		

		// The SEQUENCE header is added last, once encodedLength covers both tagged elements.
		if (explicitTagging)
			encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			
		return encodedLength;
	}

        public override void Decode (Asn1JsonDecodeBuffer buffer) 
        {
		Init();
		// Marks which members have been read so that a repeated key throws
		// Asn1SetDuplicateException; keys may come in either order.
		bool[] seen = new bool[2];
	
		buffer.ReadCharacter ('{');
	
		if (buffer.NextCharacterIsNot ('}')) {
			String elemName;
		   for(;;) {
			elemName = buffer.ReadString();
			buffer.ReadCharacter(':');

			if (elemName.Equals("ptActivationType")) {
				if (seen[0])
					throw new Asn1SetDuplicateException("ptActivationType");
				seen[0] = true;
				ptActivationType = new PtActivationType ();
				((PtActivationType)ptActivationType).Decode (buffer);
			}
			else if (elemName.Equals("ptActivationData")) {
				if (seen[1])
					throw new Asn1SetDuplicateException("ptActivationData");
				seen[1] = true;
				ptActivationData = new PtActivationData ();
				((PtActivationData)ptActivationData).Decode (buffer);
			}
			else {
				throw new Asn1Exception("unexpected elem: " + elemName);
			}
			// The loop ends on the first member not followed by a comma, so the closing brace must
			// come next.
			if (! buffer.NextCharacterIs (','))
				break;
			buffer.ReadCharacter (',');
		   }
		}
		
		buffer.ReadCharacter('}');

		// Catches objects that omit a member, including "{}", which skips the loop entirely.
		if (ptActivationType == null)
			throw new Asn1MissingRequiredException("ptActivationType");
		if (ptActivationData == null)
			throw new Asn1MissingRequiredException("ptActivationData");
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();
	// Checks sit before each write, so a null field aborts midway with '{' and possibly the first
	// member already written to the stream.
	if (ptActivationType == null)
		throw new Asn1MissingRequiredException ("ptActivationType");
	outstream.Write('\"');
	outstream.Write("ptActivationType");
	outstream.Write("\":");
	ptActivationType.Encode (outstream);
	if (ptActivationData == null)
		throw new Asn1MissingRequiredException ("ptActivationData");
	outstream.Write(',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("ptActivationData");
	outstream.Write("\":");
	ptActivationData.Encode (outstream);
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	
	/**
	 * PER (Packed Encoding Rules) Support
	 */

	public override void Decode (Asn1PerDecodeBuffer buffer)
	       
	{
		// Fields are read back to back with no presence bits, in the same order Encode writes
		// them; range limits are enforced inside the child decoders.
		Init();
		buffer.Context.EventDispatcher.StartElement("ptActivationType", -1);
		ptActivationType = new PtActivationType ();
		((PtActivationType)ptActivationType).Decode (buffer);
		buffer.Context.EventDispatcher.EndElement("ptActivationType", -1);

		buffer.Context.EventDispatcher.StartElement("ptActivationData", -1);
		ptActivationData = new PtActivationData ();
		((PtActivationData)ptActivationData).Decode (buffer);
		buffer.Context.EventDispatcher.EndElement("ptActivationData", -1);

	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	       
	{
		// Both fields are mandatory here; a null field throws before anything is written for it.
		if (ptActivationType != null) {
			buffer.Context.EventDispatcher.StartElement("ptActivationType", -1);
			ptActivationType.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("ptActivationType", -1);
		}
		else
			throw new Asn1MissingRequiredException ("ptActivationType");
		if (ptActivationData != null) {
			buffer.Context.EventDispatcher.StartElement("ptActivationData", -1);
			ptActivationData.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("ptActivationData", -1);
		}
		else
			throw new Asn1MissingRequiredException ("ptActivationData");

		return ;
	}
	//:start XmlSupport
	public void DecodeDocument (XmlReader reader)
	{
		// Advances to the first node and requires it to be a start element before handing off to
		// Decode.
		reader.Read();

		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");

		Decode (reader, false);
	}

	/// <summary>
	/// asGroup false means the reader sits on this type's wrapper element, which is stepped into
	/// and, at the end, past; with asGroup true the reader must already sit on the first child.
	/// </summary>
	public void Decode (XmlReader reader, bool asGroup)
	{
		Init();

		// An empty wrapper such as <PtActivation/> cannot contain the required first child.
		if (!asGroup && reader.IsEmptyElement)
			throw new Asn1MissingRequiredException("ptActivationType");

		String elemName = null;

		if (!asGroup)	{
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element 
			    && reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
		}

		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			// Children must appear in order, type then data; any other name throws
			// Asn1XmlUnexpElemExc.
			if (elemName.Equals("ptActivationType")) {
				ptActivationType = new PtActivationType();
				ptActivationType.Decode (reader, false);
				// Skips whitespace after the child so the next test sees either the following
				// element or the wrapper's end tag.
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
				    && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}
			else
				throw new Asn1XmlUnexpElemExc (elemName);
		}
		else
			throw new Asn1MissingRequiredException("ptActivationType");

		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("ptActivationData")) {
				ptActivationData = new PtActivationData();
				ptActivationData.Decode (reader, false);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
				    && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
			}
			else
				throw new Asn1XmlUnexpElemExc (elemName);
		}
		else
			throw new Asn1MissingRequiredException("ptActivationData");

		if (!asGroup)	{
			// A third child element is rejected; otherwise Read consumes the wrapper's end tag.
			if (reader.NodeType == XmlNodeType.Element)
				throw new Asn1XmlUnexpElemExc (reader.LocalName);
			reader.Read();
		}

	}

	public override void Encode(Asn1XerEncoder buffer, string elemName)
	       
	{
		// With no name given, the type name is used as the wrapper element.
		if (elemName == null)
			elemName = "PtActivation";
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel();

		buffer.Context.EventDispatcher.StartElement("ptActivationType", -1);
		ptActivationType.Encode (buffer, "ptActivationType");
		buffer.Context.EventDispatcher.EndElement("ptActivationType", -1);

		buffer.Context.EventDispatcher.StartElement("ptActivationData", -1);
		ptActivationData.Encode (buffer, "ptActivationData");
		buffer.Context.EventDispatcher.EndElement("ptActivationData", -1);

		buffer.DecrLevel();
		buffer.EncodeEndElement (elemName);
		return ;
	}
	//:end XmlSupport


	/**
	 *  Print method for debugging
	 */
	public override void Print (System.IO.TextWriter _out, String _varName, int _level)
	{
		// Writes a brace-delimited block and prints each non-null field one level deeper; null
		// fields are left out.
		Indent (_out, _level);
		_out.WriteLine(_varName+" {");

		if (ptActivationType != null)
			ptActivationType.Print (_out, "ptActivationType", _level+1);

		if (ptActivationData != null)
			ptActivationData.Print (_out, "ptActivationData", _level+1);

		Indent(_out, _level);
		_out.WriteLine("}");
	}
}



//**************************************************************
//
//  Definitions for type PtActivationData
//
//**************************************************************
public class PtActivationData  :  Asn1OctetString, Asn1XerDecodeMethod {
        public String AsnTypeName
        {
            get { return "PtActivationData"; }
        }

	static PtActivationData()
	{
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	/**
	 * Default constructor
	 */
	public PtActivationData()
	{
	}

	/**
	 * Constructor taking byte array
	 */
	public PtActivationData(byte [] data)
		: base (data)
	{
	}

	/**
	 * Constructor for partial byte arrays
	 */
	public PtActivationData(byte [] data, int offset, int nbytes)
		: base (data, offset, nbytes)
	{
	}

	/**
	 * Constructor taking String value
	 */
	public PtActivationData(String value_)
		: base (value_)
	{
	}

	public override void Decode
	(
		Asn1BerDecodeBuffer buffer
		,bool explicitTagging
		, int implicitLength
	)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// Size constraint 1..20 bytes is checked after decoding; for example, a 21-byte value
		// throws Asn1ConsVioException("Length", 21), as does an empty one.
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Checked before encoding so nothing is written for an out-of-range value.
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);

		return base.Encode(buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		// JSON carries the bytes as a hex string.
		base.DecodeAsHex (buffer);
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);

		base.EncodeAsHex (outstream);
	}

	// PER Support

	public override void Decode (Asn1PerDecodeBuffer buffer)	
	{
		// The bounds go to the base PER codec, which uses them for the length encoding instead of
		// a separate check.
		base.Decode (buffer, 1, 20);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	       
	{
		base.Encode (buffer,1, 20);
	}
	//:start XmlSupport
	public void DecodeDocument (XmlReader reader)
	{
		reader.Read();

		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");

		Decode (reader, false);
	}

	public void Decode (XmlReader reader, bool asGroup)
	{
		// ReadElementContentAsString reads the element's text and moves past its end tag, so the
		// caller's MoveToContent lands on the next sibling.
		String value = reader.ReadElementContentAsString();
		DecodeXER (value, null, false);
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);
	}

	public override void Encode(Asn1XerEncoder encoder, string elemName)
	       
	{
		if (elemName == null)
			elemName = "PtActivationData";
		// Same 1..20 check as the other encoders, applied after the default element name is
		// chosen.
		if (Length < 1 || Length > 20)
			throw new Asn1ConsVioException ("Length", Length);

		base.Encode (encoder, elemName);
	}
	//:end XmlSupport
}


//**************************************************************
//
//  Definitions for type PtActivationType
//
//**************************************************************
public class PtActivationType  :  Asn1Integer, Asn1XerDecodeMethod {
        public String AsnTypeName
        {
            get { return "PtActivationType"; }
        }

	/// <summary>
	/// Named values for the integer; the codec still accepts any value from 0 to 255, not just
	/// these three.
	/// </summary>
	public const int undefinedCodingType = 0;
	public const int r09_16CodingType = 1;
	public const int vdv_50149CodingType = 2;

	static PtActivationType()
	{
		Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
		Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
	}

	/**
	 * Default constructor
	 */
	public PtActivationType()
	{
	}

	/**
	 * Constructor taking long value
	 */
	public PtActivationType(long value_)
		: base (value_)
	{
	}

	public override void Decode
	(
		Asn1BerDecodeBuffer buffer
		,bool explicitTagging
		, int implicitLength
	)
	{
		base.Decode (buffer, explicitTagging, implicitLength);
		// Range 0..255 is enforced after decoding; for example, a decoded 256 throws
		// Asn1ConsVioException("mValue", 256).
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);

		return base.Encode(buffer, explicitTagging);
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		base.Decode (buffer);
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);

		base.Encode (outstream);
	}

	// PER Support

	public override void Decode (Asn1PerDecodeBuffer buffer)	
	{
		// PER encodes the value as constrained to 0..255, with the bounds applied by the base
		// codec.
		base.Decode (buffer, 0, 255);
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	       
	{
		base.Encode (buffer,0, 255);
	}
	//:start XmlSupport
	public void DecodeDocument (XmlReader reader)
	{
		reader.Read();

		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");

		Decode (reader, false);
	}

	public void Decode (XmlReader reader, bool asGroup)
	{
		String value = reader.ReadElementContentAsString();
		// Parses the element text as an integer, then applies the same 0..255 check as the binary
		// codecs.
		DecodeXER (value, null);
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);
	}

	public override void Encode(Asn1XerEncoder encoder, string elemName)
	       
	{
		if (mValue < 0 || mValue > 255)
			throw new Asn1ConsVioException ("mValue", mValue);

		base.Encode (encoder, elemName);
	}
	//:end XmlSupport
}



}
