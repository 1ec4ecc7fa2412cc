/*
 * Represents an ASN.1 SEQUENCE holding a DSRCmsgID, a required open-type value and an optional
 * holder for unknown extension components, and converts it to and from BER, JSON, PER and XML.
 * Each decoder calls Init before filling any field, reads messageId and then value_, and gathers
 * whatever remains into extElem1. The encoders write messageId and value_ and add extElem1 only
 * when it is present; the BER encoder writes them in reverse order. The BER, PER and XER paths
 * report component boundaries to the buffer's event dispatcher with paired StartElement and
 * EndElement calls.
 */
using System;
using System.IO;
using System.IO.Compression;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
	public class MessageFrame : Asn1Seq , Asn1XerDecodeMethod
	{
		/// <summary>
		/// Required root component; the JSON and PER encoders throw Asn1MissingRequiredException
		/// when it is null.
		/// </summary>
		public DSRCmsgID messageId;
		/// <summary>
		/// Required payload whose type is not fixed here; BER carries it inside an explicit [1]
		/// wrapper, and XML keeps it as captured character data.
		/// </summary>
		public Asn1OpenType value_;
		/// <summary>
		/// Collects extension components this type does not name; null means none were seen.
		/// </summary>
		public Asn1OpenExt extElem1;

		/// <summary>
		/// Passes two values from _DSRCValues to Asn1Type once, before the first use of the class.
		/// </summary>
		static MessageFrame()
		{
			Asn1Type._SetKey2( _DSRCValues._rtkey);
			Asn1Type._SetLicLocation( _DSRCValues._licLocation );
		}

		public string AsnTypeName
		{
			get { return "MessageFrame"; }
		}

		public MessageFrame( )
		{
			Init();
		}

		public MessageFrame( DSRCmsgID messageId_, Asn1OpenType value__ )
		{
			this.messageId = messageId_;
			this.value_ = value__;
		}

		public MessageFrame( long  messageId_, Asn1OpenType value__ )
		{
			this.messageId = new DSRCmsgID(messageId_);
			this.value_ = value__;
		}

		/// <summary>
		/// Decoders call this first so that a reused instance keeps nothing from an earlier
		/// message.
		/// </summary>
		public void  Init()
		{
			messageId = null;
			value_ = null;
			extElem1 = null;
		}

		public  override bool Equals(System.Object obj)
		{
			if (this == obj)
				return true;

			if (!(obj is MessageFrame))
				return false;

			MessageFrame other = (MessageFrame) obj;
			if (this.messageId == null)
			{
				if (other.messageId != null)
					return false;
			}
			else
				if (!messageId.Equals(other.messageId))
					return false;

			if (this.value_ == null)
			{
				if (other.value_ != null)
					return false;
			}
			else
				if (!value_.Equals(other.value_))
					return false;

			if (this.extElem1 == null)
			{
				if (other.extElem1 != null)
					return false;
			}
			else
				if (!extElem1.Equals(other.extElem1))
					return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Starts at 1 and folds in each non-null field with a multiplier of 31, skipping null
			// fields; with only messageId set and hashing to h, the result is 31 + h.
			int hashCode = 1;

			if (messageId != null)
				hashCode = hashCode * 31 + this.messageId.GetHashCode();

			if (value_ != null)
				hashCode = hashCode * 31 + this.value_.GetHashCode();

			if (extElem1 != null)
				hashCode = hashCode * 31 + this.extElem1.GetHashCode();

			return hashCode;
		}

		public override int GetElementCount()
		{
			return 3;
		}

		public override System.Object GetElementValue(int index)
		{
			switch (index)
			{
				case 0:  return this.messageId;
				case 1:  return this.value_;
				case 2:  return this.extElem1;
				default: return null;
			}
		}

		public override System.String GetElementName(int index)
		{
			switch (index)
			{
				case 0:  return "messageId";
				case 1:  return "value";
				case 2:  return null;
				default: return null;
			}
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the SEQUENCE tag and length are read here; otherwise the
			// caller has already consumed them and passes the length, which may be INDEFINITE.
			int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE):implicitLength;
			Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
			IntHolder lenHolder = new IntHolder();

			// messageId must carry the context-specific primitive tag [0] (class 128, form 0); any
			// other first tag is reported as a missing component.
			if (context.MatchElemTag(128, 0, 0, lenHolder, true))
			{
				int sublen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("messageId", -1);

				messageId = new DSRCmsgID();
				messageId.Decode(buffer, false, lenHolder.mValue);

				buffer.Context.EventDispatcher.EndElement("messageId", -1);

				// Checks that the inner decoder consumed exactly the declared length, so a
				// declared length of 1 with 2 bytes read throws; indefinite lengths skip this
				// check.
				if (((buffer.ByteCount - sublen) != lenHolder.mValue && (lenHolder.mValue != Asn1Type.INDEFINITE)))
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			// value uses the constructed tag [1] (form 32) because it wraps a complete open-type
			// encoding, which is decoded next with its own tag.
			if (context.MatchElemTag(128, 32, 1, lenHolder, true))
			{
				buffer.Context.EventDispatcher.StartElement("value_", -1);

				value_ = new Asn1OpenType();
				value_.Decode(buffer, true, 0);

				buffer.Context.EventDispatcher.EndElement("value_", -1);

				// An indefinite-length [1] wrapper ends with an end-of-contents marker, and that
				// marker must be consumed before the sequence continues.
				if (lenHolder.mValue == Asn1Type.INDEFINITE)
				{
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			// Anything left within the sequence bounds belongs to unknown extensions and is read
			// one component at a time.
			if (!context.Expired())
			{
				extElem1 = new Asn1OpenExt();

				while (!context.Expired())
				{
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else
				extElem1 = null;
			if (explicitTagging && len == Asn1Type.INDEFINITE)
			{
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			// Components are written from last to first, with each tag and length placed after its
			// content, which fits a buffer that grows toward its start; the outer header is added
			// once totalLength is known.
			int totalLength = 0;
			int contentLength;
			if (extElem1 != null)
			{
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				contentLength = extElem1.Encode(buffer, false);
				totalLength += contentLength;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}

			buffer.Context.EventDispatcher.StartElement("value_", -1);
			contentLength = value_.Encode(buffer, true);
			totalLength += buffer.EncodeTagAndLength(128, 32, 1, contentLength);
			totalLength += contentLength;
			buffer.Context.EventDispatcher.EndElement("value_", -1);

			buffer.Context.EventDispatcher.StartElement("messageId", -1);
			contentLength = messageId.Encode(buffer, false);
			totalLength += buffer.EncodeTagAndLength(128, 0, 0, contentLength);
			totalLength += contentLength;
			buffer.Context.EventDispatcher.EndElement("messageId", -1);

			if (explicitTagging)
			{
				totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();

			// Records whether messageId (slot 0) and value (slot 1) have already been read, so
			// that a repeated key throws instead of overwriting.
			bool[] seen = new bool[2];

			buffer.ReadCharacter('{');

			if(buffer.NextCharacterIsNot('}'))
			{
				while (true)
				{
					System.String name = buffer.ReadString();

					buffer.ReadCharacter(':');
					if (("messageId".Equals(name)))
					{
						if (seen[0])
							throw new Asn1SetDuplicateException("messageId");
						seen[0] = true;


						messageId = new DSRCmsgID();
						messageId.Decode(buffer);
					}
					else if (("value".Equals(name)))
					{
						if (seen[1])
							throw new Asn1SetDuplicateException("value");
						seen[1] = true;


						value_ = new Asn1OpenType();
						value_.Decode(buffer);
					}
					else
					{
						// Any unrecognised key is treated as an extension and stored under its
						// name.
						if (extElem1 == null)
						{
							extElem1 = new Asn1OpenExt();
						}
					extElem1.DecodeExtension(buffer, name);
					}

					if (buffer.NextCharacterIs(','))
					{
						buffer.ReadCharacter(',');
					}
					else
					{
						break;
					}
				}
			}
			buffer.ReadCharacter('}');

			// Keys may arrive in any order, so required fields are checked only after the closing
			// brace; an empty object {} fails here on messageId.
			if (messageId == null)
				throw new Asn1MissingRequiredException("messageId");

			if (value_ == null)
				throw new Asn1MissingRequiredException("value");

		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			if (messageId == null)
				throw new Asn1MissingRequiredException("messageId");

			outstream.Write('\"');
			outstream.Write("messageId");
			outstream.Write("\":");
			messageId.Encode(outstream);

			if (value_ == null)
				throw new Asn1MissingRequiredException("value");

			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("value");
			outstream.Write("\":");

			value_.Encode(outstream);
			if (extElem1 != null)
			{
				outstream.Write(',');
				outstream.Indent();
				extElem1.Encode(outstream, false);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();

			// The leading bit says whether extension additions follow the root components.
			bool extBit = buffer.DecodeBit("extbit");
			buffer.Context.EventDispatcher.StartElement("messageId", -1);

			messageId = new DSRCmsgID();
			messageId.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("messageId", -1);
			buffer.Context.EventDispatcher.StartElement("value_", -1);

			value_ = new Asn1OpenType();
			value_.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("value_", -1);
			if (extBit)
			{
				int i;
				// Extension additions come as a small-length count, then one presence bit per
				// addition, then each present addition as an open type.
				int numExts = buffer.DecodeSmallLength();
				int bitOffset = buffer.BitOffset;
				bool[] extbits = new bool[numExts];

    			for (i=0; i<numExts; i++)
					extbits[i] = buffer.DecodeBit("unknown");
				
    			i = 0;
				if (i < numExts)
				{
					extElem1 = new Asn1OpenExt();

					// j gives every addition a slot, including absent ones; with numExts 3 and
					// bits 1,0,1, slots 0 and 2 are decoded and slot 1 is set to null.
					for (int j=0; i < numExts; i++)
					{
						if (extbits[i])
						{
							buffer.Context.EventDispatcher.StartElement("...", -1);

							extElem1.DecodeOpenType(buffer, true, j++);

							buffer.Context.EventDispatcher.EndElement("...", -1);

						}
						else
						{
							extElem1.SetOpenType(null, j++);
						}
					}
				}
				buffer.ByteAlign();
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{

			// The extension bit is set only when extElem1 holds at least one entry, so an empty
			// holder encodes the same way as a null one.
			bool extBit = (extElem1 != null && extElem1.mValue.Count != 0);
			buffer.EncodeBit(extBit, "extbit");

			if (messageId != null)
			{
				buffer.Context.EventDispatcher.StartElement("messageId", -1);

				messageId.Encode(buffer);

				buffer.Context.EventDispatcher.EndElement("messageId", -1);
			}
			else
				throw new Asn1MissingRequiredException("messageId");


			if (value_ != null)
			{
				buffer.Context.EventDispatcher.StartElement("value_", -1);

				value_.Encode(buffer);

				buffer.Context.EventDispatcher.EndElement("value_", -1);
			}
			else
				throw new Asn1MissingRequiredException("value_");


			if (extBit)
			{
				int numExts = 0;
				if (extElem1 != null)
				{
					numExts += extElem1.mValue.Count;
				}
				// Writes the count, then the presence bits, then the additions, in the order
				// Decode reads them.
				buffer.EncodeSmallLength(numExts);

				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					 extElem1.EncodeExtBits(buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					 extElem1.Encode(buffer);
				}
			}
		}

		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// When asGroup is false, the reader starts on the MessageFrame start tag, steps into its
		/// children, and consumes the end tag at the finish; when asGroup is true, it starts on the
		/// first child.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			// An empty MessageFrame element has no messageId child, so it is rejected.
			if ( !asGroup && reader.IsEmptyElement )
			{
				throw new Asn1MissingRequiredException("messageId");
			}
			System.String capturedName = null;
			if (! asGroup)
			{
				reader.Read();
				reader.MoveToContent();  // skip whitespace
				if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
			}

			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new Asn1MissingRequiredException("messageId");
			}

			capturedName = reader.LocalName;
			if (!capturedName.Equals("messageId"))
			{
				throw new Asn1XmlUnexpElemExc(capturedName);
			}

			messageId = new DSRCmsgID();
			messageId.Decode(reader, false);

			reader.MoveToContent();  // skip whitespace
			if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
			{
				throw new XmlException("tag expected");
			}

			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new Asn1MissingRequiredException("value");
			}

			capturedName = reader.LocalName;
			if (!capturedName.Equals("value"))
			{
				throw new Asn1XmlUnexpElemExc(capturedName);
			}

			value_ = new Asn1OpenType();
			// The content of value is kept as captured markup rather than decoded into a typed
			// value.
			value_.SetCharData(Asn1XmlUtil.CaptureElement(reader, true, true), 3);

			reader.MoveToContent();  // skip whitespace
			if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
			{
				throw new XmlException("tag expected");
			}

			int idx = 0;
			// Each remaining child element is captured as an extension at the next index until an
			// end tag is reached.
			for (; reader.NodeType == XmlNodeType.Element; idx++)
			{
				Asn1OpenType _extElem1;
	
				_extElem1 = new Asn1OpenType();
				_extElem1.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);

				reader.MoveToContent();  // skip whitespace
				if (reader.NodeType != XmlNodeType.Element && 
							reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
				
				if (extElem1 == null)
				{
					 extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(_extElem1, idx);
			}

			if (! asGroup)
			{
				// if no extensions make sure we are in the end tag
				if ((reader.NodeType == XmlNodeType.Element))
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();  // end tag expected - MessageFrame
			}
		}

		public override void Encode(Asn1XerEncoder buffer, System.String elemName)
		{
			// A null element name falls back to MessageFrame; the children always use the names
			// messageId and value.
			if (elemName == null)
			{
				elemName = "MessageFrame";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			buffer.Context.EventDispatcher.StartElement("messageId", -1);

			messageId.Encode(buffer, "messageId");

			buffer.Context.EventDispatcher.EndElement("messageId", -1);
			buffer.Context.EventDispatcher.StartElement("value_", -1);

			value_.Encode(buffer, "value");

			buffer.Context.EventDispatcher.EndElement("value_", -1);
			if (extElem1 != null)
				extElem1.Encode(buffer);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		public override void Print(System.IO.TextWriter _out, System.String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName+" {");
			if (messageId != null)
			{
				messageId.Print(_out, "messageId", _level+1);
			}
			if (value_ != null)
			{
				System.String type = value_.AsnTypeName;
				if (type != null && !type.Equals(""))
					type = " (" + type + ")";
				else
					type = "";
				value_.Print(_out, "value_"+type, _level+1);
			}
			if (extElem1 != null)
			{
				System.String type = extElem1.AsnTypeName;
				if (type != null && !type.Equals(""))
					type = " (" + type + ")";
				else
					type = "";
				extElem1.Print(_out, "extElem1"+type, _level+1);
			}
			Indent(_out, _level); _out.WriteLine("}");
		}


	}
}
