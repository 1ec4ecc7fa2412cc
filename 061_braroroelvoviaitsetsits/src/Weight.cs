/*
 * Holds a weight as a SEQUENCE of two required integers: value, limited to 1..16384, and unit, an
 * RSCUnit limited to 10..12. Each BER, JSON, PER and XML decoder starts from Init, fills both
 * fields and applies these ranges, and each encoder checks the ranges before writing. Equals,
 * GetHashCode, Print and the element accessors all take the fields in the same order, value then
 * unit.
 */
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class Weight:Asn1Seq, Asn1XerDecodeMethod

	{
		/// <summary>
		/// The field carries a trailing underscore in code, but its element name is "value" in
		/// JSON, XML and GetElementName.
		/// </summary>
		public  Asn1Integer value_;
		
		public  RSCUnit unit;
		

		public string AsnTypeName{get{return "Weight";}}

		static Weight()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
		
		/// <summary>
		/// Leaves both fields null; the JSON decoder treats a field still null after the closing
		/// brace as missing.
		/// </summary>
		public Weight()
		{Init();}
		
		public Weight(Asn1Integer value__, RSCUnit unit_)
		{
			value_ = value__;
			unit = unit_;
		}
		
		/// <summary>
		/// Wraps raw numbers without range checks, so a unit of 9 is accepted here and is rejected
		/// only by the encoders' range checks.
		/// </summary>
		public Weight(long value__, long unit_)
		{
			value_ = new Asn1Integer(value__);
			unit = new RSCUnit(unit_);
		}
		
		public  void  Init()
		{
			value_ = null;
			unit = null;
		}
		
		/// <summary>
		/// Compares field by field: two null fields count as equal, a null field against a non-null
		/// one counts as different, and a non-Weight object never matches.
		/// </summary>
		public  override bool Equals(object obj)
		{
			if (this  == obj)
				return true;
			if (!(obj is Weight ))
				return false;
			Weight  xWeight = (Weight ) obj;
			if (this.value_  == null)
			{
				if (xWeight.value_  != null)
					return false;
			}
			else if (!this.value_ .Equals(xWeight.value_ ))
				return false;
			if (this.unit  == null)
			{
				if (xWeight.unit  != null)
					return false;
			}
			else if (!this.unit .Equals(xWeight.unit ))
				return false;
			return true;
		}
		
		/// <summary>
		/// Folds each non-null field in with factor 31, starting from 1. With hash codes 5 for
		/// value and 2 for unit, the result is 31*(31*1+5)+2 = 1118. A null field is skipped rather
		/// than counted as zero.
		/// </summary>
		public override int GetHashCode()
		{
			int _hashCode;
			_hashCode = 1;
			if (value_ != null)
				_hashCode = 31 * _hashCode + value_.GetHashCode();
			if (unit != null)
				_hashCode = 31 * _hashCode + unit.GetHashCode();
			return _hashCode;
		}
		
		
		public  override int GetElementCount()
		{
			return 2;
		}
		
		/// <summary>
		/// Indexes 0 and 1 map to value and unit; any other index yields null rather than throwing.
		/// </summary>
		public  override System.Object GetElementValue(int index)
		{
			switch (index)
			{
				
				case  0: return value_;
				
				case  1: return unit;
				
				default: return null;
				
			}
		}
		
		public  override System.String GetElementName(int index)
		{
			switch (index)
			{
				
				case  0: return "value";
				
				case  1: return "unit";
				
				default: return null;
				
			}
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// bufferEndPos marks the end of the content: it comes from the SEQUENCE tag when
			// tagging is explicit, otherwise from the length the caller passes.
			int bufferEndPos = explicitTagging ? MatchTag(buffer,Asn1Tag.SEQUENCE) : implicitLength;

			Init();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, bufferEndPos);
			IntHolder lenHolder = new IntHolder();
			// Value must come first, under context tag [0]. If the next tag is not [0], the field
			// counts as missing, so fields in the wrong order fail.
			if (context.MatchElemTag((short) (Asn1Tag.CONTEXT | Asn1Tag.PRIMITIVE), 0, 0, lenHolder, true))
			{
				int value_start = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("value_", - 1);
				this.value_ = new Asn1Integer();
				this.value_.Decode(buffer, false, lenHolder.mValue);
				if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
				  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
				buffer.Context.EventDispatcher.EndElement("value_", - 1);
				// The bytes consumed must equal the declared length, unless the length is -9999,
				// the indefinite-length marker, in which case the check is skipped.
				if (((buffer.ByteCount - value_start) != lenHolder.mValue) && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);
			
			if (context.MatchElemTag((short) (Asn1Tag.CONTEXT | Asn1Tag.PRIMITIVE), 0, 1, lenHolder, true))
			{
				int unit_start = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("unit", - 1);
				this.unit = new RSCUnit();
				this.unit.Decode(buffer, false, lenHolder.mValue);
				if (this.unit.mValue < 10L || this.unit.mValue > 12L)
				  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
				buffer.Context.EventDispatcher.EndElement("unit", - 1);
				if (((buffer.ByteCount - unit_start) != lenHolder.mValue) && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);
			
			// With explicit tagging and indefinite length, the end-of-contents marker after the
			// fields is consumed here.
			if (explicitTagging && (bufferEndPos == -9999))
				MatchTag(buffer, Asn1Tag.EOC);
		}
		
		/// <summary>
		/// Each field's tag and length are written after its contents, and the SEQUENCE header is
		/// written last, so the fields are written in reverse: unit first, then value. For example,
		/// one content byte plus two header bytes per field, plus two bytes for the outer header,
		/// returns 8.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalEncodedLen = 0;
			
			buffer.Context.EventDispatcher.StartElement("unit", - 1);
			if (this.unit.mValue < 10L || this.unit.mValue > 12L)
			  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
			int unit_len = this.unit.Encode(buffer, false);
			totalEncodedLen += buffer.EncodeTagAndLength((short) (Asn1Tag.CONTEXT | Asn1Tag.PRIMITIVE), 0, 1, unit_len);
			
			totalEncodedLen += unit_len;
			buffer.Context.EventDispatcher.EndElement("unit", - 1);
			
			buffer.Context.EventDispatcher.StartElement("value_", - 1);
			if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
			  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
			int value__len = this.value_.Encode(buffer, false);
			totalEncodedLen += buffer.EncodeTagAndLength((short) (Asn1Tag.CONTEXT | Asn1Tag.PRIMITIVE), 0, 0, value__len);
			
			totalEncodedLen += value__len;
			buffer.Context.EventDispatcher.EndElement("value_", - 1);
			
			if (explicitTagging)
			{
				totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLen);
			}
			
			return totalEncodedLen;
		}


		/// <summary>
		/// Accepts the two fields in either order inside the braces. found[] rejects a repeated
		/// key, and any other key throws. After the closing brace, a field that is still null is
		/// reported missing, so {} fails on value.
		/// </summary>
		public override void  Decode(Asn1JsonDecodeBuffer buffer)
		{
			
			Init();
			
			// Use flags to check for duplicate elements.
			bool[] found = new bool[2];
			
			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}'))
			{
				while (true)
				{
					System.String fieldName = buffer.ReadString();
					buffer.ReadCharacter(':');


					if (fieldName.Equals("value"))
					{
						if (found[0])
							throw new Asn1SetDuplicateException("value");
						found[0] = true;
						value_ = new Asn1Integer();
						value_.Decode(buffer);
						if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
						  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
					}
					else if (fieldName.Equals("unit"))
					{
						if (found[1])
							throw new Asn1SetDuplicateException("unit");
						found[1] = true;
						unit = new RSCUnit();
						unit.Decode(buffer);
						if (this.unit.mValue < 10L || this.unit.mValue > 12L)
						  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
					}
					else
						throw new Asn1Exception("unexpected elem: " + fieldName);


					// A comma means another field follows; anything else ends the loop and the
					// closing brace is expected.
					if (!buffer.NextCharacterIs(','))
						break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			if (this.value_ == null)
			  throw new Asn1MissingRequiredException("value");
			if (this.unit == null)
			  throw new Asn1MissingRequiredException("unit");


		}
		
		/// <summary>
		/// Writes value and then unit as one object, with each key indented one level deeper. A
		/// null field throws before its own text is written, but text written earlier stays in the
		/// stream.
		/// </summary>
		public override void  Encode(Asn1JsonOutputStream outstream)
		{
			
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();


			// Fixed encoding for field: value
			if (this.value_ == null)
			  throw new Asn1MissingRequiredException("value");
			outstream.Write('"');
			outstream.Write("value");
			outstream.Write("\":");
			if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
			  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
			value_.Encode(outstream);
			
			// Fixed encoding for field: unit
			if (this.unit == null)
			  throw new Asn1MissingRequiredException("unit");
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("unit");
			outstream.Write("\":");
			if (this.unit.mValue < 10L || this.unit.mValue > 12L)
			  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
			unit.Encode(outstream);
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
			
		}
		
		/// <summary>
		/// PER carries no tags, so the fields are read strictly in order, and their ranges are
		/// passed to the integer decoders as bounds.
		/// </summary>
		public override void  Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
			
			buffer.Context.EventDispatcher.StartElement("value_", - 1);
			value_ = new Asn1Integer();
			this.value_.Decode(buffer, 1L, 16384L);
			buffer.Context.EventDispatcher.EndElement("value_", - 1);
			
			buffer.Context.EventDispatcher.StartElement("unit", - 1);
			unit = new RSCUnit();
			this.unit.Decode(buffer, 10L, 12L);
			buffer.Context.EventDispatcher.EndElement("unit", - 1);
			
		}
		
		/// <summary>
		/// Mirrors Decode: value and then unit, each with the same bounds, and a null field throws
		/// as missing.
		/// </summary>
		public override void  Encode(Asn1PerEncodeBuffer buffer)
		{
			
			if (this.value_ != null)
			{
			buffer.Context.EventDispatcher.StartElement("value_", - 1);
			value_.Encode(buffer, 1L, 16384L);
			buffer.Context.EventDispatcher.EndElement("value_", - 1);
			}
			else
				throw new Asn1MissingRequiredException("value_");
			if (this.unit != null)
			{
			buffer.Context.EventDispatcher.StartElement("unit", - 1);
			unit.Encode(buffer, 10L, 12L);
			buffer.Context.EventDispatcher.EndElement("unit", - 1);
			}
			else
				throw new Asn1MissingRequiredException("unit");
		}

		public void  DecodeDocument(System.Xml.XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			this.Decode(reader, false);
		}

		/// <summary>
		/// Elements must appear as value then unit. With asGroup, the reader is already on the
		/// first child. Otherwise it steps into the enclosing element first and moves past its end
		/// tag at the end.
		/// </summary>
		public void  Decode(System.Xml.XmlReader reader, bool asGroup)
		{
			Init();
			
			// An empty enclosing element, such as <Weight/>, holds no value and is reported
			// missing.
			if ((asGroup || !reader.IsEmptyElement))
			{
				System.String elemName = null;
				if (!asGroup)
				{
					reader.Read();

					reader.MoveToContent();
					if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
						throw new System.Xml.XmlException("tag expected");
				}

				// Decode value_ element
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("value"))
					{
						this.value_ = new Asn1Integer();
						// Value is read as plain element text and parsed by DecodeXER, while unit
						// is read by its own XML decoder.
						System.String tmp = reader.ReadElementContentAsString();
						this.value_.DecodeXER(tmp, null);
						if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
						  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
						reader.MoveToContent();
						if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
							throw new System.Xml.XmlException("tag expected");
					}
					else 
						throw new global::Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
				}
				else
				  throw new Asn1MissingRequiredException("value");
				
				// Decode unit element
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("unit"))
					{
						this.unit = new RSCUnit();
						this.unit.Decode(reader, false);
						if (this.unit.mValue < 10L || this.unit.mValue > 12L)
						  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
						reader.MoveToContent();
						if ((reader.NodeType != System.Xml.XmlNodeType.Element) && (reader.NodeType != System.Xml.XmlNodeType.EndElement))
							throw new System.Xml.XmlException("tag expected");
					}
					else 
						throw new global::Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
				}
				else
				  throw new Asn1MissingRequiredException("unit");
				
				// A third child element is rejected before the reader moves past the end tag.
				if (!asGroup)
				{
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						throw new global::Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);

					reader.Read();
				}
			}
			else
				throw new Asn1MissingRequiredException("value");
		}
		
		/// <summary>
		/// A null name falls back to "Weight"; the child elements are named value and unit and are
		/// written one level deeper.
		/// </summary>
		public override void  Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			if (elemName == null)
				elemName = "Weight";
			
			buffer.EncodeStartElement(elemName);
			
			buffer.IncrLevel();

			// Encode value_ element
			buffer.Context.EventDispatcher.StartElement("value_", - 1);
			if (this.value_.mValue < 1L || this.value_.mValue > 16384L)
			  throw new Asn1ConsVioException("value_.mValue", this.value_.mValue);
			value_.Encode(buffer, "value");
			buffer.Context.EventDispatcher.EndElement("value_", - 1);
			
			// Encode unit element
			buffer.Context.EventDispatcher.StartElement("unit", - 1);
			if (this.unit.mValue < 10L || this.unit.mValue > 12L)
			  throw new Asn1ConsVioException("unit.mValue", this.unit.mValue);
			unit.Encode(buffer, "unit");
			buffer.Context.EventDispatcher.EndElement("unit", - 1);
			
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Prints a brace block at the given level, with each non-null field one level deeper; null
		/// fields are left out.
		/// </summary>
		public override void  Print(System.IO.TextWriter _out, System.String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if (this.value_ != null)
				this.value_.Print(_out, "value_", _level + 1);
			if (this.unit != null)
				this.unit.Print(_out, "unit", _level + 1);

			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
