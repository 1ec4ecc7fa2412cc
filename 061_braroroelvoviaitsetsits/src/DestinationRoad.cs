/*
 * A record with one required field, derType, and two optional fields: ronId, limited to 1 to 999,
 * and ronText. A null field means the field is absent. Each of the four decoders (BER, JSON, PER,
 * XER) starts with Init and rejects input that lacks derType. The BER, JSON and XER paths check
 * the ronId range themselves, while PER passes the range to the integer codec. Equals,
 * GetHashCode, the element accessors and Print all walk the three fields in the same order.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Xml;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;



public class DestinationRoad : Asn1Seq, Asn1XerDecodeMethod {

	public DDD_DER derType;
	/// <summary>
	/// The 1 to 999 limit is not enforced here; it is checked only when the value is encoded or
	/// decoded.
	/// </summary>
	public Asn1Integer ronId;
	public Asn1UTF8String ronText;
	public string AsnTypeName { get { return "DestinationRoad"; } }

	static DestinationRoad() {		
		Asn1Type._SetKey2(_IVIValues._rtkey);
		Asn1Type._SetLicLocation(_IVIValues._licLocation);
	}

	/// <summary>
	/// Leaves all three fields null, so derType must be assigned before any encode.
	/// </summary>
	public DestinationRoad () {
		Init();
	}
	/// <summary>
	/// These constructors store their arguments as given, without null or range checks; ronId is
	/// validated only on encode.
	/// </summary>
	public DestinationRoad(DDD_DER derType_, Asn1Integer ronId_, Asn1UTF8String ronText_) {
		derType = derType_;
		ronId = ronId_;
		ronText = ronText_;
	}
	public DestinationRoad(DDD_DER derType_) {
		derType = derType_;
	}
	public DestinationRoad(long derType_, long ronId_, String ronText_) {
		derType = new DDD_DER(derType_);
		ronId = new Asn1Integer(ronId_);
		ronText = new Asn1UTF8String(ronText_);
	}
	public DestinationRoad(long derType_) {
		derType = new DDD_DER(derType_);
	}


	public void Init() {
		derType = null;
		ronId = null;
		ronText = null;
	}



 	/// <summary>
 	/// Compares field by field, and a null field matches only another null field; non-null fields
 	/// defer to their own Equals.
 	/// </summary>
 	public override bool Equals(object obj) {
		if (this == obj) {
			return true;
		}
		if (!(obj is DestinationRoad)) {
			return false;
		}
		DestinationRoad other_ = (DestinationRoad)obj;
		if (derType == null) {
			if (other_.derType != null) {
				return false;
			}
		} else if (!derType.Equals(other_.derType)) {
			return false;
		}
		if (ronId == null) {
			if (other_.ronId != null) {
				return false;
			}
		} else if (!ronId.Equals(other_.ronId)) {
			return false;
		}
		if (ronText == null) {
			if (other_.ronText != null) {
				return false;
			}
		} else if (!ronText.Equals(other_.ronText)) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Null fields are skipped, so the hash matches Equals; for example, with only derType set and
	/// hashing to h, the result is 31 * 1 + h = 31 + h.
	/// </summary>
	public override int GetHashCode() {
		int result_ = 1;
		if (derType != null) {
			result_ = 31 * result_ + derType.GetHashCode();
		}
		if (ronId != null) {
			result_ = 31 * result_ + ronId.GetHashCode();
		}
		if (ronText != null) {
			result_ = 31 * result_ + ronText.GetHashCode();
		}
		return result_;
	}

	public override int GetElementCount() { 
		return 3;
	}

	/// <summary>
	/// Indexes 0, 1 and 2 follow declaration order and match GetElementName; any other index yields
	/// null.
	/// </summary>
	public override Object GetElementValue(int index) {
		switch (index) {
			case 0:
				return derType;
			case 1:
				return ronId;
			case 2:
				return ronText;
			default:
				return null;
		} // switch
	}

	public override string GetElementName(int index) {
		switch (index) {
			case 0:
				return "derType";
			case 1:
				return "ronId";
			case 2:
				return "ronText";
			default:
				return null;
		} // switch
	}

	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
		// With explicit tagging the SEQUENCE tag is matched and its length is used; otherwise the
		// caller supplies the content length.
		int totalLength = explicitTagging ? Asn1Type.MatchTag(buffer,Asn1Tag.SEQUENCE) : implicitLength;

		Init();

		// The context limits the field-tag search to totalLength bytes of content.
		Asn1BerDecodeContext context_ = new Asn1BerDecodeContext(buffer, totalLength);
		IntHolder lenVal_ = new IntHolder();
		// derType carries context-specific tag 0; if the tag is not found, decoding fails with
		// Asn1MissingRequiredException.
		if (context_.MatchElemTag(0x80, 0, 0, lenVal_, true)) { // DestinationRoad.derType
			int startBytePos_ = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("derType", -1);
			derType = new DDD_DER();
			derType.Decode(buffer, false, lenVal_.mValue);
			buffer.Context.EventDispatcher.EndElement("derType", -1);
			// The bytes consumed must equal the declared field length, except when that length is
			// -9999.
			if ((buffer.ByteCount - startBytePos_) != lenVal_.mValue && lenVal_.mValue != -9999)
				throw new Asn1InvalidLengthException();
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}
		// If tag 1 is not matched, ronId stays null from Init; the range is checked here because
		// Asn1Integer itself carries no bounds.
		if (context_.MatchElemTag(0x80, 0, 1, lenVal_, true)) { // DestinationRoad.ronId
			int startBytePos_ = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("ronId", -1);
			ronId = new Asn1Integer();
			ronId.Decode(buffer, false, lenVal_.mValue);
			if (ronId.mValue < 1L || ronId.mValue > 999L)
				throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
			buffer.Context.EventDispatcher.EndElement("ronId", -1);
			if ((buffer.ByteCount - startBytePos_) != lenVal_.mValue && lenVal_.mValue != -9999)
				throw new Asn1InvalidLengthException();
		} // DestinationRoad.ronId
		if (context_.MatchElemTag(0x80, 0, 2, lenVal_, true)) { // DestinationRoad.ronText
			int startBytePos_ = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("ronText", -1);
			ronText = new Asn1UTF8String();
			ronText.Decode(buffer, false, lenVal_.mValue);
			buffer.Context.EventDispatcher.EndElement("ronText", -1);
			if ((buffer.ByteCount - startBytePos_) != lenVal_.mValue && lenVal_.mValue != -9999)
				throw new Asn1InvalidLengthException();
		} // DestinationRoad.ronText
		// When the outer length is -9999, an end-of-contents tag must follow the fields.
		if (explicitTagging && totalLength == -9999)
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
	}

	/// <summary>
	/// Fields are written last to first, and each tag-and-length is written after its content, so
	/// the finished bytes read derType, ronId, ronText. For example, ronId 5 gives one content byte
	/// plus tag 0x81 and a length byte, 3 bytes in all.
	/// </summary>
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int totalLength_ = 0;
	
		int elemLen_;
		if (ronText != null) {
			buffer.Context.EventDispatcher.StartElement("ronText", -1);
			elemLen_ = ronText.Encode(buffer, false);
			totalLength_ += buffer.EncodeTagAndLength(0x80, (short)0, 2, elemLen_);
			totalLength_ += elemLen_;
			buffer.Context.EventDispatcher.EndElement("ronText", -1);
		}
		if (ronId != null) {
			buffer.Context.EventDispatcher.StartElement("ronId", -1);
			if (ronId.mValue < 1L || ronId.mValue > 999L)
				throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
			elemLen_ = ronId.Encode(buffer, false);
			totalLength_ += buffer.EncodeTagAndLength(0x80, (short)0, 1, elemLen_);
			totalLength_ += elemLen_;
			buffer.Context.EventDispatcher.EndElement("ronId", -1);
		}
		buffer.Context.EventDispatcher.StartElement("derType", -1);
		elemLen_ = derType.Encode(buffer, false);
		totalLength_ += buffer.EncodeTagAndLength(0x80, (short)0, 0, elemLen_);
		totalLength_ += elemLen_;
		buffer.Context.EventDispatcher.EndElement("derType", -1);
		// The outer SEQUENCE header is added only under explicit tagging; with implicit tagging
		// the caller writes its own tag.
		if (explicitTagging) {
			totalLength_ += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength_);
		}

		return totalLength_;
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		Init();

		// Keys may appear in any order; seen[i] follows element order and rejects a key that
		// appears twice.
		int n_elems = 3;
		bool[] seen = new bool[n_elems];


		buffer.ReadCharacter('{');
		if (buffer.NextCharacterIsNot('}')) {
			while(true) {
				String elemName_ = buffer.ReadString();
				buffer.ReadCharacter(':');
				if (elemName_.Equals("derType")) {
					if (seen[0])
						throw new Asn1SetDuplicateException("derType");
					seen[0] = true;
					derType = new DDD_DER();
					derType.Decode(buffer);
				}
				else if (elemName_.Equals("ronId")) {
					if (seen[1])
						throw new Asn1SetDuplicateException("ronId");
					seen[1] = true;
					// A JSON null literal, detected by peeking 'n', leaves the optional field
					// null; derType has no such branch.
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						ronId = new Asn1Integer();
						ronId.Decode(buffer);
						if (ronId.mValue < 1L || ronId.mValue > 999L)
							throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
					}
				}
				else if (elemName_.Equals("ronText")) {
					if (seen[2])
						throw new Asn1SetDuplicateException("ronText");
					seen[2] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						ronText = new Asn1UTF8String();
						ronText.Decode(buffer);
					}
				}
				else {
					throw new Asn1Exception("unexpected elem: " + elemName_);
				}
				// The loop ends as soon as no comma follows a value.
				if (!buffer.NextCharacterIs(','))
			 	break;
				buffer.ReadCharacter(',');
			} // while
		}
		buffer.ReadCharacter('}');
		// The check runs after the closing brace, so a missing derType is caught in any key order,
		// including for an empty object.
		if (derType == null) {
			throw new Asn1MissingRequiredException("derType");
		}
	}

	/// <summary>
	/// derType is written first, then each present optional field preceded by a comma; absent
	/// fields are left out rather than written as null.
	/// </summary>
	public override void Encode(Asn1JsonOutputStream outstream) {
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();
		if (derType == null) {
			throw new Asn1MissingRequiredException("derType");
		}
		outstream.Write('"');
		outstream.Write("derType");
		outstream.Write("\":");
		derType.Encode(outstream);
		if (ronId != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("ronId");
			outstream.Write("\":");
			if (ronId.mValue < 1L || ronId.mValue > 999L)
				throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
			ronId.Encode(outstream);
		}
		if (ronText != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("ronText");
			outstream.Write("\":");
			ronText.Encode(outstream);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}
	
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		Init();
	
   		bool preambleBit_;
		preambleBit_ = buffer.DecodeBit("ronIdPresent");
		bool preambleBit_2;
		preambleBit_2 = buffer.DecodeBit("ronTextPresent");

		buffer.Context.EventDispatcher.StartElement("derType", -1);
		derType = new DDD_DER();
		derType.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("derType", -1);
		if (preambleBit_) {
		buffer.Context.EventDispatcher.StartElement("ronId", -1);
			ronId = new Asn1Integer();
			// The bounds 1 and 999 go to the codec, which decodes the value as a constrained
			// integer.
			ronId.Decode(buffer, 1L, 999L);
		buffer.Context.EventDispatcher.EndElement("ronId", -1);
		}
		else {
			ronId = null;
		}
		if (preambleBit_2) {
		buffer.Context.EventDispatcher.StartElement("ronText", -1);
			ronText = new Asn1UTF8String();
			ronText.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("ronText", -1);
		}
		else {
			ronText = null;
		}

	}


	/// <summary>
	/// The presence bits are written before derType, in the same order the decoder reads them.
	/// </summary>
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		buffer.EncodeBit(ronId != null, null);
		buffer.EncodeBit(ronText != null, null);
		if (derType != null) {
			buffer.Context.EventDispatcher.StartElement("derType", -1);
			derType.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("derType", -1);
		} else {
			throw new Asn1MissingRequiredException("derType");
		}
		if (ronId != null) {
			buffer.Context.EventDispatcher.StartElement("ronId", -1);
			ronId.Encode(buffer, 1L, 999L);
			buffer.Context.EventDispatcher.EndElement("ronId", -1);
		}
		if (ronText != null) {
			buffer.Context.EventDispatcher.StartElement("ronText", -1);
			ronText.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("ronText", -1);
		}
	}

	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup) {
		Init();
	
		// An empty wrapper element cannot hold derType, so it fails as a missing field.
		if (asGroup || !reader.IsEmptyElement) {
			String name = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
					throw new XmlException("tag expected");
				}
			}
			if (reader.NodeType == XmlNodeType.Element) { // DestinationRoad.derType
				name = reader.LocalName;
				if (name.Equals("derType")) { // DestinationRoad.derType
					derType = new DDD_DER();
					derType.Decode(reader, false);
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
						throw new XmlException("tag expected");
					}
				}
				else {
					throw new Asn1XmlUnexpElemExc(name);
				}
			} // DestinationRoad.derType
			else {
				throw new Asn1MissingRequiredException("derType");
			}
			if (reader.NodeType == XmlNodeType.Element) { // DestinationRoad.ronId
				name = reader.LocalName;
				if (name.Equals("ronId")) { // DestinationRoad.ronId
					ronId = new Asn1Integer();
					// Reads the text and moves past the end tag; the range is checked only
					// afterwards.
					string value_ = reader.ReadElementContentAsString();
					ronId.DecodeXER(value_, null);
						if (ronId.mValue < 1L || ronId.mValue > 999L)
							throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element) {
						name = reader.LocalName;
					}
				}
			} // DestinationRoad.ronId
			if (reader.NodeType == XmlNodeType.Element) { // DestinationRoad.ronText
				name = reader.LocalName;
				if (name.Equals("ronText")) { // DestinationRoad.ronText
					ronText = new Asn1UTF8String();
					string value_ = reader.ReadElementContentAsString();
					ronText.DecodeXER(value_, null);
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element) {
						name = reader.LocalName;
					}
				}
			} // DestinationRoad.ronText
			// Any element still unread after the three fields is unexpected; the final Read
			// consumes the wrapper's end tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		} else {
			throw new Asn1MissingRequiredException("derType");
		}
	}

	public override void Encode(Asn1XerEncoder buffer, string elemName) {
		// A null element name defaults to the type name.
		elemName = elemName == null ? "DestinationRoad" : elemName;
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		buffer.Context.EventDispatcher.StartElement("derType", -1);
		derType.Encode(buffer, "derType");
		buffer.Context.EventDispatcher.EndElement("derType", -1);
		if (ronId != null) {
			buffer.Context.EventDispatcher.StartElement("ronId", -1);
			if (ronId.mValue < 1L || ronId.mValue > 999L)
				throw new Asn1ConsVioException("ronId.mValue", ronId.mValue);
			ronId.Encode(buffer, "ronId");
			buffer.Context.EventDispatcher.EndElement("ronId", -1);
		}
		if (ronText != null) {
			buffer.Context.EventDispatcher.StartElement("ronText", -1);
			ronText.Encode(buffer, "ronText");
			buffer.Context.EventDispatcher.EndElement("ronText", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Writes the name and braces at _level and each non-null field at _level + 1.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level) {
	    Indent(_out, _level);
	    _out.WriteLine(_varName + " {");
	    if (derType != null) {
	        derType.Print(_out, "derType", _level+1);
	    }
	    if (ronId != null) {
	        ronId.Print(_out, "ronId", _level+1);
	    }
	    if (ronText != null) {
	        ronText.Print(_out, "ronText", _level+1);
	    }
	    Indent(_out, _level);
	    _out.WriteLine("}");
	}


}


}
