/*
 * Holds a list of Zid values and converts it to and from JSON, PER and XML (XER), writing only the
 * list framing itself and delegating each element to Zid's codec. Each decode builds a fresh
 * elements array sized to the data read. In PER the root range is 1 to 8 elements, and a set
 * extension bit switches to an unconstrained length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class RccPart_zoneIds : Asn1SeqOf, Asn1XerDecodeMethod
	{
		public Zid[] elements;

		public string AsnTypeName
		{
			get
			{
				return "SEQUENCE OF";
			}
		}

		/// <summary>
		/// Runs once before first use and registers values from _IVIValues with the runtime base
		/// class.
		/// </summary>
		static RccPart_zoneIds()
		{
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}

		public RccPart_zoneIds()
		{
			// Leaves elements null, and getLength and every encoder read elements.Length, so an
			// array must be decoded or assigned first.
			this.elements = null;
		}

		public RccPart_zoneIds(int numRecords)
		{
			// Slots start null and must each be filled before encoding.
			this.elements = new Zid[numRecords];
		}

		public RccPart_zoneIds(Zid[] elements_)
		{
			this.elements = elements_;
		}

		public int getLength()
		{
			return elements.Length;
		}

		public override Asn1Type[] GetElementValues()
		{
			// The array itself is returned rather than a copy, so changes through the result
			// affect this object.
			Asn1Type[] values = this.elements;
			return values;
		}

		/* Decode methods */
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			List<Zid> elements_list = new List<Zid>();
			buffer.ReadCharacter('[');
			// An empty JSON array "[]" produces a zero-length elements array.
			if (buffer.NextCharacterIsNot(']'))
			{
				while (true)
				{
					Zid tmpval = new Zid();
					tmpval.Decode(buffer);
					elements_list.Add(tmpval);
					// A comma means another Zid follows. Otherwise the loop ends and the closing
					// bracket is read.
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
			this.elements = new Zid[elements_list.Count];
			elements_list.CopyTo(this.elements);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int i = 0; i < this.elements.Length; i++)
			{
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
			// A clear extension bit means a constrained length in 1 to 8 follows. A set bit means
			// an unconstrained length follows.
			bool extbit = buffer.DecodeBit("extbit");
			if (!extbit)
			{
				buffer.SetSizeConstraint(1, 8);
				numElements = (int)buffer.DecodeLength();
			}
			else
			{
				numElements = (int)buffer.DecodeUnconsLength();
			}
			this.elements = new Zid[numElements];
			for (int i = 0; i < this.elements.Length; i++)
			{
				buffer.Context.EventDispatcher.StartElement("elements", i);
				this.elements[i] = new Zid();
				elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// Any count outside 1 to 8 sets the bit. For example, 3 Zid values take the
			// constrained form, while 9 or 0 take the unconstrained one.
			bool extbit = !((this.elements.Length >= 1) && (this.elements.Length <= 8));
			buffer.EncodeBit(extbit, "extbit");
			if (extbit)
			{
				buffer.EncodeUnconsLength(this.elements.Length);
			}
			else
			{
				// The constraint is set right before EncodeLength so it matches the 1 to 8 range
				// the decoder sets before DecodeLength.
				buffer.SetSizeConstraint(1, 8);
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
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			this.Decode(reader, false);
		}

		/// <summary>
		/// asGroup false reads a wrapper element's children and consumes its end tag. asGroup true
		/// reads siblings in place and stops, without error, at the first element not named Zid.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			// A self-closing element yields an empty array.
			if (!asGroup && reader.IsEmptyElement)
			{
				this.elements = new Zid[0];
				reader.Read();
				return;
			}
			if (!asGroup)
			{
				// Steps past the wrapper's start tag to its first child or its end tag, and text
				// here throws.
				reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) &&
					(reader.NodeType != XmlNodeType.EndElement))
				{
					throw new XmlException("tag expected");
				}
			}
			List<Zid>
				elements_list = new List<Zid>();
			while (reader.NodeType == XmlNodeType.Element)
			{
				String startTag = reader.LocalName;
				if (startTag.Equals("Zid"))
				{
					Zid tmpval = new Zid();
					tmpval.Decode(reader, false);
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
			this.elements = new Zid[elements_list.Count];
			elements_list.CopyTo(this.elements);
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				// Consumes the wrapper's end tag.
				reader.Read();
			}
		}

		/* Encode methods */
		public override void Encode(Asn1XerEncoder buffer, string elemName)
		{
			// The wrapper defaults to SEQUENCE_OF, and children are written as Zid, the only name
			// the XML decoder accepts.
			if (elemName == null) elemName = "SEQUENCE_OF";
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			for (int i = 0; i < this.elements.Length; i++)
			{
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
				this.elements[i].Encode(buffer, "Zid");
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
			}
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/* Print method */
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// Null elements print nothing, and each Zid is labelled with its index.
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
