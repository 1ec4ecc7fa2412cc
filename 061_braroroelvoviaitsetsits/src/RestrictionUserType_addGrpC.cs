/*
 * Holds one optional emission value plus a container for extension additions, and converts them to
 * and from BER, JSON, PER and XML text, with value equality, hashing and printing. Each Decode
 * method first calls Init, so no field from an earlier decode survives into the new value. In
 * every format, content this type does not know is kept in extElem1 rather than dropped, and the
 * encoders write it back out. Emission is null when absent, and every encoder skips it in that
 * case.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.IO;
namespace braroro.elvovia.its.etsi.ts {
public class RestrictionUserType_addGrpC : Asn1Seq, Asn1XerDecodeMethod
{
	/// <summary>
	/// Runs once before the type is first used and registers the runtime key and license location
	/// taken from _AddGrpCValues.
	/// </summary>
	static RestrictionUserType_addGrpC() 
	{
		Asn1Type._SetKey2(_AddGrpCValues._rtkey);
		Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
	}

	public String AsnTypeName { get { return "RestrictionUserType-addGrpC"; } }

	/// <summary>
	/// Null means the optional emission component is absent; extElem1 stays null unless a decoder
	/// meets extension content.
	/// </summary>
	public EmissionType emission;
	public Asn1OpenExt extElem1;

	/// 
	/// Constructor. Sets this type to an unitialized state. 
	/// 
	public RestrictionUserType_addGrpC() {
		Init();
	}

	/// 
	/// Constructor. Sets this type to the specified value. 
	/// 
	/// @param emission field to set. 
	/// 
	public RestrictionUserType_addGrpC (EmissionType emission_) {
		// extElem1 is not assigned here, so it keeps its default of null.
		emission = emission_;
	}

	/// 
	/// Sets this type to its default or unitialized state. 
	/// 
	public void Init() {
		emission = null;
		extElem1 = null;
	}

	/// 
	/// Performs a deep comparison of this type with another.
	/// 
	/// Returns true if the values of all fields in this instance are equal to those 
	/// in the specified object instance.
	/// 
	/// @param obj The object to compare this type against. 
	/// @result <i>true</i> if the object type matches. <i>false</i> otherwise. 
	/// 
	public override bool Equals (Object obj) {

		// Reference equality is a shortcut; a null argument fails the type test below and returns
		// false.
		if (this == obj) {
			return true;
		}
		if (!(obj is RestrictionUserType_addGrpC)) {
			return false;
		}

		RestrictionUserType_addGrpC myclass = 
			(RestrictionUserType_addGrpC) obj;
		// Two null fields count as equal; a non-null field defers to its own Equals, which then
		// receives the other side's value even when that is null.
		if (emission == null) {
			if (myclass.emission != null) {
				return false;
			}
		}
		else if (!emission.Equals(myclass.emission)) {
			return false;
		}
		if (extElem1 == null) {
			if (myclass.extElem1 != null) {
				return false;
			}
		}
		else if (!extElem1.Equals(myclass.extElem1)) {
			return false;
		}
		return true;
	}

	/// 
	/// Computes a <i>hashCode</i> value for the value of a RestrictionUserType_addGrpC object instance.
	/// 
	/// @return Computed <i>hashCode</i> integer.
	/// 
	public override int GetHashCode() 
	{
		// Null fields are skipped, so an instance with both fields null hashes to 1; with only
		// emission set to a value hashing to h, the result is 31 + h.
		int _hashCode = 1;

		if (emission != null) {
			_hashCode = 31 * _hashCode + emission.GetHashCode();
		}

		if (extElem1 != null) {
			_hashCode = 31 * _hashCode + extElem1.GetHashCode();
		}

		return _hashCode;
	}
	
	/// <summary>
	/// The count of 2 matches the index cases below; slot 1 is the extension container, which has
	/// no element name.
	/// </summary>
	public override int GetElementCount() {
		return 2;
	}

	public override Object GetElementValue(int index) {
		switch (index) {
		case 0: return emission;
		case 1: return extElem1;
		default: return null;
		}
	}

	public override String GetElementName(int index) {
		switch (index) {
		case 0: return "emission";
		case 1: return null;
		default: return null;
		}
	}

	/// 
	/// Decodes a RestrictionUserType_addGrpC type from BER encoded data.
	/// 
	/// @param buffer decode buffer to read from. 
	/// @param explicitTagging <i>true</i> if explicit tagging was used. 
	/// <i>false</i> otherwise.
	/// @param implicitLength expected length of data encoding if implicit 
	/// tagging was used.
	/// 
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

		int vlen;
		IntHolder lenHolder = new IntHolder();

		// With explicit tagging, MatchTag consumes the SEQUENCE tag and yields the content length;
		// otherwise the caller supplies it. A length of -9999 is what triggers the end-of-contents
		// match at the end.
		vlen = explicitTagging ? 
			(MatchTag(buffer, Asn1Tag.SEQUENCE)) : implicitLength;

		Init();

		Asn1BerDecodeContext context = 
			new Asn1BerDecodeContext (buffer, vlen);

		// Emission is carried under context-specific tag 0x80; if that tag is not next, emission
		// stays null from Init.
		if (context.MatchElemTag ((short) 0x80, 0, 0, lenHolder, true)){
			int bufStart = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement ("emission", -1);
			int itemp = buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, lenHolder.mValue);

			emission = EmissionType.ValueOf(itemp);
			buffer.Context.EventDispatcher.EndElement ("emission", -1);
			// The bytes consumed must equal the declared length unless that length is -9999.
			if (((buffer.ByteCount - bufStart) != lenHolder.mValue) && (lenHolder.mValue != -9999))
				throw new Asn1InvalidLengthException();
		}
		// Any bytes left in the sequence after emission are read as extension components; with
		// none left, extElem1 is null.
		if (!context.Expired()){
			extElem1 = new Asn1OpenExt();
			while (!context.Expired())
				extElem1.DecodeEventComponent (buffer);
		}else{
			extElem1 = null;
		}



		if ((explicitTagging) && (vlen == -9999))
			MatchTag(buffer, Asn1Tag.EOC);
	}

	/// 
	/// Encodes this RestrictionUserType_addGrpC type to BER encoded data. 
	/// 
	/// @param buffer encode buffer to encode into. 
	/// @param explicitTagging <i>true</i> if explicit tagging should be used. 
	/// <i>false</i> otherwise.
	/// 
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		int encodedLength  = 0;

		int lenbytes;

		// Parts are written extension first, then emission, and each tag and length after its
		// content, which is the reverse of the order Decode reads them.
		if (extElem1!= null) {
			buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
			lenbytes = extElem1.Encode(buffer, false);
			encodedLength += lenbytes;
			buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
		}

		if (emission != null) {
			buffer.Context.EventDispatcher.StartElement ("emission", -1);
			lenbytes = emission.Encode(buffer, false);
			// Emission is encoded without its own tag, then wrapped in tag 0x80 sized by lenbytes;
			// encodedLength adds the header bytes here and the content bytes next.
			encodedLength += buffer.EncodeTagAndLength((short) 0x80, (short) 0, 0, lenbytes);


			encodedLength += lenbytes;
			buffer.Context.EventDispatcher.EndElement ("emission", -1);
		}

		if (explicitTagging){
			encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
		}
		return encodedLength;
	}

	public override void Decode (Asn1JsonDecodeBuffer buffer) {
		Init();
		
		// setFlags[0] records that the emission key was seen, so a second emission key throws
		// instead of overwriting.
		bool[] setFlags = new bool[1];
		buffer.ReadCharacter('{');
		if (buffer.NextCharacterIsNot('}')) {
			while (true) {
				String name = buffer.ReadString ();
				buffer.ReadCharacter(':');
				if (name.Equals("emission")) {
					if (setFlags[0])
						throw new Asn1SetDuplicateException("emission");
					setFlags[0] = true;
					// A JSON null for emission leaves it null from Init.
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull ();
					} else {
						emission = EmissionType.ValueOf(EmissionType.ParseJSONValue(buffer.ReadString ()));
					}
				}
				else {
					// Every key other than emission is handed to the extension container, which is
					// created at the first such key.
					if (extElem1 == null)
						extElem1 = new Asn1OpenExt();
					extElem1.DecodeExtension(buffer, name);
				}
				if (!(buffer.NextCharacterIs(','))) break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');
	}

	public override void Encode (Asn1JsonOutputStream outstream) {
		// A comma is written before extElem1 only when emission was already written.
		bool encodedPreviousProperty = false;
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();
		if (emission != null) {
			outstream.Write('\"');
			outstream.Write("emission");
			outstream.Write("\":");
			emission.Encode(outstream);
			encodedPreviousProperty = true;
		}
		if (extElem1 != null) {
			if (encodedPreviousProperty) {
				outstream.Write(',');
				outstream.Indent();
			}
			extElem1.Encode(outstream,  false);
			encodedPreviousProperty = true;
		}

		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	/// 
	/// Decodes this RestrictionUserType_addGrpC type from PER encoded data
	/// using Packed Encoding Rules (PER). 
	/// 
	/// @param buffer packed decode buffer to decode from. 
	/// 
	public override void Decode (Asn1PerDecodeBuffer buffer) {

		int _i;


		Init();
		// The extension bit comes first and the emission presence bit second, the same order
		// Encode writes them.
		bool extbit = buffer.DecodeBit ("extbit");
		bool emissionPresent = buffer.DecodeBit ("emissionPresent");

		if (emissionPresent) {
			buffer.Context.EventDispatcher.StartElement ("emission", -1);
			int itemp = EmissionType.DecodeEnumValue (buffer);
			                 emission = EmissionType.ValueOf(itemp);
			buffer.Context.EventDispatcher.EndElement ("emission", -1);
		} else {
			emission = null;
		}

		// The additions count is followed by one presence bit per addition. For bits 1, 0, 1,
		// slots 0 and 2 are decoded as open types and slot 1 is set to null, so slot indices stay
		// aligned with the bit positions.
		if (extbit) {
			int valueLength = buffer.DecodeSmallLength();
			_i = 0;
			bool[] bits = new bool[valueLength];
			while (_i < valueLength) 
				bits[_i++] = buffer.DecodeBit("unknown");
			_i = 0;
			// _i is 0 here, so this only tests that at least one addition was signalled.
			if (_i < valueLength) {
				extElem1 = new Asn1OpenExt();
				int openTypeCount = 0;
				while (_i < valueLength) {
					if (bits[_i++]) {
						buffer.Context.EventDispatcher.StartElement ("...", -1);
						extElem1.DecodeOpenType(buffer, true, openTypeCount++);
						buffer.Context.EventDispatcher.EndElement ("...", -1);
					}
					else {
						extElem1.SetOpenType (null, openTypeCount++);
					}
				}
			}
			// The buffer is aligned to a byte boundary once the additions have been read.
			buffer.ByteAlign();
		}
	}

	/// 
	/// Encodes this RestrictionUserType_addGrpC type to PER encoded data
	/// using Packed Encoding Rules (PER). 
	/// 
	/// @param buffer packed encode buffer to encode into. 
	/// 
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		// The extension bit is set only when extElem1 holds at least one entry; a non-null but
		// empty container encodes the same as null.
		bool _extPresent = (extElem1 != null) ? (extElem1.mValue.Count != 0) : false;
		buffer.EncodeBit (_extPresent, "extbit");
		buffer.EncodeBit ((emission != null), null);
		if (emission != null) {
			buffer.Context.EventDispatcher.StartElement ("emission", -1);
			emission.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement ("emission", -1);
		}

		if (_extPresent) {
			int numAdds=0;
			if (extElem1 != null)  {
				numAdds += extElem1.mValue.Count;
			}
			// The count goes first, then one presence bit per addition, then the additions
			// themselves, which is the order Decode reads them.
			buffer.EncodeSmallLength(numAdds);
			if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
				extElem1.EncodeExtBits(buffer);
			}
			if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
				extElem1.Encode(buffer);
			}
		}
	}

	/// <summary>
	/// Advances to the first node, which must be a start tag, and decodes it as the outer element.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");

		this.Decode(reader, false);
	}

	public void Decode(XmlReader reader, bool asGroup) {
		Init();
		// With asGroup true the reader is already on the child content, so no wrapper start or end
		// tag is consumed. A non-group empty element is skipped and leaves both fields null.
		if (asGroup || !reader.IsEmptyElement) {
			 if (!asGroup) {
				reader.Read();

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

			}
			

			// Emission is optional and must come first. Its value is a single empty child element
			// whose local name is the enumeration identifier.
			if (reader.NodeType == XmlNodeType.Element &&
			    reader.LocalName.Equals ("emission")) {
				if (reader.IsEmptyElement) {
					throw new Asn1Exception ("unexpected empty element");
				}


				reader.Read ();

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

				if (reader.NodeType != XmlNodeType.Element)
					throw new Asn1Exception
							   ("empty element content");

				String ename = reader.LocalName;

				if (!reader.IsEmptyElement) {
					reader.Read ();

					reader.MoveToContent();

					if (reader.NodeType != XmlNodeType.Element &&
					    reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");

					// The value child must have no content: it is either self-closing or followed
					// at once by its end tag.
					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception
								   ("non-empty element content");
				}

				reader.Read ();

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

				// After the value child, the emission end tag must follow.
				if (reader.NodeType != XmlNodeType.EndElement)
					throw new Asn1Exception
							   ("end of element content expected");

				reader.Read ();
				

						int itemp;
						// The identifier saved in ename is converted to the enumeration value only
						// after the emission element has been fully read.
						itemp = EmissionType.ParseValue(ename);
						                     emission = EmissionType.ValueOf(itemp);




				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}

			int _extti = 0;
			// Each remaining child element is captured raw as character data and stored as an open
			// type at the next index, starting at 0.
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType _extad = new Asn1OpenType();
				_extad.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);

				reader.MoveToContent();

				if (reader.NodeType != XmlNodeType.Element &&
				    reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

				if (extElem1 == null)
					extElem1 = new Asn1OpenExt ();
				extElem1.SetOpenType (_extad, _extti);
				_extti ++;

			}

			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc (reader.LocalName);

				// Consumes the wrapper's end tag.
				reader.Read();
			}

		} else {
			reader.Read();
		}
	}

	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		// A null element name falls back to the ASN.1 type name.
		if (elemName == null) {
			elemName = "RestrictionUserType-addGrpC";
		}
		buffer.EncodeStartElement (elemName);

		buffer.IncrLevel ();

		if (emission != null) {
		buffer.Context.EventDispatcher.StartElement ("emission", -1);
			emission.Encode(buffer, "emission");
		buffer.Context.EventDispatcher.EndElement ("emission", -1);
		}


		// Extension content is written after emission, inside the same wrapper element.
		if (extElem1 != null) {
			extElem1.Encode(buffer);
		}


		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);
	}
 
	public override void Print(TextWriter _out, String _varName, int _level) {
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");

		if (emission != null) {
			emission.Print (_out, "emission", _level + 1);
		}

		if (extElem1 != null) {
			String tname = extElem1.AsnTypeName;
			// The extension's type name is shown in parentheses only when it is non-null and
			// non-empty.
			if ((tname != null) && (!tname.Equals ("")))
				tname = " (" + tname + ")";
			else
				tname = "";
			extElem1.Print (_out, "extElem1" + tname, _level + 1);
		}

		Indent (_out, _level);
		_out.WriteLine("}");
	}



}
} // end namespace braroro.elvovia.its.etsi.ts
