/*
 * Holds an ordered list of DeltaPosition values and converts it to and from BER, JSON, PER and
 * XML, and prints it as text. Each codec handles only the list framing and passes every item to
 * DeltaPosition's method for the same codec, so the item format lives there. Decoders always
 * replace elements with a new array, while the encoders and getLength read elements.Length and so
 * need it to be non-null. PER writes a leading bit that is clear only for counts of 1 to 32.
 */
using System;
using System.Collections;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
using System.Collections.Generic;
using System.IO;

namespace braroro.elvovia.its.etsi.ts
{
	/*** Definition-line ***/
	public class PolygonalLine_deltaPositions : Asn1SeqOf, Asn1XerDecodeMethod
	{
		/// <summary>
		/// This array is the state every codec reads or writes. It is null after the parameterless
		/// constructor until a caller or a decoder fills it.
		/// </summary>
		public DeltaPosition[] elements;
		public String AsnTypeName
		{
			get
			{
				return "SEQUENCE OF";
			}
		}
		
		/*** Static-block ***/
		static PolygonalLine_deltaPositions()
		{
			// Runs once, before the type is first used, and passes _IVIValues._rtkey and
			// _IVIValues._licLocation to _SetKey2 and _SetLicLocation.
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}/*** Constructors ***/
		public PolygonalLine_deltaPositions()
		{
			this.elements = null;
		}

		public PolygonalLine_deltaPositions(int numRecords)
		{
			// Allocates numRecords slots that all start as null, so each slot must be set before
			// the list is encoded.
			this.elements = new DeltaPosition[numRecords];
		}
		
		public PolygonalLine_deltaPositions(DeltaPosition[] elements_)
		{
			this.elements = elements_;
		}
		
		/*** Accessor-methods ***/
		public int getLength()
		{
			return elements.Length;
		}
		
		/*** Element-methods ***/
		public override bool Equals(Object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is PolygonalLine_deltaPositions))
				return false;
			DeltaPosition[] elements_0 = ((PolygonalLine_deltaPositions)obj).elements;
			
			// A null array equals only another null array, and an empty array does not equal null.
			if ((this.elements == null) && (elements_0 != null))
				return false;
			
			if ((this.elements != null) && (elements_0 == null))
				return false;
			
			if ((this.elements == null) && (elements_0 == null))
				return true;
			
			if (this.elements.Length != elements_0.Length)
				return false;
			
			for (int i_0 = 0; i_0 < this.elements.Length; i_0++)
			{
				if ((this.elements[i_0] == null) && (elements_0[i_0] != null))
					return false;
				if ((elements_0[i_0] == null) && (this.elements[i_0] != null))
					return false;
				// This is reached only when both slots are null or both are set. Two null slots
				// count as equal; otherwise DeltaPosition.Equals decides.
				if ((elements_0[i_0] != null) || (this.elements[i_0] != null))
				{
					if (!((Asn1Type)this.elements[i_0]).Equals(elements_0[i_0]))
						return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			int hash_0 = 1;
			if (this.elements != null)
			{
				for (int i_0 = 0; i_0 < this.elements.Length; i_0++)
				{
					if (this.elements[i_0] != null)
					{
						// Null slots are skipped, so [null, a] and [a] both hash to 31 * 1 +
						// a.GetHashCode().
						hash_0 = 31 * hash_0 + this.elements[i_0].GetHashCode();
					}
				}
			}
			return hash_0;
		}
		
		public override Asn1Type[] GetElementValues()
		{
			// Returns the same array reference, not a copy, so changes made through the result
			// alter this object.
			Asn1Type[] _arr_0 = this.elements;
			return _arr_0;
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the SEQUENCE tag is matched here and its length is used.
			// Otherwise the caller supplies the content length.
			int _size_1 = (explicitTagging) ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			ArrayList _vals_1 = new ArrayList();
			Asn1BerDecodeContext _lcxt_1 = new Asn1BerDecodeContext(buffer, _size_1);
			const int _seqTagId_0 = 0;
			int _i_0 = 0;
			// Items are decoded until the context's length is used up, so the item count comes
			// from the data rather than from a count prefix.
			while (!_lcxt_1.Expired())
			{
				buffer.Context.EventDispatcher.StartElement("elements", _i_0++);
				DeltaPosition _v_0 = new DeltaPosition();
				_v_0.Decode(buffer, true, _seqTagId_0);
				buffer.Context.EventDispatcher.EndElement("elements", _i_0);
				_vals_1.Add(_v_0);
			}
			this.elements = new DeltaPosition[_vals_1.Count];
			Asn1Util.ToArray(_vals_1, this.elements);
			
			// With explicit tagging, a size of -9999 is the case that ends in an end-of-contents
			// tag, which is matched here after the items.
			if ((explicitTagging) && (_size_1 == -9999))
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}
		
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int _seqLen_0 = 0;
			
			{
				int _encLen_0;
				// Items are encoded from last to first, each with its own tag, and their byte
				// counts are added up.
				for (int i_0 = this.elements.Length - 1; i_0 >= 0; i_0--)
				{
					buffer.Context.EventDispatcher.StartElement("elements[" + i_0 + "]", -1);
					_encLen_0 = this.elements[i_0].Encode(buffer, true);
					_seqLen_0 += _encLen_0;
					buffer.Context.EventDispatcher.EndElement("elements[" + i_0 + "]", -1);
				}
			}
			if (explicitTagging)
			{
				// The SEQUENCE tag and length are written only once the content length is known,
				// and the returned total includes them.
				_seqLen_0 += buffer.EncodeTagAndLength(
					Asn1Tag.SEQUENCE,
					_seqLen_0);
			}
			return _seqLen_0;
		}
		
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			List<DeltaPosition> _list_1 = new List<DeltaPosition>();
			buffer.ReadCharacter('[');
			// For the input [] this loop is skipped and elements becomes an empty array.
			if (buffer.NextCharacterIsNot(']'))
			{

				while (true)
				{
					DeltaPosition _v_1 = new DeltaPosition();
					_v_1.Decode(buffer);
					_list_1.Add(_v_1);
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');
			elements = new DeltaPosition[_list_1.Count];
			_list_1.CopyTo(elements);
		}
		
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int _i_0 = 0; _i_0 < this.elements.Length; _i_0++)
			{
				if (_i_0 > 0)
				{
					outstream.Write(',');
					outstream.Indent();
				}
				elements[_i_0].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}
		
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			int _size_1;
			// A clear bit means the count was written within the bounds 1 to 32. A set bit means
			// an unconstrained count follows.
			if (!buffer.DecodeBit("extbit"))
			{
				buffer.SetSizeConstraint(1, 32);
				_size_1 = (int)buffer.DecodeLength();
			}
			else
			{
				/* extended size */
				_size_1 = (int)buffer.DecodeUnconsLength();
			}
			this.elements = new DeltaPosition[_size_1];
			for (int i_0 =  0; i_0 < this.elements.Length; i_0++)
			{
				buffer.Context.EventDispatcher.StartElement("elements", i_0);
				this.elements[i_0] = new DeltaPosition();
				this.elements[i_0].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i_0);
			}
		}
		
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			bool _extbit_1;
			// For example, 5 items send bit 0 and a length bounded to 1..32, while 0 or 40 items
			// send bit 1 and an unconstrained length.
			if ((this.elements.Length >= 1) && (this.elements.Length <= 32))
			{
				_extbit_1 = false;
			}
			else
			{
				_extbit_1 = true;
			}
			
			buffer.EncodeBit(_extbit_1, "extbit");
			if (_extbit_1)
			{
				/* extended size */
				buffer.EncodeUnconsLength(this.elements.Length);
			}
			else
			{
				buffer.SetSizeConstraint(1, 32);
				buffer.EncodeLength(this.elements.Length);
			}
			
			for (int i_0 = 0; i_0 < this.elements.Length; i_0++)
			{
				buffer.Context.EventDispatcher.StartElement("element", i_0);
				this.elements[i_0].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", i_0);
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
		
		public void Decode(XmlReader reader, bool asGroup)
		{
			// This branch is taken only for an empty element that is not part of a group, as in
			// <x/>. The reader steps past it and elements becomes an empty array.
			if (!(asGroup || (!reader.IsEmptyElement)))
			{
				elements = new DeltaPosition[0];
				reader.Read();
			}
			else
			{
				if (!asGroup)
				{
					// Steps inside the wrapper element. Only an element or the wrapper's end tag
					// may follow it.
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}
				}
				List<DeltaPosition> _list_1 = new List<DeltaPosition>();
				// Each child named DeltaPosition is decoded in turn. Any other name ends the loop
				// in group mode, leaving that element unread, and throws for a wrapped list.
				while (reader.NodeType == XmlNodeType.Element)
				{
					String _tagName_1 = reader.LocalName;
					if (_tagName_1.Equals("DeltaPosition"))
					{
						DeltaPosition _v_1 = new DeltaPosition();
						_v_1.Decode(reader, false);
						reader.MoveToContent();
						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new XmlException("tag expected");
						}
						_list_1.Add(_v_1);
					}
					else
					{
						if (asGroup) {
							break;
 						}
						else {
							throw new Asn1XmlUnexpElemExc(_tagName_1);
						}
					}
				}
				elements =  new DeltaPosition[_list_1.Count];
				_list_1.CopyTo(elements);
				if (!asGroup)
				{
					// A wrapped list must end on its end tag, which is then consumed.
					if (reader.NodeType == XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
		}
		
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// A null name falls back to SEQUENCE_OF for the wrapper. Each item is written under
			// DeltaPosition, the name the XML decoder looks for.
			if (elemName == null) {
				elemName = "SEQUENCE_OF";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			for (int i_0 = 0; i_0 < this.elements.Length; i_0++)
			{
				buffer.Context.EventDispatcher.StartElement("elements[" + i_0 + "]", -1);
				this.elements[i_0].Encode(buffer, "DeltaPosition");
				buffer.Context.EventDispatcher.EndElement("elements[" + i_0 + "]", -1);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		
		public override void Print(TextWriter _out, String _varName, int _level) {
			if (this.elements != null)
			{
				for (int i_0 = 0; i_0 < this.elements.Length; i_0++)
				{
					String _str_1 = _varName;
					_str_1 += " [" + i_0 + "]";
					// Each item prints under the variable name plus its index, for example pts [0]
					// and pts [1]. A null array prints nothing.
					this.elements[i_0].Print(_out, _str_1, _level);
				}
			}
		}
		
	} // PolygonalLine_deltaPositions
} // namespace braroro.elvovia.its.etsi/ts
