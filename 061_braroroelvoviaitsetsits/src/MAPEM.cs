/*
 * Holds an ASN.1 SEQUENCE of two required fields, a header followed by a map payload, and converts
 * it to and from BER, PER, JSON and XML, and can also print it as indented text. Each decoder
 * first clears both fields with Init and then reads them in element order, handing each field to
 * its own type's decoder for the same encoding. The BER, JSON and XML decoders throw when either
 * field is absent. The JSON and PER encoders throw for a null field before writing it. The BER and
 * PER paths and the XER encoder also report the start and end of each field to the buffer
 * context's event dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class MAPEM : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Element 0 of the sequence; the same order holds in every encoding.
		/// </summary>
		public ItsPduHeader header;
		/// <summary>
		/// Element 1; it always follows the header.
		/// </summary>
		public MapData map;

		public String AsnTypeName
		{
			get
			{
				return "MAPEM";
			}
		}

		/// <summary>
		/// Runs once before the type is first used, passing values from
		/// _MAPEM_PDU_DescriptionsValues to the runtime's static setters.
		/// </summary>
		static MAPEM()
		{
			Asn1Type._SetKey2 (_MAPEM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation (_MAPEM_PDU_DescriptionsValues._licLocation);
		}

		public MAPEM ()
		{
			Init ();
		}
	
		/// <summary>
		/// Stores the given objects as they are, without Init and without null checks, so a null
		/// argument only fails later at encode time.
		/// </summary>
		public MAPEM (
			ItsPduHeader header_,
			MapData map_)
		{
			header = header_;
			map = map_;
		}

		public void Init()
		{
			header = null;
			map = null;
		}
	
		/// <summary>
		/// A null field equals only a null field on the other side; a non-null field is compared
		/// with its own Equals.
		/// </summary>
		public override Boolean Equals (Object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is MAPEM))
				return false;

			MAPEM t = (MAPEM) obj;
			if (header == null) {
				if (t.header != null)
					return false;
			}
			else if (!header.Equals(t.header))
				return false;
			if (map == null) {
				if (t.map != null)
					return false;
			}
			else if (!map.Equals(t.map))
				return false;
			return true;
		}

		public override int GetHashCode ()
		{
			// Null fields are skipped. With hashes h and m this gives 31*(31+h)+m, and it gives 1
			// when both are null.
			int hc = 1;
			if (header != null)
				hc = 31 * hc + header.GetHashCode();
			if (map != null)
				hc = 31 * hc + map.GetHashCode();
			return hc;
		}

		public override int GetElementCount()
		{
			return 2;
		}

		/// <summary>
		/// Index 0 is the header and index 1 is the map, matching GetElementName; any other index
		/// yields null.
		/// </summary>
		public override Object GetElementValue(int index)
		{
			switch(index)
			{
				case 0:
					return header;
				case 1:
					return map;
				default:
					return null;
			}
		}

		public override String GetElementName(int index)
		{
			switch(index)
			{
				case 0:
					return "header";
				case 1:
					return "map";
				default:
					return null;
			}
		}

		public override void Decode (Asn1BerDecodeBuffer buffer, Boolean explicitTagging, int implicitLength)
		{
			int totalCnt;
			// With explicit tagging the SEQUENCE tag is read here and its length is used;
			// otherwise the caller has already consumed the tag and passes the length. -9999 marks
			// an indefinite length.
			int llen = (explicitTagging) ? Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

			Init();

			Asn1BerDecodeContext Context = new Asn1BerDecodeContext(buffer, llen);
			IntHolder lenHolder = new IntHolder();

			// Header, element 0
			if (Context.MatchElemTag((short)0x80, (short)0x0020, 0x00, lenHolder, true))
			{
				// The byte count before the field is used to check that the field consumed exactly
				// its declared length.
				totalCnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("header", -1);
				header = new ItsPduHeader();
				header.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("header", -1);
				// The check is skipped for an indefinite length (-9999), because that content ends
				// with an end-of-contents marker instead, which the next step consumes.
				if ((buffer.ByteCount - totalCnt != lenHolder.mValue) && lenHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException ();
				}
				if (lenHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				// A missing or mis-tagged [0] element fails here, so the map is never looked for
				// without a header.
				throw new Asn1MissingRequiredException (buffer);
			}

			// Map, element 1
			if (Context.MatchElemTag((short)0x80, (short)0x0020, 0x1, lenHolder, true))
			{
				totalCnt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("map", -1);
				map = new MapData();
				map.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("map", -1);
				if ((buffer.ByteCount - totalCnt != lenHolder.mValue) && lenHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException ();
				}
				if (lenHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException (buffer);
			}

			// An indefinite-length outer SEQUENCE needs its own end-of-contents marker after both
			// fields.
			if (explicitTagging && llen == -9999)
			{
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
		}
	
		public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
		{
			int totalLen = 0;
			int encLen;

			// Map, index 1
			buffer.Context.EventDispatcher.StartElement("map", -1);
			encLen = map.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0x0020, 0x1, encLen);
			totalLen += encLen;
			buffer.Context.EventDispatcher.EndElement("map", -1);


			// Header, index 0
			buffer.Context.EventDispatcher.StartElement("header", -1);
			encLen = header.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0x0020, 0x00, encLen);
			totalLen += encLen;
			buffer.Context.EventDispatcher.EndElement("header", -1);


			if (explicitTagging)
			{
				// totalLen already covers both tagged fields, so the outer length is their sum.
				// The returned value then includes the outer tag and length bytes.
				totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
			}
			
			return totalLen;
		}

		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			Boolean doneHeader = false;
			Boolean doneMap = false;
			String fieldName;

			Init();

			buffer.ReadCharacter('{');

			// Members may come in any order. An empty object skips the loop and then fails the
			// required-field checks below.
			if (buffer.NextCharacterIsNot('}'))
			{
				do 
				{
					fieldName = buffer.ReadString();
					buffer.ReadCharacter(':');

					if (fieldName.Equals("header"))
					{
						// A repeated key is an error rather than a silent overwrite.
						if (doneHeader)
						{
							throw new Asn1SetDuplicateException ("header");
						}
						doneHeader = true;
						header = new ItsPduHeader();
						header.Decode(buffer);
					}
					else if (fieldName.Equals("map"))
					{
						if (doneMap)
						{
							throw new Asn1SetDuplicateException ("map");
						}
						doneMap = true;
						map = new MapData();
						map.Decode(buffer);
					}
					else
					{
						// Unknown member names are rejected instead of skipped.
						throw new Asn1Exception ("unexpected elem: " + fieldName);
					}

					// Read seperator or closing '}' character. 
					if(buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
					else break;
				}
				while (true);
			}

			// Read closing '}' character. 
			buffer.ReadCharacter('}');

			// The checks run after the closing brace, so presence is checked no matter what order
			// the members came in.
			if (header == null) throw new Asn1MissingRequiredException ("header");
			if (map == null) throw new Asn1MissingRequiredException ("map");
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			// Header, index 0
			if (header == null) throw new Asn1MissingRequiredException ("header");
			outstream.Write('"');
			outstream.Write("header");
			outstream.Write("\":");
			header.Encode(outstream);

			// Map, index 1
			if (map == null) throw new Asn1MissingRequiredException ("map");
			// The comma goes before the second member, which keeps the first member free of a
			// leading separator.
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("map");
			outstream.Write("\":");
			map.Encode(outstream);

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		/// <summary>
		/// No tags or presence bits are read: both fields are required, so they are decoded back to
		/// back in fixed order, mirroring the PER Encode below.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			Init();

			// Header, index 0
			buffer.Context.EventDispatcher.StartElement("header", -1);
			header = new ItsPduHeader();
			header.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("header", -1);


			// Map, index 1
			buffer.Context.EventDispatcher.StartElement("map", -1);
			map = new MapData();
			map.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("map", -1);

		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			if (header == null) throw new Asn1MissingRequiredException ("header");

			// Header, index 0
			buffer.Context.EventDispatcher.StartElement("header", -1);
			header.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("header", -1);

			if (map == null) throw new Asn1MissingRequiredException ("map");

			// Map, index 1
			buffer.Context.EventDispatcher.StartElement("map", -1);
			map.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("map", -1);

		}

		/// <summary>
		/// Moves onto the document's first node and requires it to be a start tag, which is treated
		/// as the MAPEM element itself.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}

		public void Decode(XmlReader reader, Boolean asGroup)
		{
			String elemName;
			Init();
			// In group mode the reader already sits on the first child. Otherwise an empty element
			// has no children and is reported as a missing header.
			if(asGroup || !reader.IsEmptyElement)
			{
				if(!asGroup)
				{
					// Steps past the enclosing start tag to the first child element or the closing
					// tag.
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;

					// Children must appear as header then map; any other first child name is
					// rejected.
					if (elemName.Equals("header"))	// header (0)
					{
						header = new ItsPduHeader();
						header.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
					}
					else throw new Asn1XmlUnexpElemExc(elemName);

				} else throw new Asn1MissingRequiredException ("header");
				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;

					if (elemName.Equals("map"))	// map (1)
					{
						map = new MapData();
						map.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");
					}
					else throw new Asn1XmlUnexpElemExc(elemName);

				} else throw new Asn1MissingRequiredException ("map");
				

				if(!asGroup)
				{
					// Any element left after the map is unexpected. Otherwise the closing tag is
					// consumed so the reader ends after this element.
					if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
					reader.Read();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException ("header");
			}
		}
	
		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			// A null name falls back to the type name, which gives the outer tag for a top-level
			// document.
			if (elemName == null) elemName = "MAPEM";

			buffer.EncodeStartElement (elemName);

			buffer.IncrLevel();

			// Header
			buffer.Context.EventDispatcher.StartElement("header", -1);
			header.Encode(buffer, "header");
			buffer.Context.EventDispatcher.EndElement("header", -1);

			// Map
			buffer.Context.EventDispatcher.StartElement("map", -1);
			map.Encode(buffer, "map");
			buffer.Context.EventDispatcher.EndElement("map", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement (elemName);
		}

		/// <summary>
		/// Null fields are left out of the output, and nested fields are indented one level deeper.
		/// </summary>
		public override void Print (TextWriter _out, String _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine(_varName + " {");
			if (header != null)
				header.Print(_out, "header", _level + 1);
			if (map != null)
				map.Print(_out, "map", _level + 1);
			Indent (_out, _level);
			_out.WriteLine("}");
		}
	}
}
