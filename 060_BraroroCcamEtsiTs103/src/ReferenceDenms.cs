/*
 * Holds the list of ActionID values carried as ReferenceDenms and converts it to and from JSON,
 * PER and XML (XER). The list framing is written here, and each ActionID encodes and decodes
 * itself. Decoding always swaps in a new array sized to the data read. PER takes 1 to 8 elements
 * in the root range, and a set extension bit carries the count as an unconstrained length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class ReferenceDenms : Asn1SeqOf, Asn1XerDecodeMethod
	{
		public ActionID[] elements;

		public string AsnTypeName
		{
			get
			{
				return "ReferenceDenms";
			}
		}

		/// <summary>
		/// Runs once before first use and passes values from _DENM_PDU_DescriptionsValues to the
		/// runtime base class.
		/// </summary>
		static ReferenceDenms()
		{
			_SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
			_SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
		}

		public ReferenceDenms()
		{
			// elements stays null until decoded or assigned, and getLength and the encoders
			// dereference it.
			this.elements = null;
		}

		public ReferenceDenms(int numRecords)
		{
			// The numRecords slots start null and must be filled before any encoder runs.
			this.elements = new ActionID[numRecords];
		}

		public ReferenceDenms(ActionID[] elements_)
		{
			this.elements = elements_;
		}

		public int getLength()
		{
			return elements.Length;
		}

		public override Asn1Type[] GetElementValues()
		{
			// Array covariance returns the same array, so writing a non-ActionID into it throws
			// ArrayTypeMismatchException.
			Asn1Type[] values = this.elements;
			return values;
		}

		/* Decode methods */
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			// Values collect in a list because the JSON count is unknown until the closing
			// bracket, and "[]" gives a zero-length array.
			List<ActionID> elements_list = new List<ActionID>();
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']'))
			{
				while (true)
				{
					ActionID tmpval = new ActionID();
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
			this.elements = new ActionID[elements_list.Count];
			elements_list.CopyTo(this.elements);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int i = 0; i < this.elements.Length; i++)
			{
				// A separator is written only between elements, never after the last one.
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
			// A clear bit means the count is a constrained length in 1 to 8. A set bit means an
			// unconstrained length.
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
			this.elements = new ActionID[numElements];
			for (int i = 0; i < this.elements.Length; i++)
			{
				buffer.Context.EventDispatcher.StartElement("elements", i);
				this.elements[i] = new ActionID();
				elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		}

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// For example, 4 ActionIDs give a clear bit and a constrained length, while 0 or 12
			// give a set bit and an unconstrained length.
			bool extbit = !((this.elements.Length >= 1) && (this.elements.Length <= 8));
			buffer.EncodeBit(extbit, "extbit");
			if (extbit)
			{
				buffer.EncodeUnconsLength(this.elements.Length);
			}
			else
			{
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
			// Moves to the first node, and IsStartElement then demands an element start tag.
			reader.Read();
			if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
			this.Decode(reader, false);
		}

		/// <summary>
		/// Without asGroup, the wrapper element is entered and its end tag is consumed. With
		/// asGroup, ActionID siblings are read in place until some other element name appears, and
		/// the reader is left on that element.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			// A self-closing element returns with elements set to an empty array.
			if (!asGroup && reader.IsEmptyElement)
			{
				this.elements = new ActionID[0];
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
			List<ActionID>
				elements_list = new List<ActionID>();
			while (reader.NodeType == XmlNodeType.Element)
			{
				String startTag = reader.LocalName;
				// Inside a wrapper, any child not named ActionID throws Asn1XmlUnexpElemExc.
				if (startTag.Equals("ActionID"))
				{
					ActionID tmpval = new ActionID();
					tmpval.Decode(reader, false);
					// The reader must then be on the next sibling or the wrapper's end tag, and
					// any text in between throws.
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
			this.elements = new ActionID[elements_list.Count];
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
			// The wrapper element defaults to ReferenceDenms, and each child is written as
			// ActionID to match the decoder.
			if (elemName == null) elemName = "ReferenceDenms";
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			for (int i = 0; i < this.elements.Length; i++)
			{
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + i.ToString() + "]", -1);
				this.elements[i].Encode(buffer, "ActionID");
				((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + i.ToString() + "]", -1);
			}
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/* Print method */
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// Nothing prints for a null array, and each ActionID gets its index appended to the
			// given name.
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
