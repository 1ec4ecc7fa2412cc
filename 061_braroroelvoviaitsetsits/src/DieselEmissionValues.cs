/*
 * DieselEmissionValues holds two required members, particulate and absorptionCoeff, and converts
 * them to and from BER, JSON, PER and XML (XER), and also prints them as indented text. Every
 * decoder first calls Init to null both members, then fills them in the fixed order particulate,
 * absorptionCoeff. A required member that is absent raises Asn1MissingRequiredException. The BER,
 * PER and XER paths report each member to buffer.Context.EventDispatcher with StartElement and
 * EndElement calls. Equals and GetHashCode compare both members and treat two nulls as a match.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
public class DieselEmissionValues : Asn1Seq, Asn1XerDecodeMethod {
    /// <summary>
    /// Runs once, before the type is first used, and passes the _rtkey and _licLocation values of
    /// _EfcDsrcApplicationValues to the Asn1Type setters.
    /// </summary>
    static DieselEmissionValues() {
        Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
        Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
    }

	public DieselEmissionValues() {
		Init();
	}

	/// <summary>
	/// Stores both references as given, with no null check.
	/// </summary>
	public DieselEmissionValues(DieselEmissionValues_particulate particulate_, Int2 absorptionCoeff_) {
		this.particulate = particulate_;
		this.absorptionCoeff = absorptionCoeff_;
	}
	
	/// <summary>
	/// Wraps the plain long in a new Int2, so callers need not build one.
	/// </summary>
	public DieselEmissionValues(DieselEmissionValues_particulate particulate_, long absorptionCoeff_) {
        	this.particulate = particulate_;
		this.absorptionCoeff = new Int2(absorptionCoeff_);
	}
	
	public DieselEmissionValues_particulate particulate;
	public Int2    absorptionCoeff;
	
        public string AsnTypeName {
            get {
                return "DieselEmissionValues";
            }
        }
	
	/// <summary>
	/// Decoders call this first, so a reused object drops its old values and a member the input
	/// lacks stays null.
	/// </summary>
	public void Init() {
		this.particulate = null;
		this.absorptionCoeff = null;
	}
	
	/// <summary>
	/// Two null members match, a null against a non-null member does not, and otherwise the
	/// member's own Equals decides.
	/// </summary>
	public override bool Equals(object obj) {
		if (this == obj) return true;
		
		if (!(obj is DieselEmissionValues)) return false;
		
		DieselEmissionValues val = (DieselEmissionValues)obj;
		if (this.particulate == null) {
			if (val.particulate != null) { return false; }
		}
		else if (!this.particulate.Equals(val.particulate)) { 
			return false;
		}
		if (this.absorptionCoeff == null) {
			if (val.absorptionCoeff != null) { return false; }
		}
		else if (!this.absorptionCoeff.Equals(val.absorptionCoeff)) { 
			return false;
		}

		return true;
	} //Equals
	
	/// <summary>
	/// Null members are skipped, so an object with both members null hashes to 1. With member
	/// hashes 5 and 7 the result is 31*1+5=36, then 31*36+7=1123.
	/// </summary>
	public override int GetHashCode() {
		int result = 1;

		if (this.particulate != null) {
			result = 31 * result + this.particulate.GetHashCode();
		}
		if (this.absorptionCoeff != null) {
			result = 31 * result + this.absorptionCoeff.GetHashCode();
		}

		return result;
	} //GetHashCode
	
	
	public override int GetElementCount () {
		return 2;
	}
	
	/// <summary>
	/// Index 0 is particulate and index 1 is absorptionCoeff; any other index yields null, as
	/// GetElementName does.
	/// </summary>
	public override Object GetElementValue(int index) {
		switch (index) {
			case 0 : return this.particulate;
			case 1 : return this.absorptionCoeff;
			default : return null;
		} //switch
	} //GetElementValue

	
	public override string GetElementName(int index) {
		switch (index) {
			case 0 : return "particulate";
			case 1 : return "absorptionCoeff";
			default : return null;
		} //switch
	} //GetElementName

	
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
				    int implicitLength) {
		int decodeLen;
		IntHolder lenHolder = new IntHolder();
		
		// With explicit tagging, MatchTag reads the SEQUENCE tag and returns its length; otherwise
		// the caller has already read the tag and passes the length in.
		decodeLen = explicitTagging ?
			MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

		Init();

		Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, decodeLen);
		// particulate must carry context tag [0] with the constructed bit (0x20) set, because it
		// is itself a structured type.
		if (context.MatchElemTag(0x80, 0x20, 0, lenHolder, true /* SIMPLE */)) {
			int startingByteCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("particulate", -1);
			particulate = new DieselEmissionValues_particulate();
			particulate.Decode(buffer, false,
				lenHolder.mValue); 
			buffer.Context.EventDispatcher.EndElement("particulate", -1);
			// The bytes consumed must equal the declared length. The exception is -9999, the case
			// the code follows with an end-of-contents marker.
			if (buffer.ByteCount - startingByteCount != lenHolder.mValue &&
				lenHolder.mValue != -9999) {
				 throw new Asn1InvalidLengthException();
			}
			if (lenHolder.mValue == -9999) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}

		// absorptionCoeff uses primitive context tag [1], so no end-of-contents check follows it.
		if (context.MatchElemTag(0x80, 0x00, 1, lenHolder, true /* SIMPLE */)) {
			int startingByteCount = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("absorptionCoeff", -1);
			absorptionCoeff = new Int2();
			absorptionCoeff.Decode(buffer, false,
				lenHolder.mValue); 
			buffer.Context.EventDispatcher.EndElement("absorptionCoeff", -1);
			if (buffer.ByteCount - startingByteCount != lenHolder.mValue &&
				lenHolder.mValue != -9999) {
				 throw new Asn1InvalidLengthException();
			}
		}
		else {
			throw new Asn1MissingRequiredException(buffer);
		}

		// An outer SEQUENCE with the -9999 length needs its own end-of-contents marker after both
		// members.
		if (explicitTagging && (decodeLen == -9999)) {
			MatchTag(buffer, Asn1Tag.EOC);
		}
	} //Decode

	
	public override int Encode
	    (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		// Each member's content is written before its tag and length, and absorptionCoeff before
		// particulate. This fits a buffer filled from the end, so the finished bytes read
		// particulate first.
		int totalLen = 0, elemLen;
			buffer.Context.EventDispatcher.StartElement("absorptionCoeff", -1);
			elemLen = absorptionCoeff.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength(0x80, 0x00, 1, elemLen);
			totalLen += elemLen;
			buffer.Context.EventDispatcher.EndElement("absorptionCoeff", -1);
			buffer.Context.EventDispatcher.StartElement("particulate", -1);
			elemLen = particulate.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength(0x80, 0x20, 0, elemLen);
			totalLen += elemLen;
			buffer.Context.EventDispatcher.EndElement("particulate", -1);


		if (explicitTagging) {
			// The SEQUENCE header covers the summed length of both tagged members.
			totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
		}

		return totalLen;
		
	} //Encode

	
	public override void Decode(Asn1JsonDecodeBuffer buffer) {
		Init();
		
		// seqFlags[0] and seqFlags[1] record which keys were seen, so members may come in any
		// order but a repeated key throws.
		bool[] seqFlags = new bool[2];

		buffer.ReadCharacter('{');

		// An empty object "{}" skips the loop and then fails the required-member checks below.
		if (buffer.NextCharacterIsNot('}')) {
			while (true) { // read elems until close brace found
				string elemName = buffer.ReadString();
				buffer.ReadCharacter(':');
				
				if (elemName.Equals("particulate")) {
					if (seqFlags[0]) {
						throw new Asn1SetDuplicateException("particulate");
					}
					seqFlags[0] = true;

					particulate = new DieselEmissionValues_particulate();
					particulate.Decode(buffer);
				}
				else if (elemName.Equals("absorptionCoeff")) {
					if (seqFlags[1]) {
						throw new Asn1SetDuplicateException("absorptionCoeff");
					}
					seqFlags[1] = true;

					absorptionCoeff = new Int2();
					absorptionCoeff.Decode(buffer);
				}
				else {
					 throw new Asn1Exception("unexpected elem: " + elemName);
				}
				
				// The loop ends at the first member not followed by a comma, and the closing brace
				// must come next.
				if (!buffer.NextCharacterIs(',')) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');

		// These checks run only after the whole object is read, so a missing key is reported even
		// when the other keys were valid.
		if (this.particulate == null) {
			throw new Asn1MissingRequiredException("particulate");
		}

		if (this.absorptionCoeff == null) {
			throw new Asn1MissingRequiredException("absorptionCoeff");
		}

	} //Decode

	
	public override void Encode(Asn1JsonOutputStream outstream) {
		outstream.Write('{');
		outstream.IncrLevel();

		outstream.Indent();
		

		// Checks run before any key text is written, but the opening brace has already been
		// emitted, so a failure leaves partial output.
		if (this.particulate == null) { 
                    throw new Asn1MissingRequiredException("particulate");
                }
		outstream.Write('"');
		outstream.Write("particulate");
		outstream.Write("\":");
		particulate.Encode(outstream);

		if (this.absorptionCoeff == null) { 
                    throw new Asn1MissingRequiredException("absorptionCoeff");
                }
		// Only the second member gets a leading comma, which keeps the output free of a trailing
		// comma.
		outstream.Write(',');
		outstream.Indent();
		outstream.Write('"');
		outstream.Write("absorptionCoeff");
		outstream.Write("\":");
		absorptionCoeff.Encode(outstream);

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	} //Encode
	
	/// <summary>
	/// PER carries no tags or names, so both members are read in fixed order with no presence bits.
	/// </summary>
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		Init();
		
		
		buffer.Context.EventDispatcher.StartElement("particulate", -1);
		particulate = new DieselEmissionValues_particulate();
		particulate.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("particulate", -1);

		buffer.Context.EventDispatcher.StartElement("absorptionCoeff", -1);
		absorptionCoeff = new Int2();
		absorptionCoeff.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("absorptionCoeff", -1);

	}
	
	/// <summary>
	/// A null member throws before anything is written for it, but particulate may already be in
	/// the buffer when absorptionCoeff is missing.
	/// </summary>
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		

		if (this.particulate != null) {
			buffer.Context.EventDispatcher.StartElement("particulate", -1);
			particulate.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("particulate", -1);
                }
                else {
                     throw new Asn1MissingRequiredException("particulate");
                }

		if (this.absorptionCoeff != null) {
			buffer.Context.EventDispatcher.StartElement("absorptionCoeff", -1);
			absorptionCoeff.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("absorptionCoeff", -1);
                }
                else {
                     throw new Asn1MissingRequiredException("absorptionCoeff");
                }

	}
	
	/// <summary>
	/// Reads the first node of the document, which must be a start tag, then decodes it as the
	/// wrapper element.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}
		Decode(reader, false);
	} //DecodeDocument
	

	/// <summary>
	/// When asGroup is false, the reader is on the wrapper element, which is stepped into here and
	/// closed at the end. When asGroup is true, the reader is already on the first child.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup) {

		Init();

		// An empty wrapper such as <DieselEmissionValues/> has no children, so the first required
		// member is reported missing.
		if (!asGroup && reader.IsEmptyElement) {
			throw new Asn1MissingRequiredException("particulate");
		}

		String elemName = null;
		if (!asGroup) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
				reader.NodeType != XmlNodeType.EndElement) {
				throw new XmlException("tag expected");
			}
		}

		// decode element particulate
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("particulate")) {
				particulate = new DieselEmissionValues_particulate();
				particulate.Decode(reader, false);
				// MoveToContent skips whitespace and comments, leaving the reader on the next
				// child or on the wrapper's end tag.
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}
			else {
				throw new Asn1XmlUnexpElemExc(elemName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("particulate");
		}

		// decode element absorptionCoeff
		if (reader.NodeType == XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("absorptionCoeff")) {
				absorptionCoeff = new Int2();
				absorptionCoeff.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}
			else {
				throw new Asn1XmlUnexpElemExc(elemName);
			}
		}
		else {
			throw new Asn1MissingRequiredException("absorptionCoeff");
		}

		// Any further element after both members is rejected. Read then moves past the wrapper's
		// end tag.
		if (!asGroup) {
			// handle unexpected element error
			if (reader.NodeType == XmlNodeType.Element) {
				throw new Asn1XmlUnexpElemExc(reader.LocalName);
			}
			reader.Read();
		}

	} //Decode

	
	public override void Encode(Asn1XerEncoder buffer, string elemName) {
		// With no name given, the element is named after the type.
		if (elemName == null) {
			elemName = "DieselEmissionValues";
		}
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("particulate", -1);
			particulate.Encode(buffer, "particulate");
			buffer.Context.EventDispatcher.EndElement("particulate", -1);

			buffer.Context.EventDispatcher.StartElement("absorptionCoeff", -1);
			absorptionCoeff.Encode(buffer, "absorptionCoeff");
			buffer.Context.EventDispatcher.EndElement("absorptionCoeff", -1);
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
		return;
	} //Encode
	

	
	/// <summary>
	/// Null members are left out of the printout, not shown as empty.
	/// </summary>
	public override void Print(TextWriter _out, string _varName, int _level) {
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		if (this.particulate != null) {
			particulate.Print(_out, "particulate", _level + 1);
		}

		if (this.absorptionCoeff != null) {
			absorptionCoeff.Print(_out, "absorptionCoeff", _level + 1);
		}

		Indent(_out, _level);
		_out.WriteLine("}");
	} //Print

} //DieselEmissionValues

}; //namespace braroro.elvovia.its.etsi.ts
