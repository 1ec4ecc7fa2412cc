/*
 * Holds a message made of two required parts, a header and an IVI structure, and converts it to
 * and from BER, JSON, PER and XML by delegating each part to its own type. Decoders first clear
 * both fields through Init and then rebuild them. Parts are read header first, then ivi. The BER
 * and PER codecs and the XER encoder also report each part's start and end to the buffer's event
 * dispatcher. Equality, hashing and printing handle null fields, and GetElementCount,
 * GetElementValue and GetElementName expose the fields by position.
 */
namespace braroro.elvovia.its.etsi.ts
{
	using System;
	using System.IO;
	using System.Xml;
	using Com.Garlabex.Asn1.Runtime;


    public class IVIM : Asn1Seq, Asn1XerDecodeMethod
    {
		public ItsPduHeader header = null;
		public IviStructure ivi = null;
        public string  AsnTypeName 
        {
			get 
			{
				return "IVIM";
			} 
        }
        
        static IVIM()
        {
			_SetKey2(_IVIM_PDU_DescriptionsValues._rtkey);
			_SetLicLocation(_IVIM_PDU_DescriptionsValues._licLocation);
        }
        
        public IVIM()
        {
			Init();
        }
        
        /// <summary>
        /// Does not call Init; the fields take the given references, which may be null.
        /// </summary>
        public IVIM(ItsPduHeader header_, IviStructure ivi_)
        {
            header = header_;
            ivi = ivi_;
        }
        
        /// <summary>
        /// Resets both parts so that nothing from an earlier decode survives into a new one; every
        /// decoder calls this first.
        /// </summary>
        public void  Init()
        {
            header = null;
            ivi = null;
        }
        
        public override  bool Equals(System.Object obj)
        {
			// Compares field by field: two null fields match, a null and a non-null field do not,
			// and otherwise the field type's own Equals decides.
			if (this == obj)
				return true;
			if (!(obj is IVIM))
				return false;
			IVIM thisIVIM = (IVIM) obj;
			if (header == null)
			{
				if (thisIVIM.header != null)
					return false;
			}
			else if (!header.Equals(thisIVIM.header))
				return false;
			if (ivi == null)
			{
				if (thisIVIM.ivi != null)
					return false;
			}
			else if (!ivi.Equals(thisIVIM.ivi))
				return false;
			return true;
		}
		
        public  override int  GetHashCode()
        {
			// Starts at 1 and folds in each non-null field with a factor of 31. For example, with
			// both fields null the result stays 1, and with only header set it is 31 plus the
			// header's hash.
			int result = 1;
			if (header != null)
			{
				result = 31 * result + header.GetHashCode();
			}
			if (ivi != null)
			{
				result = 31 * result + ivi.GetHashCode();
			}
			return result;
		}
		
        public override int GetElementCount()
        {
			return 2;
		}
		
        public override System.Object GetElementValue(int index)
        {
			// Positions follow the declared order, header at 0 and ivi at 1; any other index
			// yields null rather than throwing.
			switch (index)
			{
				case (int) (0) : 
					return header;
				
				case (int) (1) : 
					return ivi;
				
				default : 
					return null;
				
			}
		}
		
        public override System.String GetElementName(int index)
        {
			switch (index)
			{
				case (int) (0) : 
					return "header";
				
				case (int) (1) : 
					return "ivi";
				
				default : 
					return null;
				
			}
		}
		
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
			int totalLength;
			if (explicitTagging)
			{
				totalLength = MatchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
			{
				totalLength = implicitLength;
			}
			
			Init();
			// The context limits the element search to totalLength bytes. Each part must carry a
			// context-specific constructed tag (0x80 class bits, 0x20 constructed bit): [0] for
			// header and [1] for ivi.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);
			IntHolder lenHolder = new IntHolder();
			
			// decode header
			if (context.MatchElemTag(0x80, 0x20, 0, lenHolder, true))
			{
				// The byte count taken before decoding lets the code check that the part used
				// exactly its declared length. A length of -9999 marks the indefinite form, which
				// must instead close with an end-of-contents tag.
				int curLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("header", - 1);
				header = new ItsPduHeader();
				header.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("header", - 1);
				if (((buffer.ByteCount - curLen != lenHolder.mValue) && (lenHolder.mValue != - 9999)))
				{
					throw new Asn1InvalidLengthException();
				}
				else if (lenHolder.mValue == - 9999)
				{
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				// header has no default, so a missing [0] tag ends the decode here, before ivi is
				// looked for.
				throw new Asn1MissingRequiredException(buffer);
			}
			
			// decode ivi
			if (context.MatchElemTag(0x80, 0x20, 1, lenHolder, true))
			{
				int curLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("ivi", - 1);
				ivi = new IviStructure();
				ivi.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("ivi", - 1);
				if (((buffer.ByteCount - curLen != lenHolder.mValue) && (lenHolder.mValue != - 9999)))
				{
					throw new Asn1InvalidLengthException();
				}
				else if (lenHolder.mValue == - 9999)
				{
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			
			// An explicitly tagged sequence of indefinite length needs its own end-of-contents tag
			// after both parts.
			if (explicitTagging && totalLength == - 9999)
			{
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}
		
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
			int totalLength = 0;
			
			// ---- encode ivi ----
			buffer.Context.EventDispatcher.StartElement("ivi", - 1);
			// Each part's contents go into the buffer before its tag and length, so output is
			// built back to front. Encoding ivi first therefore puts header first in the result,
			// matching the decode order.
			int content_length = ivi.Encode(buffer, false);
			// totalLength sums tag, length and content bytes; for example, a 5-byte ivi body with
			// a 2-byte tag and length adds 7.
			totalLength += buffer.EncodeTagAndLength(0x80, 0x20, 1, content_length);
			totalLength += content_length;
			buffer.Context.EventDispatcher.EndElement("ivi", - 1);
			
			// ---- encode header ----
			buffer.Context.EventDispatcher.StartElement("header", - 1);
			content_length = header.Encode(buffer, false);
			totalLength += buffer.EncodeTagAndLength(0x80, 0x20, 0, content_length);
			totalLength += content_length;
			buffer.Context.EventDispatcher.EndElement("header", - 1);
			
			if (explicitTagging)
			{
				// The SEQUENCE tag is added only with explicit tagging; otherwise the returned
				// length covers the two tagged parts alone and the caller supplies the outer tag.
				totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}
		
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
			Init();
			
			// initialize element flags
			bool[] decodedFlags = new bool[2];
			
			// decode JSON-encoded seqof value
			buffer.ReadCharacter('{');
			// Keys may come in either order. decodedFlags rejects a key seen twice, and any name
			// other than header or ivi throws.
			if (buffer.NextCharacterIsNot('}'))
			{
				while (true)
				{
					string name = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (name.Equals("header"))
					{
						if (decodedFlags[0])
							throw new Asn1SetDuplicateException("header");
						decodedFlags[0] = true;
						header = new ItsPduHeader();
						header.Decode(buffer);
					}
					else if (name.Equals("ivi"))
					{
						if (decodedFlags[1])
							throw new Asn1SetDuplicateException("ivi");
						decodedFlags[1] = true;
						ivi = new IviStructure();
						ivi.Decode(buffer);
					}
					else
					{
						throw new Asn1Exception("unexpected elem: " + name);
					}
					
					if (buffer.NextCharacterIs(','))
					{
						buffer.ReadCharacter(',');
					}
					else
						break;
				}
			}
			// Presence is checked only after the closing brace, so an empty object {} passes the
			// loop and then fails on header.
			buffer.ReadCharacter('}');
			
			// check for element: header
			if (header == null)
			{
				throw new Asn1MissingRequiredException("header");
			}
			
			// check for element: ivi
			if (ivi == null)
			{
				throw new Asn1MissingRequiredException("ivi");
			}
		}
		
        public override void Encode(Asn1JsonOutputStream outstream)
        {
			outstream.Write('{');
			
			// ---- encode header ----
			outstream.IncrLevel();
			outstream.Indent();
			// A missing part throws after the opening brace has been written, and for ivi after
			// header too, so the stream may already hold partial output.
			if (header == null)
			{
				throw new Asn1MissingRequiredException("header");
			}
			outstream.Write('\"');
			outstream.Write("header");
			outstream.Write('\"');
			outstream.Write(':');
			header.Encode(outstream);
			
			// ---- encode ivi ----
			if (ivi == null)
			{
				throw new Asn1MissingRequiredException("ivi");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("ivi");
			outstream.Write('\"');
			outstream.Write(':');
			ivi.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
			// Nothing is read ahead of the two parts, so they are taken strictly in order, header
			// then ivi, with no way to skip or reorder them.
			Init();
			
			// ---- decode header ----
			buffer.Context.EventDispatcher.StartElement("header", - 1);
			header = new ItsPduHeader();
			header.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("header", - 1);
			
			// ---- decode ivi ----
			buffer.Context.EventDispatcher.StartElement("ivi", - 1);
			ivi = new IviStructure();
			ivi.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("ivi", - 1);
		}
		
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
			// ---- encode header ----
			if (header != null)
			{
				buffer.Context.EventDispatcher.StartElement("header", - 1);
				header.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("header", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("header");
			}
			
			// ---- encode ivi ----
			if (ivi != null)
			{
				buffer.Context.EventDispatcher.StartElement("ivi", - 1);
				ivi.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("ivi", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("ivi");
			}
		}
		
        public void DecodeDocument(XmlReader reader)
        {
			// The first node read must be a start tag; Decode with asGroup false then steps inside
			// it.
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}
		
        /// <summary>
        /// With asGroup true the reader already sits on the first child; otherwise it sits on this
        /// type's own start tag, which is stepped past first.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
			Init();
			
			// ---- decode header ----
			if ((asGroup) || (!reader.IsEmptyElement))
			{
				string name = null;
				if (!asGroup)
				{
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
					{
						throw new System.Xml.XmlException("tag expected");
					}
				}
				// After MoveToContent the reader is on an element or an end tag; an end tag at
				// this point means header is absent.
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					name = reader.LocalName;
					if (name.Equals("header"))
					{
						header = new ItsPduHeader();
						header.Decode(reader, false);
						reader.MoveToContent();
						if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(name);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("header");
				}
				
				// ---- decode ivi ----
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					name = reader.LocalName;
					if (name.Equals("ivi"))
					{
						ivi = new IviStructure();
						ivi.Decode(reader, false);
						reader.MoveToContent();
						if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(name);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("ivi");
				}
				
				// Outside group mode, another element after ivi is rejected, and the final Read
				// consumes this type's end tag.
				if (!asGroup)
				{
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
			else
			{
				// Reached only outside group mode for an empty element such as <IVIM/>, which has
				// no children, so header is reported missing.
				throw new Asn1MissingRequiredException("header");
			}
		}
		
        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
			// A null name falls back to IVIM, the type's own element name, so a top-level encode
			// needs no name.
			if (elemName == null) elemName = "IVIM";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			
			// ---- encode header ----
			buffer.Context.EventDispatcher.StartElement("header", - 1);
			header.Encode(buffer, "header");
			buffer.Context.EventDispatcher.EndElement("header", - 1);
			
			// ---- encode ivi ----
			buffer.Context.EventDispatcher.StartElement("ivi", - 1);
			ivi.Encode(buffer, "ivi");
			buffer.Context.EventDispatcher.EndElement("ivi", - 1);
			
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
        public override void Print(System.IO.TextWriter _out, System.String _varName, int _level)
        {
			// Null parts are skipped, so a partly filled message still prints with balanced
			// braces, each part one level deeper.
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (header != null)
			{
				header.Print(_out, "header", _level + 1);
			}
			if (ivi != null)
			{
				ivi.Print(_out, "ivi", _level + 1);
			}
			
			Indent(_out, _level);
			_out.WriteLine("}");
		}
    }
}
