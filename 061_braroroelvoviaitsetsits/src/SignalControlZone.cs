/*
 * Represents a sequence with one required component, zone, and a list of unknown extension values
 * kept in extElem1, and converts it to and from BER, JSON, PER and XML. Each Decode first calls
 * Init so that values from an earlier decode do not survive. It then fills zone and collects any
 * further content into extElem1 without interpreting it. Each Encode emits zone and any stored
 * extensions, and the JSON and PER encoders throw if zone is null. The BER, PER and XER paths
 * report element start and end events to the buffer's event dispatcher around zone.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

//------------------------------------------------------------
public class SignalControlZone : Asn1Seq, Asn1XerDecodeMethod
	{
	/// <summary>
	/// Required component: every decoder either fills it or throws, and it is compared, hashed and
	/// printed only when not null.
	/// </summary>
	public RegionalExtension zone;
	/// <summary>
	/// Holds extension content this type does not know, kept as opaque entries so it can be written
	/// out again; null means none were present.
	/// </summary>
	public Asn1OpenExt      extElem1;

	public new string AsnTypeName
		{
		get { return "SignalControlZone"; }
		}

	// Static constructor sets global runtime key and license for this module
	static SignalControlZone()
		{
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}
	//---------------------------------------------------
	// Constructor(s)
	//
	public SignalControlZone()
		{
		Init();
		}
	public SignalControlZone
		(RegionalExtension zone_)
		{
		// Unlike the parameterless constructor this does not call Init, so extElem1 stays at its
		// default null.
		zone = zone_;
		}

	//---------------------------------------------------
	// Initialization method
	//
	public void Init()
		{
		zone    = null;
		extElem1 = null;
		}

	//---------------------------------------------------
	// Compare method
	//
	public override bool Equals(object obj)
		{
		SignalControlZone lhs;

		if (this == obj)
			{
			return true;
			}
		if (!(obj is SignalControlZone))
			{
			return false;
			}
		lhs = (SignalControlZone) obj;
		// Two null fields count as equal, while a null on only one side makes the objects unequal;
		// extElem1 follows the same rule below.
		if (this.zone == null)
			{
			if (lhs.zone != null)
				{
				return false;
				}
			}
		else if (!this.zone.Equals(lhs.zone))
			{
			return false;
			}
		if (this.extElem1 == null)
			{
			if (lhs.extElem1 != null)
				{
				return false;
				}
			}
		else if (!this.extElem1.Equals(lhs.extElem1))
			{
			return false;
			}
		return true;
		}

	/// <summary>
	/// Hascode method
	/// </summary>
	public override int GetHashCode()
		{
		// Combines the non-null fields with a multiplier of 31 and skips null fields. Example: a
		// zone hash of 5 and no extension gives 31 * 1 + 5 = 36. Equal objects get equal hashes
		// because Equals compares the same two fields.
		int _hashCode = 1;
		if (zone != null)
			{
			_hashCode = 31 * _hashCode + zone.GetHashCode();
			}
		if (extElem1 != null)
			{
			_hashCode = 31 * _hashCode + extElem1.GetHashCode();
			}
		return _hashCode;
		}

	//---------------------------------------------------
	// Methods used by the encode/decode event dispatcher
	//
	public override int GetElementCount()
		{
		return 2;
		}

	/// <summary>
	/// Index 0 is zone and 1 is the extension list; any other index yields null.
	/// </summary>
	public override object GetElementValue(int index)
		{
		switch (index)
			{
			case 0:
				return zone;
			case 1:
				return extElem1;
				default:
				return null;
				}
		}

	public override string GetElementName(int index)
		{
		switch (index)
			{
			case 0:
				return "zone";
			case 1:
				// The extension slot has no element name.
				return null;
				default:
				return null;
				}
		}

		

	//---------------------------------------------------
	// Basic Encoding Rules (BER) Decode method
	//
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, 
			int implicitLength)
		{
		// With explicit tagging the outer SEQUENCE tag is read here and its length used; otherwise
		// the caller has already consumed the tag and passes the length in.
		int sequenceTaglen = explicitTagging ?   
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init();

		// The context bounds the sequence content so that Expired reports when all of it has been
		// consumed.
		Asn1BerDecodeContext sequenceContext = 
			new Asn1BerDecodeContext(buffer, sequenceTaglen);
		IntHolder zone_taglen = new IntHolder();

		// zone must carry context tag [0] in constructed form (class 128, form 32, number 0); if
		// the first element does not match, decoding stops with a missing-required error.
		if (sequenceContext.MatchElemTag(128, 32, 0, zone_taglen, true))
			{
			int zone_byteCount = buffer.ByteCount;

			buffer.Context.EventDispatcher.StartElement("zone", -1);
			zone = new RegionalExtension();
			zone.Decode(buffer, false, zone_taglen.mValue);
			buffer.Context.EventDispatcher.EndElement("zone", -1);

			// The bytes actually consumed must equal the declared length. A length of -9999 marks
			// the indefinite form, which has no fixed count and is closed by an end-of-contents
			// tag instead.
			if ((buffer.ByteCount - zone_byteCount != zone_taglen.mValue) 
				&& (zone_taglen.mValue != -9999))
				{
				throw new Asn1InvalidLengthException();
				}
			if (zone_taglen.mValue == -9999)
				{
				MatchTag(buffer, Asn1Tag.EOC);
				}
			}
		else 
			{
			throw new Asn1MissingRequiredException(buffer);
			}

		// Anything left inside the sequence after zone is kept as extension components, one per
		// loop pass, until the content is used up.
		if (!sequenceContext.Expired())
			{
			extElem1 = new Asn1OpenExt();
			while (!sequenceContext.Expired())
				{
				extElem1.DecodeEventComponent(buffer);
				}
			}
		else
			{
			extElem1 = null;
			}		

		// An indefinite-length outer SEQUENCE read here needs its own end-of-contents tag
		// consumed.
		if (explicitTagging && sequenceTaglen == -9999)
			{
			MatchTag(buffer, Asn1Tag.EOC);
			}
		} // Decode

	//---------------------------------------------------
	// Basic Encoding Rules (BER) Encode method
	//
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
		int totalSize = 0;
		int encodeLength;
		

    // Components are written in reverse of their decoded order, extensions before zone. The
    // SEQUENCE header comes last, once totalSize holds the full content length, so changing this
    // order changes the encoding.
    if (extElem1 != null)
			{
			buffer.Context.EventDispatcher.StartElement("extElem1", -1);
			encodeLength = extElem1.Encode(buffer, false);
			totalSize += encodeLength;
			buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}
		

		buffer.Context.EventDispatcher.StartElement("zone", -1);
		// zone is encoded with implicit tagging and then wrapped in the [0] constructed tag, which
		// matches what Decode checks for.
		encodeLength = zone.Encode(buffer, false);
		totalSize += buffer.EncodeTagAndLength(128, 32, 0, encodeLength);
		totalSize += encodeLength;
		buffer.Context.EventDispatcher.EndElement("zone", -1);
		
		if (explicitTagging) 
			{
			totalSize += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalSize);
			}

		return totalSize;
		} // Encode

	//---------------------------------------------------
	// Basic JavaScript Object Notation Encoding Rules (JER) Decode method
	//
	public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
		Init();
		// Tracks whether zone has been seen so that a second zone key is rejected.
		bool[] zone_setFlag = new bool[1];
		buffer.ReadCharacter(Asn1Json.L_BRACE);

		// An empty object skips the loop and then fails the required-zone check below.
		if (buffer.NextCharacterIsNot(Asn1Json.R_BRACE))
			{
			while (true)
				{
				String name = buffer.ReadString();

				buffer.ReadCharacter(Asn1Json.COLON);
				if (name.Equals("zone"))
					{
					if (zone_setFlag[0])
						{
						throw new Asn1SetDuplicateException("zone");
						}
					zone_setFlag[0] = true;
					zone = new RegionalExtension();
					zone.Decode(buffer);
					}
				else
					{
					// Any key other than zone is treated as an unknown extension and stored under
					// its name in extElem1.
					if (extElem1 == null) 
						{
						extElem1 = new Asn1OpenExt();
						}
					extElem1.DecodeExtension(buffer, name);
					}
				// The loop ends at the first member not followed by a comma, so the closing brace
				// must come next.
				if (!buffer.NextCharacterIs(Asn1Json.COMMA))
					break;
				buffer.ReadCharacter(Asn1Json.COMMA);
				}
			}

		buffer.ReadCharacter(Asn1Json.R_BRACE);
			if (zone == null)
				{
				throw new Asn1MissingRequiredException("zone");
				}

		}

	//---------------------------------------------------
	// Basic JavaScript Object Notation Encoding Rules (JER) Encode method
	//
	public override void Encode(Asn1JsonOutputStream outstream)
		{
		outstream.Write(Asn1Json.L_BRACE);
		outstream.IncrLevel();
		outstream.Indent();


		if (zone == null)
			{
			throw new Asn1MissingRequiredException("zone");
			}
		outstream.Write(Asn1Json.QUOTE);
		outstream.Write("zone");
		outstream.Write(Asn1Json.QCOLON);
		zone.Encode(outstream);

		// Extension members are appended after zone with a comma, so zone is always written first.
		if (extElem1 != null)
			{
			outstream.Write(Asn1Json.COMMA);
			outstream.Indent();
			extElem1.Encode(outstream, false);
			}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(Asn1Json.R_BRACE);
		} // Encode

	//---------------------------------------------------
	// Basic Packed Encoding Rules (PER) Decode method
	//
	public override void Decode(Asn1PerDecodeBuffer buffer)
		{
		Init();
		
		// The leading bit tells whether extension additions follow the root component.
		bool extBit = buffer.DecodeBit("extbit");

		buffer.Context.EventDispatcher.StartElement("zone", -1);
		zone = new RegionalExtension();
		zone.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("zone", -1);
		
		if (extBit)
			{			
			// Extensions are read as a count, then one presence bit per extension, then an open
			// type for each bit that is set. Example: count 3 with bits 1,0,1 decodes open types
			// into slots 0 and 2 and sets slot 1 to null.
			int bitCount = buffer.DecodeSmallLength();
						int i = 0;
			int bitOff = buffer.BitOffset;
			bool[] extbits = new bool[bitCount];
			while (i < bitCount)
				{
				extbits[i++] = buffer.DecodeBit("unknown");
				}
			i = 0;
			// i is zero here, so this only tests that the count is positive.
			if (i < bitCount)
				{
				extElem1 = new Asn1OpenExt();
				int numUnknownExts = 0;
				for (; i < bitCount; i++)
					{
					if (extbits[i])
						{
						buffer.Context.EventDispatcher.StartElement("...", -1);
						extElem1.DecodeOpenType(buffer, true, numUnknownExts++);
						buffer.Context.EventDispatcher.EndElement("...", -1);
						}
					else
						{
						extElem1.SetOpenType(null, numUnknownExts++);
						}
					}
				}
			buffer.ByteAlign();
			}
		}
    
	//---------------------------------------------------
	// Basic Packed Encoding Rules (PER) Encode method
	//
	public override void Encode(Asn1PerEncodeBuffer buffer)
		{
		// The extension bit is set only when extElem1 holds at least one entry, so an empty list
		// encodes the same as null.
		bool hasUnknownExts = 
			(extElem1 != null) &&
			(extElem1.mValue.Count != 0);

		buffer.EncodeBit(hasUnknownExts, "extbit");

		if (zone != null)
			{
			buffer.Context.EventDispatcher.StartElement("zone", -1);
			zone.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("zone", -1);
			}
		else
			{
			throw new Asn1MissingRequiredException("zone");
			}
		
		if (hasUnknownExts)
			{
			int bitCount = 0;
			if (extElem1 != null)
				{
				bitCount += extElem1.mValue.Count;
				}
			// Writes the count, the presence bits and the open types in the same order Decode
			// reads them.
			buffer.EncodeSmallLength(bitCount);

			if ((extElem1 != null) && (extElem1.mValue.Count > 0))
				{
				extElem1.EncodeExtBits(buffer);
				}

			if ((extElem1 != null) && (extElem1.mValue.Count > 0))
				{
				extElem1.Encode(buffer);
				}
			}

		} // Encode

	 
	//---------------------------------------------------
	// Decode/Encode an XML document
	//
	public void DecodeDocument(XmlReader reader)
		{
		// Moves onto the first node and requires it to be a start element before decoding it as a
		// non-group element.
		reader.Read();
		if (!reader.IsStartElement())
			{
			throw new Asn1Exception("start tag expected");
			}

		Decode(reader, false);
		}
	
	//---------------------------------------------------
	// XML Encoding Rules (XER)  Decode method
	//
	public void Decode(XmlReader reader, bool asGroup)
		{
		Init();

		// asGroup means the reader is already on the child elements, so no outer start tag is read
		// and no closing tag is consumed. An empty outer element cannot hold the required zone and
		// is rejected.
		if (asGroup || (!reader.IsEmptyElement))
			{
			String tagName = null;
			
			if (!asGroup)
				{
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) && 
					(reader.NodeType != XmlNodeType.EndElement))
					{
					throw new XmlException("tag expected");
					}
				}
			// The first child must be zone. Any other element name raises an unexpected-element
			// error, and no child at all means zone is missing.
			if (reader.NodeType == XmlNodeType.Element)
				{
				tagName = reader.LocalName;
				if (tagName.Equals("zone"))
					{
						zone = new RegionalExtension();
						zone.Decode(reader, false);
						reader.MoveToContent();
						if ((reader.NodeType != XmlNodeType.Element) && 
							(reader.NodeType != XmlNodeType.EndElement))
							{
							throw new XmlException("tag expected");
							}
						}

				else
					{
					throw new Asn1XmlUnexpElemExc(tagName);
					}
				}
			else
				{
				throw new Asn1MissingRequiredException("zone");
				}

			int extCount = 0;
			// Each further child element is captured whole as character data and stored at the
			// next extension index, so it can be written out again.
			while (reader.NodeType == XmlNodeType.Element)
				{
				Asn1OpenType xmlout = new Asn1OpenType();
				xmlout.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 
						3);
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) && 
					(reader.NodeType != XmlNodeType.EndElement))
					{
					throw new XmlException("tag expected");
					}
				if (extElem1 == null)
					extElem1 = new Asn1OpenExt();
				extElem1.SetOpenType(xmlout, extCount);
				extCount++;
				}
			if (!asGroup)
				{
				if (reader.NodeType == XmlNodeType.Element)
					{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
				// Moves past the outer end tag once all children are consumed.
				reader.Read();
				}
			}
		else
			{
			throw new Asn1MissingRequiredException("zone");
			}
		} // Decode

	//---------------------------------------------------
	// XML Encoding Rules (XER) Encode method
	//
	public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
		
		// With no name given, the element takes the type name.
		if (elemName == null)
			{
			elemName = "SignalControlZone";
			}
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
			{
			buffer.Context.EventDispatcher.StartElement("zone", -1);
			zone.Encode(buffer, "zone");
			buffer.Context.EventDispatcher.EndElement("zone", -1);
			}

		if (extElem1 != null)
			{
			extElem1.Encode(buffer);
			}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
		} // Encode

	//---------------------------------------------------
	// Dump method
	//
	public override void Print(TextWriter _out, String _varName, int _level)
		{
		this.Indent(_out, _level);
		_out.WriteLine(_varName + " {");
		if (zone != null) zone.Print(_out, "zone", _level + 1);
		if (extElem1 != null) 
			{
			// The extension's type name, when non-empty, is appended in parentheses to its label.
			String _typeName = extElem1.AsnTypeName;
			if ((_typeName != null) && (! _typeName.Equals("")))
				_typeName = " (" + _typeName + ")";
			else _typeName = "";
			extElem1.Print(_out, "extElem1" + _typeName, _level + 1);
			}
		this.Indent(_out, _level);
		_out.WriteLine("}");
		} // Print

	} // SignalControlZone

} // namespace braroro.elvovia.its.etsi.ts
