/*
 * Holds a choice between three pictogram alternatives, each an enumerated value, plus one slot for
 * alternatives outside that set, and converts it to and from BER, JSON, PER and XML. The current
 * alternative is kept as a choice id (1 to 3 for the known alternatives, 4 for the extension slot)
 * together with the element. SetElement or the named setters set both at once. Every encoder
 * switches on the id and casts the element to the type that id implies. Every decoder reads the
 * alternative's name, tag or index from the input, sets the matching id and stores the decoded
 * value. Input naming an alternative outside the three known ones is kept as an opaque extension
 * element under id 4.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram = braroro.elvovia.its.etsi.ts.ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram;
using ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram = braroro.elvovia.its.etsi.ts.ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram;
using ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram = braroro.elvovia.its.etsi.ts.ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram;
namespace braroro.elvovia.its.etsi.ts {
public class ISO14823Code_pictogramCode_serviceCategoryCode : Asn1Choice, Asn1XerDecodeMethod {

	/// <summary>
	/// Each codec derives its wire index as id minus 1, so the three known alternatives use BER
	/// context tags 0, 1 and 2 and PER indexes 0 to 2. Renumbering these constants changes the wire
	/// format.
	/// </summary>
	public const byte _TRAFFICSIGNPICTOGRAM = (byte)1;
	public const byte _PUBLICFACILITIESPICTOGRAM = (byte)2;
	public const byte _AMBIENTORROADCONDITIONPICTOGRAM = (byte)3;
	/// <summary>
	/// Id used for any alternative the three known cases do not match; decoders store that content
	/// unparsed under this id.
	/// </summary>
	public const byte _EXTELEM1 = (byte)4;

	public String AsnTypeName {
		get {
			return "CHOICE";
		}
	}

	static ISO14823Code_pictogramCode_serviceCategoryCode() {
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

	public ISO14823Code_pictogramCode_serviceCategoryCode() {}

	/// <summary>
	/// The id must agree with the element's runtime type, because every Encode casts the element by
	/// the id alone.
	/// </summary>
	public ISO14823Code_pictogramCode_serviceCategoryCode(byte choiceId_, Asn1Type element_) {
		SetElement( choiceId_, element_);
	}

	/// <summary>
	/// Returns "UNDEFINED" for any id not listed, which includes an id that was never set to one of
	/// the four.
	/// </summary>
	public override String ElemName {
		get {
			switch (choiceID) {
			case _TRAFFICSIGNPICTOGRAM:
				return "trafficSignPictogram";
			case _PUBLICFACILITIESPICTOGRAM:
				return "publicFacilitiesPictogram";
			case _AMBIENTORROADCONDITIONPICTOGRAM:
				return "ambientOrRoadConditionPictogram";
			case _EXTELEM1:
				return "...";
			}
			return "UNDEFINED";
		}
	}

	/// <summary>
	/// Each setter pairs the value with its own id, so a choice filled through the setters always
	/// casts correctly when encoded.
	/// </summary>
	public void Set_trafficSignPictogram(ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram value) {
		SetElement(_TRAFFICSIGNPICTOGRAM, value);
	}

	public void Set_publicFacilitiesPictogram(ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram value) {
		SetElement(_PUBLICFACILITIESPICTOGRAM, value);
	}

	public void Set_ambientOrRoadConditionPictogram(ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram value) {
		SetElement(_AMBIENTORROADCONDITIONPICTOGRAM, value);
	}

	/// <summary>
	/// Reads one tag and length, then picks the alternative by context tag number; the content is
	/// an enumerated value with its own universal tag omitted (explicit false), and the outer
	/// length l is used as the content length. For example, context tag [1] selects
	/// publicFacilitiesPictogram.
	/// </summary>
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		Asn1Tag tag = new Asn1Tag();

		// Mark records the position before the tag so that the fallback branch can rewind and hand
		// the whole element, header included, to the open type.
		buffer.Mark();
		int l = buffer.DecodeTagAndLength(tag);

		/*decode the selected alternative*/
		if (tag.Equals(Asn1Tag.CLASS_CONTEXT, (short)0, (short)_TRAFFICSIGNPICTOGRAM - 1)) {
			buffer.Context.EventDispatcher.StartElement("trafficSignPictogram", -1);
			ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, l));
			buffer.Context.EventDispatcher.EndElement( "trafficSignPictogram", -1);
			SetElement(_TRAFFICSIGNPICTOGRAM, v);
		}
		else if (tag.Equals(Asn1Tag.CLASS_CONTEXT, (short)0, (short)_PUBLICFACILITIESPICTOGRAM - 1)) {
			buffer.Context.EventDispatcher.StartElement("publicFacilitiesPictogram", -1);
			ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, l));
			buffer.Context.EventDispatcher.EndElement( "publicFacilitiesPictogram", -1);
			SetElement(_PUBLICFACILITIESPICTOGRAM, v);
		}
		else if (tag.Equals(Asn1Tag.CLASS_CONTEXT, (short)0, (short)_AMBIENTORROADCONDITIONPICTOGRAM - 1)) {
			buffer.Context.EventDispatcher.StartElement("ambientOrRoadConditionPictogram", -1);
			ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, l));
			buffer.Context.EventDispatcher.EndElement( "ambientOrRoadConditionPictogram", -1);
			SetElement(_AMBIENTORROADCONDITIONPICTOGRAM, v);
		} else {
			// Rewinding to the mark lets the open type read the unknown alternative's tag and
			// length itself and keep them with its content.
			buffer.Reset();
			buffer.Context.EventDispatcher.StartElement("...", -1);
			Asn1OpenType v = new Asn1OpenType();
			// The id and element are stored before the content is read, so they are already in
			// place when v.Decode runs.
			SetElement(_EXTELEM1, v);
			v.Decode(buffer, true, 0);
			buffer.Context.EventDispatcher.EndElement( "...", -1);
		}
	}

	/// <summary>
	/// The content is encoded first and its length v_len then goes into the tag-and-length header,
	/// so the header call must follow the content call. The return value is header plus content: a
	/// 1-byte enum under tag [0] with a 1-byte length gives 1 + 1 + 1 = 3.
	/// </summary>
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int totalLen = 0;
		switch (choiceID) {
		case _TRAFFICSIGNPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "trafficSignPictogram", -1);
				int v_len = v.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength(Asn1Tag.CLASS_CONTEXT, 0, (int)_TRAFFICSIGNPICTOGRAM - 1, v_len);
				totalLen += v_len;
				buffer.Context.EventDispatcher.EndElement( "trafficSignPictogram", -1);
			}
			break;
		
		case _PUBLICFACILITIESPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "publicFacilitiesPictogram", -1);
				int v_len = v.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength(Asn1Tag.CLASS_CONTEXT, 0, (int)_PUBLICFACILITIESPICTOGRAM - 1, v_len);
				totalLen += v_len;
				buffer.Context.EventDispatcher.EndElement( "publicFacilitiesPictogram", -1);
			}
			break;
		
		case _AMBIENTORROADCONDITIONPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "ambientOrRoadConditionPictogram", -1);
				int v_len = v.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength(Asn1Tag.CLASS_CONTEXT, 0, (int)_AMBIENTORROADCONDITIONPICTOGRAM - 1, v_len);
				totalLen += v_len;
				buffer.Context.EventDispatcher.EndElement( "ambientOrRoadConditionPictogram", -1);
			}
			break;
		
		// No header is added here; the open type writes only what it holds, which on the BER
		// decode path includes the tag and length read after the rewind.
		case _EXTELEM1:
			{
				Asn1OpenType v = (Asn1OpenType) GetElement();
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				int v_len = v.Encode(buffer, false);
				totalLen += v_len;
				buffer.Context.EventDispatcher.EndElement( "extElem1", -1);
			}
			break;
		
		default:
			// Reached when the id is not 1 to 4, for example when no alternative has been set.
			throw new Asn1InvalidChoiceOptionException();
		}
		return totalLen;
	}

	/// <summary>
	/// Expects an object with a single member, {"name": "value"}; the member name selects the
	/// alternative and the value is read as a string and parsed into that alternative's enumerated
	/// value.
	/// </summary>
	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		buffer.ReadCharacter( '{');
		String alt_name = buffer.ReadString();
		buffer.ReadCharacter( ':');

		if (alt_name.Equals("trafficSignPictogram")) {
			ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ParseJSONValue(buffer.ReadString()));
			SetElement(_TRAFFICSIGNPICTOGRAM, v);
		}
		else if (alt_name.Equals("publicFacilitiesPictogram")) {
			ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ParseJSONValue(buffer.ReadString()));
			SetElement(_PUBLICFACILITIESPICTOGRAM, v);
		}
		else if (alt_name.Equals("ambientOrRoadConditionPictogram")) {
			ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ParseJSONValue(buffer.ReadString()));
			SetElement(_AMBIENTORROADCONDITIONPICTOGRAM, v);
		}
		else {
			// An unknown member name is passed to DecodeExtension together with the buffer, and
			// the result is kept under id 4.
			Asn1OpenType v = new Asn1OpenType();
			v.DecodeExtension(buffer, alt_name);
			SetElement(_EXTELEM1, v);
		}

		buffer.ReadCharacter( '}');
	}

	/// <summary>
	/// Writes an object with one member named after the alternative; for the extension slot, the
	/// open type writes its own member between the braces.
	/// </summary>
	public override void Encode(Asn1JsonOutputStream outstream) {
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();

		switch (choiceID) {
		case _TRAFFICSIGNPICTOGRAM:
			outstream.Write('"');
			outstream.Write("trafficSignPictogram");
			outstream.Write("\":");
			((ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram) element).Encode(outstream);
			break;

		case _PUBLICFACILITIESPICTOGRAM:
			outstream.Write('"');
			outstream.Write("publicFacilitiesPictogram");
			outstream.Write("\":");
			((ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram) element).Encode(outstream);
			break;

		case _AMBIENTORROADCONDITIONPICTOGRAM:
			outstream.Write('"');
			outstream.Write("ambientOrRoadConditionPictogram");
			outstream.Write("\":");
			((ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram) element).Encode(outstream);
			break;

		case _EXTELEM1:
			((Asn1OpenType) element).EncodeAsExtension(outstream);
			break;

		default:
			throw new Asn1InvalidChoiceOptionException();
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/// <summary>
	/// Reads one extension bit first. When the bit is set, the next value is a small non-negative
	/// index into the extension alternatives, so index 0 gives id 4. When it is clear, a
	/// constrained index picks one of the three known alternatives.
	/// </summary>
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		Asn1PerDecodeBuffer extbuf = null;
		if (buffer.DecodeBit("extbit")) {
			/* process extension additions */
			int index = buffer.DecodeSmallNonNegWholeNumber();
			choiceID = (byte)(index + _EXTELEM1);

			buffer.Context.EventDispatcher.StartElement(ElemName, -1);
			// The open type content is read starting from a byte boundary, so any bits left over
			// in the current byte are skipped first.
			buffer.ByteAlign();
			Asn1OpenType v = new Asn1OpenType();
			v.Decode(buffer);
			SetElement(_EXTELEM1, v);
		}
		else {
			/* process root alternatives */
			int index = (int)buffer.DecodeConsWholeNumber(3, "index");
			choiceID = (byte)(index + 1);
			buffer.Context.EventDispatcher.StartElement(ElemName, -1);
			// The cases compare the raw index against id minus 1, which is the same mapping the
			// encoder uses.
			switch (index) {
			case _TRAFFICSIGNPICTOGRAM - 1:
				{
					int v = ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.DecodeEnumValue(buffer);
					element = ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ValueOf(v);
				}
				break;
			
			case _PUBLICFACILITIESPICTOGRAM - 1:
				{
					int v = ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.DecodeEnumValue(buffer);
					element = ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ValueOf(v);
				}
				break;
			
			case _AMBIENTORROADCONDITIONPICTOGRAM - 1:
				{
					int v = ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.DecodeEnumValue(buffer);
					element = ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ValueOf(v);
				}
				break;
			
			default:
				throw new Asn1InvalidChoiceOptionException(buffer, index);
			}
		}
		buffer.Context.EventDispatcher.EndElement(ElemName, -1);
		if (null != extbuf) buffer = extbuf;
	}

	/// <summary>
	/// The extension bit is set for any id above 3. A known alternative then writes its id minus 1
	/// as a constrained index in a range of 3, so id 2 is written as bit 0 followed by index 1. An
	/// extension alternative writes its id minus 4, aligns to a byte and writes the open type.
	/// </summary>
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		bool ext = (choiceID > _AMBIENTORROADCONDITIONPICTOGRAM);
		buffer.EncodeBit(ext, "extbit");
		if (false == ext) {
			/* encode root alternatives */
			buffer.EncodeConsWholeNumber((int)(choiceID - 1), 3, "index");
			buffer.Context.EventDispatcher.StartElement("ElemName", -1);
			switch (choiceID) {
			case _TRAFFICSIGNPICTOGRAM:
				((ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram) element).Encode(buffer);
				break;
			
			case _PUBLICFACILITIESPICTOGRAM:
				((ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram) element).Encode(buffer);
				break;
			
			case _AMBIENTORROADCONDITIONPICTOGRAM:
				((ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram) element).Encode(buffer);
				break;
			
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
		}
		else {
			/* encode extension alternatives */
			buffer.EncodeSmallNonNegWholeNumber(choiceID - _EXTELEM1);
			buffer.Context.EventDispatcher.StartElement("ElemName", -1);
			Asn1OpenType v = (Asn1OpenType) element;
			// Byte alignment here matches the alignment the PER decoder performs before it reads
			// the open type.
			buffer.ByteAlign();
			v.Encode(buffer);
		}
		buffer.Context.EventDispatcher.StartElement("ElemName", -1);
	}

	/// <summary>
	/// Reads to the first node, which must be the start tag of the element that wraps the choice;
	/// Decode is then called with asGroup false, so it also consumes that wrapper.
	/// </summary>
	public void DecodeDocument(System.Xml.XmlReader reader) {
		reader.Read();
		if(!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	}

	/// <summary>
	/// With asGroup false, the reader sits on the wrapper element: the method steps inside it,
	/// decodes one alternative and reads past the wrapper's end tag at the end. With asGroup true,
	/// the reader already sits on the alternative element and no wrapper is consumed. A wrapper
	/// that is empty, or that holds no element, throws.
	/// </summary>
	public void Decode(System.Xml.XmlReader reader, bool asGroup) {
		if(asGroup || !reader.IsEmptyElement) {
			if(!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}
			String tagName = null;

			if(reader.NodeType == System.Xml.XmlNodeType.Element) {
				tagName = reader.LocalName;

				// An alternative must hold exactly one element, and that element's local name is
				// the enumerated identifier, as in
				// <trafficSignPictogram><name/></trafficSignPictogram>. An empty alternative, text
				// content or a second element throws.
				if(tagName.Equals("trafficSignPictogram")) {
					if(reader.IsEmptyElement) {
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.Element) {
						throw new Asn1Exception("empty element content");
					}
					String enumName = reader.LocalName;
					// Also accepts the <name></name> form: if the identifier element is not
					// self-closing, the next node must be its end tag, otherwise it is rejected as
					// non-empty.
					if(!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new System.Xml.XmlException("tag expected");
						}
						if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new Asn1Exception("non-empty element content");
						}
					}
					// Moves past the identifier element; the node after it must be the
					// alternative's own end tag.
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new Asn1Exception("end of element content expected");
					}
					// Consumes the alternative's end tag before the identifier is parsed, so the
					// reader is already past the alternative when ParseValue runs.
					reader.Read();
					ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram.ParseValue(enumName));

					Set_trafficSignPictogram(v);
				}
				else if(tagName.Equals("publicFacilitiesPictogram")) {
					if(reader.IsEmptyElement) {
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.Element) {
						throw new Asn1Exception("empty element content");
					}
					String enumName = reader.LocalName;
					if(!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new System.Xml.XmlException("tag expected");
						}
						if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new Asn1Exception("non-empty element content");
						}
					}
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new Asn1Exception("end of element content expected");
					}
					reader.Read();
					ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram.ParseValue(enumName));

					Set_publicFacilitiesPictogram(v);
				}
				else if(tagName.Equals("ambientOrRoadConditionPictogram")) {
					if(reader.IsEmptyElement) {
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.Element) {
						throw new Asn1Exception("empty element content");
					}
					String enumName = reader.LocalName;
					if(!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new System.Xml.XmlException("tag expected");
						}
						if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new Asn1Exception("non-empty element content");
						}
					}
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new System.Xml.XmlException("tag expected");
					}
					if(reader.NodeType != System.Xml.XmlNodeType.EndElement) {
						throw new Asn1Exception("end of element content expected");
					}
					reader.Read();
					ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram v = ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ValueOf(ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram.ParseValue(enumName));

					Set_ambientOrRoadConditionPictogram(v);
				}
				else {
					// Any other element name is captured whole as character data and kept under id
					// 4, so an unknown alternative can still be decoded without failing.
					Asn1ChoiceExt v = new Asn1ChoiceExt();
					v.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
					SetElement(_EXTELEM1, v);
				}

				// After the alternative, the reader must rest on a tag; when asGroup is false this
				// is the wrapper's end tag, which the final Read consumes.
				reader.MoveToContent();
				if(reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement) {
					throw new System.Xml.XmlException("tag expected");
				}
			}
			else throw new Asn1InvalidChoiceOptionException();
		}
		else {
			throw new Asn1InvalidChoiceOptionException();
		}
		if(!asGroup) {
			reader.Read();
		}
	}

	/// <summary>
	/// A null name falls back to "CHOICE", while an empty name writes no wrapper element, so only
	/// the alternative's own element appears. Each known alternative is written as an element named
	/// after itself, holding the enumerated value.
	/// </summary>
	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		if(elemName == null) {
			elemName = "CHOICE";
		}
		if (elemName.Length > 0) {
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
		}

		switch (choiceID) {
		case _TRAFFICSIGNPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_trafficSignPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "trafficSignPictogram", -1);
				v.Encode(buffer, "trafficSignPictogram");
				buffer.Context.EventDispatcher.EndElement( "trafficSignPictogram", -1);
			}
			break;
		
		case _PUBLICFACILITIESPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_publicFacilitiesPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "publicFacilitiesPictogram", -1);
				v.Encode(buffer, "publicFacilitiesPictogram");
				buffer.Context.EventDispatcher.EndElement( "publicFacilitiesPictogram", -1);
			}
			break;
		
		case _AMBIENTORROADCONDITIONPICTOGRAM:
			{
				ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram v = (ISO14823Code_pictogramCode_serviceCategoryCode_ambientOrRoadConditionPictogram) GetElement();
				buffer.Context.EventDispatcher.StartElement( "ambientOrRoadConditionPictogram", -1);
				v.Encode(buffer, "ambientOrRoadConditionPictogram");
				buffer.Context.EventDispatcher.EndElement( "ambientOrRoadConditionPictogram", -1);
			}
			break;
		
		case _EXTELEM1:
			{
				Asn1OpenType v = (Asn1OpenType) GetElement();
				((Asn1OpenType) v).EncodeAsExtension(buffer);
			}
			break;
		
		default:
			throw new Asn1InvalidChoiceOptionException();
		}

		if (elemName.Length > 0) {
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
	}

	/// <summary>
	/// Prints the variable name and an opening brace, then the element one level deeper under the
	/// alternative's name; with no element set, only the two braces are printed.
	/// </summary>
	public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		if (element != null) {
			element.Print(_out, ElemName, _level+1);
		}
		Indent(_out, _level);
		_out.WriteLine("}");
	}
} //End of ISO14823Code_pictogramCode_serviceCategoryCode

} // End of namespace
