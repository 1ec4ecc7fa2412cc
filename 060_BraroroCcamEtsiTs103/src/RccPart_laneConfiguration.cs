/*
 * Holds a list of LaneInformation values and converts it to and from JSON, PER and XML (XER). Each
 * element is handed to LaneInformation's own codec, and this class writes only the framing around
 * it: brackets and commas in JSON, a length determinant in PER, and a wrapper element in XML.
 * Every decode replaces elements with a new array sized to what was read. PER allows 1 to 16
 * elements in the root range and uses an unconstrained length when the extension bit is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class RccPart_laneConfiguration : Asn1SeqOf, Asn1XerDecodeMethod
	{
		public LaneInformation[] elements;

		public string AsnTypeName
		{
			get
			{
				return "SEQUENCE OF";
			}
		}

		/// <summary>
		/// Runs once before the type is first used and passes values from _IVIValues to the runtime
		/// base class.
		/// </summary>
		static RccPart_laneConfiguration()
		{
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}

		public RccPart_laneConfiguration()
		{
			// elements stays null until a decode or the caller sets it, and getLength and the
			// encoders read elements.Length.
			this.elements = null;
		}

		public RccPart_laneConfiguration(int numRecords)
		{
			// Creates numRecords null slots, and the encoders call a method on every slot.
			this.elements = new LaneInformation[numRecords];
		}

		public RccPart_laneConfiguration(LaneInformation[] elements_)
		{
			this.elements = elements_;
		}

		public int getLength()
		{
			return elements.Length;
		}

		public override Asn1Type[] GetElementValues()
		{
			// Returns the same array through array covariance, so storing a non-LaneInformation
			// value into the result throws ArrayTypeMismatchException.
			Asn1Type[] values = this.elements;
			return values;
		}

		/* Decode methods */
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			// The JSON array gives no count up front, so elements go into a list first and are
			// copied to an exact-size array at the end; "[]" skips the loop and yields a
			// zero-length array.
			List<LaneInformation> elements_list = new List<LaneInformation>();
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']'))
			{
				while (true)
				{
					LaneInformation tmpval = new LaneInformation();
					tmpval.Decode(buffer);
					elements_list.Add(tmpval);
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					else
					{
						buffer.ReadCharacter(',');
					}
				}
			}
			buffer.ReadCharacter(']');
			this.elements = new LaneInformation[elements_list.Count];
			elements_list.CopyTo(this.elements);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int i = 0; i < this.elements.Length; i++)
			{
				// A comma goes before each element after the first, so no trailing comma is
				// written.
				if (i > 0)
				{
					outstream.Write(',');
					outstream.Indent();
				}
				this.elements[i].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			int numElements;
			// A clear bit means the count is in the range 1 to 16 and is read as a constrained
			// length. A set bit means an unconstrained length follows.
			bool extbit = buffer.DecodeBit("extbit");
			if (!extbit)
			{
				buffer.SetSizeConstraint(1, 16);
				numElements = (int)buffer.DecodeLength();
			}
			else
			{
				numElements = (int)buffer.DecodeUnconsLength();
			}
			this.elements = new LaneInformation[numElements];
			for (int i = 0; i < this.elements.Length; i++)
			{
				buffer.Context.EventDispatcher.StartElement("elements", i);
				this.elements[i] = new LaneInformation();
				elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// The bit is set for any count outside 1 to 16. For example, 5 elements give a clear
			// bit and a constrained length, while 0 or 17 give a set bit and an unconstrained
			// length.
			bool extbit = !((this.elements.Length >= 1) && (this.elements.Length <= 16));
			buffer.EncodeBit(extbit, "extbit");
			if (extbit)
			{
				buffer.EncodeUnconsLength(this.elements.Length);
			}
			else
			{
				buffer.SetSizeConstraint(1, 16);
				buffer.EncodeLength(this.elements.Length);
			}
			for (int i = 0; i < this.elements.Length; i++)
			{
				buffer.Context.EventDispatcher.StartElement("element", i);
				this.elements[i].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		}

		public void DecodeDocument(XmlReader reader)
		{
			// IsStartElement skips non-content nodes and requires an element start tag before the
			// list is decoded.
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			this.Decode(reader, false);
		}

		/// <summary>
		/// With asGroup false, the reader sits on a wrapper element and its end tag is consumed.
		/// With asGroup true, children are read in place and reading stops at the first element not
		/// named LaneInformation, with the reader left on it.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			// A self-closing element gives no children and yields an empty array.
			if (!asGroup && reader.IsEmptyElement)
			{
				this.elements = new LaneInformation[0];
				reader.Read();
				return;
			}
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
			List<LaneInformation>
				elements_list = new List<LaneInformation>();
			while (reader.NodeType == XmlNodeType.Element)
			{
				String startTag = reader.LocalName;
				if (startTag.Equals("LaneInformation"))
				{
					LaneInformation tmpval = new LaneInformation();
					tmpval.Decode(reader, false);
					// After each element, the reader must sit on the next sibling or on the
					// wrapper's end tag.
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) &&
						(reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}
					elements_list.Add(tmpval);
				}
				else if (asGroup)
				{
					break;
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(startTag);
				}
			}
			this.elements = new LaneInformation[elements_list.Count];
			elements_list.CopyTo(this.elements);
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}

		}

		/* Encode methods */
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null) elemName = "SEQUENCE_OF";
			// The casts below require an Asn1XmlXerEncoder at run time, and any other encoder
			// throws InvalidCastException.
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			for (int i = 0; i < this.elements.Length; i++)
			{
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
				this.elements[i].Encode(buffer, "LaneInformation");
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
			}
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/* Print method */
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// A null array prints nothing. Each element prints at the same level under a name such
			// as "lanes [0]".
			if (this.elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string s = _varName + " [" + i.ToString() + "]";
					this.elements[i].Print(_out, s, _level);
				}
			}
		}
	}

}
