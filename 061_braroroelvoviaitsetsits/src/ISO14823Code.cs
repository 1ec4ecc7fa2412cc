/*
 * Holds a sequence with a required pictogramCode and an optional attributes member, and converts
 * it to and from BER, PER, JSON and XML (XER), as well as printing it as indented text. Each
 * Decode overload first calls Init to clear both members, then reads pictogramCode before
 * attributes. Each binary or XER encode and decode step is bracketed by StartElement and
 * EndElement calls on the buffer context's EventDispatcher, so listeners see members in the order
 * they are processed. Equals and GetHashCode compare and hash the two members by value, treating
 * null as a distinct state.
 */
namespace braroro.elvovia.its.etsi.ts
{
	using Com.Garlabex.Asn1.Runtime;
	using System;
	using System.IO;
	using System.Xml;
	
	
	public class ISO14823Code : Asn1Seq, Asn1XerDecodeMethod
	{
		
		public string AsnTypeName
		{
			get { return "ISO14823Code"; }
		}
		
		/// <summary>
		/// Runs once before the type is first used and hands the values kept in _IVIValues to
		/// Asn1Type through _SetKey2 and _SetLicLocation.
		/// </summary>
		static ISO14823Code()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
		
		/// <summary>
		/// Required member; the JSON, PER and XML paths throw Asn1MissingRequiredException when it
		/// is absent.
		/// </summary>
		public ISO14823Code_pictogramCode pictogramCode = null;
		/// <summary>
		/// Optional member; null means absent, and every encoder then writes nothing for it, not
		/// even a presence marker, except the single PER bit.
		/// </summary>
		public ISO14823Attributes attributes = null;
		
		public ISO14823Code()
		{
			Init();
		}
		
		public ISO14823Code(ISO14823Code_pictogramCode pictogramCode_, ISO14823Attributes attributes_)
		{
			this.pictogramCode = pictogramCode_;
			this.attributes = attributes_;
		}
		
		/// <summary>
		/// Leaves attributes at its field initializer of null, which builds a value without the
		/// optional member.
		/// </summary>
		public ISO14823Code(ISO14823Code_pictogramCode pictogramCode_)
		{
			this.pictogramCode = pictogramCode_;
		}
		
		/// <summary>
		/// Called at the start of every Decode, so a reused instance never keeps a member from an
		/// earlier decode when the new input omits it.
		/// </summary>
		public void Init()
		{
			pictogramCode = null;
			attributes = null;
		}
		
		public override bool Equals(System.Object obj)
		{
			// Reference equality short-circuits; after that each member must be either null in
			// both objects or equal through Asn1Type.Equals.
			if (this == obj)
			{
				return true;
			}
			
			if (!(obj is ISO14823Code))
			{
				return false;
			}
			
			ISO14823Code o = (ISO14823Code)obj;
			if (pictogramCode == null)
			{
				if (o.pictogramCode != null)
				{
					return false;
				}
				
			}
			else if (!((Asn1Type) pictogramCode).Equals((Asn1Type) o.pictogramCode))
			{
				return false;
			}
			
			if (attributes == null)
			{
				if (o.attributes != null)
				{
					return false;
				}
				
			}
			else if (!((Asn1Type) attributes).Equals((Asn1Type) o.attributes))
			{
				return false;
			}
			
			return true;
		}
		
		public override int GetHashCode()
		{
			// Starts at 1 and folds in each non-null member with the multiplier 31; for example, a
			// pictogramCode hash of 5 with null attributes gives 31*1+5 = 36.
			int result = 1;
			if (pictogramCode != null)
			{
				result = 31 * result + pictogramCode.GetHashCode();
			}
			
			if (attributes != null)
			{
				result = 31 * result + attributes.GetHashCode();
			}
			
			return result;
		}

		public override int GetElementCount()
		{
			return 2;
		}

		/// <summary>
		/// Index 0 is pictogramCode and index 1 is attributes, matching GetElementName; any other
		/// index gives null.
		/// </summary>
		public override object GetElementValue(int index)
		{
			switch (index)
			{
				case 0:  return pictogramCode;
				case 1:  return attributes;
			}
			return null;
		}

		public override string GetElementName(int index)
		{
			switch (index)
			{
				case 0:  return "pictogramCode";
				case 1:  return "attributes";
			}
			return null;
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is matched here and its length is used;
			// otherwise the caller's implicit length bounds the contents.
			int implicitLen = (explicitTagging) ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();

			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implicitLen);
			IntHolder lenHolder = new IntHolder();
			// The pictogramCode element is expected under element tag number 0 and is mandatory,
			// so a mismatch throws Asn1MissingRequiredException.
			if (context.MatchElemTag(0x80, 0x20, 0, lenHolder, true))
			{
				int elemStart = ((Asn1DecodeBuffer)buffer).ByteCount;
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("pictogramCode", -1);
				pictogramCode = new ISO14823Code_pictogramCode();
				pictogramCode.Decode(buffer, false, lenHolder.mValue);
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("pictogramCode", -1);
				// Bytes consumed by the member decode must equal the stated length, unless the
				// length is -9999, in which case the check is skipped and an EOC tag is consumed
				// instead.
				if (((Asn1DecodeBuffer)buffer).ByteCount - elemStart != lenHolder.mValue && lenHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				
				if (lenHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
				
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			
			// attributes uses element tag number 1 and is simply left null when its tag is not
			// found.
			if (context.MatchElemTag(0x80, 0x20, 1, lenHolder, true))
			{
				int elemStart = ((Asn1DecodeBuffer)buffer).ByteCount;
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("attributes", -1);
				attributes = new ISO14823Attributes();
				attributes.Decode(buffer, false, lenHolder.mValue);
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("attributes", -1);
				if (((Asn1DecodeBuffer)buffer).ByteCount - elemStart != lenHolder.mValue && lenHolder.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				
				if (lenHolder.mValue == -9999)
				{
					Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
				}
				
			}
			
			// An outer -9999 length under explicit tagging ends with its own EOC tag, read after
			// both members.
			if (explicitTagging && implicitLen == -9999)
			{
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int encodedLength = 0;
			int len;
			// Members are written attributes first, then pictogramCode, which is the reverse of
			// the order Decode reads them. Each member's content length comes back from its Encode
			// call and is passed to EncodeTagAndLength, and the returned total adds up tag, length
			// and content bytes.
			if (attributes != null)
			{
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("attributes", -1);
				len = attributes.Encode(buffer, false);
				encodedLength += buffer.EncodeTagAndLength(0x80, 0x20, 1, len);
				encodedLength += len;
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("attributes", -1);
			}
			
			((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("pictogramCode", -1);
			len = pictogramCode.Encode(buffer, false);
			encodedLength += buffer.EncodeTagAndLength(0x80, 0x20, 0, len);
			encodedLength += len;
			((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("pictogramCode", -1);
			if (explicitTagging)
			{
				// The SEQUENCE tag is added last so that its length covers both member encodings
				// already counted in encodedLength.
				encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			}
			
			return encodedLength;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Tracks which members have been seen so that a repeated key throws
			// Asn1SetDuplicateException. Keys may arrive in either order.
			bool[] memberIncluded = new bool[2];
			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}'))
			{
				do 
				{
					string elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (elemName.Equals("pictogramCode"))
					{
						if (memberIncluded[0])
						{
							throw new Asn1SetDuplicateException("pictogramCode");
						}
						
						memberIncluded[0] = true;
						pictogramCode = new ISO14823Code_pictogramCode();
						pictogramCode.Decode(buffer);
					}
					else if (elemName.Equals("attributes"))
					{
						if (memberIncluded[1])
						{
							throw new Asn1SetDuplicateException("attributes");
						}
						
						memberIncluded[1] = true;
						// A JSON null for attributes is consumed and leaves the member null, the
						// same as omitting the key.
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							attributes = new ISO14823Attributes();
							attributes.Decode(buffer);
						}
					}
					else
					{
						throw new Asn1Exception("unexpected elem: " + elemName);
					}
					
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					
					buffer.ReadCharacter(',');
				}
				while (true);
			}
			
			buffer.ReadCharacter('}');
			// Checked only after the closing brace, so an empty object or one holding only
			// attributes throws Asn1MissingRequiredException.
			if (pictogramCode == null)
			{
				throw new Asn1MissingRequiredException("pictogramCode");
			}
			
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (pictogramCode == null)
			{
				throw new Asn1MissingRequiredException("pictogramCode");
			}
			
			// Output has the form {"pictogramCode":...,"attributes":...}, with the attributes key
			// omitted when it is null and Indent placing each key on a new line at the raised
			// level.
			outstream.Write('\"');
			outstream.Write("pictogramCode");
			outstream.Write("\":");
			pictogramCode.Encode(outstream);
			if (attributes != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("attributes");
				outstream.Write("\":");
				attributes.Encode(outstream);
			}
			
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
			// The single presence bit for attributes comes before pictogramCode. It has to be read
			// first, and Encode writes it first.
			bool attributesPresent = buffer.DecodeBit("attributesPresent");
			((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("pictogramCode", -1);
			pictogramCode = new ISO14823Code_pictogramCode();
			pictogramCode.Decode(buffer);
			((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("pictogramCode", -1);
			if (attributesPresent)
			{
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("attributes", -1);
				attributes = new ISO14823Attributes();
				attributes.Decode(buffer);
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("attributes", -1);
			}
			else
			{
				attributes = null;
			}
			
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// Writes true when attributes is set, which is the same bit Decode reads as
			// attributesPresent.
			buffer.EncodeBit(attributes != null, null);
			if (pictogramCode != null)
			{
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("pictogramCode", -1);
				pictogramCode.Encode(buffer);
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("pictogramCode", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("pictogramCode");
			}
			
			if (attributes != null)
			{
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.StartElement("attributes", -1);
				attributes.Encode(buffer);
				((Asn1MessageBufferBase)buffer).Context.EventDispatcher.EndElement("attributes", -1);
			}
			
		}

		/// <summary>
		/// Advances onto the first node and requires a start element before decoding it as the
		/// outer element.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			
			Decode(reader, false);
		}

		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			// With asGroup the reader is already on the child elements and no outer element is
			// entered or left. Without it, an empty outer element holds no pictogramCode and so
			// throws.
			if (!(!asGroup && reader.IsEmptyElement))
			{
				System.String elemName = null;
				if (!asGroup)
				{
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					
				}
				
				
				//  Decode child element pictogramCode
				if (reader.NodeType == XmlNodeType.Element)
				{
					// The first child element must be named pictogramCode; any other name throws
					// Asn1XmlUnexpElemExc, and reaching an end tag instead throws
					// Asn1MissingRequiredException.
					elemName = reader.LocalName;
					if (elemName.Equals("pictogramCode"))
					{
						pictogramCode = new ISO14823Code_pictogramCode();
						pictogramCode.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
					
				}
				else
				{
					throw new Asn1MissingRequiredException("pictogramCode");
				}
				
				
				//  Decode child element attributes
				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					// A second child is taken as attributes only when it carries that name. Any
					// other element is left in place, and in non-group mode the check that follows
					// rejects it.
					if (elemName.Equals("attributes"))
					{
						attributes = new ISO14823Attributes();
						attributes.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						
						if (reader.NodeType == XmlNodeType.Element)
						{
							elemName = reader.LocalName;
						}
						
					}
					
				}
				
				
				// Any element still pending at this point is unexpected; otherwise the reader
				// steps past the outer end tag.
				if (!asGroup)
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					
					reader.Read();
				}
				
			}
			else
			{
				throw new Asn1MissingRequiredException("pictogramCode");
			}
			
		}

		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			// A null element name falls back to the type name as the outer tag.
			if (elemName == null)
			{
				elemName = "ISO14823Code";
			}
			
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("pictogramCode", -1);
			pictogramCode.Encode(buffer, "pictogramCode");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("pictogramCode", -1);
			if (attributes != null)
			{
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("attributes", -1);
				attributes.Encode(buffer, "attributes");
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("attributes", -1);
			}
			
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		public override void Print(System.IO.TextWriter _out, string _varName, int _level)
		{
			// Writes the variable name and an opening brace at _level, then each non-null member
			// one level deeper, and closes with a brace at the original level.
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (pictogramCode != null)
			{
				pictogramCode.Print(_out, "pictogramCode", _level + 1);
			}
			
			if (attributes != null)
			{
				attributes.Print(_out, "attributes", _level + 1);
			}
			
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
