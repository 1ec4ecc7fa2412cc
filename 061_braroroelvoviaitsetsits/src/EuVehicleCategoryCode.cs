/*
 * Holds one of six alternatives of an ASN.1 choice and converts it between objects and the BER,
 * PER, JSON and XML encodings. Four alternatives (L, M, N, O) carry an enumerated value of their
 * own type, and two (T, G) carry only a null marker. The identifier constants 1 to 6 drive every
 * codec: BER maps them to context tags 0 to 5, PER to an index 0 to 5, and JSON and XML to
 * alternative names. Decoders store their result through SetElement, directly or through the Set_
 * methods, which sets both choiceID and the value. Encoders read that pair back with GetElement
 * and throw when choiceID matches no alternative.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

public class EuVehicleCategoryCode : Asn1Choice, Asn1XerDecodeMethod {
	/// <summary>
	/// PER encoding sends choiceID minus one, so these constants must stay 1 to 6 in this order;
	/// BER, JSON and XML use literal tag numbers and names instead, and would not follow a
	/// renumbering.
	/// </summary>
	public const byte _EUVEHICLECATEGORYL = 1;
	public const byte _EUVEHICLECATEGORYM = 2;
	public const byte _EUVEHICLECATEGORYN = 3;
	public const byte _EUVEHICLECATEGORYO = 4;
	public const byte _EUVEHILCLECATEGORYT = 5;
	public const byte _EUVEHILCLECATEGORYG = 6;

	/// <summary>
	/// Used by the XER Encode as the wrapper element name when the caller passes null.
	/// </summary>
	public string AsnTypeName { get { return "EuVehicleCategoryCode"; } }

	/// <summary>
	/// Runs once, before the first instance or static member is used. It passes two values from
	/// _ElectronicRegistrationIdentificationVehicleDataModuleValues to Asn1Type static setters
	/// ahead of any coding call.
	/// </summary>
	static EuVehicleCategoryCode() {
		Asn1Type._SetKey2(_ElectronicRegistrationIdentificationVehicleDataModuleValues._rtkey);
		Asn1Type._SetLicLocation(_ElectronicRegistrationIdentificationVehicleDataModuleValues._licLocation);
	}

	/**
	 * Default constructor
	 */
	public EuVehicleCategoryCode() : base() {
	}

	/**
	 * Constructor that initializes the choice identifier and element
	 */
	public EuVehicleCategoryCode(byte choiceId_, Asn1Type element_) {
		// The caller must pair choiceId_ with an element of the matching type, because every
		// encoder casts GetElement() to the type that choiceID implies.
		SetElement(choiceId_, element_);
	}

	public override String ElemName {
		get { 
			// The PER codecs use this for dispatcher event names, and Print uses it as the value's
			// label. Any identifier outside 1 to 6 yields "UNDEFINED".
			switch (choiceID) {
				case _EUVEHICLECATEGORYL: return "euVehicleCategoryL";
				case _EUVEHICLECATEGORYM: return "euVehicleCategoryM";
				case _EUVEHICLECATEGORYN: return "euVehicleCategoryN";
				case _EUVEHICLECATEGORYO: return "euVehicleCategoryO";
				case _EUVEHILCLECATEGORYT: return "euVehilcleCategoryT";
				case _EUVEHILCLECATEGORYG: return "euVehilcleCategoryG";
				default: return "UNDEFINED";
			}
		}
	}

	/**
	 * Set function for the 'euVehicleCategoryL' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void  Set_euVehicleCategoryL(EuVehicleCategoryL value)
		{SetElement(_EUVEHICLECATEGORYL, (Asn1Type)value);}

	/**
	 * Set function for the 'euVehicleCategoryM' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void  Set_euVehicleCategoryM(EuVehicleCategoryM value)
		{SetElement(_EUVEHICLECATEGORYM, (Asn1Type)value);}

	/**
	 * Set function for the 'euVehicleCategoryN' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void  Set_euVehicleCategoryN(EuVehicleCategoryN value)
		{SetElement(_EUVEHICLECATEGORYN, (Asn1Type)value);}

	/**
	 * Set function for the 'euVehicleCategoryO' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void  Set_euVehicleCategoryO(EuVehicleCategoryO value)
		{SetElement(_EUVEHICLECATEGORYO, (Asn1Type)value);}

	/**
	 * Set function for the 'euVehilcleCategoryT' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void Set_euVehilcleCategoryT() {
		// T and G carry no value of their own and both store the shared NULL_VALUE, so only
		// choiceID tells them apart.
		SetElement(_EUVEHILCLECATEGORYT, (Asn1Type)Asn1Null.NULL_VALUE);
	}

	/**
	 * Set function for the 'euVehilcleCategoryG' element
	 * component of the choice 'EuVehicleCategoryCode'
	 */
	public void Set_euVehilcleCategoryG() {
		SetElement(_EUVEHILCLECATEGORYG, (Asn1Type)Asn1Null.NULL_VALUE);
	}

	/**
	 * Decode member variables for this choice from the specified decode buffer.
	 */
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength/*No explicit tagging for choice*/) {
			// The tag alone selects the alternative: context-specific primitive tags [0] to [5]
			// map in order to identifiers 1 to 6.
			Asn1Tag tag = new Asn1Tag();

			buffer.Mark();
			// Reads the tag into tag and returns the content length that follows it, which each
			// branch then uses as the implicit length.
			int implLen = buffer.DecodeTagAndLength(tag);
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 0)) {
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryL",  -1);
				// The value is decoded with explicit false, because the context tag [0] has
				// replaced the enumerated's own universal tag. implLen says how many content bytes
				// belong to it, and ValueOf turns the decoded integer into an EuVehicleCategoryL
				// object.
				EuVehicleCategoryL val = EuVehicleCategoryL.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, implLen));
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryL",  -1);
				SetElement(_EUVEHICLECATEGORYL, val);
				return;
			}
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 1)) {
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryM",  -1);
				EuVehicleCategoryM val = EuVehicleCategoryM.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, implLen));
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryM",  -1);
				SetElement(_EUVEHICLECATEGORYM, val);
				return;
			}
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 2)) {
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryN",  -1);
				EuVehicleCategoryN val = EuVehicleCategoryN.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, implLen));
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryN",  -1);
				SetElement(_EUVEHICLECATEGORYN, val);
				return;
			}
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 3)) {
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryO",  -1);
				EuVehicleCategoryO val = EuVehicleCategoryO.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, implLen));
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryO",  -1);
				SetElement(_EUVEHICLECATEGORYO, val);
				return;
			}
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 4)) {
				buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryT",  -1);
				// A null alternative decodes an Asn1Null over implLen bytes, so tag [4] with
				// length 0 selects euVehilcleCategoryT.
				Asn1Null val = new Asn1Null();
				val.Decode(buffer, false, implLen);
				buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryT",  -1);
				SetElement(_EUVEHILCLECATEGORYT, val);
				return;
			}
			
			if (tag.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 5)) {
				buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryG",  -1);
				Asn1Null val = new Asn1Null();
				val.Decode(buffer, false, implLen);
				buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryG",  -1);
				SetElement(_EUVEHILCLECATEGORYG, val);
				return;
			}
			
			// Reached for any tag that matches no branch, such as [6] or a constructed [0]. The
			// exception carries both the buffer and the offending tag.
			throw new Asn1InvalidChoiceOptionException(buffer, tag);
	}

	/**
	 * Encode member variables for this choice into the specified encode buffer.
	 */
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging /* No explicit tagging for choice */) {
		// encLen accumulates the total byte count, header plus contents, and becomes the return
		// value.
		int encLen = 0;
		int elemLen;
		switch (choiceID) {

		case _EUVEHICLECATEGORYL: {
				EuVehicleCategoryL val = (EuVehicleCategoryL)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryL",  -1);
				// The contents are encoded before their header because EncodeTagAndLength needs
				// elemLen. For example, one content byte under tag [0] gives a two-byte header and
				// an encLen of 3.
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryL",  -1);
				break;
			}

		case _EUVEHICLECATEGORYM: {
				EuVehicleCategoryM val = (EuVehicleCategoryM)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryM",  -1);
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 1, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryM",  -1);
				break;
			}

		case _EUVEHICLECATEGORYN: {
				EuVehicleCategoryN val = (EuVehicleCategoryN)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryN",  -1);
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 2, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryN",  -1);
				break;
			}

		case _EUVEHICLECATEGORYO: {
				EuVehicleCategoryO val = (EuVehicleCategoryO)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryO",  -1);
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 3, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryO",  -1);
				break;
			}

		case _EUVEHILCLECATEGORYT: {
				Asn1Null val = (Asn1Null)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryT",  -1);
				// Under BER a null has empty contents, so this case produces only tag [4] and a
				// length of 0.
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 4, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryT",  -1);
				break;
			}

		case _EUVEHILCLECATEGORYG: {
				Asn1Null val = (Asn1Null)GetElement();
				buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryG",  -1);
				elemLen = val.Encode(buffer, false);
				encLen += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 5, elemLen);
				encLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryG",  -1);
				break;
			}

		default:
			// Reached when choiceID is not 1 to 6, for instance when no alternative was ever set.
			throw new Asn1InvalidChoiceOptionException();
		}
		return encLen;
	}

	/**
	 * Decode from JSON format using JSON streaming API.
	 */
	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		// The input must be an object with exactly one member, whose key names the alternative, as
		// in {"euVehicleCategoryM": value}.
		buffer.ReadCharacter('{');
		String elemName = buffer.ReadString();
		buffer.ReadCharacter(':');
		
		if (elemName.Equals("euVehicleCategoryL")) {
			// Enumerated alternatives arrive as JSON strings. ParseJSONValue maps the text to its
			// numeric value, and ValueOf builds the object.
			EuVehicleCategoryL val = EuVehicleCategoryL.ValueOf(EuVehicleCategoryL.ParseJSONValue(buffer.ReadString ()));
			SetElement(_EUVEHICLECATEGORYL, val);
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryM")) {
			EuVehicleCategoryM val = EuVehicleCategoryM.ValueOf(EuVehicleCategoryM.ParseJSONValue(buffer.ReadString ()));
			SetElement(_EUVEHICLECATEGORYM, val);
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryN")) {
			EuVehicleCategoryN val = EuVehicleCategoryN.ValueOf(EuVehicleCategoryN.ParseJSONValue(buffer.ReadString ()));
			SetElement(_EUVEHICLECATEGORYN, val);
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryO")) {
			EuVehicleCategoryO val = EuVehicleCategoryO.ValueOf(EuVehicleCategoryO.ParseJSONValue(buffer.ReadString ()));
			SetElement(_EUVEHICLECATEGORYO, val);
		}
		else 
			
		if (elemName.Equals("euVehilcleCategoryT")) {
			Asn1Null val = new Asn1Null();
			// A null alternative lets Asn1Null read its own JSON token from the buffer.
			val.Decode(buffer);
			SetElement(_EUVEHILCLECATEGORYT, val);
		}
		else 
			
		if (elemName.Equals("euVehilcleCategoryG")) {
			Asn1Null val = new Asn1Null();
			val.Decode(buffer);
			SetElement(_EUVEHILCLECATEGORYG, val);
		}
		else 
			
		{
			// An unknown key throws before the closing brace is read.
			throw new Asn1Exception("unexpected elem: " + elemName);
		}
		// The brace must follow the single member directly, so a second member fails here.
		buffer.ReadCharacter('}');
	}

	/**
	 * Encode to JSON format using JSON streaming API.
	 */
	public override void Encode(Asn1JsonOutputStream outstream) {
		
		// Writes the same single-member shape that the JSON Decode reads: an opening brace, the
		// quoted alternative name, a colon, and then the value's own encoding.
		outstream.Write('{');
		outstream.IncrLevel();
		
		outstream.Indent();
		
		switch (choiceID) {
			
			case _EUVEHICLECATEGORYL:
			outstream.Write('"');
			outstream.Write("euVehicleCategoryL");
			outstream.Write("\":");
			((EuVehicleCategoryL)GetElement()).Encode(outstream);
			break;
			
			case _EUVEHICLECATEGORYM:
			outstream.Write('"');
			outstream.Write("euVehicleCategoryM");
			outstream.Write("\":");
			((EuVehicleCategoryM)GetElement()).Encode(outstream);
			break;
			
			case _EUVEHICLECATEGORYN:
			outstream.Write('"');
			outstream.Write("euVehicleCategoryN");
			outstream.Write("\":");
			((EuVehicleCategoryN)GetElement()).Encode(outstream);
			break;
			
			case _EUVEHICLECATEGORYO:
			outstream.Write('"');
			outstream.Write("euVehicleCategoryO");
			outstream.Write("\":");
			((EuVehicleCategoryO)GetElement()).Encode(outstream);
			break;
			
			case _EUVEHILCLECATEGORYT:
			outstream.Write('"');
			outstream.Write("euVehilcleCategoryT");
			outstream.Write("\":");
			((Asn1Null)GetElement()).Encode(outstream);
			break;
			
			case _EUVEHILCLECATEGORYG:
			outstream.Write('"');
			outstream.Write("euVehilcleCategoryG");
			outstream.Write("\":");
			((Asn1Null)GetElement()).Encode(outstream);
			break;
			
			default:
				throw new Asn1InvalidChoiceOptionException();
		}
		// The level is lowered before the final Indent so that the closing brace lines up with the
		// level of the opening one.
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/**
	 * Decode member variables from the specified PER aligned decode buffer.
	 */
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		// The index is read as a constrained whole number over six values, giving 0 to 5.
		int choiceId = (int)buffer.DecodeConsWholeNumber(6L, "index");
		// choiceID has to be set before StartElement, because ElemName reads it. Index 2, for
		// example, gives choiceID 3 and the name euVehicleCategoryN.
		this.choiceID = (byte)(choiceId+1);
		buffer.Context.EventDispatcher.StartElement(ElemName,  -1);
		
		switch (choiceId) {
			case 0: { 
				// Value at this point is already decoded, just need to create an object for it
				EuVehicleCategoryL val;
				// DecodeEnumValue reads the enumerated value's own PER encoding, which follows the
				// index directly in the buffer.
				SetElement((int)_EUVEHICLECATEGORYL,
					val = EuVehicleCategoryL.ValueOf(EuVehicleCategoryL.DecodeEnumValue(buffer))
					);			
				
			}
			break;
			case 1: { 
				// Value at this point is already decoded, just need to create an object for it
				EuVehicleCategoryM val;
				SetElement((int)_EUVEHICLECATEGORYM,
					val = EuVehicleCategoryM.ValueOf(EuVehicleCategoryM.DecodeEnumValue(buffer))
					);			
				
			}
			break;
			case 2: { 
				// Value at this point is already decoded, just need to create an object for it
				EuVehicleCategoryN val;
				SetElement((int)_EUVEHICLECATEGORYN,
					val = EuVehicleCategoryN.ValueOf(EuVehicleCategoryN.DecodeEnumValue(buffer))
					);			
				
			}
			break;
			case 3: { 
				// Value at this point is already decoded, just need to create an object for it
				EuVehicleCategoryO val;
				SetElement((int)_EUVEHICLECATEGORYO,
					val = EuVehicleCategoryO.ValueOf(EuVehicleCategoryO.DecodeEnumValue(buffer))
					);			
				
			}
			break;
			case 4: { 
				Asn1Null val = new Asn1Null();
				// For T and G nothing beyond the index identifies the alternative, and Asn1Null
				// handles whatever its PER form needs.
				val.Decode(buffer);
				SetElement((int)_EUVEHILCLECATEGORYT, val);				
				
			}
			break;
			case 5: { 
				Asn1Null val = new Asn1Null();
				val.Decode(buffer);
				SetElement((int)_EUVEHILCLECATEGORYG, val);				
				
			}
			break;
			default:
				// Any index outside 0 to 5 is rejected, and the exception carries that index.
				throw new Asn1InvalidChoiceOptionException(buffer, choiceId);
		}
		buffer.Context.EventDispatcher.EndElement(ElemName,  -1);
	}
	
	/**
	 * Encode member variables into the specified PER aligned encode buffer.
	 */
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		// The index goes out before the value, mirroring Decode. choiceID 1 is sent as 0 and
		// choiceID 6 as 5.
		buffer.EncodeConsWholeNumber(this.choiceID-1, 6L, "index");
		buffer.Context.EventDispatcher.StartElement(ElemName,  -1);
		
		switch (choiceID) {
		
			case _EUVEHICLECATEGORYL: {
				((EuVehicleCategoryL)GetElement()).Encode(buffer);
				break;
			}
		
			case _EUVEHICLECATEGORYM: {
				((EuVehicleCategoryM)GetElement()).Encode(buffer);
				break;
			}
		
			case _EUVEHICLECATEGORYN: {
				((EuVehicleCategoryN)GetElement()).Encode(buffer);
				break;
			}
		
			case _EUVEHICLECATEGORYO: {
				((EuVehicleCategoryO)GetElement()).Encode(buffer);
				break;
			}
		
			case _EUVEHILCLECATEGORYT: {
				((Asn1Null)GetElement()).Encode(buffer);
				break;
			}
		
			case _EUVEHILCLECATEGORYG: {
				((Asn1Null)GetElement()).Encode(buffer);
				break;
			}
		
			default:
				throw new Asn1InvalidChoiceOptionException();
		}
		buffer.Context.EventDispatcher.EndElement(ElemName,  -1);
	}
	
	/// <summary>
	/// Read moves to the first node, and IsStartElement skips to content and checks that it is a
	/// start tag. Decode then treats that element as the wrapper around the alternative.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader,false);
	}
	
	
	/// <summary>
	/// With asGroup false, the reader starts on the wrapper element, steps inside it, and finally
	/// reads past the wrapper's end tag. With asGroup true, the reader starts on the alternative
	/// element itself.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup) {
		// An empty wrapper cannot hold the one alternative a choice requires.
		if (!asGroup && reader.IsEmptyElement) {
			throw new Asn1InvalidChoiceOptionException();
		}
		
		if (!asGroup) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
		}
		// Landing on an end tag here means the wrapper had no child, so no alternative can be
		// chosen.
		String elemName = null;
		if (reader.NodeType == XmlNodeType.Element) 
			elemName = reader.LocalName;
		else
			throw new Asn1InvalidChoiceOptionException();
		
		// An enumerated alternative must contain exactly one empty child element whose local name
		// is the enumerated identifier, as in <euVehicleCategoryL><name/></euVehicleCategoryL>.
		if (elemName.Equals("euVehicleCategoryL")) {
			if (reader.IsEmptyElement) {
				throw new Asn1Exception("unexpected empty element");
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1Exception("empty element content");
			}
			// The identifier is taken from the child's local name before the reader moves on.
			String val0008 = reader.LocalName;
			// The child may be written <name/> or <name></name>; in the second form nothing may
			// appear between the tags.
			if (!reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}
			// After the child, the next node must be the alternative's end tag, so extra children
			// are rejected here.
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.EndElement) {
				throw new Asn1Exception("end of element content expected");
			}
			// Steps past the alternative's end tag, leaving the reader on whatever follows.
			reader.Read();
			// ParseValue maps the identifier text to its number, and ValueOf builds the object.
			EuVehicleCategoryL val0010 = EuVehicleCategoryL.ValueOf(EuVehicleCategoryL.ParseValue(val0008));
			Set_euVehicleCategoryL(val0010);		
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryM")) {
			if (reader.IsEmptyElement) {
				throw new Asn1Exception("unexpected empty element");
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1Exception("empty element content");
			}
			String val0013 = reader.LocalName;
			if (!reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.EndElement) {
				throw new Asn1Exception("end of element content expected");
			}
			reader.Read();
			EuVehicleCategoryM val0015 = EuVehicleCategoryM.ValueOf(EuVehicleCategoryM.ParseValue(val0013));
			Set_euVehicleCategoryM(val0015);		
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryN")) {
			if (reader.IsEmptyElement) {
				throw new Asn1Exception("unexpected empty element");
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1Exception("empty element content");
			}
			String val0017 = reader.LocalName;
			if (!reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.EndElement) {
				throw new Asn1Exception("end of element content expected");
			}
			reader.Read();
			EuVehicleCategoryN val0019 = EuVehicleCategoryN.ValueOf(EuVehicleCategoryN.ParseValue(val0017));
			Set_euVehicleCategoryN(val0019);		
		}
		else 
			
		if (elemName.Equals("euVehicleCategoryO")) {
			if (reader.IsEmptyElement) {
				throw new Asn1Exception("unexpected empty element");
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.Element) {
				throw new Asn1Exception("empty element content");
			}
			String val0021 = reader.LocalName;
			if (!reader.IsEmptyElement) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				if (reader.NodeType != XmlNodeType.EndElement) {
					throw new Asn1Exception("non-empty element content");
				}
			}
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
				throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.EndElement) {
				throw new Asn1Exception("end of element content expected");
			}
			reader.Read();
			EuVehicleCategoryO val0023 = EuVehicleCategoryO.ValueOf(EuVehicleCategoryO.ParseValue(val0021));
			Set_euVehicleCategoryO(val0023);		
		}
		else 
			
		if (elemName.Equals("euVehilcleCategoryT")) {
			Asn1Null val = new Asn1Null();
			
			// ReadElementContentAsString returns the element's text and moves the reader past its
			// end tag. val serves only to run DecodeXER on that text, while
			// Set_euVehilcleCategoryT stores the shared NULL_VALUE.
			String String0024 = reader.ReadElementContentAsString();
			val.DecodeXER(String0024, null);
		
			Set_euVehilcleCategoryT();				
			
		}
		else 
			
		if (elemName.Equals("euVehilcleCategoryG")) {
			Asn1Null val = new Asn1Null();
			
			// Same handling as euVehilcleCategoryT, but it records choice G.
			String String0025 = reader.ReadElementContentAsString();
			val.DecodeXER(String0025, null);
		
			Set_euVehilcleCategoryG();				
			
		}
		else 
			
		{
			// Any other child name is rejected, and the exception carries that name.
			throw new Asn1XmlUnexpElemExc(elemName);
		}
		// MoveToContent skips whitespace after the alternative. With asGroup false the reader
		// should now be on the wrapper's end tag.
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element &&
		    reader.NodeType != XmlNodeType.EndElement)
			throw new XmlException("tag expected");
		// Consumes the wrapper's end tag, so the caller resumes after the whole choice.
		if (!asGroup) reader.Read();
	}
	
	
	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		// With a null name the output is wrapped in <EuVehicleCategoryCode>, for example
		// <EuVehicleCategoryCode><euVehicleCategoryM>…</euVehicleCategoryM></EuVehicleCategoryCode>.
		if (elemName == null)
			elemName = this.AsnTypeName;
		// An empty name writes the alternative element bare, with no wrapper, which matches the
		// XML Decode called with asGroup true.
		if (elemName.Length > 0) {
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
		}
		
		switch (choiceID) {
		
			case _EUVEHICLECATEGORYL:
			buffer.Context.EventDispatcher.StartElement("euVehicleCategoryL",  -1);
			((EuVehicleCategoryL)GetElement()).Encode(buffer, "euVehicleCategoryL");
			buffer.Context.EventDispatcher.EndElement("euVehicleCategoryL",  -1);
			break;

			case _EUVEHICLECATEGORYM:
			buffer.Context.EventDispatcher.StartElement("euVehicleCategoryM",  -1);
			((EuVehicleCategoryM)GetElement()).Encode(buffer, "euVehicleCategoryM");
			buffer.Context.EventDispatcher.EndElement("euVehicleCategoryM",  -1);
			break;

			case _EUVEHICLECATEGORYN:
			buffer.Context.EventDispatcher.StartElement("euVehicleCategoryN",  -1);
			((EuVehicleCategoryN)GetElement()).Encode(buffer, "euVehicleCategoryN");
			buffer.Context.EventDispatcher.EndElement("euVehicleCategoryN",  -1);
			break;

			case _EUVEHICLECATEGORYO:
			buffer.Context.EventDispatcher.StartElement("euVehicleCategoryO",  -1);
			((EuVehicleCategoryO)GetElement()).Encode(buffer, "euVehicleCategoryO");
			buffer.Context.EventDispatcher.EndElement("euVehicleCategoryO",  -1);
			break;

			case _EUVEHILCLECATEGORYT:
			buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryT",  -1);
			((Asn1Null)GetElement()).Encode(buffer, "euVehilcleCategoryT");
			buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryT",  -1);
			break;

			case _EUVEHILCLECATEGORYG:
			buffer.Context.EventDispatcher.StartElement("euVehilcleCategoryG",  -1);
			((Asn1Null)GetElement()).Encode(buffer, "euVehilcleCategoryG");
			buffer.Context.EventDispatcher.EndElement("euVehilcleCategoryG",  -1);
			break;

		default:
			throw new Asn1InvalidChoiceOptionException();
		}
		
		// Uses the same test as the opening, so an end tag is written only if a start tag was.
		if (elemName.Length > 0) {
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
	}
	/// <summary>
	/// Prints the variable name and an opening brace, then the held value one level deeper under
	/// the name from ElemName, then the closing brace. With no element set, only the two braces
	/// appear.
	/// </summary>
	public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
		this.Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (element != null) {
			element.Print(_out, this.ElemName, _level+1);
		}
		this.Indent(_out, _level);
		_out.WriteLine("}");
	}
}
}
